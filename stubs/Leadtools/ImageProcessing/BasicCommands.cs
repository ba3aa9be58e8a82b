// Stands in for the imaging toolkit's basic commands (Leadtools.ImageProcessing.*Command used by 019's FendeNo wrappers).
// Change the pixels: Flip, Rotate (multiples of 90 degrees; Angle in hundredths of a degree, positive = clockwise), Size and
// Resize (nearest neighbour), Crop, Fill, Grayscale (8/12/16 bits), Clone, Clear (all bytes 0), CopyRectangle, CopyData,
// ColorResolution (1/4/8 bits with a fixed, Netscape, optimised (popularity) or given palette, and 16/24/32 bits),
// CreateGrayscaleImage, ChangeViewPerspective, SetAlphaValues (32 bits), CombineFast (plain source copy only).
// Leave the image as it is (Run returns None): Rotate by other angles, Shear, Scramble, CombineWarp, ClearNegativePixels,
// CombineFast with any other operation.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

namespace Leadtools.ImageProcessing
{
	public class FlipCommand : RasterCommand
	{
		public FlipCommand() { }
		public FlipCommand(bool horizontal) { Horizontal = horizontal; }
		/// <summary>true: left and right change places (mirror); false: top and bottom.</summary>
		public bool Horizontal { get; set; }
		protected override RasterImageChangedFlags RunCommand(RasterImage image)
		{
			image.ReplaceCurrent(Horizontal ? RasterImage.Mirrored(image.Current) : RasterImage.Flipped(image.Current));
			return RasterImageChangedFlags.Data;
		}
	}

	public class RotateCommand : RasterCommand
	{
		public RotateCommand() { FillColor = new RasterColor(0, 0, 0); }
		public RotateCommand(int angle, RotateCommandFlags flags, RasterColor fillColor) { Angle = angle; Flags = flags; FillColor = fillColor; }
		public int Angle { get; set; }
		public RotateCommandFlags Flags { get; set; }
		public RasterColor FillColor { get; set; }
		protected override RasterImageChangedFlags RunCommand(RasterImage image)
		{
			if (Angle % 9000 != 0) return RasterImageChangedFlags.None;
			int turns = ((Angle / 9000) % 4 + 4) % 4;
			for (int i = 0; i < turns; i++) image.ReplaceCurrent(RasterImage.RotatedClockwise(image.Current));
			return turns == 0 ? RasterImageChangedFlags.None : turns == 2 ? RasterImageChangedFlags.Data : RasterImageChangedFlags.Data | RasterImageChangedFlags.Size;
		}
	}

	internal static class Resampler
	{
		/// <summary>Nearest-neighbour copy of src into a frame of the given size, converting pixels when the formats differ.</summary>
		public static RasterImage.Frame Resize(RasterImage.Frame src, RasterImage.Frame dst)
		{
			bool same = src.BitsPerPixel == dst.BitsPerPixel && src.Order == dst.Order;
			for (int y = 0; y < dst.Height; y++)
			{
				int sy = (int)((long)y * src.Height / dst.Height);
				for (int x = 0; x < dst.Width; x++)
				{
					int sx = (int)((long)x * src.Width / dst.Width);
					if (same && src.BitsPerPixel > 8) RasterImage.CopyPixel(src, sx, sy, dst, x, y);
					else RasterImage.WriteColor(dst, x, y, RasterImage.ReadColor(src, sx, sy));
				}
			}
			return dst;
		}
	}

	public class SizeCommand : RasterCommand
	{
		public SizeCommand() { }
		public SizeCommand(int width, int height, RasterSizeFlags flags) { Width = width; Height = height; Flags = flags; }
		public int Width { get; set; }
		public int Height { get; set; }
		public RasterSizeFlags Flags { get; set; }
		/// <summary>
		/// Flags is not read, so every size change is nearest neighbour, whereas the toolkit's
		/// SizeCommand picks its resampling (for example Resample or Bicubic) from these flags.
		/// </summary>
		protected override RasterImageChangedFlags RunCommand(RasterImage image)
		{
			var f = image.Current;
			image.ReplaceCurrent(Resampler.Resize(f, RasterImage.Like(f, Width, Height)));
			return RasterImageChangedFlags.Data | RasterImageChangedFlags.Size;
		}
	}

