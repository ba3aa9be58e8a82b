/*
 * Declares the late-bound COM interface for the bump map command. Ctor takes the bump image,
 * lighting angles, depth, the two points, tiling, brightness and intensity, matching the nine
 * settable properties. The lookup table is handled apart from Ctor. RasterCommand returns the
 * command as a FendeNo.IRasterCommand.
 */
using System;
using System.Runtime.InteropServices;

namespace VALNODEXImageProcessingSpecialEffectsInterop
{
    [Guid("016501D4-B1BA-11CE-ABC6-F5B2E79D9E3F")]
    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IBumpMapCommand
    {
        [DispIdAttribute(1)]void Ctor(RalteRex.RasterImage bumpImage, Int32 azimuth, Int32 elevation, Int32 depth, RalteRex.Point bumpPoint, RalteRex.Point destinationPoint, bool tile, Int32 brightness, Int32 intensity);
        [DispIdAttribute(3)]RalteRex.RasterImage BumpImage {get; set;}
        /// <summary>
        /// LookupTable itself is get-only and reached entry by entry through
        /// RalteRex.IInt32IndexProperty, while its size is exposed separately by the settable
        /// LookupTableCount.
        /// </summary>
        [DispIdAttribute(4)]RalteRex.IInt32IndexProperty LookupTable {get;}
        [DispIdAttribute(5)]Int32 Intensity {get; set;}
        [DispIdAttribute(6)]Int32 Brightness {get; set;}
        [DispIdAttribute(7)]bool Tile {get; set;}
        [DispIdAttribute(8)]RalteRex.Point DestinationPoint {get; set;}
        [DispIdAttribute(9)]RalteRex.Point BumpPoint {get; set;}
        [DispIdAttribute(10)]Int32 Depth {get; set;}
        [DispIdAttribute(11)]Int32 Elevation {get; set;}
        [DispIdAttribute(12)]Int32 Azimuth {get; set;}
        [DispIdAttribute(13)]new String ToString();
        [DispIdAttribute(14)]Int32 LookupTableCount {get; set;}
        [DispIdAttribute(15)]FendeNo.IRasterCommand RasterCommand {get;}
   }
}
