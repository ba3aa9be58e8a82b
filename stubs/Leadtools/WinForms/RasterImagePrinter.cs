// Stands in for the imaging toolkit's printing and clipboard helpers (Leadtools.WinForms.RasterImagePrinter, RasterClipboard).
// Real: the printer draws a page of the image onto the PrintPageEventArgs' Graphics inside the page (or PageRectangle),
// sized and aligned by SizeMode and the align modes, at the image's DPI when UseDpi; ImageRectangle picks the part printed.
// The clipboard puts the page on the WinForms clipboard as a bitmap and as PNG data, and takes either back.
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.IO;
using System.Windows.Forms;

namespace Leadtools.WinForms
{
	public class RasterImagePrinter
	{
		private RasterPaintSizeMode _sizeMode = RasterPaintSizeMode.Fit;
		private RasterPaintAlignMode _hAlign = RasterPaintAlignMode.Center, _vAlign = RasterPaintAlignMode.Center;
		private Rectangle _imageRectangle = Rectangle.Empty;
		private RectangleF _pageRectangle = RectangleF.Empty;
		private RasterPaintProperties _paintProperties = RasterPaintProperties.Default;

		public event EventHandler SizeModeChanged, HorizontalAlignModeChanged, VerticalAlignModeChanged, ImageRectangleChanged, PageRectangleChanged, PaintPropertiesChanged;
		private void Raise(EventHandler h) { if (h != null) h(this, EventArgs.Empty); }

		public RasterPaintSizeMode SizeMode { get { return _sizeMode; } set { _sizeMode = value; Raise(SizeModeChanged); } }
		public RasterPaintAlignMode HorizontalAlignMode { get { return _hAlign; } set { _hAlign = value; Raise(HorizontalAlignModeChanged); } }
		public RasterPaintAlignMode VerticalAlignMode { get { return _vAlign; } set { _vAlign = value; Raise(VerticalAlignModeChanged); } }
		/// <summary>The part of the image printed, in image pixels; empty means the whole image.</summary>
		public Rectangle ImageRectangle { get { return _imageRectangle; } set { _imageRectangle = value; Raise(ImageRectangleChanged); } }
		/// <summary>Where on the page to print, in page units (1/100 inch); empty means the margin bounds.</summary>
		public RectangleF PageRectangle { get { return _pageRectangle; } set { _pageRectangle = value; Raise(PageRectangleChanged); } }
		public RasterPaintProperties PaintProperties { get { return _paintProperties; } set { _paintProperties = value; Raise(PaintPropertiesChanged); } }
		public bool UseDpi { get; set; } = true;

		/// <summary>Prints the given page (1-based) of the image onto the page of the print event.</summary>
		public void Print(RasterImage image, int page, PrintPageEventArgs e)
		{
			if (image == null || e == null || e.Cancel) return;
			int old = image.Page;
			if (page >= 1 && page <= image.PageCount) image.Page = page;
			try
			{
				var src = _imageRectangle.IsEmpty ? new Rectangle(0, 0, image.ImageWidth, image.ImageHeight) : _imageRectangle;
				var room = _pageRectangle.IsEmpty ? (RectangleF)e.MarginBounds : _pageRectangle;
				// Page units are 1/100 inch: an image at its DPI is Width / XResolution * 100 units wide.
				float w = UseDpi ? src.Width * 100f / Math.Max(1, image.XResolution) : src.Width, h = UseDpi ? src.Height * 100f / Math.Max(1, image.YResolution) : src.Height;
				float s = 1;
				switch (_sizeMode)
				{
					case RasterPaintSizeMode.Fit: if (w > room.Width || h > room.Height) s = Math.Min(room.Width / w, room.Height / h); break;
					case RasterPaintSizeMode.FitAlways: s = Math.Min(room.Width / w, room.Height / h); break;
					case RasterPaintSizeMode.FitWidth: s = room.Width / w; break;
				}
				RectangleF dest = _sizeMode == RasterPaintSizeMode.Stretch ? room : new RectangleF(room.X, room.Y, w * s, h * s);
				if (_sizeMode != RasterPaintSizeMode.Stretch)
				{
					dest.X += Offset(room.Width - dest.Width, _hAlign);
					dest.Y += Offset(room.Height - dest.Height, _vAlign);
				}
				using (var bmp = image.ConvertToGdiPlusImage()) e.Graphics.DrawImage(bmp, dest, src, GraphicsUnit.Pixel);
			}
			finally { image.Page = old; }
		}
		private static float Offset(float free, RasterPaintAlignMode mode)
		{
			return mode == RasterPaintAlignMode.Far ? free : mode == RasterPaintAlignMode.Near ? 0 : free / 2;
		}
	}

	public class RasterClipboard
	{
		/// <summary>The clipboard format name under which the page travels as PNG bytes as well (read back where no bitmap comes).</summary>
		private const string PngFormat = "PNG";

		/// <summary>True when the clipboard holds a bitmap (or PNG data) that Paste can take.</summary>
		public static bool IsReady { get { try { return Clipboard.ContainsImage() || Clipboard.ContainsData(PngFormat); } catch (Exception) { return false; } } }

		public static void Copy(IWin32Window owner, RasterImage image, RasterClipboardCopyFlags flags)
		{
			if ((flags & RasterClipboardCopyFlags.Empty) != 0) Clipboard.Clear();
			if (image == null || (flags & (RasterClipboardCopyFlags.Dib | RasterClipboardCopyFlags.Bitmap)) == 0 && flags != RasterClipboardCopyFlags.None) return;
			var bmp = image.ConvertToGdiPlusImage();
			var png = new MemoryStream();
			bmp.Save(png, ImageFormat.Png);
			var data = new DataObject();
			data.SetData(DataFormats.Bitmap, true, bmp);
			data.SetData(PngFormat, false, png);
			Clipboard.SetDataObject(data, true);
		}

		public static RasterImage Paste(IWin32Window owner)
		{
			var img = Clipboard.GetImage();
			if (img == null)
			{
				var png = Clipboard.GetData(PngFormat) as Stream;
				if (png != null) { png.Position = 0; img = Image.FromStream(png); }
			}
			return img == null ? null : new RasterImage(img);
		}
	}
}
