/*
 * Declares the IDispatch interface for the dice effect command. Ctor takes the two block counts,
 * randomize, the flags and the border color, mirroring the five properties.
 */
using System;
using System.Runtime.InteropServices;

namespace VALNODEXImageProcessingSpecialEffectsInterop
{
    [Guid("016501DA-B1BA-11CE-ABC6-F5B2E79D9E3F")]
    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IDiceEffectCommand
    {
        [DispIdAttribute(1)]void Ctor(Int32 xblock, Int32 yblock, Int32 randomize, DiceEffectCommandFlags flags, RalteRex.RasterColor borderColor);
        /// <summary>
        /// Holds a DiceEffectCommandFlags mask whose bits combine freely, e.g. Border | Size is
        /// 0x11.
        /// </summary>
        [DispIdAttribute(3)]DiceEffectCommandFlags Flags {get; set;}
        [DispIdAttribute(4)]RalteRex.RasterColor BorderColor {get; set;}
        [DispIdAttribute(5)]Int32 Randomize {get; set;}
        [DispIdAttribute(6)]Int32 YBlock {get; set;}
        [DispIdAttribute(7)]Int32 XBlock {get; set;}
        [DispIdAttribute(8)]new String ToString();
        [DispIdAttribute(9)]FendeNo.IRasterCommand RasterCommand {get;}
   }
}
