/*
 * Selects between two paint engines. Gdi is 0, so it is the default value.
 */
namespace RalteRex {
    using System.Runtime.InteropServices;

    [ComVisibleAttribute(true)]
    [GuidAttribute("01652119-B1BA-11CE-ABC6-F5B2E79D9E3F")]
    public enum RasterPaintEngine {

        Gdi = 0,

        GdiPlus = 1,
    }
}
