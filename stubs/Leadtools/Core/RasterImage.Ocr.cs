// Stands in for the members of the toolkit's image object (Leadtools.RasterImage) that the OCR plug-in (007) uses:
// a thumbnail (resized through GDI+ into the given bits per pixel), the data-ownership flag, and the native bitmap
// handle, which this stand-in does not have (IntPtr.Zero: there is no native kernel).
using System;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Leadtools
{
	public partial class RasterImage
	{
		public bool NoFreeDataOnDispose { get; set; }

		public IntPtr CurrentBitmapHandle { get { return IntPtr.Zero; } }

		/// <summary>A copy that fits width x height keeping the aspect ratio (bicubic when asked), converted to bitsPerPixel.</summary>
		public RasterImage CreateThumbnail(int width, int height, int bitsPerPixel, RasterViewPerspective viewPerspective, RasterSizeFlags flags)
		{
			double scale = Math.Min((double)width / Width, (double)height / Height);
			int w = Math.Max(1, (int)(Width * scale)), h = Math.Max(1, (int)(Height * scale));
			using (Image source = ConvertToGdiPlusImage())
			using (var bmp = new Bitmap(w, h))
			{
				using (Graphics g = Graphics.FromImage(bmp))
				{
					g.InterpolationMode = (flags & RasterSizeFlags.Bicubic) != 0 ? InterpolationMode.HighQualityBicubic : InterpolationMode.NearestNeighbor;
					g.DrawImage(source, 0, 0, w, h);
				}
				var thumb = new RasterImage(bmp);
				if (thumb.BitsPerPixel != bitsPerPixel)
					new Leadtools.ImageProcessing.ColorResolutionCommand { BitsPerPixel = bitsPerPixel }.Run(thumb);
				return thumb;
			}
		}
	}
}
