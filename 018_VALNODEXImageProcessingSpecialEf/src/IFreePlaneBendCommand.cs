/*
 * Declares the IDispatch interface for the plane bend command. Ctor takes scale, fill color and
 * flags, while the Curve table, CurveCount and ScaleValue are set through their own members.
 */
using System;
using System.Runtime.InteropServices;

namespace VALNODEXImageProcessingSpecialEffectsInterop
{
    [Guid("016501E1-B1BA-11CE-ABC6-F5B2E79D9E3F")]
    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IFreePlaneBendCommand
    {
        [DispIdAttribute(1)]void Ctor(Int32 scale, RalteRex.RasterColor fillColor, FreePlaneBendCommandFlags flags);
        [DispIdAttribute(3)]FreePlaneBendCommandFlags Flags {get; set;}
        [DispIdAttribute(4)]RalteRex.RasterColor FillColor {get; set;}
        [DispIdAttribute(5)]Int32 Scale {get; set;}
        /// <summary>
        /// Curve is get-only and indexed through RalteRex.IInt32IndexProperty; its length is
        /// exposed separately by the settable CurveCount.
        /// </summary>
        [DispIdAttribute(6)]RalteRex.IInt32IndexProperty Curve {get;}
        [DispIdAttribute(7)]new String ToString();
        [DispIdAttribute(8)]Int32 CurveCount {get; set;}
        [DispIdAttribute(9)]FendeNo.IRasterCommand RasterCommand {get;}
        [DispIdAttribute(10)]Int32 ScaleValue {get; set;}
   }
}
