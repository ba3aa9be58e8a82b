/*
 * Paint display mode bits written in decimal. Each nonzero member is a power of two from 1 to
 * 1024, so any set of them combines by OR without overlap.
 */
namespace RalteRex {
    using System.Runtime.InteropServices;

    [ComVisibleAttribute(true)]
    [GuidAttribute("01652118-B1BA-11CE-ABC6-F5B2E79D9E3F")]
    public enum RasterPaintDisplayModeFlags {

        None = 0,

        OrderedDither = 1,

        FastPaint = 2,

        IndexedPaint = 4,

        DitheredPaint = 8,

        ScaleToGray = 16,

        HalftonePrint = 32,

        FavorBlack = 64,

        FixedPalette = 128,

        NetscapePalette = 256,

        Resample = 512,

        Bicubic = 1024,
    }
}
