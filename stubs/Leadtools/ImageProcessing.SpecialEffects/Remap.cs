// Helpers of the special-effects commands' stand-in work (SpecialEffectsCommands.Run.cs): the current page read once, sampled
// anywhere (a coordinate remap: out(x, y) = in(f(x, y))) and written back pixel by pixel, reporting a change only where a pixel changed.
using System;
using System.Drawing;
using Leadtools.ImageProcessing.Color;

namespace Leadtools.ImageProcessing.SpecialEffects
{
	internal sealed class Remap
	{
		public readonly int Width, Height;
		private readonly RasterImage.Frame frame;
		private readonly RasterColor[] source;

		public Remap(RasterImage image)
		{
			frame = image.Current; Width = frame.Width; Height = frame.Height; source = new RasterColor[Width * Height];
			for (int y = 0; y < Height; y++) for (int x = 0; x < Width; x++) source[y * Width + x] = RasterImage.ReadColor(frame, x, y);
		}

		/// <summary>The pixel at (x, y), clamped to the image.</summary>
		public RasterColor At(int x, int y) { return source[Math.Max(0, Math.Min(Height - 1, y)) * Width + Math.Max(0, Math.Min(Width - 1, x))]; }

		/// <summary>The colour at (x, y): bilinear, or the nearest pixel for images of 8 bits or less (their palette holds no blends).
		/// Outside the image by edge, the low bits of the commands' flags: 0 the fill colour, 1 the image repeated, 2 the pixel
		/// (ox, oy) as it was, 3 the nearest edge pixel.</summary>
		public RasterColor Sample(double x, double y, int edge, RasterColor fill, int ox, int oy)
		{
			if (!(x > -1e-3 && y > -1e-3 && x < Width - 1 + 1e-3 && y < Height - 1 + 1e-3))
			{
				if (edge == 0) return OrBlack(fill);
				if (edge == 2) return At(ox, oy);
				if (edge == 1) { x = Mod(x, Width); y = Mod(y, Height); }
			}
			if (frame.BitsPerPixel <= 8) return At((int)Math.Round(x), (int)Math.Round(y));
			x = Math.Max(0, Math.Min(Width - 1, x)); y = Math.Max(0, Math.Min(Height - 1, y));
			int x0 = (int)x, y0 = (int)y; double fx = x - x0, fy = y - y0;
			RasterColor a = At(x0, y0), b = At(x0 + 1, y0), c = At(x0, y0 + 1), d = At(x0 + 1, y0 + 1);
			Func<int, int, int, int, byte> mix = (p, q, r, s) => PixelOps.Clamp((p + (q - p) * fx) * (1 - fy) + (r + (s - r) * fx) * fy);
			return new RasterColor(a.A, mix(a.R, b.R, c.R, d.R), mix(a.G, b.G, c.G, d.G), mix(a.B, b.B, c.B, d.B));
		}

		/// <summary>The mean colour of the n samples at(0) .. at(n - 1), the nearest edge pixel outside the image.</summary>
		public RasterColor Mean(int n, Func<int, PointF> at)
		{
			double r = 0, g = 0, b = 0;
			for (int k = 0; k < n; k++) { var p = at(k); var c = Sample(p.X, p.Y, 3, null, 0, 0); r += c.R; g += c.G; b += c.B; }
			return new RasterColor(PixelOps.Clamp(r / n), PixelOps.Clamp(g / n), PixelOps.Clamp(b / n));
		}

		/// <summary>A page to paint on: the pixels as they are, or every pixel fill where fill is given.</summary>
		public RasterColor[] Pixels(RasterColor fill)
		{
			var o = (RasterColor[])source.Clone();
			if (fill != null) for (int i = 0; i < o.Length; i++) o[i] = fill;
			return o;
		}

		/// <summary>Paints the ellipse of radii rx, ry about (cx, cy) on o in the colour c.</summary>
		public void Dab(RasterColor[] o, int cx, int cy, double rx, double ry, RasterColor c)
		{
			for (int y = Math.Max(0, (int)(cy - ry)); y <= Math.Min(Height - 1, cy + ry); y++)
				for (int x = Math.Max(0, (int)(cx - rx)); x <= Math.Min(Width - 1, cx + rx); x++)
					if ((x - cx) * (x - cx) / (rx * rx) + (y - cy) * (y - cy) / (ry * ry) <= 1) o[y * Width + x] = c;
		}

