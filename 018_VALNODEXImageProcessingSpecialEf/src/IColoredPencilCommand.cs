/*
 * Exposes the colored pencil command through IDispatch: Ctor takes ratio and dimension, each
 * property is also settable alone, and RasterCommand returns a FendeNo.IRasterCommand.
 */
using System;
using System.Runtime.InteropServices;

namespace VALNODEXImageProcessingSpecialEffectsInterop
{
    [Guid("016501D8-B1BA-11CE-ABC6-F5B2E79D9E3F")]
    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IColoredPencilCommand
    {
        [DispIdAttribute(1)]void Ctor(Int32 ratio, Int32 dimension);
        [DispIdAttribute(3)]Int32 Dimension {get; set;}
        [DispIdAttribute(4)]Int32 Ratio {get; set;}
        [DispIdAttribute(5)]new String ToString();
        [DispIdAttribute(6)]FendeNo.IRasterCommand RasterCommand {get;}
   }
}
