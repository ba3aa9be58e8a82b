// Stands in for the imaging toolkit's MRC segmenter (Leadtools.Mrc), written from the wrapper 021 that calls it.
// Real: SegmentImage splits an image into a background segment and text segments by a threshold (a pixel is text where it
// differs from the background colour by more than BackgroundThreshold, 128 when 0); the text rows are grouped into bands, each
// band one segment. SaveImage/SaveImageT44/SaveBitmapList write a file of the stand-in's own ("LTMRC1": per page the segments and
// three PNG layers: background with the text taken out, 1-bit text mask, foreground colours), LoadImage puts the layers together
// again and GetPagesCount reads the page count. Save/new(image, fileName) keep the segment list in a file. The coders and quality
// factors are kept, not used (the layers are stored losslessly).
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Runtime.InteropServices;
using Leadtools.Codecs;

namespace Leadtools.Mrc
{
	public enum MrcCombineSegmentFlags { CombineForce = 0, ForeSimilar = 1, TryFactor = 2 }
	public enum MrcGrayscaleCompression2BitCoder { Jbig2 = 0 }
	public enum MrcGrayscaleCompression8BitCoder { LosslessCmw = 0, GrayscaleCmw = 1, GrayscaleCmp = 2, LosslessJpeg = 3, GrayscaleJpeg = 4, GrayscaleJpegProgressive = 5 }
	public enum MrcImageFormat { Mrc = 314, MrcTif = 315, MrcPdf = 317 }
	public enum MrcImageListFormat { MrcT44Tif = 177, MrcTif = 315, MrcPdf = 317 }
	public enum MrcMaskCompression { Jbig = 0, FaxG4 = 1, FaxG31D = 2, FaxG32D = 3, PdfZip = 4, PdfLzw = 5, PdfG31D = 6, PdfG32D = 7, PdfG4 = 8, PdfJbig = 9 }
	public enum MrcPictureCompression { Cmw = 0, LosslessCmw = 1, Cmp = 2, Jpeg = 3, LosslessJpeg = 4, JpegYUV422 = 5, JpegYUV411 = 6, JpegProgressive = 7, JpegProgressiveYUV422 = 8, JpegProgressiveYUV411 = 9, PdfJpeg = 10, PdfJpegYUV422 = 11, PdfJpegYUV411 = 12, PdfJpegProgressive = 13, PdfJpegProgressiveYUV422 = 14, PdfJpegProgressiveYUV411 = 15, PdfZip = 16, PdfLzw = 17 }
	public enum MrcSegmentImageFlags { SegmentWithBackground = 0x00000000, FavorOneBit = 0, FavorTwoBit = 1, ForceOneBit = 2, ForceTwoBit = 3, SegmentWithOutBackground = 0x00000010 }
	public enum MrcSegmentType { None = 0, Text1BitBw = 1, Text1BitColor = 2, Text2BitColor = 3, Grayscale2Bit = 4, Grayscale8Bit = 5, Picture = 6, Background = 7, OneColor = 8, Text2BitBw = 9 }
	public enum MrcT44ImageFormat { MrcT44 = 168, MrcT44Tif = 177 }
	public enum MrcTextCompression2BitCoder { Jbig2Bit = 0, Gif2Bit = 1, PdfZip = 2, PdfLzw = 3 }

	public delegate bool MrcEnumerateSegmentsInfo(MrcSegmenter segmentHandle, MrcSegmentData data, int id);

