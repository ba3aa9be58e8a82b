/*
 * Flags for the freehand shear command; Horizontal and Color are both 0, the state in which
 * Vertical and the Repeat and NoChange bits are clear.
 */
using System.Runtime.InteropServices;

namespace VALNODEXImageProcessingSpecialEffectsInterop
{
    [GuidAttribute("016520D0-B1BA-11CE-ABC6-F5B2E79D9E3F")]
    [ComVisible(true)]
    public enum FreeHandShearCommandFlags : int
    {
        Horizontal = 0,
        Color = 0,

        Repeat = 0x1,
        NoChange = 0x2,

        Vertical = 0x10
    }
}
