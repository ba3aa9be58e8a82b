/*
 * Flags for the glass effect command: width options in bits 0x1 and 0x2 and height options in 0x10
 * and 0x20, so one of each can be combined, e.g. WidthPeriod | HeightFrequency is 0x12.
 */
using System.Runtime.InteropServices;

namespace VALNODEXImageProcessingSpecialEffectsInterop
{
    [GuidAttribute("016520D5-B1BA-11CE-ABC6-F5B2E79D9E3F")]
    [ComVisible(true)]
    public enum GlassEffectCommandFlags : int
    {
        None = 0,

        WidthFrequency = 0x1,
        WidthPeriod = 0x2,

        HeightFrequency = 0x10,
        HeightPeriod = 0x20
    }
}
