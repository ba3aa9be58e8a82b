/*
 * Dispatch-only COM contract for a region transform. It holds separate X and Y offsets, each scale
 * split into an int numerator and denominator, and a view perspective. Default and Clone both
 * return the concrete RasterRegionXForm.
 */
using System.Runtime.InteropServices;

namespace RalteRex
{
    [ComVisible(true)]
    [Guid("01650295-B1BA-11CE-ABC6-F5B2E79D9E3F")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IRasterRegionXForm
    {
        [DispId(2)]
        int YOffset { get; set; }

        [DispId(3)]
        int XOffset { get; set; }

        /// <summary>
        /// Holding a scale as two ints keeps a ratio such as 2/3 exact without floating point.
        /// </summary>
        [DispId(4)]
        int YScalarDenominator { get; set; }

        [DispId(5)]
        int YScalarNumerator { get; set; }

        [DispId(6)]
        int XScalarDenominator { get; set; }

        [DispId(7)]
        int XScalarNumerator { get; set; }

        [DispId(8)]
        RasterViewPerspective ViewPerspective { get; set; }

        [DispId(9)]
        RasterRegionXForm Default { get; }

        [DispId(10)]
        RasterRegionXForm Clone();
    }
}