	/// <summary>Draws the image, resized, into DestinationImage (which keeps its own size and format).</summary>
	public class ResizeCommand : RasterCommand
	{
		public ResizeCommand() { }
		public ResizeCommand(RasterImage destinationImage, RasterSizeFlags flags) { DestinationImage = destinationImage; Flags = flags; }
		public RasterImage DestinationImage { get; set; }
		public RasterSizeFlags Flags { get; set; }
		/// <summary>
		/// Flags is ignored here as in SizeCommand, so the drawing is always nearest neighbour,
		/// unlike the toolkit, which resamples as the flags ask.
		/// </summary>
		protected override RasterImageChangedFlags RunCommand(RasterImage image)
		{
			if (DestinationImage == null) throw new RasterException(RasterExceptionCode.InvalidParameter);
			Resampler.Resize(image.Current, DestinationImage.Current);
			DestinationImage.OnChanged(RasterImageChangedFlags.Data);
			return RasterImageChangedFlags.None;
		}
	}

	public class CropCommand : RasterCommand
	{
		public CropCommand() { }
		public CropCommand(Rectangle rectangle) { Rectangle = rectangle; }
		public Rectangle Rectangle { get; set; }
		protected override RasterImageChangedFlags RunCommand(RasterImage image)
		{
			var rc = Rectangle; rc.Intersect(new Rectangle(0, 0, image.Width, image.Height));
			if (rc.Width <= 0 || rc.Height <= 0) throw new RasterException(RasterExceptionCode.InvalidParameter);
			image.ReplaceCurrent(image.Clone(rc).Current);
			return RasterImageChangedFlags.Data | RasterImageChangedFlags.Size;
		}
	}

	public class FillCommand : RasterCommand
	{
		public FillCommand() { Color = new RasterColor(0, 0, 0); }
		public FillCommand(RasterColor color) { Color = color; }
		public RasterColor Color { get; set; }
		protected override RasterImageChangedFlags RunCommand(RasterImage image)
		{
			var f = image.Current;
			for (int x = 0; x < f.Width; x++) RasterImage.WriteColor(f, x, 0, Color);
			for (int y = 1; y < f.Height; y++) Buffer.BlockCopy(f.Data, 0, f.Data, y * f.BytesPerLine, f.BytesPerLine);
			return RasterImageChangedFlags.Data;
		}
	}

	internal static class GrayMaker
	{
		/// <summary>A gray frame (8 bits: gray palette; 12/16 bits: gray byte order) with the luminance of src.</summary>
		public static RasterImage.Frame Gray(RasterImage.Frame src, int bitsPerPixel)
		{
			int bpp = bitsPerPixel == 12 || bitsPerPixel == 16 ? bitsPerPixel : 8;
			var g = new RasterImage.Frame(src.Width, src.Height, bpp, RasterByteOrder.Gray, null) { XResolution = src.XResolution, YResolution = src.YResolution };
			for (int y = 0; y < src.Height; y++)
				for (int x = 0; x < src.Width; x++)
				{
					var c = RasterImage.ReadColor(src, x, y); int v = RasterImage.Gray(c);
					if (bpp == 8) g.Data[y * g.BytesPerLine + x] = (byte)v;
					else { int w = v * ((1 << bpp) - 1) / 255, i = y * g.BytesPerLine + x * 2; g.Data[i] = (byte)w; g.Data[i + 1] = (byte)(w >> 8); }
				}
			return g;
		}
	}

	public class GrayscaleCommand : RasterCommand
	{
		public GrayscaleCommand() { BitsPerPixel = 8; }
		public GrayscaleCommand(int bitsPerPixel) { BitsPerPixel = bitsPerPixel; }
		public int BitsPerPixel { get; set; }
		protected override RasterImageChangedFlags RunCommand(RasterImage image)
		{
			image.ReplaceCurrent(GrayMaker.Gray(image.Current, BitsPerPixel));
			return RasterImageChangedFlags.Data | RasterImageChangedFlags.BitsPerPixel | RasterImageChangedFlags.Order | RasterImageChangedFlags.Palette;
		}
	}

	public class CreateGrayscaleImageCommand : RasterCommand
	{
		public CreateGrayscaleImageCommand() { BitsPerPixel = 8; }
		public CreateGrayscaleImageCommand(int bitsPerPixel, int lowBit, int highBit) { BitsPerPixel = bitsPerPixel; LowBit = lowBit; HighBit = highBit; }
		public int BitsPerPixel { get; set; }
		public int LowBit { get; set; }
		public int HighBit { get; set; }
		public RasterImage DestinationImage { get; private set; }
		/// <summary>
		/// LowBit and HighBit are stored but never used by this stub, while the toolkit's command
		/// takes the significant bit range of the new gray image from them.
		/// </summary>
		protected override RasterImageChangedFlags RunCommand(RasterImage image)
		{
			DestinationImage = new RasterImage(GrayMaker.Gray(image.Current, BitsPerPixel));
			return RasterImageChangedFlags.None;
		}
	}

