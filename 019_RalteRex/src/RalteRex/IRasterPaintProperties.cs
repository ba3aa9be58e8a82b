/*
 * Dispatch-only COM contract for paint settings. It has fifteen get-only int raster-operation
 * values, plus a settable display mode, engine, palette flag and raster operation. Default returns
 * the concrete type, and MakeRasterOperation takes a fore and a back int and returns an int.
 */
using System.Runtime.InteropServices;
using System;

namespace RalteRex
{
    [ComVisible(true)]
    [Guid("01650270-B1BA-11CE-ABC6-F5B2E79D9E3F")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IRasterPaintProperties
    {
        /// <summary>
        /// These fifteen values are get-only properties because interfaces can't hold constants;
        /// each is an int, the same type as RasterOperation, so it can be assigned there.
        /// </summary>
        [DispId(1)]
        int SourceCopy { get; }
        [DispId(2)]
        int SourcePaint { get; }
        [DispId(3)]
        int SourceAnd { get; }
        [DispId(4)]
        int SourceInvert { get; }
        [DispId(5)]
        int SourceErase { get; }
        [DispId(6)]
        int NotSourceCopy { get; }
        [DispId(7)]
        int NotSourceErase { get; }
        [DispId(8)]
        int MergeCopy { get; }
        [DispId(9)]
        int MergePaint { get; }
        [DispId(10)]
        int PatternCopy { get; }
        [DispId(11)]
        int PatternPaint { get; }
        [DispId(12)]
        int PatternInvert { get; }
        [DispId(13)]
        int DestinationInvert { get; }
        [DispId(14)]
        int Blackness { get; }
        [DispId(15)]
        int Whiteness { get; }

        [DispId(16)]
        RasterPaintDisplayModeFlags PaintDisplayMode { get; set; }

        [DispId(17)]
        RasterPaintEngine PaintEngine { get; set; }

        [DispId(18)]
        bool UsePaintPalette { get; set; }

        [DispId(19)]
        int RasterOperation { get; set; }

        [DispId(20)]
        RasterPaintProperties Default { get; }

        /// <summary>
        /// Its int result matches RasterOperation's type, so it can be assigned to that property
        /// directly.
        /// </summary>
        [DispId(21)]
        int MakeRasterOperation(int fore, int back);
    }
}