	public class MrcCompressionOptions
	{
		public MrcCompressionOptions() { }
		public MrcCompressionOptions(MrcMaskCompression maskCoder, MrcPictureCompression pictureCoder, int pictureQualityFactor, MrcGrayscaleCompression2BitCoder grayscale2BitCoder, MrcGrayscaleCompression8BitCoder grayscale8BitCoder, int grayscale8BitFactor, MrcTextCompression2BitCoder text2BitCoder)
		{
			MaskCoder = maskCoder; PictureCoder = pictureCoder; PictureQualityFactor = pictureQualityFactor; Grayscale2BitCoder = grayscale2BitCoder;
			Grayscale8BitCoder = grayscale8BitCoder; Grayscale8BitFactor = grayscale8BitFactor; Text2BitCoder = text2BitCoder;
		}
		public static MrcCompressionOptions Empty { get { return new MrcCompressionOptions(); } }
		public MrcTextCompression2BitCoder Text2BitCoder { get; set; }
		public int Grayscale8BitFactor { get; set; }
		public MrcGrayscaleCompression8BitCoder Grayscale8BitCoder { get; set; }
		public MrcGrayscaleCompression2BitCoder Grayscale2BitCoder { get; set; }
		public int PictureQualityFactor { get; set; }
		public MrcPictureCompression PictureCoder { get; set; }
		public MrcMaskCompression MaskCoder { get; set; }
	}

	public class MrcSegmentData
	{
		public MrcSegmentData() { }
		public MrcSegmentData(Rectangle imageSegment, MrcSegmentType segmentType) { ImageSegment = imageSegment; SegmentType = segmentType; }
		public static MrcSegmentData Empty { get { return new MrcSegmentData(); } }
		public Rectangle ImageSegment { get; set; }
		public MrcSegmentType SegmentType { get; set; }
	}

	public class MrcSegmentImageOptions
	{
		public MrcSegmentImageOptions() { }
		public MrcSegmentImageOptions(int cleanSize, int segmentQuality, int colorThreshold, int backgroundThreshold, int combineThreshold, MrcSegmentImageFlags flags)
		{
			CleanSize = cleanSize; SegmentQuality = segmentQuality; ColorThreshold = colorThreshold; BackgroundThreshold = backgroundThreshold; CombineThreshold = combineThreshold; Flags = flags;
		}
		public static MrcSegmentImageOptions Empty { get { return new MrcSegmentImageOptions(); } }
		public MrcSegmentImageFlags Flags { get; set; }
		public int CombineThreshold { get; set; }
		public int BackgroundThreshold { get; set; }
		public int ColorThreshold { get; set; }
		public int SegmentQuality { get; set; }
		public int CleanSize { get; set; }
	}

	public class MrcSegmenter : IDisposable
	{
		private const string PageMagic = "LTMRC1", SegmentsMagic = "LTMRCSEG1";
		private readonly List<MrcSegmentData> _segments = new List<MrcSegmentData>();
		private Color _back = Color.White, _fore = Color.Black;
		private int _threshold = 128;

		public MrcSegmenter(RasterImage image, Color backgroundColor, Color foregroundColor) { _back = backgroundColor; _fore = foregroundColor; }

		public MrcSegmenter(RasterImage image, string fileName)
		{
			using (var r = new BinaryReader(File.OpenRead(fileName)))
			{
				if (r.ReadString() != SegmentsMagic) throw new RasterException(RasterExceptionCode.FileFormat);
				_back = Color.FromArgb(r.ReadInt32()); _fore = Color.FromArgb(r.ReadInt32()); _threshold = r.ReadInt32();
				ReadSegments(r, _segments);
			}
		}

