/*
 * Defines the option bits for the colored balls command, exported to COM under a fixed GUID so
 * script callers can combine them into one int mask.
 */
using System;
using System.Runtime.InteropServices;

namespace VALNODEXImageProcessingSpecialEffectsInterop
{
    [Guid("016520CB-B1BA-11CE-ABC6-F5B2E79D9E3F")]
    [ComVisible(true)]
    public enum ColoredBallsCommandFlags : int
    {
        None = 0,

        /// <summary>
        /// The shading values 1 to 5 are counted, not single bits: ShadingTopBottom (3) equals
        /// ShadingSingle | ShadingLeftRight, so a mask holds one shading value, e.g.
        /// ShadingCircular | Ball | BackGroundColor is 0x224.
        /// </summary>
        ShadingSingle = 0x1,
        ShadingLeftRight = 0x2,
        ShadingTopBottom = 0x3,
        ShadingCircular = 0x4,
        ShadingElliptical = 0x5,

        Sticker = 0x10,
        Ball = 0x20,

        BackGroundImage = 0x100,
        BackGroundColor = 0x200,

        BallsColorMask = 0x1000,
        BallsColorOpacity = 0x2000
    }
}
