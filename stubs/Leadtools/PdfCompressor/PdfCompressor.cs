// Stands in for the imaging toolkit's PDF compressor (Leadtools.Pdf), written from the wrapper 022 that calls it.
// Real: each inserted image becomes one page of a PDF written by the served PDFsharp (the page sized from the image's pixels and
// resolution, the image drawn over the whole page); Write saves the document. Insert with options raises SegmentImage once for
// the page with one segment covering the whole image (the stand-in does not segment; Cancel leaves the page out). The compression
// choices are kept but the images are stored as PDFsharp stores PNG images (lossless). Inserting and writing first ask the licence
// check RasterSupport for PdfSave and refuse with RasterException(PdfNotEnabled).
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using PdfSharp.Drawing;
using PdfSharp.Pdf;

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
		private readonly List<byte[]> _pages = new List<byte[]>();
		private readonly List<SizeF> _sizes = new List<SizeF>();
		public PdfCompressorCompressionTypes Compression { get; private set; } = new PdfCompressorCompressionTypes();
		public event EventHandler<PdfCompressorSegmentImageEventArgs> SegmentImage;

		public void Insert(RasterImage image) { AddPage(image); }

		public void Insert(RasterImage image, PdfCompressorOptions options)
		{
			CheckLocked();
			var e = new PdfCompressorSegmentImageEventArgs(_pages.Count + 1, new PdfCompressorSegmentsInfo { Type = SegmentTypeFlags.Picture, Rectangle = new Rectangle(0, 0, image.Width, image.Height) });
			SegmentImage?.Invoke(this, e);
			if (!e.Cancel) AddPage(image);
		}

		public void InsertSegments(RasterImage image, PdfCompressorSegmentsInfo[] segments, bool isThereBackGround, RasterColor backGroundColor) { AddPage(image); }

		public void SetCompression(PdfCompressorCompressionTypes compressionTypes) { Compression = compressionTypes; }

		private static void CheckLocked() { if (RasterSupport.IsLocked(RasterSupportType.PdfSave)) throw new RasterException(RasterExceptionCode.PdfNotEnabled); }

		private void AddPage(RasterImage image)
		{
			CheckLocked();
			if (image == null) throw new ArgumentNullException("image");
			using (var bmp = image.ConvertToGdiPlusImage())
			using (var ms = new MemoryStream())
			{
				bmp.Save(ms, ImageFormat.Png);
				_pages.Add(ms.ToArray());
			}
			_sizes.Add(new SizeF(image.Width * 72f / Math.Max(1, image.XResolution), image.Height * 72f / Math.Max(1, image.YResolution)));
		}

		public void Write(string outputFileName)
		{
			CheckLocked();
			using (var document = new PdfDocument())
			{
				for (int i = 0; i < _pages.Count; i++)
				{
					PdfPage page = document.AddPage();
					page.Width = XUnit.FromPoint(_sizes[i].Width);
					page.Height = XUnit.FromPoint(_sizes[i].Height);
					using (var ms = new MemoryStream(_pages[i]))
					using (XImage picture = XImage.FromStream(ms))
					using (XGraphics g = XGraphics.FromPdfPage(page))
						g.DrawImage(picture, 0, 0, _sizes[i].Width, _sizes[i].Height);
				}
				document.Save(outputFileName);
			}
		}

		public void Dispose() { _pages.Clear(); _sizes.Clear(); }
	}
}