		/// <summary>
		/// Of the options only BackgroundThreshold, CleanSize and the SegmentWithOutBackground flag
		/// are read, and ColorThreshold, SegmentQuality, CombineThreshold and the one-bit/two-bit
		/// flags are ignored. So this stub never makes Picture, grayscale or two-bit segments,
		/// where the toolkit's segmenter can classify regions as those types.
		/// </summary>
		public void SegmentImage(RasterImage image, MrcSegmentImageOptions options)
		{
			if (options.BackgroundThreshold > 0) _threshold = options.BackgroundThreshold;
			int w, h; int[] px = Pixels(image, out w, out h);
			_segments.Clear();
			if ((options.Flags & MrcSegmentImageFlags.SegmentWithOutBackground) == 0) _segments.Add(new MrcSegmentData(new Rectangle(0, 0, w, h), MrcSegmentType.Background));
			int gap = Math.Max(1, options.CleanSize), top = -1, last = -1, left = w, right = -1;
			for (int y = 0; y <= h; y++)
			{
				int rowLeft = w, rowRight = -1;
				for (int x = 0; y < h && x < w; x++) if (IsText(px[y * w + x])) { rowLeft = Math.Min(rowLeft, x); rowRight = x; }
				if (rowRight >= 0)
				{
					if (top >= 0 && y - last > gap) { AddText(left, top, right, last); top = -1; }
					if (top < 0) { top = y; left = w; right = -1; }
					last = y; left = Math.Min(left, rowLeft); right = Math.Max(right, rowRight);
				}
				else if (top >= 0 && (y == h || y - last > gap)) { AddText(left, top, right, last); top = -1; }
			}
		}

		private void AddText(int left, int top, int right, int bottom)
		{
			_segments.Add(new MrcSegmentData(Rectangle.FromLTRB(left, top, right + 1, bottom + 1), _fore.R == 0 && _fore.G == 0 && _fore.B == 0 ? MrcSegmentType.Text1BitBw : MrcSegmentType.Text1BitColor));
		}

		private bool IsText(int argb)
		{
			Color c = Color.FromArgb(argb);
			return Math.Max(Math.Abs(c.R - _back.R), Math.Max(Math.Abs(c.G - _back.G), Math.Abs(c.B - _back.B))) > _threshold;
		}

		public int AddSegment(RasterImage image, MrcSegmentData data) { _segments.Add(new MrcSegmentData(data.ImageSegment, data.SegmentType)); return _segments.Count - 1; }

		public void SetSegmentData(RasterImage image, int id, MrcSegmentData data) { Segment(id); _segments[id] = new MrcSegmentData(data.ImageSegment, data.SegmentType); }

		public void DeleteSegment(int id) { Segment(id); _segments[id] = null; }

		/// <summary>
		/// flags and factor are ignored, so the two segments are always merged into their bounding
		/// rectangle with the first one's type, as under CombineForce. In the toolkit, ForeSimilar
		/// and TryFactor combine only when the segments meet those conditions.
		/// </summary>
		public void CombineSegments(int id1, int id2, MrcCombineSegmentFlags flags, int factor)
		{
			_segments[id1] = new MrcSegmentData(Rectangle.Union(Segment(id1).ImageSegment, Segment(id2).ImageSegment), Segment(id1).SegmentType);
			_segments[id2] = null;
		}

		private MrcSegmentData Segment(int id)
		{
			if (id < 0 || id >= _segments.Count || _segments[id] == null) throw new ArgumentOutOfRangeException("id");
			return _segments[id];
		}

		/// <summary>Calls back once for each segment (stops when the callback answers false) and returns the number of segments.</summary>
		public int EnumerateSegments(MrcEnumerateSegmentsInfo callback)
		{
			int count = 0;
			for (int id = 0; id < _segments.Count; id++)
			{
				if (_segments[id] == null) continue;
				count++;
				if (callback != null && !callback(this, _segments[id], id)) break;
			}
			return count;
		}

		public MrcSegmenter Clone()
		{
			var copy = new MrcSegmenter(null, _back, _fore) { _threshold = _threshold };
			foreach (var s in _segments) copy._segments.Add(s == null ? null : new MrcSegmentData(s.ImageSegment, s.SegmentType));
			return copy;
		}

		public void Save(string fileName)
		{
			using (var wr = new BinaryWriter(File.Create(fileName)))
			{
				wr.Write(SegmentsMagic); wr.Write(_back.ToArgb()); wr.Write(_fore.ToArgb()); wr.Write(_threshold);
				WriteSegments(wr);
			}
		}

