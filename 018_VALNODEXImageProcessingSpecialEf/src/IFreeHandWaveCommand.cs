/*
 * Declares the IDispatch interface for the freehand wave command. Ctor takes scale, wave length,
 * angle, fill color and flags. The amplitude table, its count and ScaleValue are set separately.
 */
using System;
using System.Runtime.InteropServices;

namespace VALNODEXImageProcessingSpecialEffectsInterop
{
    [Guid("016501E0-B1BA-11CE-ABC6-F5B2E79D9E3F")]
    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IFreeHandWaveCommand
    {
        [DispIdAttribute(1)]void Ctor(Int32 scale, Int32 waveLength, Int32 angle, RalteRex.RasterColor fillColor, FreeHandWaveCommandFlags flags);
        [DispIdAttribute(3)]FreeHandWaveCommandFlags Flags {get; set;}
        [DispIdAttribute(4)]RalteRex.RasterColor FillColor {get; set;}
        [DispIdAttribute(5)]Int32 Angle {get; set;}
        [DispIdAttribute(6)]Int32 WaveLength {get; set;}
        [DispIdAttribute(7)]Int32 Scale {get; set;}
        /// <summary>
        /// Get-only table reached through RalteRex.IInt32IndexProperty; its size is exposed by the
        /// settable AmplitudesCount at DispId 10.
        /// </summary>
        [DispIdAttribute(8)]RalteRex.IInt32IndexProperty Amplitudes {get;}
        [DispIdAttribute(9)]new String ToString();
        [DispIdAttribute(10)]Int32 AmplitudesCount {get; set;}
        [DispIdAttribute(11)]FendeNo.IRasterCommand RasterCommand {get;}
        [DispIdAttribute(12)]Int32 ScaleValue {get; set;}
   }
}
