// Stands in for the imaging toolkit's codecs (Leadtools.Codecs.RasterCodecs, CodecsImageInfo, CodecsOptions).
// Real: loading and saving BMP, PNG, JPEG, GIF and TIFF (all pages of a TIFF or animated GIF) through System.Drawing, and
// reading their true size, bits per pixel, resolution, format and page count. Other formats raise RasterException (FileFormat).
// Saving several pages into one TIFF works on .NET; under Mono (libgdiplus cannot add frames) only the first page is written.
// Startup/Shutdown/PreloadCodecs have nothing to prepare; options keep what is set on them. The other members: RasterCodecs.More.cs.
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;

namespace Leadtools.Codecs
{
	public partial class RasterCodecs : IDisposable
	{
		public static void Startup() { }
		public static void Shutdown() { }
		public RasterCodecs() { }
		public CodecsOptions Options { get; set; } = new CodecsOptions();
		/// <summary>
		/// Dispose releases nothing here, because this stub keeps no codec resources between calls,
		/// whereas the toolkit's codecs object holds resources that its Dispose frees.
		/// </summary>
		public void Dispose() { }

		public RasterImage Load(string fileName) { using (var s = File.OpenRead(fileName)) return Load(s); }
		public RasterImage Load(Stream stream) { return Load(stream, 0, RasterByteOrder.Bgr, 1, -1); }
		public RasterImage Load(string fileName, int bitsPerPixel, RasterByteOrder order, int firstPage, int lastPage)
		{
			using (var s = File.OpenRead(fileName)) return Load(s, bitsPerPixel, order, firstPage, lastPage);
		}
		/// <summary>Loads pages firstPage..lastPage (1-based, -1 = last); bitsPerPixel 0 keeps the file's own.</summary>
		public RasterImage Load(Stream stream, int bitsPerPixel, RasterByteOrder order, int firstPage, int lastPage)
		{
			using (var img = OpenImage(stream))
			{
				var dim = FrameDimension(img);
				int count = img.GetFrameCount(dim);
				if (lastPage == -1 || lastPage > count) lastPage = count;
				RasterImage result = null;
				for (int p = Math.Max(1, firstPage); p <= lastPage; p++)
				{
					img.SelectActiveFrame(dim, p - 1);
					var page = new RasterImage(img) { OriginalFormat = FormatOf(img) };
					if (bitsPerPixel != 0 && bitsPerPixel != page.BitsPerPixel)
						new ImageProcessing.ColorResolutionCommand(ImageProcessing.ColorResolutionCommandMode.InPlace, bitsPerPixel, order, RasterDitheringMethod.None, ImageProcessing.ColorResolutionCommandPaletteFlags.Optimized, null).Run(page);
					if (result == null) result = page; else result.AddPage(page);
				}
				return result;
			}
		}

		public CodecsImageInfo GetInformation(string fileName, bool totalPages) { return GetInformation(fileName, totalPages, 1); }
		public CodecsImageInfo GetInformation(string fileName, bool totalPages, int pageNumber)
		{
			using (var s = File.OpenRead(fileName)) { var info = GetInformation(s, totalPages, pageNumber); info.Name = fileName; info.SizeDisk = new FileInfo(fileName).Length; return info; }
		}
		public CodecsImageInfo GetInformation(Stream stream, bool totalPages) { return GetInformation(stream, totalPages, 1); }
		public CodecsImageInfo GetInformation(Stream stream, bool totalPages, int pageNumber)
		{
			using (var img = OpenImage(stream))
			{
				var dim = FrameDimension(img);
				int count = img.GetFrameCount(dim);
				img.SelectActiveFrame(dim, Math.Max(0, Math.Min(count, pageNumber) - 1));
				int bpp = Image.GetPixelFormatSize(img.PixelFormat);
				return new CodecsImageInfo
				{
					Width = img.Width, Height = img.Height, BitsPerPixel = bpp, BytesPerLine = ((img.Width * bpp + 31) / 32) * 4,
					Format = FormatOf(img), TotalPages = totalPages ? count : 1, PageNumber = pageNumber,
					XResolution = (int)Math.Round(img.HorizontalResolution), YResolution = (int)Math.Round(img.VerticalResolution),
					Order = bpp <= 8 ? RasterByteOrder.Rgb : RasterByteOrder.Bgr, ViewPerspective = RasterViewPerspective.TopLeft,
					HasAlpha = Image.IsAlphaPixelFormat(img.PixelFormat), SizeDisk = stream.CanSeek ? stream.Length : 0
				};
			}
		}

