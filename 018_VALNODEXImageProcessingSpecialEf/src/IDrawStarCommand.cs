/*
 * Declares the IDispatch interface for the star drawing command. Its single Ctor takes fifteen
 * arguments, one for each settable property: center point, spoke count, size, hole size, phase,
 * angle, several opacities, two fill colors and the flags. Any of them can also be changed alone
 * afterwards. RasterCommand returns the command as a FendeNo.IRasterCommand.
 */
using System;
using System.Runtime.InteropServices;

namespace VALNODEXImageProcessingSpecialEffectsInterop
{
    [Guid("016501DC-B1BA-11CE-ABC6-F5B2E79D9E3F")]
    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IDrawStarCommand
    {
        /// <summary>
        /// Argument order here runs from CenterPoint to flags, the reverse of the property DispIds,
        /// so match by name, not by position.
        /// </summary>
        [DispIdAttribute(1)]void Ctor(RalteRex.Point centerPoint, Int32 spoke, Int32 starWidth, Int32 starHeight, Int32 holeSize, Int32 phase, Int32 angle, Int32 distanceOpacity, Int32 spokeDivision, Int32 angleOpacity, Int32 borderOpacity, RalteRex.RasterColor lowerColorFill, RalteRex.RasterColor upperColorFill, Int32 opacity, DrawStarCommandFlags flags);
        /// <summary>
        /// Holds a DrawStarCommandFlags value, where 0 means Inside.
        /// </summary>
        [DispIdAttribute(3)]DrawStarCommandFlags Flags {get; set;}
        [DispIdAttribute(4)]Int32 Opacity {get; set;}
        [DispIdAttribute(5)]RalteRex.RasterColor UpperColorFill {get; set;}
        [DispIdAttribute(6)]RalteRex.RasterColor LowerColorFill {get; set;}
        [DispIdAttribute(7)]Int32 BorderOpacity {get; set;}
        [DispIdAttribute(8)]Int32 AngleOpacity {get; set;}
        [DispIdAttribute(9)]Int32 SpokeDivision {get; set;}
        [DispIdAttribute(10)]Int32 DistanceOpacity {get; set;}
        [DispIdAttribute(11)]Int32 Angle {get; set;}
        [DispIdAttribute(12)]Int32 Phase {get; set;}
        [DispIdAttribute(13)]Int32 HoleSize {get; set;}
        [DispIdAttribute(14)]Int32 StarHeight {get; set;}
        [DispIdAttribute(15)]Int32 StarWidth {get; set;}
        [DispIdAttribute(16)]Int32 Spoke {get; set;}
        [DispIdAttribute(17)]RalteRex.Point CenterPoint {get; set;}
        [DispIdAttribute(18)]new String ToString();
        [DispIdAttribute(19)]FendeNo.IRasterCommand RasterCommand {get;}
   }
}