		/// <summary>
		/// format and codecs are ignored too, so MrcTif and MrcPdf give the same LTMRC1 file as
		/// Mrc. The toolkit writes a TIFF or PDF file for those formats.
		/// </summary>
		public void SaveImage(RasterImage image, string fileName, MrcImageFormat format, MrcCompressionOptions options, RasterCodecs codecs) { SavePages(new List<MrcSegmenter> { this }, new List<RasterImage> { image }, fileName); }

		/// <summary>
		/// The T.44 format asked for is dropped and the page goes through SaveImage as Mrc, so
		/// MrcT44 and MrcT44Tif give the same LTMRC1 file, unlike the toolkit, which writes T.44
		/// output.
		/// </summary>
		public void SaveImageT44(RasterImage image, string fileName, MrcT44ImageFormat format, MrcCompressionOptions options, RasterCodecs codecs) { SaveImage(image, fileName, MrcImageFormat.Mrc, options, codecs); }

		/// <summary>
		/// format is ignored here as well: MrcT44Tif, MrcTif and MrcPdf all give one multi-page
		/// LTMRC1 file rather than the toolkit's TIFF or PDF.
		/// </summary>
		public static void SaveBitmapList(List<MrcSegmenter> segmenters, List<RasterImage> images, string fileName, MrcImageListFormat format, MrcCompressionOptions options) { SavePages(segmenters, images, fileName); }

		private static void SavePages(List<MrcSegmenter> segmenters, List<RasterImage> images, string fileName)
		{
			if (images.Count == 0 || segmenters.Count != images.Count) throw new ArgumentException("One segmenter per image is needed.");
			using (var wr = new BinaryWriter(File.Create(fileName)))
			{
				wr.Write(PageMagic); wr.Write(images.Count);
				for (int i = 0; i < images.Count; i++) segmenters[i].WritePage(wr, images[i]);
			}
		}

		private void WritePage(BinaryWriter wr, RasterImage image)
		{
			int w, h; int[] px = Pixels(image, out w, out h);
			int[] back = (int[])px.Clone(), fore = new int[px.Length], mask = new int[px.Length];
			for (int i = 0; i < fore.Length; i++) { fore[i] = _fore.ToArgb(); mask[i] = Color.White.ToArgb(); }
			foreach (var s in _segments)
			{
				if (s == null || s.SegmentType == MrcSegmentType.Background) continue;
				Rectangle r = Rectangle.Intersect(s.ImageSegment, new Rectangle(0, 0, w, h));
				for (int y = r.Top; y < r.Bottom; y++)
					for (int x = r.Left; x < r.Right; x++)
					{
						int i = y * w + x;
						if (!IsText(px[i])) continue;
						fore[i] = px[i]; back[i] = _back.ToArgb(); mask[i] = Color.Black.ToArgb();
					}
			}
			wr.Write(w); wr.Write(h); wr.Write(image.XResolution); wr.Write(image.YResolution);
			WriteSegments(wr);
			WriteLayer(wr, back, w, h, PixelFormat.Format24bppRgb);
			WriteLayer(wr, mask, w, h, PixelFormat.Format1bppIndexed);
			WriteLayer(wr, fore, w, h, PixelFormat.Format24bppRgb);
		}

		/// <summary>Puts page pageNumber (1-based) of a file written by SaveImage/SaveBitmapList together again.</summary>
		public static RasterImage LoadImage(string fileName, int pageNumber)
		{
			using (var r = new BinaryReader(File.OpenRead(fileName)))
			{
				int pages = ReadPageCount(r);
				if (pageNumber < 1 || pageNumber > pages) throw new ArgumentOutOfRangeException("pageNumber");
				for (int p = 1; ; p++)
				{
					int w = r.ReadInt32(), h = r.ReadInt32(), xres = r.ReadInt32(), yres = r.ReadInt32();
					ReadSegments(r, new List<MrcSegmentData>());
					int[] back = ReadLayer(r), mask = ReadLayer(r), fore = ReadLayer(r);
					if (p < pageNumber) continue;
					for (int i = 0; i < back.Length; i++) if ((mask[i] & 0xFFFFFF) == 0) back[i] = fore[i];
					using (var bmp = ToBitmap(back, w, h, PixelFormat.Format24bppRgb))
					{
						var image = new RasterImage(bmp);
						image.XResolution = xres; image.YResolution = yres;
						return image;
					}
				}
			}
		}

