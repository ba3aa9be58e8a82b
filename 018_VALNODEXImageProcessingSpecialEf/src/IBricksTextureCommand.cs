/*
 * Declares the IDispatch interface for the bricks texture command. Three Ctor overloads accept
 * progressively fewer arguments: the longest covers all fourteen settable properties, including
 * the offsets and row difference. The middle one stops after the flags, and the shortest takes
 * only the four widths and heights. Each property can then be read or changed on its own.
 * RasterCommand gives callers the command as a FendeNo.IRasterCommand. Member DispIds must stay
 * fixed for existing late-bound callers.
 */
using System;
using System.Runtime.InteropServices;

namespace VALNODEXImageProcessingSpecialEffectsInterop
{
    [Guid("016501D3-B1BA-11CE-ABC6-F5B2E79D9E3F")]
    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IBricksTextureCommand
    {
        /// <summary>
        /// Each overload carries its own DispId (1, 2 and 3) because IDispatch resolves a call by
        /// number, not by parameter list, so the three cannot share one.
        /// </summary>
        [DispIdAttribute(1)]void Ctor(Int32 bricksWidth, Int32 bricksHeight, Int32 edgeWidth, Int32 mortarWidth, Int32 mortarRoughness, Int32 mortarRoughnessEevenness, Int32 bricksRoughness, Int32 bricksRoughnessEevenness, Int32 shadeAngle, RalteRex.RasterColor mortarColor, BricksTextureCommandFlags flags, Int32 offsetX, Int32 offsetY, Int32 rowDifference);
        [DispIdAttribute(2)]void Ctor(Int32 bricksWidth, Int32 bricksHeight, Int32 edgeWidth, Int32 mortarWidth, Int32 mortarRoughness, Int32 mortarRoughnessEevenness, Int32 bricksRoughness, Int32 bricksRoughnessEevenness, Int32 shadeAngle, RalteRex.RasterColor mortarColor, BricksTextureCommandFlags flags);
        [DispIdAttribute(3)]void Ctor(Int32 bricksWidth, Int32 bricksHeight, Int32 edgeWidth, Int32 mortarWidth);
        [DispIdAttribute(5)]BricksTextureCommandFlags Flags {get; set;}
        [DispIdAttribute(6)]RalteRex.RasterColor MortarColor {get; set;}
        [DispIdAttribute(7)]Int32 BricksRoughnessEvenness {get; set;}
        [DispIdAttribute(8)]Int32 BricksRoughness {get; set;}
        [DispIdAttribute(9)]Int32 MortarRoughnessEvenness {get; set;}
        [DispIdAttribute(10)]Int32 MortarRoughness {get; set;}
        [DispIdAttribute(11)]Int32 RowDifference {get; set;}
        [DispIdAttribute(12)]Int32 ShadeAngle {get; set;}
        [DispIdAttribute(13)]Int32 MortarWidth {get; set;}
        [DispIdAttribute(14)]Int32 EdgeWidth {get; set;}
        [DispIdAttribute(15)]Int32 OffsetY {get; set;}
        [DispIdAttribute(16)]Int32 OffsetX {get; set;}
        [DispIdAttribute(17)]Int32 BricksHeight {get; set;}
        [DispIdAttribute(18)]Int32 BricksWidth {get; set;}
        /// <summary>
        /// The new modifier gives ToString a DispId of its own, reachable through IDispatch.
        /// </summary>
        [DispIdAttribute(19)]new String ToString();
        [DispIdAttribute(20)]FendeNo.IRasterCommand RasterCommand {get;}
   }
}