		public void Save(RasterImage image, string fileName, RasterImageFormat format, int bitsPerPixel) { Save(image, fileName, format, bitsPerPixel, 1, -1); }
		public void Save(RasterImage image, string fileName, RasterImageFormat format, int bitsPerPixel, int firstPage, int lastPage)
		{
			using (var s = File.Create(fileName)) Save(image, s, format, bitsPerPixel, firstPage, lastPage);
		}
		public void Save(RasterImage image, Stream stream, RasterImageFormat format, int bitsPerPixel) { Save(image, stream, format, bitsPerPixel, 1, -1); }
		/// <summary>Saves pages firstPage..lastPage (TIFF: all of them in one file; other formats: the first); bitsPerPixel 0 keeps the image's own.</summary>
		public void Save(RasterImage image, Stream stream, RasterImageFormat format, int bitsPerPixel, int firstPage, int lastPage)
		{
			var codec = ImageCodecInfo.GetImageEncoders().FirstOrDefault(c => c.FormatID == GdiFormat(format).Guid);
			if (codec == null) throw new RasterException(RasterExceptionCode.FileFormat);
			if (lastPage == -1 || lastPage > image.PageCount) lastPage = image.PageCount;
			if (Type.GetType("Mono.Runtime") != null) lastPage = Math.Max(1, firstPage); // libgdiplus writes no multi-frame files
			int keep = image.Page;
			Bitmap first = null;
			try
			{
				for (int p = Math.Max(1, firstPage); p <= lastPage; p++)
				{
					image.Page = p;
					var page = image;
					if (bitsPerPixel != 0 && bitsPerPixel != image.BitsPerPixel)
					{
						page = image.Clone();
						new ImageProcessing.ColorResolutionCommand(ImageProcessing.ColorResolutionCommandMode.InPlace, bitsPerPixel, RasterByteOrder.Bgr, RasterDitheringMethod.None, ImageProcessing.ColorResolutionCommandPaletteFlags.Optimized, null).Run(page);
					}
					var bmp = (Bitmap)page.ConvertToGdiPlusImage();
					if (first == null)
					{
						first = bmp;
						if (format != RasterImageFormat.Tif || p == lastPage) { bmp.Save(stream, codec, null); if (format != RasterImageFormat.Tif) break; }
						else
						{
							var ep = new EncoderParameters(1); ep.Param[0] = new EncoderParameter(System.Drawing.Imaging.Encoder.SaveFlag, (long)EncoderValue.MultiFrame);
							bmp.Save(stream, codec, ep);
						}
					}
					else
					{
						var ep = new EncoderParameters(1); ep.Param[0] = new EncoderParameter(System.Drawing.Imaging.Encoder.SaveFlag, (long)EncoderValue.FrameDimensionPage);
						first.SaveAdd(bmp, ep); bmp.Dispose();
						if (p == lastPage) { ep.Param[0] = new EncoderParameter(System.Drawing.Imaging.Encoder.SaveFlag, (long)EncoderValue.Flush); first.SaveAdd(ep); }
					}
				}
			}
			finally { if (first != null) first.Dispose(); image.Page = keep; }
		}

		private static Image OpenImage(Stream stream)
		{
			var ms = new MemoryStream(); stream.CopyTo(ms); ms.Position = 0;
			try { return Image.FromStream(ms); }
			catch (ArgumentException) { throw new RasterException(RasterExceptionCode.FileFormat); }
		}
		private static FrameDimension FrameDimension(Image img)
		{
			return img.FrameDimensionsList.Length > 0 ? new FrameDimension(img.FrameDimensionsList[0]) : System.Drawing.Imaging.FrameDimension.Page;
		}
		internal static RasterImageFormat FormatOf(Image img)
		{
			var f = img.RawFormat.Guid;
			if (f == ImageFormat.Bmp.Guid || f == ImageFormat.MemoryBmp.Guid) return RasterImageFormat.Bmp;
			if (f == ImageFormat.Png.Guid) return RasterImageFormat.Png;
			if (f == ImageFormat.Jpeg.Guid) return RasterImageFormat.Jpeg;
			if (f == ImageFormat.Gif.Guid) return RasterImageFormat.Gif;
			if (f == ImageFormat.Tiff.Guid) return RasterImageFormat.Tif;
			if (f == ImageFormat.Icon.Guid) return RasterImageFormat.Ico;
			if (f == ImageFormat.Emf.Guid) return RasterImageFormat.Emf;
			if (f == ImageFormat.Wmf.Guid) return RasterImageFormat.Wmf;
			return RasterImageFormat.Unknown;
		}
		internal static ImageFormat GdiFormat(RasterImageFormat format)
		{
			switch (format)
			{
				case RasterImageFormat.Bmp: return ImageFormat.Bmp;
				case RasterImageFormat.Png: return ImageFormat.Png;
				// Jpeg411, Jpeg422 and Exif all go to the plain GDI+ JPEG encoder with no encoder
				// parameters. The subsampling or Exif layout that the toolkit writes for these
				// formats is therefore not applied here.
				case RasterImageFormat.Jpeg: case RasterImageFormat.Jpeg411: case RasterImageFormat.Jpeg422: case RasterImageFormat.Exif: return ImageFormat.Jpeg;
				case RasterImageFormat.Gif: return ImageFormat.Gif;
				// TifJpeg, Ccitt and CcittGroup4 go to the plain GDI+ TIFF encoder, and Save
				// passes it no compression parameter. The pages are therefore not JPEG- or
				// CCITT-compressed as the toolkit writes them for these formats.
				case RasterImageFormat.Tif: case RasterImageFormat.TifJpeg: case RasterImageFormat.Ccitt: case RasterImageFormat.CcittGroup4: return ImageFormat.Tiff;
				default: throw new RasterException(RasterExceptionCode.FileFormat);
			}
		}
	}
}
