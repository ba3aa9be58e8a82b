/*
 * Warp modes are Perspective (0, the default) or Bilinear (1), exposed to COM.
 */
namespace RalteRex {
    using System.Runtime.InteropServices;

    [ComVisibleAttribute(true)]
    [GuidAttribute("0165221F-B1BA-11CE-ABC6-F5B2E79D9E3F")]
    public enum WarpMode {

        Perspective = 0,

        Bilinear = 1,
    }
}
