/*
 * Bit flags for the dice effect command, each in its own bit so they combine freely, e.g. Border |
 * Count is 0x21.
 */
using System.Runtime.InteropServices;

namespace VALNODEXImageProcessingSpecialEffectsInterop
{
    [GuidAttribute("016520CD-B1BA-11CE-ABC6-F5B2E79D9E3F")]
    [ComVisible(true)]
    public enum DiceEffectCommandFlags : int
    {
        None = 0,

        Border = 0x1,
        Size = 0x10,
        Count = 0x20,
        ResizeImage = 0x100
    }
}