		/// <summary>Writes pixel(x, y) over the page, each pixel keeping its alpha; Data where a pixel changed, else None.</summary>
		public RasterImageChangedFlags Write(Func<int, int, RasterColor> pixel)
		{
			bool changed = false;
			for (int y = 0; y < Height; y++)
				for (int x = 0; x < Width; x++)
				{
					var o = source[y * Width + x]; var c = pixel(x, y);
					RasterImage.WriteColor(frame, x, y, new RasterColor(o.A, c.R, c.G, c.B));
					changed |= RasterImage.ReadColor(frame, x, y).ToArgb() != o.ToArgb();
				}
			return changed ? RasterImageChangedFlags.Data : RasterImageChangedFlags.None;
		}

		/// <summary>out(x, y) = in(map(x, y)), outside the image by edge (see Sample).</summary>
		public static RasterImageChangedFlags Run(RasterImage image, int edge, RasterColor fill, Func<int, int, PointF> map)
		{
			var m = new Remap(image);
			return m.Write((x, y) => { var p = map(x, y); return m.Sample(p.X, p.Y, edge, fill, x, y); });
		}

		/// <summary>A remap about c: the pixel at radius r and angle a shows the image at radius radius(r) and angle a + turn(r).</summary>
		public static RasterImageChangedFlags Radial(RasterImage image, Point c, int edge, RasterColor fill, Func<double, double> radius, Func<double, double> turn)
		{
			return Run(image, edge, fill, (x, y) =>
			{
				double dx = x - c.X, dy = y - c.Y, r = Math.Sqrt(dx * dx + dy * dy), a = Math.Atan2(dy, dx) + turn(r), s = radius(r);
				return new PointF((float)(c.X + s * Math.Cos(a)), (float)(c.Y + s * Math.Sin(a)));
			});
		}

		/// <summary>A lens about c within reach: the pixel at radius r shows radius reach * lens(r / reach); unless flags has
		/// WithoutRotate (0x10) it also turns by its shift, half a turn per reach. The low bits of flags give the edge.</summary>
		public static RasterImageChangedFlags Lens(RasterImage image, Point c, int flags, RasterColor fill, double reach, Func<double, double> lens)
		{
			Func<double, double> radius = r => r < reach ? reach * lens(r / reach) : r;
			return Radial(image, c, flags & 3, fill, radius, r => (flags & 0x10) != 0 ? 0 : (radius(r) - r) / reach * Math.PI);
		}

		/// <summary>The distance from c to the farthest corner of the image.</summary>
		public static double Reach(RasterImage image, Point c)
		{
			return Math.Sqrt(Math.Pow(Math.Max(c.X, image.Width - 1 - c.X), 2) + Math.Pow(Math.Max(c.Y, image.Height - 1 - c.Y), 2));
		}

		/// <summary>The curve's value at t (0..1 over its points), straight between them.</summary>
		public static double Curve(int[] v, double t)
		{
			if (v == null || v.Length == 0) return 0;
			if (v.Length == 1) return v[0];
			double i = Math.Max(0, Math.Min(1, t)) * (v.Length - 1); int k = Math.Min((int)i, v.Length - 2);
			return v[k] + (v[k + 1] - v[k]) * (i - k);
		}

		/// <summary>The fraction (0..1) of the bright colour at depth z: from start to end percent over length.</summary>
		public static double Fade(double z, int start, int end, int length) { return (start + (end - start) * (length > 0 ? Math.Min(1, z / length) : 1)) / 100.0; }

		/// <summary>One pixel's step towards the compass direction a.</summary>
		public static Point Toward(ShadowCommandAngle a) { int i = (int)a & 7; return new Point(new[] { 1, 1, 0, -1, -1, -1, 0, 1 }[i], new[] { 0, -1, -1, -1, 0, 1, 1, 1 }[i]); }

		/// <summary>A copy of the page, each colour first put through first (where given), then reduced over dimension x dimension.</summary>
		public static Remap Filtered(RasterImage image, int dimension, Func<int[], int, int> reduce, Func<RasterColor, RasterColor> first)
		{
			var copy = image.Clone();
			if (first != null) PixelOps.Map(copy, first);
			PixelOps.Neighbourhood(copy, dimension, reduce);
			return new Remap(copy);
		}

		public static RasterColor Mix(RasterColor a, RasterColor b, double t) { return PixelOps.Mix(a, OrBlack(b), t); }

		public static RasterColor OrBlack(RasterColor c) { return c ?? new RasterColor(0, 0, 0); }
		public static double Radians(int hundredthsOfDegree) { return hundredthsOfDegree * Math.PI / 18000; }
		public static double Mod(double v, double m) { return v - Math.Floor(v / m) * m; }
	}
}
