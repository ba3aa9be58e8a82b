/*
 * Declares the IDispatch interface for the clouds command. Ctor takes seed, frequency, density,
 * opacity, both colors and the type, mirroring the seven properties. RasterCommand gives the
 * command as a FendeNo.IRasterCommand.
 */
using System;
using System.Runtime.InteropServices;

namespace VALNODEXImageProcessingSpecialEffectsInterop
{
    [Guid("016501D6-B1BA-11CE-ABC6-F5B2E79D9E3F")]
    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface ICloudsCommand
    {
        [DispIdAttribute(1)]void Ctor(Int32 seed, Int32 frequency, Int32 density, Int32 opacity, RalteRex.RasterColor backColor, RalteRex.RasterColor cloudsColor, CloudsCommandType type);
        /// <summary>
        /// Uses CloudsCommandType, whose values run from 0 to 2.
        /// </summary>
        [DispIdAttribute(3)]CloudsCommandType Type {get; set;}
        [DispIdAttribute(4)]RalteRex.RasterColor CloudsColor {get; set;}
        [DispIdAttribute(5)]RalteRex.RasterColor BackColor {get; set;}
        [DispIdAttribute(6)]Int32 Opacity {get; set;}
        [DispIdAttribute(7)]Int32 Density {get; set;}
        [DispIdAttribute(8)]Int32 Frequency {get; set;}
        [DispIdAttribute(9)]Int32 Seed {get; set;}
        [DispIdAttribute(10)]new String ToString();
        [DispIdAttribute(11)]FendeNo.IRasterCommand RasterCommand {get;}
   }
}