	public class CloneCommand : RasterCommand
	{
		public CloneCommand() { }
		public CloneCommand(RasterMemoryFlags createFlags) { CreateFlags = createFlags; }
		public RasterMemoryFlags CreateFlags { get; set; }
		public RasterImage DestinationImage { get; private set; }
		protected override RasterImageChangedFlags RunCommand(RasterImage image) { DestinationImage = image.Clone(); return RasterImageChangedFlags.None; }
	}

	public class ClearCommand : RasterCommand
	{
		protected override RasterImageChangedFlags RunCommand(RasterImage image) { Array.Clear(image.Current.Data, 0, image.Current.Data.Length); return RasterImageChangedFlags.Data; }
	}

	public class ClearNegativePixelsCommand : RasterCommand { }

	public class CopyRectangleCommand : RasterCommand
	{
		public CopyRectangleCommand() { }
		public CopyRectangleCommand(Rectangle rectangle, RasterMemoryFlags createFlags) { Rectangle = rectangle; CreateFlags = createFlags; }
		public Rectangle Rectangle { get; set; }
		public RasterMemoryFlags CreateFlags { get; set; }
		public RasterImage DestinationImage { get; private set; }
		protected override RasterImageChangedFlags RunCommand(RasterImage image) { DestinationImage = image.Clone(Rectangle); return RasterImageChangedFlags.None; }
	}

	/// <summary>Copies the image's pixel data into DestinationImage (same size and bits per pixel).</summary>
	public class CopyDataCommand : RasterCommand
	{
		public CopyDataCommand() { }
		public CopyDataCommand(RasterImage destinationImage) { DestinationImage = destinationImage; }
		public RasterImage DestinationImage { get; set; }
		protected override RasterImageChangedFlags RunCommand(RasterImage image)
		{
			if (DestinationImage == null || DestinationImage.BytesPerLine != image.BytesPerLine || DestinationImage.Height != image.Height) throw new RasterException(RasterExceptionCode.InvalidParameter);
			DestinationImage.CopyData(image.Current.Data, 0);
			return RasterImageChangedFlags.None;
		}
	}

	public class ChangeViewPerspectiveCommand : RasterCommand
	{
		public ChangeViewPerspectiveCommand() { InPlace = true; ViewPerspective = RasterViewPerspective.TopLeft; }
		public ChangeViewPerspectiveCommand(bool inPlace, RasterViewPerspective viewPerspective) { InPlace = inPlace; ViewPerspective = viewPerspective; }
		public bool InPlace { get; set; }
		public RasterViewPerspective ViewPerspective { get; set; }
		public RasterImage DestinationImage { get; private set; }
		protected override RasterImageChangedFlags RunCommand(RasterImage image)
		{
			var target = InPlace ? image : image.Clone();
			target.ChangeViewPerspective(ViewPerspective);
			DestinationImage = InPlace ? null : target;
			return InPlace ? RasterImageChangedFlags.Data | RasterImageChangedFlags.Size : RasterImageChangedFlags.None;
		}
	}

	public class SetAlphaValuesCommand : RasterCommand
	{
		public SetAlphaValuesCommand() { Alpha = 255; }
		public SetAlphaValuesCommand(int alpha) { Alpha = alpha; }
		public int Alpha { get; set; }
		protected override RasterImageChangedFlags RunCommand(RasterImage image)
		{
			var f = image.Current;
			if (f.BitsPerPixel != 32) return RasterImageChangedFlags.None;
			for (int y = 0; y < f.Height; y++) for (int x = 0; x < f.Width; x++) f.Data[y * f.BytesPerLine + x * 4 + 3] = (byte)Alpha;
			return RasterImageChangedFlags.Data;
		}
	}

