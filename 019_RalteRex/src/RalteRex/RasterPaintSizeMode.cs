/*
 * Painting size modes as sequential codes 0 to 4. Normal is 0, so it is the default value.
 */
namespace RalteRex {
    using System.Runtime.InteropServices;

    [ComVisibleAttribute(true)]
    [GuidAttribute("0165210C-B1BA-11CE-ABC6-F5B2E79D9E3F")]
    public enum RasterPaintSizeMode {

        Normal = 0,

        Fit = 1,

        FitAlways = 2,

        FitWidth = 3,

        Stretch = 4,
    }
}
