/*
 * Declares the IDispatch interface for the freehand shear command. Ctor sets only scale, fill
 * color and flags. The amplitude table, its count and ScaleValue are left for separate calls.
 */
using System;
using System.Runtime.InteropServices;

namespace VALNODEXImageProcessingSpecialEffectsInterop
{
    [Guid("016501DF-B1BA-11CE-ABC6-F5B2E79D9E3F")]
    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IFreeHandShearCommand
    {
        [DispIdAttribute(1)]void Ctor(Int32 scale, RalteRex.RasterColor fillColor, FreeHandShearCommandFlags flags);
        [DispIdAttribute(3)]FreeHandShearCommandFlags Flags {get; set;}
        [DispIdAttribute(4)]RalteRex.RasterColor FillColor {get; set;}
        [DispIdAttribute(5)]Int32 Scale {get; set;}
        /// <summary>
        /// Amplitudes is get-only and read or written entry by entry through
        /// RalteRex.IInt32IndexProperty, while AmplitudesCount exposes its length as a settable
        /// value.
        /// </summary>
        [DispIdAttribute(6)]RalteRex.IInt32IndexProperty Amplitudes {get;}
        [DispIdAttribute(7)]new String ToString();
        [DispIdAttribute(8)]Int32 AmplitudesCount {get; set;}
        [DispIdAttribute(9)]FendeNo.IRasterCommand RasterCommand {get;}
        [DispIdAttribute(10)]Int32 ScaleValue {get; set;}
   }
}
