/*
 * Declares the late-bound COM interface for the aging command. Ctor takes one argument per
 * settable property, from the scratch counts down to the flags, so callers can fill every value in
 * one call or adjust them singly afterwards. RasterCommand hands the command on as a
 * FendeNo.IRasterCommand. IDispatch callers reach each member by its DispId, so renumbering one
 * breaks scripts that were bound to the old numbers.
 */
using System;
using System.Runtime.InteropServices;

namespace VALNODEXImageProcessingSpecialEffectsInterop
{
    [Guid("016501D1-B1BA-11CE-ABC6-F5B2E79D9E3F")]
    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IAgingCommand
    {
        [DispIdAttribute(1)] void Ctor(Int32 horizontalScratchCount, Int32 verticalScratchCount, Int32 maximumScratchLength, Int32 dustDensity, Int32 pitsDensity, Int32 maximumPitSize, RalteRex.RasterColor scratchColor, RalteRex.RasterColor dustColor, RalteRex.RasterColor pitsColor, AgingCommandFlags flags);
        [DispIdAttribute(3)] AgingCommandFlags Flags {get; set;}
        [DispIdAttribute(4)] RalteRex.RasterColor PitsColor {get; set;}
        [DispIdAttribute(5)] RalteRex.RasterColor DustColor {get; set;}
        [DispIdAttribute(6)] RalteRex.RasterColor ScratchColor {get; set;}
        [DispIdAttribute(7)] Int32 MaximumPitSize {get; set;}
        [DispIdAttribute(8)] Int32 PitsDensity {get; set;}
        [DispIdAttribute(9)] Int32 DustDensity {get; set;}
        [DispIdAttribute(10)] Int32 MaximumScratchLength {get; set;}
        [DispIdAttribute(11)] Int32 VerticalScratchCount {get; set;}
        [DispIdAttribute(12)] Int32 HorizontalScratchCount {get; set;}
        /// <summary>
        /// Declared with new so that ToString gets its own DispId and can be called through
        /// IDispatch.
        /// </summary>
        [DispIdAttribute(13)] new String ToString();
        [DispIdAttribute(14)] FendeNo.IRasterCommand RasterCommand {get;}
   }
}