		/// <summary>
		/// Only LTMRC1 files are counted. A TIFF or PDF file in the toolkit's MRC formats throws
		/// RasterException with FileFormat here instead of giving its page count.
		/// </summary>
		public static int GetPagesCount(string fileName)
		{
			using (var r = new BinaryReader(File.OpenRead(fileName))) return ReadPageCount(r);
		}

		private static int ReadPageCount(BinaryReader r)
		{
			if (r.ReadString() != PageMagic) throw new RasterException(RasterExceptionCode.FileFormat);
			return r.ReadInt32();
		}

		private void WriteSegments(BinaryWriter wr)
		{
			wr.Write(_segments.Count);
			foreach (var s in _segments)
			{
				wr.Write(s != null);
				if (s == null) continue;
				wr.Write(s.ImageSegment.X); wr.Write(s.ImageSegment.Y); wr.Write(s.ImageSegment.Width); wr.Write(s.ImageSegment.Height); wr.Write((int)s.SegmentType);
			}
		}

		private static void ReadSegments(BinaryReader r, List<MrcSegmentData> segments)
		{
			for (int n = r.ReadInt32(); n > 0; n--)
				segments.Add(!r.ReadBoolean() ? null : new MrcSegmentData(new Rectangle(r.ReadInt32(), r.ReadInt32(), r.ReadInt32(), r.ReadInt32()), (MrcSegmentType)r.ReadInt32()));
		}

		private static int[] Pixels(RasterImage image, out int w, out int h)
		{
			using (var img = image.ConvertToGdiPlusImage())
			using (var bmp = new Bitmap(img))
			{
				w = bmp.Width; h = bmp.Height;
				var px = new int[w * h];
				var data = bmp.LockBits(new Rectangle(0, 0, w, h), ImageLockMode.ReadOnly, PixelFormat.Format32bppArgb);
				for (int y = 0; y < h; y++) Marshal.Copy(data.Scan0 + y * data.Stride, px, y * w, w);
				bmp.UnlockBits(data);
				return px;
			}
		}

		private static Bitmap ToBitmap(int[] px, int w, int h, PixelFormat format)
		{
			var bmp = new Bitmap(w, h, PixelFormat.Format32bppArgb);
			var data = bmp.LockBits(new Rectangle(0, 0, w, h), ImageLockMode.WriteOnly, PixelFormat.Format32bppArgb);
			for (int y = 0; y < h; y++) Marshal.Copy(px, y * w, data.Scan0 + y * data.Stride, w);
			bmp.UnlockBits(data);
			if (format == PixelFormat.Format32bppArgb) return bmp;
			using (bmp) return bmp.Clone(new Rectangle(0, 0, w, h), format);
		}

		private static void WriteLayer(BinaryWriter wr, int[] px, int w, int h, PixelFormat format)
		{
			using (var bmp = ToBitmap(px, w, h, format))
			using (var ms = new MemoryStream())
			{
				bmp.Save(ms, ImageFormat.Png);
				wr.Write((int)ms.Length); wr.Write(ms.ToArray());
			}
		}

		private static int[] ReadLayer(BinaryReader r)
		{
			using (var ms = new MemoryStream(r.ReadBytes(r.ReadInt32())))
			using (var bmp = new Bitmap(ms))
			{
				var image = new RasterImage(bmp);
				int w, h;
				return Pixels(image, out w, out h);
			}
		}

		public void Dispose() { _segments.Clear(); }
	}
}