	/// <summary>Combines the image (source) into DestinationImage; only the plain copy (SourceCopy) is carried out.</summary>
	public class CombineFastCommand : RasterCommand
	{
		public CombineFastCommand() { }
		public CombineFastCommand(RasterImage destinationImage, Rectangle destinationRectangle, Point sourcePoint, CombineFastCommandFlags flags)
		{ DestinationImage = destinationImage; DestinationRectangle = destinationRectangle; SourcePoint = sourcePoint; Flags = flags; }
		public RasterImage DestinationImage { get; set; }
		public Rectangle DestinationRectangle { get; set; }
		public Point SourcePoint { get; set; }
		public CombineFastCommandFlags Flags { get; set; }
		protected override RasterImageChangedFlags RunCommand(RasterImage image)
		{
			if (Flags != CombineFastCommandFlags.SourceCopy || DestinationImage == null) return RasterImageChangedFlags.None;
			var rc = DestinationRectangle;
			for (int y = 0; y < rc.Height; y++)
				for (int x = 0; x < rc.Width; x++)
				{
					int sx = SourcePoint.X + x, sy = SourcePoint.Y + y, dx = rc.X + x, dy = rc.Y + y;
					if (sx < 0 || sy < 0 || sx >= image.Width || sy >= image.Height || dx < 0 || dy < 0 || dx >= DestinationImage.Width || dy >= DestinationImage.Height) continue;
					RasterImage.WriteColor(DestinationImage.Current, dx, dy, RasterImage.ReadColor(image.Current, sx, sy));
				}
			DestinationImage.OnChanged(RasterImageChangedFlags.Data);
			return RasterImageChangedFlags.None;
		}
	}

	public class CombineWarpCommand : RasterCommand
	{
		private Point[] _destinationPoints = new Point[4];
		public CombineWarpCommand() { }
		public CombineWarpCommand(RasterImage destinationImage, Point[] destinationPoints, Rectangle sourceRectangle, CombineWarpCommandFlags flags)
		{ DestinationImage = destinationImage; SetDestinationPoints(destinationPoints); SourceRectangle = sourceRectangle; Flags = flags; }
		public RasterImage DestinationImage { get; set; }
		public Rectangle SourceRectangle { get; set; }
		public CombineWarpCommandFlags Flags { get; set; }
		public Point[] GetDestinationPoints() { return (Point[])_destinationPoints.Clone(); }
		public void SetDestinationPoints(Point[] points) { _destinationPoints = points == null ? new Point[4] : (Point[])points.Clone(); }
	}

	public class ShearCommand : RasterCommand
	{
		public ShearCommand() { FillColor = new RasterColor(0, 0, 0); }
		public ShearCommand(int angle, bool horizontal, RasterColor fillColor) { Angle = angle; Horizontal = horizontal; FillColor = fillColor; }
		public int Angle { get; set; }
		public bool Horizontal { get; set; }
		public RasterColor FillColor { get; set; }
	}

	public class ScrambleCommand : RasterCommand
	{
		public ScrambleCommand() { }
		public ScrambleCommand(Rectangle rectangle, int key, ScrambleCommandFlags flags) { Rectangle = rectangle; Key = key; Flags = flags; }
		public Rectangle Rectangle { get; set; }
		public int Key { get; set; }
		public ScrambleCommandFlags Flags { get; set; }
	}

	/// <summary>Same numbers as the wrapper's FendeNo.ScrambleCommandFlags.</summary>
	[Flags]
	public enum ScrambleCommandFlags
	{
		None = 0, Encrypt = 0x0001, Decrypt = 0x0002, Intersect = 0x0004
	}

	public class ColorResolutionCommandDataEventArgs : EventArgs
	{
		public RasterImage Image { get; internal set; }
		/// <summary>Address of the converted rows (valid during the event).</summary>
		public IntPtr Data { get; internal set; }
		public int Lines { get; internal set; }
		public bool Cancel { get; set; }
	}

	/// <summary>Converts to another number of bits per pixel (in place, into DestinationImage, or row by row through Data).</summary>
	public class ColorResolutionCommand : RasterCommand
	{
		private RasterColor[] _palette;
		public ColorResolutionCommand() { BitsPerPixel = 24; Order = RasterByteOrder.Bgr; }
		public ColorResolutionCommand(ColorResolutionCommandMode mode, int bitsPerPixel, RasterByteOrder order, RasterDitheringMethod ditheringMethod, ColorResolutionCommandPaletteFlags paletteFlags, RasterColor[] palette)
		{ Mode = mode; BitsPerPixel = bitsPerPixel; Order = order; DitheringMethod = ditheringMethod; PaletteFlags = paletteFlags; SetPalette(palette); }
		public ColorResolutionCommandMode Mode { get; set; }
		public int BitsPerPixel { get; set; }
		public RasterByteOrder Order { get; set; }
		public RasterDitheringMethod DitheringMethod { get; set; }
		public ColorResolutionCommandPaletteFlags PaletteFlags { get; set; }
		public RasterImage DestinationImage { get; private set; }
		public event EventHandler<ColorResolutionCommandDataEventArgs> Data;
		public RasterColor[] GetPalette() { return _palette; }
		public void SetPalette(RasterColor[] palette) { _palette = palette; }

