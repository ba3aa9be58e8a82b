/*
 * Dispatch-only COM property bag for overlay settings. It holds strings for activation layer,
 * label, subtype, description and type, and ints for frame origin, frame count, ROI area, bits
 * allocated, columns, rows and bit position. It also has two doubles for ROI statistics, three
 * bools, a RasterColor and a Point. Every member is get/set and no method is declared.
 */
using System.Runtime.InteropServices;

namespace RalteRex
{
    [ComVisible(true)]
    [Guid("01650294-B1BA-11CE-ABC6-F5B2E79D9E3F")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IRasterOverlayAttributes
    {
        [DispId(1)]
        string ActivationLayer { get; set; }

        /// <summary>
        /// DispIds run 1 through 19 in declaration order, and dispatch callers bind to these
        /// numbers.
        /// </summary>
        [DispId(2)]
        int ImageFrameOrigin { get; set; }

        [DispId(3)]
        int FramesInOverlay { get; set; }

        [DispId(4)]
        double RoiStandardDeviation { get; set; }

        [DispId(5)]
        double RoiMean { get; set; }

        [DispId(6)]
        int RoiArea { get; set; }

        [DispId(7)]
        string Label { get; set; }

        [DispId(8)]
        string Subtype { get; set; }

        [DispId(9)]
        string Description { get; set; }

        [DispId(10)]
        int BitsAllocated { get; set; }

        [DispId(11)]
        string Type { get; set; }

        [DispId(12)]
        int Columns { get; set; }

        [DispId(13)]
        int Rows { get; set; }

        [DispId(14)]
        int BitPosition { get; set; }

        /// <summary>
        /// UseBitPlane is a bool kept apart from BitPosition, which is an int.
        /// </summary>
        [DispId(15)]
        bool UseBitPlane { get; set; }

        [DispId(16)]
        bool AutoProcess { get; set; }

        [DispId(17)]
        bool AutoPaint { get; set; }

        [DispId(18)]
        RasterColor Color { get; set; }

        [DispId(19)]
        Point Origin { get; set; }
    }
}
