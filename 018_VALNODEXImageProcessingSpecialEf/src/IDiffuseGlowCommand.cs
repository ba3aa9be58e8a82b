/*
 * Exposes the diffuse glow command to late-bound COM callers. Ctor takes glow, clear and spread
 * amounts, the white noise range and the glow color, one argument per settable property.
 * RasterCommand returns the command as a FendeNo.IRasterCommand. Member DispIds must stay fixed
 * for existing callers.
 */
using System;
using System.Runtime.InteropServices;

namespace VALNODEXImageProcessingSpecialEffectsInterop
{
    [Guid("016501DB-B1BA-11CE-ABC6-F5B2E79D9E3F")]
    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IDiffuseGlowCommand
    {
        [DispIdAttribute(1)]void Ctor(Int32 glowAmount, Int32 clearAmount, Int32 spreadAmount, Int32 whiteNoiseRange, RalteRex.RasterColor glowColor);
        [DispIdAttribute(3)]RalteRex.RasterColor GlowColor {get; set;}
        [DispIdAttribute(4)]Int32 WhiteNoiseRange {get; set;}
        [DispIdAttribute(5)]Int32 SpreadAmount {get; set;}
        [DispIdAttribute(6)]Int32 ClearAmount {get; set;}
        [DispIdAttribute(7)]Int32 GlowAmount {get; set;}
        [DispIdAttribute(8)]new String ToString();
        [DispIdAttribute(9)]FendeNo.IRasterCommand RasterCommand {get;}
   }
}