		protected override RasterImageChangedFlags RunCommand(RasterImage image)
		{
			var src = image.Current;
			int bpp = BitsPerPixel;
			RasterColor[] palette = null;
			if (bpp <= 8)
			{
				int n = 1 << bpp;
				if ((PaletteFlags & ColorResolutionCommandPaletteFlags.UsePalette) != 0 && _palette != null) palette = _palette;
				else if ((PaletteFlags & ColorResolutionCommandPaletteFlags.Netscape) != 0 && bpp == 8) palette = RasterPalette.Netscape();
				else if ((PaletteFlags & ColorResolutionCommandPaletteFlags.Optimized) != 0) palette = Popular(src, n);
				else if (Order == RasterByteOrder.Gray) palette = RasterImage.DefaultPalette(bpp, true);
				else palette = RasterPalette.Fixed(n);
			}
			var dst = new RasterImage.Frame(src.Width, src.Height, bpp, bpp <= 8 && Order == RasterByteOrder.Gray ? RasterByteOrder.Bgr : Order, palette) { XResolution = src.XResolution, YResolution = src.YResolution };
			// DitheringMethod is never read, so each pixel is written on its own without
			// dithering, whereas the toolkit dithers with the chosen method when it reduces
			// colours.
			for (int y = 0; y < src.Height; y++) for (int x = 0; x < src.Width; x++) RasterImage.WriteColor(dst, x, y, RasterImage.ReadColor(src, x, y));
			switch (Mode)
			{
				case ColorResolutionCommandMode.CreateDestinationImage:
					DestinationImage = new RasterImage(dst);
					return RasterImageChangedFlags.None;
				case ColorResolutionCommandMode.OnlyData:
					for (int y = 0; y < dst.Height; y++)
					{
						var pin = System.Runtime.InteropServices.GCHandle.Alloc(dst.Data, System.Runtime.InteropServices.GCHandleType.Pinned);
						var e = new ColorResolutionCommandDataEventArgs { Image = image, Data = pin.AddrOfPinnedObject() + y * dst.BytesPerLine, Lines = 1 };
						try { Data?.Invoke(this, e); } finally { pin.Free(); }
						if (e.Cancel) break;
					}
					return RasterImageChangedFlags.None;
				// AllPages also lands here and converts only the current page, whereas the toolkit
				// converts every page of the image.
				default:
					image.ReplaceCurrent(dst);
					return RasterImageChangedFlags.Data | RasterImageChangedFlags.BitsPerPixel | RasterImageChangedFlags.Palette | RasterImageChangedFlags.Order;
			}
		}

		/// <summary>The most frequent colours (5 bits per channel), as many as the palette holds.</summary>
		private static RasterColor[] Popular(RasterImage.Frame src, int count)
		{
			var hist = new Dictionary<int, int>();
			for (int y = 0; y < src.Height; y++) for (int x = 0; x < src.Width; x++)
				{
					var c = RasterImage.ReadColor(src, x, y); int k = ((c.R >> 3) << 10) | ((c.G >> 3) << 5) | (c.B >> 3);
					int v; hist.TryGetValue(k, out v); hist[k] = v + 1;
				}
			var top = hist.OrderByDescending(p => p.Value).Take(count).Select(p => new RasterColor(((p.Key >> 10) & 31) * 255 / 31, ((p.Key >> 5) & 31) * 255 / 31, (p.Key & 31) * 255 / 31)).ToList();
			while (top.Count < count) top.Add(new RasterColor(0, 0, 0));
			return top.ToArray();
		}
	}

	/// <summary>A user colour-match table for palette lookups; Data points at its 32768 entries (5 bits per channel).</summary>
	public class RasterUserMatchTable
	{
		private byte[] _table; private System.Runtime.InteropServices.GCHandle _pin;
		public void Create(RasterColor[] palette)
		{
			_table = new byte[32768];
			for (int i = 0; i < _table.Length; i++) _table[i] = (byte)RasterImage.NearestIndex(palette, new RasterColor(((i >> 10) & 31) << 3, ((i >> 5) & 31) << 3, (i & 31) << 3));
		}
		public IntPtr Data { get { if (_table == null) return IntPtr.Zero; if (!_pin.IsAllocated) _pin = System.Runtime.InteropServices.GCHandle.Alloc(_table, System.Runtime.InteropServices.GCHandleType.Pinned); return _pin.AddrOfPinnedObject(); } }
		/// <summary>
		/// Use has an empty body in this stub, so the table changes no colour matching, whereas the
		/// toolkit's Use makes it the match table in effect until Unuse.
		/// </summary>
		public void Use() { }
		public void Unuse() { if (_pin.IsAllocated) _pin.Free(); }
	}
}
