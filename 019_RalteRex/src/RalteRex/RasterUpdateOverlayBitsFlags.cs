/*
 * Overlay update bits. FromOverlay, FromImage and Clear are 1, 2 and 4, so they can be OR-ed.
 */
namespace RalteRex {
    using System.Runtime.InteropServices;

    [ComVisibleAttribute(true)]
    [GuidAttribute("01652113-B1BA-11CE-ABC6-F5B2E79D9E3F")]
    public enum RasterUpdateOverlayBitsFlags {

        None = 0,

        FromOverlay = 1,

        FromImage = 2,

        Clear = 4,
    }
}
