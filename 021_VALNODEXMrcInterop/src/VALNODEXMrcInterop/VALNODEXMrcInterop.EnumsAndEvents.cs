/*
 * Declares the COM-visible contracts for MRC segmentation interop. These are a dispatch-only event
 * interface with a matching delegate for segment enumeration callbacks, a dual interface for
 * indexed access to and bulk copying of segmenter arrays, and enums that choose compression
 * coders, output formats, segmentation options and segment types. Each type carries a fixed Guid
 * and each member an explicit value or DispId, so COM clients bind to these numbers rather than to
 * names.
 */
namespace VALNODEXMrcInterop
{
    using System.Runtime.InteropServices;
    using System;


    /// <summary>
    /// Because this interface is IDispatch-only, clients reach OnEnumerateSegments through DispId
    /// 1, so that number must stay the same even if the method is renamed.
    /// </summary>
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [Guid("0165033F-B1BA-11CE-ABC6-F5B2E79D9E3F")]
    [ComVisible(true)]
    public interface IMrcSegmenterEvents
    {
        [DispId(1)]
        void OnEnumerateSegments(MrcSegmenter segmentHandle, MrcSegmentData data, int id);
    }

    [Guid("01650235-B1BA-11CE-ABC6-F5B2E79D9E3F")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    [ComVisible(true)]
    public interface IMrcSegmenterIndexProperty
    {
        [DispId(1)]
        MrcSegmenter this[int Index] { get; set; }

        [DispId(2)]
        void CopyFrom(ref MrcSegmenter[] source, int sourceIndex, int destinationIndex, int length);

        [DispId(3)]
        void CopyTo(ref IMrcSegmenter[] destination, int sourceIndex, int destinationIndex, int length);
    }

    [Guid("0165212C-B1BA-11CE-ABC6-F5B2E79D9E3F")]
    [ComVisible(true)]
    public enum MrcCombineSegmentFlags
    {
        /// <summary>
        /// Values start at 0, so default(MrcCombineSegmentFlags) is CombineForce.
        /// </summary>
        CombineForce = 0,
        ForeSimilar = 1,
        TryFactor = 2
    }

    /// <summary>
    /// Has the same parameters as IMrcSegmenterEvents.OnEnumerateSegments, so a handler of this
    /// type receives the same segmenter, segment data and id.
    /// </summary>
    public delegate void MrcEnumerateSegmentsInfoDelegate(MrcSegmenter segmentHandle, MrcSegmentData data, int id);

    [Guid("01652134-B1BA-11CE-ABC6-F5B2E79D9E3F")]
    [ComVisible(true)]
    public enum MrcGrayscaleCompression2BitCoder
    {
        Jbig2 = 0
    }

    [Guid("01652135-B1BA-11CE-ABC6-F5B2E79D9E3F")]
    [ComVisible(true)]
    public enum MrcGrayscaleCompression8BitCoder
    {
        LosslessCmw = 0,
        GrayscaleCmw = 1,
        GrayscaleCmp = 2,
        LosslessJpeg = 3,
        GrayscaleJpeg = 4,
        GrayscaleJpegProgressive = 5
    }

    [Guid("0165212D-B1BA-11CE-ABC6-F5B2E79D9E3F")]
    [ComVisible(true)]
    public enum MrcImageFormat
    {
        /// <summary>
        /// MrcTif (315) and MrcPdf (317) have the same values in MrcImageListFormat.
        /// </summary>
        Mrc = 314,
        MrcTif = 315,
        MrcPdf = 317
    }

    [ComVisible(true)]
    [Guid("0165212F-B1BA-11CE-ABC6-F5B2E79D9E3F")]
    public enum MrcImageListFormat
    {
        /// <summary>
        /// 177 is also the value of MrcT44ImageFormat.MrcT44Tif.
        /// </summary>
        MrcT44Tif = 177,
        MrcTif = 315,
        MrcPdf = 317
    }

    [Guid("01652132-B1BA-11CE-ABC6-F5B2E79D9E3F")]
    [ComVisible(true)]
    public enum MrcMaskCompression
    {
        Jbig = 0,
        FaxG4 = 1,
        FaxG31D = 2,
        FaxG32D = 3,
        /// <summary>
        /// PdfZip and PdfLzw are 4 and 5 here, but 16 and 17 in MrcPictureCompression and 2 and 3
        /// in MrcTextCompression2BitCoder, so casting between these enums changes the coder.
        /// </summary>
        PdfZip = 4,
        PdfLzw = 5,
        PdfG31D = 6,
        PdfG32D = 7,
        PdfG4 = 8,
        PdfJbig = 9
    }

    [Guid("01652133-B1BA-11CE-ABC6-F5B2E79D9E3F")]
    [ComVisible(true)]
    public enum MrcPictureCompression
    {
        Cmw = 0,
        LosslessCmw = 1,
        Cmp = 2,
        Jpeg = 3,
        LosslessJpeg = 4,
        JpegYUV422 = 5,
        JpegYUV411 = 6,
        JpegProgressive = 7,
        JpegProgressiveYUV422 = 8,
        JpegProgressiveYUV411 = 9,
        PdfJpeg = 10,
        PdfJpegYUV422 = 11,
        PdfJpegYUV411 = 12,
        PdfJpegProgressive = 13,
        PdfJpegProgressiveYUV422 = 14,
        PdfJpegProgressiveYUV411 = 15,
        PdfZip = 16,
        PdfLzw = 17
    }

    [Guid("01652130-B1BA-11CE-ABC6-F5B2E79D9E3F")]
    [ComVisible(true)]
    public enum MrcSegmentImageFlags
    {
        /// <summary>
        /// SegmentWithBackground and FavorOneBit are both 0, so the default value means both. The
        /// favor/force choices fit in the two low bits (0 to 3) and SegmentWithOutBackground is
        /// 0x10, so 0x10 | 2 gives 0x12 with both parts readable, even though the enum has no Flags
        /// attribute.
        /// </summary>
        SegmentWithBackground = 0x00000000,
        FavorOneBit = 0,
        FavorTwoBit = 1,
        ForceOneBit = 2,
        ForceTwoBit = 3,
        SegmentWithOutBackground = 0x00000010
    }

    [Guid("01652131-B1BA-11CE-ABC6-F5B2E79D9E3F")]
    [ComVisible(true)]
    public enum MrcSegmentType
    {
        None = 0,
        Text1BitBw = 1,
        Text1BitColor = 2,
        Text2BitColor = 3,
        Grayscale2Bit = 4,
        Grayscale8Bit = 5,
        Picture = 6,
        Background = 7,
        OneColor = 8,
        Text2BitBw = 9
    }

    [Guid("01652215-B1BA-11CE-ABC6-F5B2E79D9E3F")]
    [ComVisible(true)]
    public enum MrcSegmenterEventsIDs
    {
        OnEnumerateSegments = 0
    }

    [Guid("0165212E-B1BA-11CE-ABC6-F5B2E79D9E3F")]
    [ComVisible(true)]
    public enum MrcT44ImageFormat
    {
        MrcT44 = 168,
        MrcT44Tif = 177
    }

    [Guid("01652136-B1BA-11CE-ABC6-F5B2E79D9E3F")]
    [ComVisible(true)]
    public enum MrcTextCompression2BitCoder
    {
        Jbig2Bit = 0,
        Gif2Bit = 1,
        PdfZip = 2,
        PdfLzw = 3
    }
}
