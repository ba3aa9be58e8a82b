/*
 * Window-level mode codes. Paint is 0, so it is the default; PaintAndProcessing is 1.
 */
namespace RalteRex {
    using System.Runtime.InteropServices;

    [ComVisibleAttribute(true)]
    [GuidAttribute("0165210A-B1BA-11CE-ABC6-F5B2E79D9E3F")]
    public enum RasterWindowLevelMode {

        Paint = 0,

        PaintAndProcessing = 1,
    }
}
