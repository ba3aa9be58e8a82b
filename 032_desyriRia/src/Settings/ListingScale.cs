/*
 * Declares two display enums. The first is a Flags enum of the four sides a scale can be drawn on;
 * the second chooses an image smoothing method.
 */
using System;
using System.Xml.Serialization;
using de.syriRia.Diagnostics;
using de.syriRia.License.Rainbow;

namespace de.syriRia.Settings
{
    /// <summary>
    /// Summary description for ScaleDisplayConstants.
    /// </summary>
    [Flags]
    public enum ScaleDisplayConstants
    {
        None,
        Top = 1,
        Right = 2,
        Bottom = 4,
        Left = 8,
        /// <summary>
        /// Combinations are unions of the single-bit sides: LeftRight = 8 | 2 = 10, TopBottom = 1 |
        /// 4 = 5, and All = 15.
        /// </summary>
        LeftRight = Left | Right,
        TopBottom = Top | Bottom,
        All = Top | Right | Bottom | Left
    }

    /// <summary>
    /// Summary description for SmoothingConstants.
    /// </summary>
    public enum SmoothingConstants
    {
        None,
        Resample,
        Bicubic
    }
}
