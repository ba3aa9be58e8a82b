/*
 * Perspective codes 1 to 8. The values 2, 3, 5, 6, 7 and 8 each carry two names (TopRight and
 * BottomLeft180 are both 2), so ToString may print either name. No member is 0, the default.
 */
namespace RalteRex {
    using System.Runtime.InteropServices;

    [ComVisibleAttribute(true)]
    [GuidAttribute("01652109-B1BA-11CE-ABC6-F5B2E79D9E3F")]
    public enum RasterViewPerspective {

        TopLeft = 1,

        BottomLeft180 = 2,

        TopRight = 2,

        BottomRight = 3,

        TopLeft180 = 3,

        BottomLeft = 4,

        BottomLeft90 = 5,

        LeftTop = 5,

        RightTop = 6,

        TopLeft90 = 6,

        BottomLeft270 = 7,

        RightBottom = 7,

        TopLeft270 = 8,

        LeftBottom = 8,
    }
}
