/*
 * Lists the three COM-visible choices for the clouds command's Type property, held as int values
 * 0, 1 and 2.
 */
using System;
using System.Runtime.InteropServices;

namespace VALNODEXImageProcessingSpecialEffectsInterop
{
    [Guid("016520CA-B1BA-11CE-ABC6-F5B2E79D9E3F")]
    [ComVisible(true)]
    public enum CloudsCommandType : int
    {
        Pure = 0,
        Difference = 1,
        Opacity = 2
    }
}
