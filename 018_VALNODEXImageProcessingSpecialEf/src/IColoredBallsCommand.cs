/*
 * Declares the late-bound COM interface for the colored balls command. Ctor's eleven arguments
 * mirror the settable properties, covering ball count, size, highlight, colors, ripple, opacity
 * and the flags. The ball color list is handled apart from Ctor. RasterCommand returns the command
 * as a FendeNo.IRasterCommand.
 */
using System;
using System.Runtime.InteropServices;

namespace VALNODEXImageProcessingSpecialEffectsInterop
{
    [Guid("016501D7-B1BA-11CE-ABC6-F5B2E79D9E3F")]
    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IColoredBallsCommand
    {
        [DispIdAttribute(1)]void Ctor(Int32 numberOfBalls, Int32 size, Int32 sizeVariation, Int32 highLightAngle, RalteRex.RasterColor highLightColor, RalteRex.RasterColor backGroundColor, RalteRex.RasterColor shadingColor, Int32 ripple, Int32 ballColorOpacity, Int32 ballColorOpacityVariation, ColoredBallsCommandFlags flags);
        /// <summary>
        /// BallColors is get-only and reached entry by entry through
        /// RalteRex.IRasterColorIndexProperty, while its length is exposed by the settable
        /// BallColorsCount.
        /// </summary>
        [DispIdAttribute(3)]RalteRex.IRasterColorIndexProperty BallColors {get;}
        [DispIdAttribute(4)]Int32 BallColorOpacityVariation {get; set;}
        [DispIdAttribute(5)]Int32 BallColorOpacity {get; set;}
        /// <summary>
        /// Flags holds a ColoredBallsCommandFlags mask, in which the shading value occupies the low
        /// nibble.
        /// </summary>
        [DispIdAttribute(6)]ColoredBallsCommandFlags Flags {get; set;}
        [DispIdAttribute(7)]Int32 Ripple {get; set;}
        [DispIdAttribute(8)]RalteRex.RasterColor ShadingColor {get; set;}
        [DispIdAttribute(9)]RalteRex.RasterColor BackGroundColor {get; set;}
        [DispIdAttribute(10)]RalteRex.RasterColor HighLightColor {get; set;}
        [DispIdAttribute(11)]Int32 HighLightAngle {get; set;}
        [DispIdAttribute(12)]Int32 SizeVariation {get; set;}
        [DispIdAttribute(13)]Int32 Size {get; set;}
        [DispIdAttribute(14)]Int32 NumberOfBalls {get; set;}
        [DispIdAttribute(15)]new String ToString();
        [DispIdAttribute(16)]Int32 BallColorsCount {get; set;}
        [DispIdAttribute(17)]FendeNo.IRasterCommand RasterCommand {get;}
   }
}
