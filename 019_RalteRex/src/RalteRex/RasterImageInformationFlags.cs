/*
 * Bit values for raster image information. Each nonzero member is a distinct single bit, from
 * 0x0001 to 0x0020, so members combine by OR.
 */
namespace RalteRex {
    using System.Runtime.InteropServices;

    [ComVisibleAttribute(true)]
    [GuidAttribute("01652117-B1BA-11CE-ABC6-F5B2E79D9E3F")]
    public enum RasterImageInformationFlags {

        None = 0,

        Memory = 0x0001,

        TileSize = 0x0002,

        TotalTiles = 0x0004,

        ConventionalTiles = 0x0008,

        MaximumTileViews = 0x0010,

        TileViews = 0x0020,
    }
}
