/*
 * Region combine modes numbered 0 to 6. And is 0, so it is the default value.
 */
namespace RalteRex {
    using System.Runtime.InteropServices;

    [ComVisibleAttribute(true)]
    [GuidAttribute("01652107-B1BA-11CE-ABC6-F5B2E79D9E3F")]
    public enum RasterRegionCombineMode {

        And = 0,

        Set = 1,

        AndNotImage = 2,

        AndNotRegion = 3,

        Or = 4,

        Xor = 5,

        SetNot = 6,
    }
}
