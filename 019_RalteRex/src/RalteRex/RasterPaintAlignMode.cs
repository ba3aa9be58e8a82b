/*
 * Painting alignment choices as sequential codes 0 to 3 rather than bits. Near is 0, so it is the
 * default.
 */
namespace RalteRex {
    using System.Runtime.InteropServices;

    [ComVisibleAttribute(true)]
    [GuidAttribute("01652115-B1BA-11CE-ABC6-F5B2E79D9E3F")]
    public enum RasterPaintAlignMode {

        Near = 0,

        Center = 1,

        CenterAlways = 2,

        Far = 3,
    }
}
