/*
 * Palette window-level option bits, exposed to COM under a fixed GUID.
 */
namespace RalteRex {
    using System.Runtime.InteropServices;

    [ComVisibleAttribute(true)]
    [GuidAttribute("01652100-B1BA-11CE-ABC6-F5B2E79D9E3F")]
    public enum RasterPaletteWindowLevelFlags {

        None = 0,

        Inside = 0x00000001,

        Outside = 0x00000002,

        Linear = 0x00000010,

        Exponential = 0x00000020,

        /// <summary>
        /// Logarithmic (0x30) equals Linear | Exponential (0x10 | 0x20), so a mask test for either
        /// of those bits also matches Logarithmic.
        /// </summary>
        Logarithmic = 0x00000030,

        Sigmoid = 0x00000040,

        Signed = 0x00000100,

        DicomStyle = 0x00001000,
    }
}
