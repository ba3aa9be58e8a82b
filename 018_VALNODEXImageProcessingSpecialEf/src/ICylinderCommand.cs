/*
 * Exposes the cylinder command through IDispatch. Ctor takes the value and a CylinderCommandType
 * orientation, both also settable alone, and RasterCommand returns a FendeNo.IRasterCommand.
 */
using System;
using System.Runtime.InteropServices;

namespace VALNODEXImageProcessingSpecialEffectsInterop
{
    [Guid("016501D9-B1BA-11CE-ABC6-F5B2E79D9E3F")]
    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface ICylinderCommand
    {
        [DispIdAttribute(1)]void Ctor(Int32 value, CylinderCommandType type);
        [DispIdAttribute(3)]Int32 Value {get; set;}
        [DispIdAttribute(4)]CylinderCommandType Type {get; set;}
        [DispIdAttribute(5)]new String ToString();
        [DispIdAttribute(6)]FendeNo.IRasterCommand RasterCommand {get;}
   }
}
