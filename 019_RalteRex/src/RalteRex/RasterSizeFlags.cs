/*
 * Resize option bits. FavorBlack, Resample and Bicubic each take one distinct bit, so they combine
 * by OR.
 */
namespace RalteRex {
    using System.Runtime.InteropServices;

    [ComVisibleAttribute(true)]
    [GuidAttribute("01652116-B1BA-11CE-ABC6-F5B2E79D9E3F")]
    public enum RasterSizeFlags {

        None = 0,

        FavorBlack = 0x0001,

        Resample = 0x0002,

        Bicubic = 0x0004,
    }
}
