// Stands in for the imaging toolkit's PDF compressor (Leadtools.Pdf), written from the wrapper 022 that calls it.
// RasterSupport (the toolkit's licence check) unlocks nothing, so there is no PDF writer behind it: inserting an image (in each
// form) and writing the document ask RasterSupport for PdfSave and are refused with RasterException(PdfNotEnabled), so
// SegmentImage is never raised. The compression choices and the option objects keep what is set on them.
using System;
using System.Drawing;

namespace Leadtools.Pdf
{
	public enum EnabledCompressionsFlags { None =0x0, EnableOneBit =0x1, EnableTwoBit =0x2, EnablePicture =0x4 }
	public enum PdfCompressor1BitCompression { Zip1Bit = 0, Lzw1Bit = 1, FaxG31D = 2, FaxG32D = 3, FaxG4 = 4, Jbig2 = 5 }
	public enum PdfCompressor2BitCompression { Zip2Bit = 0, Lzw2Bit = 1 }
	public enum PdfCompressorImageQuality { Unknown = 0, Noisy = 1, Scanned = 2, Printed = 3, ComputerGenerated = 4, Photo = 5, User = 6 }
	public enum PdfCompressorOutputQuality { Auto = 0, Poor = 1, Average = 2, Good = 3, Excellent = 4, User = 5 }
	public enum PdfCompressorPictureCompression { JpgPic = 0, Jpg422Pic = 1, Jpg411Pic = 2, JpgProgressivePic = 3, Jpg422ProgressivePic = 4, Jpg411ProgressivePic = 5, ZipPic = 6, LzwPic = 7 }
	public enum SegmentTypeFlags { Background = 0, OneBit = 1, OnBitBW = 2, TwoBit = 3, TwoBitGray = 4, Gray = 5, Picture = 6, TwoBitBW = 7, OneColor = 8 }
	public enum SegmentationOptionsFlags { WithBackground = 0, FavorOneBit = 0, FavorTwoBit = 1, ForceOneBit = 2, ForceTwoBit = 3, WithoutBackground = 16 }

	public class PdfCompressorCompressionTypes
	{
		public static PdfCompressorCompressionTypes Empty { get { return new PdfCompressorCompressionTypes(); } }
		public EnabledCompressionsFlags Flags { get; set; }
		public int QFactor { get; set; }
		public PdfCompressorPictureCompression CompPicture { get; set; }
		public PdfCompressor2BitCompression Comp2Bit { get; set; }
		public PdfCompressor1BitCompression Comp1Bit { get; set; }
	}

	public class PdfCompressorOptions
	{
		public static PdfCompressorOptions Empty { get { return new PdfCompressorOptions(); } }
		public SegmentationOptionsFlags Flags { get; set; }
		public int CombineThreshold { get; set; }
		public int BackGroundThreshold { get; set; }
		public int ColorThreshold { get; set; }
		public int SegmentQuality { get; set; }
		public int CleanSize { get; set; }
		public PdfCompressorOutputQuality OutputQuality { get; set; }
		public PdfCompressorImageQuality ImageQuality { get; set; }
	}

	public class PdfCompressorSegmentsInfo
	{
		public int ValidColors { get; set; }
		public RasterColor[] Colors { get; set; } = new RasterColor[0];
		public SegmentTypeFlags Type { get; set; }
		public Rectangle Rectangle { get; set; }
	}

	public class PdfCompressorSegmentImageEventArgs : EventArgs
	{
		public PdfCompressorSegmentImageEventArgs(int page, PdfCompressorSegmentsInfo segment) { Page = page; Segment = segment; }
		public bool Cancel { get; set; }
		public int Page { get; private set; }
		public PdfCompressorSegmentsInfo Segment { get; private set; }
	}

	public class PdfCompressor : IDisposable
	{
		public PdfCompressorCompressionTypes Compression { get; private set; } = new PdfCompressorCompressionTypes();
		public event EventHandler<PdfCompressorSegmentImageEventArgs> SegmentImage;

		public void Insert(RasterImage image) { throw Refused(); }
		public void Insert(RasterImage image, PdfCompressorOptions options) { throw Refused(); }
		public void InsertSegments(RasterImage image, PdfCompressorSegmentsInfo[] segments, bool isThereBackGround, RasterColor backGroundColor) { throw Refused(); }
		public void SetCompression(PdfCompressorCompressionTypes compressionTypes) { Compression = compressionTypes; }
		public void Write(string outputFileName) { throw Refused(); }

		// The licence check: RasterSupport unlocks nothing, so PdfSave stays locked; no PDF writer stands behind it.
		private static Exception Refused() { return RasterSupport.IsLocked(RasterSupportType.PdfSave) ? new RasterException(RasterExceptionCode.PdfNotEnabled) : (Exception)new NotSupportedException("PDF"); }

		public void Dispose() { }
	}
}
