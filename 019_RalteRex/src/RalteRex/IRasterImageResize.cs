/*
 * Declares the dispatch-only COM contract for resizing. Start takes the target image, dimensions,
 * bit depth, byte order, dithering method and size flags. ResizeBuffer takes a row, column, buffer
 * offset and byte count, and Stop takes nothing.
 */
using System.Runtime.InteropServices;

namespace RalteRex
{
    /// <summary>
    /// InterfaceIsIDispatch exposes this interface only through IDispatch, so clients bind late.
    /// The Guid is the interface's COM identity.
    /// </summary>
    [ComVisible(true)]
    [Guid("01650211-B1BA-11CE-ABC6-F5B2E79D9E3F")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IRasterImageResize
    {
        /// <summary>
        /// Late-bound clients call members by these DispIds, so renumbering one breaks callers
        /// bound to the old number.
        /// </summary>
        [DispId(3)]
        void ResizeBuffer(int row, int column, int bufferOffset, int bytes);

        [DispId(4)]
        void Start(RasterImage image, int width, int height, int bitsPerPixel, RasterByteOrder order, RasterDitheringMethod ditheringMethod, RasterSizeFlags sizeFlags);

        [DispId(5)]
        void Stop();

        [DispId(6)]
        IByteIndexProperty ResizeBufferProperty { get; }

        [DispId(7)]
        int ResizeBufferCount { get; set; }

        [DispId(8)]
        IRasterColorIndexProperty Palette { get; }

        [DispId(9)]
        int PaletteCount { get; set; }

        /// <summary>
        /// The event row buffer and its count are get-only, unlike ResizeBuffer and Palette, whose
        /// counts have setters.
        /// </summary>
        [DispId(10)]
        IReadonlyByteIndexProperty ResizeEventRowBuffer { get; }

        [DispId(11)]
        int ResizeEventRowBufferCount { get; }
    }
}
