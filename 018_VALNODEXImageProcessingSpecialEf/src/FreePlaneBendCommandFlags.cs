/*
 * Flags for the plane bend command in three groups: the zero Color default, the Repeat and
 * NoChange bits, and the direction bits 0x10 and 0x20.
 */
namespace VALNODEXImageProcessingSpecialEffectsInterop
{
    using System.Runtime.InteropServices;

    [GuidAttribute("016520D2-B1BA-11CE-ABC6-F5B2E79D9E3F")]
    [ComVisible(true)]
    public enum FreePlaneBendCommandFlags : int
    {
        Color = 0,

        Repeat = 0x1,
        NoChange = 0x2,

        Horizontal = 0x10,
        Vertical = 0x20,
        /// <summary>
        /// Both direction bits at once, 0x30.
        /// </summary>
        HorizontalVertical = (Horizontal | Vertical)
    }
}
