/*
 * Exposes the bend command to COM callers through IDispatch. Ctor's four arguments mirror the
 * Value, CenterPoint, FillColor and Flags properties, and RasterCommand returns the command as a
 * FendeNo.IRasterCommand.
 */
using System;
using System.Runtime.InteropServices;

namespace VALNODEXImageProcessingSpecialEffectsInterop
{
    [Guid("016501D2-B1BA-11CE-ABC6-F5B2E79D9E3F")]
    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IBendCommand
    {
        /// <summary>
        /// Flags takes BendCommandFlags.
        /// </summary>
        [DispIdAttribute(1)]void Ctor(Int32 value, RalteRex.Point centerPoint, RalteRex.RasterColor fillColor, BendCommandFlags flags);
        [DispIdAttribute(3)]BendCommandFlags Flags {get; set;}
        [DispIdAttribute(4)]RalteRex.RasterColor FillColor {get; set;}
        [DispIdAttribute(5)]RalteRex.Point CenterPoint {get; set;}
        [DispIdAttribute(6)]Int32 Value {get; set;}
        [DispIdAttribute(7)]new String ToString();
        [DispIdAttribute(8)]FendeNo.IRasterCommand RasterCommand {get;}
    }
}
