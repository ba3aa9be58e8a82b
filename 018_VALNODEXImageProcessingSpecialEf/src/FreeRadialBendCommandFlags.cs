/*
 * Flags for the radial bend command; Rotate and Color share 0, so each only means that
 * WithoutRotate, or Repeat and NoChange, is clear.
 */
namespace VALNODEXImageProcessingSpecialEffectsInterop
{
    using System.Runtime.InteropServices;

    [GuidAttribute("016520D3-B1BA-11CE-ABC6-F5B2E79D9E3F")]
    [ComVisible(true)]
    public enum FreeRadialBendCommandFlags : int
    {
        Rotate = 0,
        Color = 0,

        Repeat = 0x1,
        NoChange = 0x2,

        WithoutRotate = 0x10
    }
}
