/*
 * Underlay options are None (0) or Stretch (0x0001), exposed to COM under a fixed GUID.
 */
namespace RalteRex {
    using System.Runtime.InteropServices;

    [ComVisibleAttribute(true)]
    [GuidAttribute("0165210B-B1BA-11CE-ABC6-F5B2E79D9E3F")]
    public enum RasterImageUnderlayFlags {

        None = 0,

        Stretch = 0x0001,
    }
}
