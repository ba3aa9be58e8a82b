/*
 * Flags for the star command: Inside is 0, so it is what a mask means when Outside is clear, and
 * Inner is a separate bit.
 */
using System.Runtime.InteropServices;

namespace VALNODEXImageProcessingSpecialEffectsInterop
{
    [GuidAttribute("016520CE-B1BA-11CE-ABC6-F5B2E79D9E3F")]
    [ComVisible(true)]
    public enum DrawStarCommandFlags : int
    {
        Inside = 0,
        Outside = 0x1,
        Inner = 0x10
    }
}
