// Stands in for the work of the imaging toolkit's colour commands (Leadtools.ImageProcessing.Color). Images of 8 bits or less
// change through their palette where each colour maps to a colour (elsewhere each pixel takes the nearest palette colour),
// deeper ones pixel by pixel (12/16-bit gray is read and written as 8-bit values). Intensity is (299 R + 587 G + 114 B) / 1000.
// A command whose work leaves every pixel as it was reports None.
// Change the pixels: Invert, GammaCorrect and GammaCorrectExtended (Gamma in hundredths: 100 = 1.0), Posterize (Levels per
// channel), HistogramEqualize (each channel spread over 0..255 by its cumulative histogram), ChangeIntensity (Brightness,
// -1000..1000), ChangeContrast (Contrast, -1000..1000), ChangeSaturation (Change, -1000..1000), ContrastBrightnessIntensity,
// Solarize (values above Threshold inverted), Multiply (Factor in hundredths), Desaturate and GrayScaleExtended (gray written
// into every channel; the factors in thousandths), SwapColors, StretchIntensity (min..max spread over 0..255), RemapIntensity
// (LookupTable per channel), IntensityDetect (InColor / OutColor by intensity between Low- and HighThreshold), AutoBinary
// (black/white at the mean intensity), ChannelMixer (factors in hundredths plus Constant), ChangeHue (Angle in degrees),
// ColorThreshold (per component of the ColorSpace as PixelOps.ToSpace gives it: values outside the band, or inside it for
// BandReject, set to 0, 255 or the nearest band edge; EffectAll sets all three components); and, each described at its
// RunCommand: AdaptiveContrast, AdjustTint, ApplyMathematicalLogic, AutoColorLevel, BalanceColors,
// ChangeHueSaturationIntensity, ColorIntensityBalance, ColorLevel, ColorReplace, ConvertToColoredGray, DynamicBinary,
// GrayScaleToDuotone, GrayScaleToMultitone, HistogramContrast, LightControl, LocalHistogramEqualize, MathematicalFunction,
// RemapHue, RemoveRedEye, SampleTarget, Segment, SelectiveColor.
// Fill DestinationImage and leave the image as it is: Add and AddWeighted (the pages combined), ColorSeparate (one gray page
// per component) and ColorMerge (pages as components, into one colour image).
// Measure without changing: ColorCount, Histogram (256 bins of the Channel), LineProfile.
// Leave the image as it is: no colour command; none of them renders a scene or texture from parameters alone.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

namespace Leadtools.ImageProcessing.Color
{
	/// <summary>Per-pixel helpers shared by the command families of the stand-in.</summary>
	internal static class PixelOps
	{
		public static byte Clamp(int v) { return (byte)(v < 0 ? 0 : v > 255 ? 255 : v); }
		public static byte Clamp(double v) { return Clamp((int)Math.Round(v)); }

		/// <summary>Replaces every colour (palette entry or pixel) by map(colour); the alpha value stays.</summary>
		public static RasterImageChangedFlags Map(RasterImage image, Func<RasterColor, RasterColor> map)
		{
			var f = image.Current;
			if (f.BitsPerPixel <= 8)
			{
				for (int i = 0; i < f.Palette.Length; i++) { var c = map(f.Palette[i]); c.A = f.Palette[i].A; f.Palette[i] = c; }
				return RasterImageChangedFlags.Palette | RasterImageChangedFlags.Data;
			}
			for (int y = 0; y < f.Height; y++)
				for (int x = 0; x < f.Width; x++)
				{
					var o = RasterImage.ReadColor(f, x, y); var c = map(o); c.A = o.A;
					RasterImage.WriteColor(f, x, y, c);
				}
			return RasterImageChangedFlags.Data;
		}

		/// <summary>Applies one table (256 entries, values clamped) to the red, green and blue values; None when no value changed.</summary>
		public static RasterImageChangedFlags Lut(RasterImage image, Func<int, int> table) { return Lut(image, table, table, table); }

		/// <summary>Every pixel colour of the current page (for images of 8 bits or less: read through the palette).</summary>
		public static IEnumerable<RasterColor> Colors(RasterImage image)
		{
			var f = image.Current;
			for (int y = 0; y < f.Height; y++)
				for (int x = 0; x < f.Width; x++) yield return RasterImage.ReadColor(f, x, y);
		}

		/// <summary>Replaces every pixel by reduce(neighbourhood of dimension x dimension pixels, clipped at the borders),
		/// one channel at a time; the image keeps its format (images of 8 bits or less are written to the nearest palette colour).</summary>
		public static RasterImageChangedFlags Neighbourhood(RasterImage image, int dimension, Func<int[], int, int> reduce)
		{
			return Neighbourhood(image, dimension, (value, values, n) => reduce(values, n));
		}

		/// <summary>As Neighbourhood above, with the pixel's own value handed to reduce(value, neighbourhood, count) first.</summary>
		public static RasterImageChangedFlags Neighbourhood(RasterImage image, int dimension, Func<int, int[], int, int> reduce)
		{
			var f = image.Current; int w = f.Width, h = f.Height, r = Math.Max(1, dimension) / 2;
			var src = new RasterColor[w * h];
			for (int y = 0; y < h; y++) for (int x = 0; x < w; x++) src[y * w + x] = RasterImage.ReadColor(f, x, y);
			var buf = new int[3][]; for (int k = 0; k < 3; k++) buf[k] = new int[(2 * r + 1) * (2 * r + 1)];
			for (int y = 0; y < h; y++)
				for (int x = 0; x < w; x++)
				{
					int n = 0;
					for (int yy = Math.Max(0, y - r); yy <= Math.Min(h - 1, y + r); yy++)
						for (int xx = Math.Max(0, x - r); xx <= Math.Min(w - 1, x + r); xx++, n++)
						{
							var c = src[yy * w + xx]; buf[0][n] = c.R; buf[1][n] = c.G; buf[2][n] = c.B;
						}
					var o = src[y * w + x];
					RasterImage.WriteColor(f, x, y, new RasterColor(o.A, Clamp(reduce(o.R, buf[0], n)), Clamp(reduce(o.G, buf[1], n)), Clamp(reduce(o.B, buf[2], n))));
				}
			return RasterImageChangedFlags.Data;
		}

		public static int Median(int[] v, int n) { var s = new int[n]; Array.Copy(v, s, n); Array.Sort(s); return s[n / 2]; }
		public static int Min(int[] v, int n) { int m = 255; for (int i = 0; i < n; i++) m = Math.Min(m, v[i]); return m; }
		public static int Max(int[] v, int n) { int m = 0; for (int i = 0; i < n; i++) m = Math.Max(m, v[i]); return m; }
		public static int Mean(int[] v, int n) { int s = 0; for (int i = 0; i < n; i++) s += v[i]; return (s + n / 2) / n; }
		public static int Gray(RasterColor c) { return RasterImage.Gray(c); }

		/// <summary>d moved towards s by opacity (0..1).</summary>
		public static RasterColor Mix(RasterColor d, RasterColor s, double opacity)
		{
			return new RasterColor(Clamp(d.R + (s.R - d.R) * opacity), Clamp(d.G + (s.G - d.G) * opacity), Clamp(d.B + (s.B - d.B) * opacity));
		}

		/// <summary>Runs work on the image; reports Data (and Size, BitsPerPixel) only when the page's pixels or palette changed.</summary>
		public static RasterImageChangedFlags Checked(RasterImage image, Action work)
		{
			var a = image.Current.Clone(); work(); var b = image.Current;
			var flags = a.Width != b.Width || a.Height != b.Height ? RasterImageChangedFlags.Size : RasterImageChangedFlags.None;
			if (a.BitsPerPixel != b.BitsPerPixel || a.Order != b.Order) flags |= RasterImageChangedFlags.BitsPerPixel;
			bool same = flags == RasterImageChangedFlags.None && a.Data.SequenceEqual(b.Data) && (a.Palette == null || a.Palette.SequenceEqual(b.Palette));
			return same ? RasterImageChangedFlags.None : flags | RasterImageChangedFlags.Data;
		}

		/// <summary>Map that reports None when no colour changed.</summary>
		public static RasterImageChangedFlags Recolor(RasterImage image, Func<RasterColor, RasterColor> map) { return Checked(image, () => Map(image, map)); }

		/// <summary>One table (256 entries, values clamped) for each of red, green and blue; None when no value changed.</summary>
		public static RasterImageChangedFlags Lut(RasterImage image, Func<int, int> red, Func<int, int> green, Func<int, int> blue)
		{
			var lut = new byte[3, 256];
			for (int i = 0; i < 256; i++) { lut[0, i] = Clamp(red(i)); lut[1, i] = Clamp(green(i)); lut[2, i] = Clamp(blue(i)); }
			return Recolor(image, c => new RasterColor(lut[0, c.R], lut[1, c.G], lut[2, c.B]));
		}

		/// <summary>Replaces every pixel by map(x, y, colour), the alpha value kept (images of 8 bits or less take the nearest
		/// palette colour); None when no pixel changed.</summary>
		public static RasterImageChangedFlags MapXY(RasterImage image, Func<int, int, RasterColor, RasterColor> map)
		{
			return Checked(image, () =>
			{
				var f = image.Current;
				for (int y = 0; y < f.Height; y++)
					for (int x = 0; x < f.Width; x++) { var o = RasterImage.ReadColor(f, x, y); var c = map(x, y, o); c.A = o.A; RasterImage.WriteColor(f, x, y, c); }
			});
		}

		/// <summary>The 256-bin histograms of the intensity, red, green and blue values (in that order) of the pixels in rc.</summary>
		public static int[][] Histograms(RasterImage image, Rectangle rc)
		{
			var f = image.Current; var h = new int[4][]; for (int k = 0; k < 4; k++) h[k] = new int[256];
			rc.Intersect(new Rectangle(0, 0, f.Width, f.Height));
			for (int y = rc.Top; y < rc.Bottom; y++)
				for (int x = rc.Left; x < rc.Right; x++) { var c = RasterImage.ReadColor(f, x, y); h[0][Gray(c)]++; h[1][c.R]++; h[2][c.G]++; h[3][c.B]++; }
			return h;
		}

		/// <summary>The table that spreads the values over 0..255 by their cumulative count, the histogram first summed over smooth
		/// neighbouring values on each side.</summary>
		public static byte[] Equalize(int[] hist, int smooth)
		{
			var s = new int[256];
			for (int i = 0; i < 256; i++) for (int j = Math.Max(0, i - smooth); j <= Math.Min(255, i + smooth); j++) s[i] += hist[j];
			int n = s.Sum(), first = s.FirstOrDefault(v => v > 0), sum = 0; var map = new byte[256];
			for (int i = 0; i < 256; i++) { sum += s[i]; map[i] = n == first ? (byte)i : Clamp(255.0 * (sum - first) / (n - first)); }
			return map;
		}

		/// <summary>The table of the straight lines through the points (xs[i], ys[i]) (xs rising), extended beyond both ends.</summary>
		public static Func<int, int> Through(int[] xs, int[] ys)
		{
			return v =>
			{
				int j = 1;
				while (j < xs.Length - 1 && v > xs[j]) j++;
				int dx = xs[j] - xs[j - 1];
				return dx == 0 ? ys[j] : (int)Math.Round(ys[j - 1] + (double)(v - xs[j - 1]) * (ys[j] - ys[j - 1]) / dx);
			};
		}

		/// <summary>Hue in degrees (0..360), saturation and value (0..1) of a colour.</summary>
		public static void ToHsv(RasterColor c, out double h, out double s, out double v)
		{
			int max = Math.Max(c.R, Math.Max(c.G, c.B)), d = max - Math.Min(c.R, Math.Min(c.G, c.B));
			v = max / 255.0; s = max == 0 ? 0 : (double)d / max;
			h = d == 0 ? 0 : max == c.R ? 60.0 * (c.G - c.B) / d : max == c.G ? 120 + 60.0 * (c.B - c.R) / d : 240 + 60.0 * (c.R - c.G) / d;
			if (h < 0) h += 360;
		}

		public static RasterColor FromHsv(double h, double s, double v)
		{
			h = (h % 360 + 360) % 360 / 60; s = Math.Max(0, Math.Min(1, s)); v = Math.Max(0, Math.Min(1, v)) * 255;
			int i = (int)h % 6; double f = h - (int)h, p = v * (1 - s), q = v * (1 - s * f), t = v * (1 - s * (1 - f));
			double[] r = { v, q, p, p, t, v }, g = { t, v, v, q, p, p }, b = { p, p, t, v, v, q };
			return new RasterColor(Clamp(r[i]), Clamp(g[i]), Clamp(b[i]));
		}

		/// <summary>Turns the hue by hue degrees and scales saturation and value to (100 + saturation) and (100 + intensity) percent.</summary>
		public static RasterColor AdjustHsv(RasterColor c, double hue, double saturation, double intensity)
		{
			if (hue == 0 && saturation == 0 && intensity == 0) return c;
			double h, s, v; ToHsv(c, out h, out s, out v);
			return FromHsv(h + hue, s * (100 + saturation) / 100, v * (100 + intensity) / 100);
		}

		/// <summary>The components (0..255 each) of a colour in a colour space: Cmyk four (K = 255 - the largest value), Hsv and Hls
		/// (hue in 255ths of a turn), Yuv (Y, B - Y and R - Y scaled and centred on 128) and YcrCb (Y, Cr, Cb: the same), Xyz (of the
		/// values as they are, each over its white), Lab (L in 255ths, a and b centred on 128), Sct (the length of the colour vector
		/// over the root of 3, the angle from blue and the angle from red towards green, in 255ths of a right angle).</summary>
		public static int[] ToSpace(RasterColor c, ColorSeparateCommandType space)
		{
			double r = c.R, g = c.G, b = c.B, max = Math.Max(r, Math.Max(g, b)), min = Math.Min(r, Math.Min(g, b)), y = .299 * r + .587 * g + .114 * b, hue, s, v, len = Math.Sqrt(r * r + g * g + b * b);
			ToHsv(c, out hue, out s, out v);
			double[] xyz = { (.4124 * r + .3576 * g + .1805 * b) / .9505, .2126 * r + .7152 * g + .0722 * b, (.0193 * r + .1192 * g + .9505 * b) / 1.089 };
			Func<double, double> f = t => t > .008856 ? Math.Pow(t, 1 / 3.0) : 7.787 * t + 16 / 116.0;
			double[] o;
			switch (space)
			{
				case ColorSeparateCommandType.Rgb: o = new[] { r, g, b }; break;
				case ColorSeparateCommandType.Cmy: o = new[] { 255 - r, 255 - g, 255 - b }; break;
				case ColorSeparateCommandType.Cmyk: o = max == 0 ? new double[] { 0, 0, 0, 255 } : new[] { 255 * (max - r) / max, 255 * (max - g) / max, 255 * (max - b) / max, 255 - max }; break;
				case ColorSeparateCommandType.Hsv: o = new[] { hue * 255 / 360, s * 255, v * 255 }; break;
				case ColorSeparateCommandType.Hls: o = new[] { hue * 255 / 360, (max + min) / 2, max == min ? 0 : 255 * (max - min) / (max + min <= 255 ? max + min : 510 - max - min) }; break;
				case ColorSeparateCommandType.Yuv: o = new[] { y, 128 + (b - y) / 1.772, 128 + (r - y) / 1.402 }; break;
				case ColorSeparateCommandType.Ycrcb: o = new[] { y, 128 + (r - y) / 1.402, 128 + (b - y) / 1.772 }; break;
				case ColorSeparateCommandType.Xyz: o = xyz; break;
				case ColorSeparateCommandType.Lab: o = new[] { (116 * f(xyz[1] / 255) - 16) * 2.55, 128 + 500 * (f(xyz[0] / 255) - f(xyz[1] / 255)), 128 + 200 * (f(xyz[1] / 255) - f(xyz[2] / 255)) }; break;
				case ColorSeparateCommandType.Sct: o = new[] { len / Math.Sqrt(3), len == 0 ? 0 : Math.Acos(b / len) * 510 / Math.PI, Math.Atan2(g, r) * 510 / Math.PI }; break;
				default: throw new RasterException(RasterExceptionCode.InvalidParameter);
			}
			return Array.ConvertAll(o, x => (int)Clamp(x));
		}

		/// <summary>The colour of components (as ToSpace gives them) in a colour space.</summary>
		public static RasterColor FromSpace(int[] v, ColorSeparateCommandType space)
		{
			double a = v[0], b = v[1], c = v[2], y;
			Func<double, double> f = t => t * t * t > .008856 ? t * t * t : (t - 16 / 116.0) / 7.787;
			Func<double, double, double, RasterColor> xyz = (x, yy, z) =>
			{
				x *= .9505; z *= 1.089;
				return new RasterColor(Clamp(3.2406 * x - 1.5372 * yy - .4986 * z), Clamp(-.9689 * x + 1.8758 * yy + .0415 * z), Clamp(.0557 * x - .2040 * yy + 1.0570 * z));
			};
			switch (space)
			{
				case ColorSeparateCommandType.Rgb: return new RasterColor(Clamp(a), Clamp(b), Clamp(c));
				case ColorSeparateCommandType.Cmy: return new RasterColor(Clamp(255 - a), Clamp(255 - b), Clamp(255 - c));
				case ColorSeparateCommandType.Cmyk: return new RasterColor(Clamp((255 - a) * (255 - v[3]) / 255), Clamp((255 - b) * (255 - v[3]) / 255), Clamp((255 - c) * (255 - v[3]) / 255));
				case ColorSeparateCommandType.Hsv: return FromHsv(a * 360 / 255, b / 255, c / 255);
				case ColorSeparateCommandType.Hls: { double l = b / 255, s = c / 255, top = l + s * Math.Min(l, 1 - l); return FromHsv(a * 360 / 255, top == 0 ? 0 : 2 * (1 - l / top), top); }
				case ColorSeparateCommandType.Yuv: case ColorSeparateCommandType.Ycrcb:
					{
						double cr = space == ColorSeparateCommandType.Yuv ? c : b, cb = space == ColorSeparateCommandType.Yuv ? b : c, red = a + 1.402 * (cr - 128), blue = a + 1.772 * (cb - 128);
						return new RasterColor(Clamp(red), Clamp((a - .299 * red - .114 * blue) / .587), Clamp(blue));
					}
				case ColorSeparateCommandType.Xyz: return xyz(a, b, c);
				case ColorSeparateCommandType.Lab: y = (a / 2.55 + 16) / 116; return xyz(255 * f(y + (b - 128) / 500), 255 * f(y), 255 * f(y - (c - 128) / 200));
				case ColorSeparateCommandType.Sct:
					{
						double len = a * Math.Sqrt(3), p = b * Math.PI / 510, q = c * Math.PI / 510;
						return new RasterColor(Clamp(len * Math.Sin(p) * Math.Cos(q)), Clamp(len * Math.Sin(p) * Math.Sin(q)), Clamp(len * Math.Cos(p)));
					}
				default: throw new RasterException(RasterExceptionCode.InvalidParameter);
			}
		}
	}

	public partial class InvertCommand
	{
		protected override RasterImageChangedFlags RunCommand(RasterImage image) { return PixelOps.Lut(image, v => 255 - v); }
	}

	public partial class GammaCorrectCommand
	{
		protected override RasterImageChangedFlags RunCommand(RasterImage image)
		{
			if (Gamma <= 0) throw new RasterException(RasterExceptionCode.InvalidParameter);
			double g = Gamma / 100.0;
			return PixelOps.Lut(image, v => (int)Math.Round(255 * Math.Pow(v / 255.0, 1 / g)));
		}
	}

	public partial class GammaCorrectExtendedCommand
	{
		protected override RasterImageChangedFlags RunCommand(RasterImage image) { return new GammaCorrectCommand(Gamma).Run(image); }
	}

	public partial class PosterizeCommand
	{
		protected override RasterImageChangedFlags RunCommand(RasterImage image)
		{
			if (Levels < 2 || Levels > 256) throw new RasterException(RasterExceptionCode.InvalidParameter);
			int l = Levels - 1;
			return PixelOps.Lut(image, v => (int)Math.Round(Math.Round(v * l / 255.0) * 255.0 / l));
		}
	}

	public partial class HistogramEqualizeCommand
	{
		protected override RasterImageChangedFlags RunCommand(RasterImage image)
		{
			var map = Array.ConvertAll(PixelOps.Histograms(image, new Rectangle(0, 0, image.Width, image.Height)), h => PixelOps.Equalize(h, 0));
			return PixelOps.Recolor(image, c => new RasterColor(map[1][c.R], map[2][c.G], map[3][c.B]));
		}
	}

	public partial class ChangeIntensityCommand
	{
		protected override RasterImageChangedFlags RunCommand(RasterImage image) { return PixelOps.Lut(image, v => v + Brightness * 255 / 1000); }
	}

	public partial class ChangeContrastCommand
	{
		protected override RasterImageChangedFlags RunCommand(RasterImage image)
		{
			double k = Factor(Contrast);
			return PixelOps.Lut(image, v => (int)Math.Round(128 + (v - 128) * k));
		}

		/// <summary>How much a Contrast (-1000..1000) stretches the distances from the middle.</summary>
		internal static double Factor(int contrast) { return contrast >= 0 ? 1000.0 / Math.Max(1, 1000 - contrast) : (1000.0 + contrast) / 1000.0; }
	}

	public partial class ChangeSaturationCommand
	{
		protected override RasterImageChangedFlags RunCommand(RasterImage image)
		{
			double k = 1 + Change / 1000.0;
			return PixelOps.Recolor(image, c =>
			{
				int g = PixelOps.Gray(c);
				return new RasterColor(PixelOps.Clamp(g + (c.R - g) * k), PixelOps.Clamp(g + (c.G - g) * k), PixelOps.Clamp(g + (c.B - g) * k));
			});
		}
	}

	public partial class ContrastBrightnessIntensityCommand
	{
		protected override RasterImageChangedFlags RunCommand(RasterImage image)
		{
			return new ChangeContrastCommand(Contrast).Run(image) | new ChangeIntensityCommand(Brightness).Run(image) | new ChangeIntensityCommand(Intensity).Run(image);
		}
	}

	public partial class SolarizeCommand
	{
		protected override RasterImageChangedFlags RunCommand(RasterImage image) { return PixelOps.Lut(image, v => v > Threshold ? 255 - v : v); }
	}

	public partial class MultiplyCommand
	{
		protected override RasterImageChangedFlags RunCommand(RasterImage image) { return PixelOps.Lut(image, v => v * Factor / 100); }
	}

	public partial class DesaturateCommand
	{
		protected override RasterImageChangedFlags RunCommand(RasterImage image) { return PixelOps.Recolor(image, c => { int g = PixelOps.Gray(c); return new RasterColor(g, g, g); }); }
	}

	public partial class GrayScaleExtendedCommand
	{
		protected override RasterImageChangedFlags RunCommand(RasterImage image)
		{
			return PixelOps.Recolor(image, c => { var g = PixelOps.Clamp((c.R * RedFactor + c.G * GreenFactor + c.B * BlueFactor) / 1000.0); return new RasterColor(g, g, g); });
		}
	}

	public partial class SwapColorsCommand
	{
		protected override RasterImageChangedFlags RunCommand(RasterImage image)
		{
			switch ((int)Type)
			{
				case 1: return PixelOps.Recolor(image, c => new RasterColor(c.G, c.R, c.B));
				case 2: return PixelOps.Recolor(image, c => new RasterColor(c.B, c.G, c.R));
				case 4: return PixelOps.Recolor(image, c => new RasterColor(c.R, c.B, c.G));
				case 8: return PixelOps.Recolor(image, c => new RasterColor(c.B, c.R, c.G));
				case 16: return PixelOps.Recolor(image, c => new RasterColor(c.G, c.B, c.R));
				default: throw new RasterException(RasterExceptionCode.InvalidParameter);
			}
		}
	}

	public partial class StretchIntensityCommand
	{
		protected override RasterImageChangedFlags RunCommand(RasterImage image)
		{
			int lo = 255, hi = 0;
			foreach (var c in PixelOps.Colors(image)) { lo = Math.Min(lo, Math.Min(c.R, Math.Min(c.G, c.B))); hi = Math.Max(hi, Math.Max(c.R, Math.Max(c.G, c.B))); }
			if (hi <= lo) return RasterImageChangedFlags.None;
			return PixelOps.Lut(image, v => (v - lo) * 255 / (hi - lo));
		}
	}

	public partial class RemapIntensityCommand
	{
		protected override RasterImageChangedFlags RunCommand(RasterImage image)
		{
			if (LookupTable == null || LookupTable.Length < 256) throw new RasterException(RasterExceptionCode.InvalidParameter);
			return PixelOps.Lut(image, v => LookupTable[v]);
		}
	}

	public partial class IntensityDetectCommand
	{
		protected override RasterImageChangedFlags RunCommand(RasterImage image)
		{
			return PixelOps.Recolor(image, c => { int g = PixelOps.Gray(c); return (g >= LowThreshold && g <= HighThreshold ? InColor : OutColor) ?? new RasterColor(0, 0, 0); });
		}
	}

	public partial class AutoBinaryCommand
	{
		protected override RasterImageChangedFlags RunCommand(RasterImage image)
		{
			long sum = 0, n = 0;
			foreach (var c in PixelOps.Colors(image)) { sum += PixelOps.Gray(c); n++; }
			int t = (int)(sum / Math.Max(1, n));
			return PixelOps.Recolor(image, c => PixelOps.Gray(c) > t ? new RasterColor(255, 255, 255) : new RasterColor(0, 0, 0));
		}
	}

	public partial class ChannelMixerCommand
	{
		protected override RasterImageChangedFlags RunCommand(RasterImage image)
		{
			Func<ChannelMixerCommandFactor, RasterColor, byte> mix = (f, c) => f == null ? (byte)0 : PixelOps.Clamp((c.R * f.Red + c.G * f.Green + c.B * f.Blue) / 100.0 + f.Constant);
			return PixelOps.Recolor(image, c => new RasterColor(mix(RedFactor, c), mix(GreenFactor, c), mix(BlueFactor, c)));
		}
	}

	public partial class ColorThresholdCommand
	{
		protected override RasterImageChangedFlags RunCommand(RasterImage image)
		{
			if (Components == null) return RasterImageChangedFlags.None;
			var space = (ColorSeparateCommandType)Enum.Parse(typeof(ColorSeparateCommandType), ColorSpace.ToString(), true);
			return PixelOps.Recolor(image, c =>
			{
				int[] v = PixelOps.ToSpace(c, space), o = (int[])v.Clone();
				for (int k = 0; k < Math.Min(3, Components.Length); k++)
				{
					var p = Components[k]; if (p == null) continue;
					bool inside = v[k] >= p.MinimumRange && v[k] <= p.MaximumRange, reject = (p.Flags & ColorThresholdCommandFlags.BandReject) != 0;
					if (inside != reject) continue;
					int near = v[k] - p.MinimumRange < p.MaximumRange - v[k] ? p.MinimumRange : p.MaximumRange;
					int set = (p.Flags & ColorThresholdCommandFlags.SetToMaximum) != 0 ? 255 : (p.Flags & ColorThresholdCommandFlags.SetToClamp) != 0 ? (reject ? near : Math.Max(p.MinimumRange, Math.Min(p.MaximumRange, v[k]))) : 0;
					if ((p.Flags & ColorThresholdCommandFlags.EffectAll) != 0) o[0] = o[1] = o[2] = set; else o[k] = set;
				}
				return o.SequenceEqual(v) ? c : PixelOps.FromSpace(Array.ConvertAll(o, x => (int)PixelOps.Clamp(x)), space);
			});
		}
	}

	public partial class ChangeHueCommand
	{
		/// <summary>Turns the hue by Angle degrees about the gray axis (the luminance-keeping rotation matrix).</summary>
		protected override RasterImageChangedFlags RunCommand(RasterImage image)
		{
			double a = Angle * Math.PI / 180, cos = Math.Cos(a), sin = Math.Sin(a);
			double[] m = {
				0.213 + cos * 0.787 - sin * 0.213, 0.715 - cos * 0.715 - sin * 0.715, 0.072 - cos * 0.072 + sin * 0.928,
				0.213 - cos * 0.213 + sin * 0.143, 0.715 + cos * 0.285 + sin * 0.140, 0.072 - cos * 0.072 - sin * 0.283,
				0.213 - cos * 0.213 - sin * 0.787, 0.715 - cos * 0.715 + sin * 0.715, 0.072 + cos * 0.928 + sin * 0.072 };
			return PixelOps.Recolor(image, c => new RasterColor(PixelOps.Clamp(m[0] * c.R + m[1] * c.G + m[2] * c.B), PixelOps.Clamp(m[3] * c.R + m[4] * c.G + m[5] * c.B), PixelOps.Clamp(m[6] * c.R + m[7] * c.G + m[8] * c.B)));
		}
	}

	public partial class LineProfileCommand
	{
		/// <summary>Reads the red, green and blue values of the pixels on the straight line from FirstPoint to SecondPoint.</summary>
		protected override RasterImageChangedFlags RunCommand(RasterImage image)
		{
			var f = image.Current; Point a = FirstPoint, b = SecondPoint;
			int n = Math.Max(Math.Abs(b.X - a.X), Math.Abs(b.Y - a.Y)) + 1;
			RedBuffer = new int[n]; GreenBuffer = new int[n]; BlueBuffer = new int[n];
			for (int i = 0; i < n; i++)
			{
				int x = a.X + (int)Math.Round((double)(b.X - a.X) * i / Math.Max(1, n - 1)), y = a.Y + (int)Math.Round((double)(b.Y - a.Y) * i / Math.Max(1, n - 1));
				if (x < 0 || y < 0 || x >= f.Width || y >= f.Height) throw new RasterException(RasterExceptionCode.InvalidParameter);
				var c = RasterImage.ReadColor(f, x, y); RedBuffer[i] = c.R; GreenBuffer[i] = c.G; BlueBuffer[i] = c.B;
			}
			return RasterImageChangedFlags.None;
		}
	}

	public partial class ColorCountCommand
	{
		protected override RasterImageChangedFlags RunCommand(RasterImage image)
		{
			var seen = new HashSet<int>();
			foreach (var c in PixelOps.Colors(image)) seen.Add(c.R << 16 | c.G << 8 | c.B);
			ColorCount = seen.Count;
			return RasterImageChangedFlags.None;
		}
	}

	public partial class HistogramCommand
	{
		protected override RasterImageChangedFlags RunCommand(RasterImage image)
		{
			var h = new int[256]; int channel = (int)Channel & 3;
			foreach (var c in PixelOps.Colors(image)) h[channel == 1 ? c.R : channel == 2 ? c.G : channel == 3 ? c.B : PixelOps.Gray(c)]++;
			Histogram = h;
			return RasterImageChangedFlags.None;
		}
	}

	public partial class AdaptiveContrastCommand
	{
		/// <summary>Moves each value away from its mean over Dimension x Dimension pixels: Linear to (100 + Amount) percent of the
		/// distance, Exponential raising the distance (on the 0..255 scale) to the power 100 / (100 + Amount).</summary>
		protected override RasterImageChangedFlags RunCommand(RasterImage image)
		{
			double g = Math.Max(1, 100 + Amount) / 100.0;
			return PixelOps.Checked(image, () => PixelOps.Neighbourhood(image, Dimension, (v, values, n) =>
			{
				int m = PixelOps.Mean(values, n), d = v - m;
				return (int)Math.Round(m + (Type == AdaptiveContrastCommandType.Exponential ? Math.Sign(d) * 255 * Math.Pow(Math.Abs(d) / 255.0, 1 / g) : d * g));
			}));
		}
	}

	public partial class AddCommand
	{
		/// <summary>DestinationImage: the pages summed (Add) or averaged (Average) pixel by pixel.</summary>
		protected override RasterImageChangedFlags RunCommand(RasterImage image)
		{
			DestinationImage = AddWeightedCommand.Combine(image, (AddWeightedCommandType)Type, null);
			return RasterImageChangedFlags.None;
		}
	}

	public partial class AddWeightedCommand
	{
		/// <summary>DestinationImage: the pages combined pixel by pixel: Add sums, Average takes the mean, AddWeighted sums each
		/// page times its Factor in hundredths, AverageWeighted divides that by the sum of the factors.</summary>
		protected override RasterImageChangedFlags RunCommand(RasterImage image)
		{
			DestinationImage = Combine(image, Type, Factor);
			return RasterImageChangedFlags.None;
		}

		/// <summary>The pages of the image combined pixel by pixel into a copy of the current page.</summary>
		internal static RasterImage Combine(RasterImage image, AddWeightedCommandType type, int[] factor)
		{
			bool weighted = type == AddWeightedCommandType.AddWeighted || type == AddWeightedCommandType.AverageWeighted;
			if (type < AddWeightedCommandType.Average || type > AddWeightedCommandType.AddWeighted || weighted && (factor == null || factor.Length < image.PageCount))
				throw new RasterException(RasterExceptionCode.InvalidParameter);
			var pages = image.CloneAll(); var dst = image.Clone(); var d = dst.Current;
			var sum = new double[d.Width * d.Height * 3];
			for (int p = 1; p <= pages.PageCount; p++)
			{
				pages.Page = p; var f = pages.Current; double w = weighted ? factor[p - 1] / 100.0 : 1;
				for (int y = 0; y < Math.Min(f.Height, d.Height); y++)
					for (int x = 0; x < Math.Min(f.Width, d.Width); x++)
					{
						var c = RasterImage.ReadColor(f, x, y); int i = (y * d.Width + x) * 3;
						sum[i] += w * c.R; sum[i + 1] += w * c.G; sum[i + 2] += w * c.B;
					}
			}
			double div = type == AddWeightedCommandType.Average ? pages.PageCount : type == AddWeightedCommandType.AverageWeighted ? factor.Take(pages.PageCount).Sum() / 100.0 : 1;
			if (div == 0) div = 1;
			for (int y = 0; y < d.Height; y++)
				for (int x = 0; x < d.Width; x++)
				{
					int i = (y * d.Width + x) * 3;
					RasterImage.WriteColor(d, x, y, new RasterColor(PixelOps.Clamp(sum[i] / div), PixelOps.Clamp(sum[i + 1] / div), PixelOps.Clamp(sum[i + 2] / div)));
				}
			return dst;
		}
	}

	public partial class AdjustTintCommand
	{
		/// <summary>Turns the two chroma axes B - Y and R - Y by AngleA and AngleB degrees; the intensity stays.</summary>
		protected override RasterImageChangedFlags RunCommand(RasterImage image)
		{
			double a = AngleA * Math.PI / 180, b = AngleB * Math.PI / 180;
			return PixelOps.Recolor(image, c =>
			{
				double y = .299 * c.R + .587 * c.G + .114 * c.B, u = c.B - y, v = c.R - y, red = y + u * Math.Sin(a) + v * Math.Cos(b), blue = y + u * Math.Cos(a) - v * Math.Sin(b);
				return new RasterColor(PixelOps.Clamp(red), PixelOps.Clamp((y - .299 * red - .114 * blue) / .587), PixelOps.Clamp(blue));
			});
		}
	}

	public partial class ApplyMathematicalLogicCommand
	{
		/// <summary>On the Channel (Master: all three), each value treated (Not, Zero = 0, One = 255), combined with Factor by the
		/// operation (DivisionByFactor and DivisionByValue give 255 for a division by 0), and the result treated the same way.</summary>
		protected override RasterImageChangedFlags RunCommand(RasterImage image)
		{
			int f = Factor, flags = (int)Flags, channel = flags & 3, value = flags & 0x30, op = (flags & 0xF00) >> 8, result = flags & 0x3000;
			if (op > 12) throw new RasterException(RasterExceptionCode.InvalidParameter);
			Func<int, int> table = v =>
			{
				v = value == 16 ? 255 - v : value == 32 ? 0 : value == 48 ? 255 : v;
				v = new[] { v & f, v | f, v ^ f, v + f, v - f, f - v, Math.Abs(v - f), v * f, f == 0 ? 255 : v / f, v == 0 ? 255 : f / v, (v + f) / 2, Math.Min(v, f), Math.Max(v, f) }[op];
				return result == 4096 ? 255 - PixelOps.Clamp(v) : result == 8192 ? 0 : result == 12288 ? 255 : v;
			};
			Func<int, Func<int, int>> on = k => channel == 0 || channel == k ? table : v => v;
			return PixelOps.Lut(image, on(1), on(2), on(3));
		}
	}

	public partial class AutoColorLevelCommand
	{
		/// <summary>Spreads the values from the one below which BlackClip to the one above which WhiteClip hundredths of a percent of
		/// the pixels lie over 0..255 (one value alone stays): Level each channel, Contrast the three channels together, Intensity by
		/// the intensity. The levels are kept in Master, Red, Green and Blue; NoProcess only finds them.</summary>
		protected override RasterImageChangedFlags RunCommand(RasterImage image)
		{
			if (Type == AutoColorLevelCommandType.None) return RasterImageChangedFlags.None;
			var h = PixelOps.Histograms(image, new Rectangle(0, 0, image.Width, image.Height));
			Func<ColorLevelCommandData> same = () => new ColorLevelCommandData(0, 255, 0, 255, 100);
			Func<int[], ColorLevelCommandData> level = hist =>
			{
				long n = hist.Sum(), s = 0; int lo = 0, hi = 255;
				while (lo < 255 && s + hist[lo] <= n * BlackClip / 10000) s += hist[lo++];
				for (s = 0; hi > lo && s + hist[hi] <= n * WhiteClip / 10000; ) s += hist[hi--];
				return hi > lo ? new ColorLevelCommandData(lo, hi, 0, 255, 100) : same();
			};
			bool each = Type == AutoColorLevelCommandType.Level;
			Master = each ? same() : level(Type == AutoColorLevelCommandType.Intensity ? h[0] : h[1].Select((v, i) => v + h[2][i] + h[3][i]).ToArray());
			Red = each ? level(h[1]) : same(); Green = each ? level(h[2]) : same(); Blue = each ? level(h[3]) : same();
			if ((Flag & AutoColorLevelCommandFlags.NoProcess) != 0) return RasterImageChangedFlags.None;
			return ColorLevelCommand.Apply(image, Master, Red, Green, Blue, ColorLevelCommandFlags.All);
		}
	}

	public partial class BalanceColorsCommand
	{
		/// <summary>RedFactor.ToGreen is the part of the red value that goes to green, and so on; a missing factor keeps its channel.</summary>
		protected override RasterImageChangedFlags RunCommand(RasterImage image)
		{
			Func<BalanceColorCommandFactor, int, double[]> to = (f, k) => f == null ? new double[] { k == 0 ? 1 : 0, k == 1 ? 1 : 0, k == 2 ? 1 : 0 } : new[] { f.ToRed, f.ToGreen, f.ToBlue };
			double[] r = to(RedFactor, 0), g = to(GreenFactor, 1), b = to(BlueFactor, 2);
			Func<RasterColor, int, byte> mix = (c, k) => PixelOps.Clamp(c.R * r[k] + c.G * g[k] + c.B * b[k]);
			return PixelOps.Recolor(image, c => new RasterColor(mix(c, 0), mix(c, 1), mix(c, 2)));
		}
	}

	public partial class ChangeHueSaturationIntensityCommand
	{
		/// <summary>Turns the hue by Hue degrees and scales saturation and value by Saturation and Intensity percent (-100..100);
		/// then each Data entry does the same for hues from InnerLow to InnerHigh degrees, fading out towards OuterLow and OuterHigh.</summary>
		protected override RasterImageChangedFlags RunCommand(RasterImage image)
		{
			return PixelOps.Recolor(image, c =>
			{
				double h, s, v; PixelOps.ToHsv(c, out h, out s, out v);
				var o = PixelOps.AdjustHsv(c, Hue, Saturation, Intensity);
				foreach (var d in Data ?? new ChangeHueSaturationIntensityCommandData[0])
				{
					if (d == null) continue;
					Func<int, double> at = deg => ((deg - d.OuterLow) % 360 + 360) % 360;
					double x = at((int)h) + h % 1, il = at(d.InnerLow), ih = at(d.InnerHigh), oh = at(d.OuterHigh);
					double w = x > oh ? 0 : x < il ? x / il : x <= ih ? 1 : (oh - x) / (oh - ih);
					o = PixelOps.AdjustHsv(o, d.Hue * w, d.Saturation * w, d.Intensity * w);
				}
				return o;
			});
		}
	}

	public partial class ColorIntensityBalanceCommand
	{
		/// <summary>Moves each channel by the Shadows, MidTone and HighLight values (percent of 255), weighted by how dark, middle
		/// or light the value is; Luminance keeps each pixel's intensity.</summary>
		protected override RasterImageChangedFlags RunCommand(RasterImage image)
		{
			Func<ColorIntensityBalanceCommandData, int, int> amount = (d, k) => d == null ? 0 : k == 0 ? d.Red : k == 1 ? d.Green : d.Blue;
			Func<int, int, byte> move = (k, v) =>
			{
				double dark = Math.Max(0, 1 - v / 127.5), light = Math.Max(0, v / 127.5 - 1);
				return PixelOps.Clamp(v + (dark * amount(Shadows, k) + (1 - dark - light) * amount(MidTone, k) + light * amount(HighLight, k)) * 255 / 100);
			};
			return PixelOps.Recolor(image, c =>
			{
				var o = new RasterColor(move(0, c.R), move(1, c.G), move(2, c.B));
				int d = Luminance ? PixelOps.Gray(c) - PixelOps.Gray(o) : 0;
				return new RasterColor(PixelOps.Clamp(o.R + d), PixelOps.Clamp(o.G + d), PixelOps.Clamp(o.B + d));
			});
		}
	}

	public partial class ColorLevelCommand
	{
		/// <summary>For each channel that Flags names (Master last, on all three): MinimumInput..MaximumInput spread over
		/// MinimumOutput..MaximumOutput, with Gamma in hundredths.</summary>
		protected override RasterImageChangedFlags RunCommand(RasterImage image) { return Apply(image, Master, Red, Green, Blue, Flags); }

		internal static RasterImageChangedFlags Apply(RasterImage image, ColorLevelCommandData master, ColorLevelCommandData red, ColorLevelCommandData green,
			ColorLevelCommandData blue, ColorLevelCommandFlags flags)
		{
			Func<ColorLevelCommandFlags, ColorLevelCommandData, Func<int, int>> level = (bit, d) =>
			{
				if ((flags & bit) == 0 || d == null) return v => v;
				double gamma = d.Gamma > 0 ? d.Gamma / 100.0 : 1, span = Math.Max(1, d.MaximumInput - d.MinimumInput);
				return v => (int)Math.Round(d.MinimumOutput + (d.MaximumOutput - d.MinimumOutput) * Math.Pow(Math.Max(0, Math.Min(1, (v - d.MinimumInput) / span)), 1 / gamma));
			};
			Func<int, int> m = level(ColorLevelCommandFlags.Master, master), r = level(ColorLevelCommandFlags.Red, red);
			Func<int, int> g = level(ColorLevelCommandFlags.Green, green), b = level(ColorLevelCommandFlags.Blue, blue);
			return PixelOps.Lut(image, v => m(PixelOps.Clamp(r(v))), v => m(PixelOps.Clamp(g(v))), v => m(PixelOps.Clamp(b(v))));
		}
	}

	public partial class ColorMergeCommand
	{
		/// <summary>DestinationImage: a 24-bit image whose components in Type are the intensities of the first pages (four for Cmyk,
		/// else three).</summary>
		protected override RasterImageChangedFlags RunCommand(RasterImage image)
		{
			var space = (ColorSeparateCommandType)(int)Type; int n = space == ColorSeparateCommandType.Cmyk ? 4 : 3;
			if (image.PageCount < n) throw new RasterException(RasterExceptionCode.InvalidParameter);
			var pages = image.CloneAll(); var planes = new RasterImage.Frame[n];
			for (int k = 0; k < n; k++) { pages.Page = k + 1; planes[k] = pages.Current; }
			var d = new RasterImage.Frame(planes[0].Width, planes[0].Height, 24, RasterByteOrder.Bgr, null);
			for (int y = 0; y < d.Height; y++)
				for (int x = 0; x < d.Width; x++)
					RasterImage.WriteColor(d, x, y, PixelOps.FromSpace(Array.ConvertAll(planes, p => x < p.Width && y < p.Height ? (int)PixelOps.Gray(RasterImage.ReadColor(p, x, y)) : 0), space));
			DestinationImage = new RasterImage(d);
			return RasterImageChangedFlags.None;
		}
	}

	public partial class ColorReplaceCommand
	{
		/// <summary>Colours within Fuzziness (largest channel difference) of one of Colors get Hue, Saturation and Brightness as in
		/// ChangeHueSaturationIntensity, fully at the colour and fading out towards Fuzziness.</summary>
		protected override RasterImageChangedFlags RunCommand(RasterImage image)
		{
			if (Colors == null) return RasterImageChangedFlags.None;
			return PixelOps.Recolor(image, c =>
			{
				double w = 0;
				foreach (var k in Colors)
				{
					if (k == null || k.Color == null) continue;
					int d = Math.Max(Math.Abs(c.R - k.Color.R), Math.Max(Math.Abs(c.G - k.Color.G), Math.Abs(c.B - k.Color.B)));
					if (d <= k.Fuzziness) w = Math.Max(w, 1 - d / (k.Fuzziness + 1.0));
				}
				return PixelOps.AdjustHsv(c, Hue * w, Saturation * w, Brightness * w);
			});
		}
	}

	public partial class ColorSeparateCommand
	{
		/// <summary>DestinationImage: one 8-bit gray page per component of Type (four for Cmyk, else three).</summary>
		protected override RasterImageChangedFlags RunCommand(RasterImage image)
		{
			var f = image.Current; int n = Type == ColorSeparateCommandType.Cmyk ? 4 : 3;
			var planes = new RasterImage.Frame[n];
			for (int k = 0; k < n; k++) planes[k] = new RasterImage.Frame(f.Width, f.Height, 8, RasterByteOrder.Gray, null);
			for (int y = 0; y < f.Height; y++)
				for (int x = 0; x < f.Width; x++)
				{
					var v = PixelOps.ToSpace(RasterImage.ReadColor(f, x, y), Type);
					for (int k = 0; k < n; k++) planes[k].Data[y * planes[k].BytesPerLine + x] = (byte)v[k];
				}
			var dst = new RasterImage(planes[0]);
			for (int k = 1; k < n; k++) dst.AddPage(new RasterImage(planes[k]));
			DestinationImage = dst;
			return RasterImageChangedFlags.None;
		}
	}

	public partial class ConvertToColoredGrayCommand
	{
		/// <summary>Gray = the red, green and blue values times their factors in hundredths; each channel the gray times its gray
		/// factor in hundredths.</summary>
		protected override RasterImageChangedFlags RunCommand(RasterImage image)
		{
			return PixelOps.Recolor(image, c =>
			{
				double g = (c.R * RedFactor + c.G * GreenFactor + c.B * BlueFactor) / 100.0;
				return new RasterColor(PixelOps.Clamp(g * RedGrayFactor / 100), PixelOps.Clamp(g * GreenGrayFactor / 100), PixelOps.Clamp(g * BlueGrayFactor / 100));
			});
		}
	}

	public partial class DynamicBinaryCommand
	{
		/// <summary>Black or white by the intensity: white from the middle of the darkest and lightest over Dimension x Dimension;
		/// where these differ by less than LocalContrast, white when that middle reaches 128.</summary>
		protected override RasterImageChangedFlags RunCommand(RasterImage image)
		{
			return PixelOps.Checked(image, () =>
			{
				PixelOps.Recolor(image, c => { int g = PixelOps.Gray(c); return new RasterColor(g, g, g); });
				PixelOps.Neighbourhood(image, Dimension, (v, values, n) =>
				{
					int lo = PixelOps.Min(values, n), hi = PixelOps.Max(values, n);
					return (hi - lo < LocalContrast ? (lo + hi) / 2 >= 128 : v >= (lo + hi + 1) / 2) ? 255 : 0;
				});
			});
		}
	}

	public partial class GrayScaleToDuotoneCommand
	{
		/// <summary>The ink of intensity g is NewColor[g] where NewColor holds 256 colours, else Color times g / 255;
		/// ReplaceOldWithNew writes the ink, MixWithOldValue the mean of the intensity and the ink.</summary>
		protected override RasterImageChangedFlags RunCommand(RasterImage image)
		{
			bool table = NewColor != null && NewColor.Length >= 256;
			if (!table && Color == null) return RasterImageChangedFlags.None;
			return Tone(image, g => table && NewColor[g] != null ? NewColor[g] : new RasterColor(Color.R * g / 255, Color.G * g / 255, Color.B * g / 255), Type);
		}

		/// <summary>Writes the ink of each pixel's intensity, or (MixWithOldValue) the mean of the intensity and the ink.</summary>
		internal static RasterImageChangedFlags Tone(RasterImage image, Func<int, RasterColor> ink, GrayScaleToDuotoneCommandMixingType type)
		{
			var t = new RasterColor[256]; for (int g = 0; g < 256; g++) t[g] = ink(g);
			bool mix = type == GrayScaleToDuotoneCommandMixingType.MixWithOldValue;
			return PixelOps.Recolor(image, c =>
			{
				int g = PixelOps.Gray(c); var n = t[g];
				return mix ? new RasterColor((g + n.R + 1) / 2, (g + n.G + 1) / 2, (g + n.B + 1) / 2) : new RasterColor(n.R, n.G, n.B);
			});
		}
	}

	public partial class GrayScaleToMultitoneCommand
	{
		/// <summary>Tone + 1 inks mixed as in duotone: Linear runs from black through Colors, evenly spaced, to the last at 255;
		/// UserDefined takes the mean of Gradient[ink, intensity].</summary>
		protected override RasterImageChangedFlags RunCommand(RasterImage image)
		{
			int n = (int)Tone + 1;
			if (Distribution == GrayScaleToMultitoneCommandDistributionType.UserDefined)
			{
				if (Gradient == null || Gradient.GetLength(1) < 256) return RasterImageChangedFlags.None;
				n = Math.Min(n, Gradient.GetLength(0));
				return GrayScaleToDuotoneCommand.Tone(image, g =>
				{
					var inks = Enumerable.Range(0, n).Select(i => Gradient[i, g]).Where(c => c != null).ToList();
					return inks.Count == 0 ? new RasterColor(g, g, g) : new RasterColor((int)inks.Average(c => c.R), (int)inks.Average(c => c.G), (int)inks.Average(c => c.B));
				}, Type);
			}
			if (Colors == null || Colors.Length < n || Colors.Take(n).Contains(null)) return RasterImageChangedFlags.None;
			var stops = new[] { new RasterColor(0, 0, 0) }.Concat(Colors.Take(n)).ToArray();
			return GrayScaleToDuotoneCommand.Tone(image, g =>
			{
				double at = g * n / 255.0; int i = Math.Min(n - 1, (int)at); double t = at - i;
				Func<Func<RasterColor, byte>, byte> mix = part => PixelOps.Clamp(part(stops[i]) + (part(stops[i + 1]) - part(stops[i])) * t);
				return new RasterColor(mix(c => c.R), mix(c => c.G), mix(c => c.B));
			}, Type);
		}
	}

	public partial class HistogramContrastCommand
	{
		/// <summary>Contrast as in ChangeContrast, about the mean intensity of the image instead of 128.</summary>
		protected override RasterImageChangedFlags RunCommand(RasterImage image)
		{
			double m = PixelOps.Colors(image).Average(c => PixelOps.Gray(c)), k = ChangeContrastCommand.Factor(Contrast);
			Func<int, int> t = v => (int)Math.Round(m + (v - m) * k);
			return PixelOps.Lut(image, t, t, t);
		}
	}

	public partial class LightControlCommand
	{
		/// <summary>Moves the mean of the values below the mean, the mean and the mean of those above to LowerAverage, Average and
		/// UpperAverage (straight lines between, 0 and 255 kept): Rgb each channel by its entry 0..2, Yuv and Gray the intensity by
		/// entry 0, each channel moved by the intensity's change. Missing entries keep the value.</summary>
		protected override RasterImageChangedFlags RunCommand(RasterImage image)
		{
			var h = PixelOps.Histograms(image, new Rectangle(0, 0, image.Width, image.Height));
			Func<int[], int, int, int> target = (a, i, now) => a != null && i < a.Length ? a[i] : now;
			Func<int, int, Func<int, int>> table = (k, i) =>
			{
				Func<int, int, int> mean = (from, to) => { long s = 0, n = 0; for (int v = from; v <= to; v++) { s += (long)v * h[k][v]; n += h[k][v]; } return n == 0 ? -1 : (int)Math.Round((double)s / n); };
				int av = Math.Max(0, mean(0, 255)), lo = mean(0, av - 1), up = mean(av + 1, 255);
				if (lo < 0) lo = av; if (up < 0) up = av;
				return PixelOps.Through(new[] { 0, lo, av, up, 255 }, new[] { 0, target(LowerAverage, i, lo), target(Average, i, av), target(UpperAverage, i, up), 255 });
			};
			if (Type == LightControlCommandType.Rgb) return PixelOps.Lut(image, table(1, 0), table(2, 1), table(3, 2));
			var y = table(0, 0);
			return PixelOps.Recolor(image, c => { int d = y(PixelOps.Gray(c)) - PixelOps.Gray(c); return new RasterColor(PixelOps.Clamp(c.R + d), PixelOps.Clamp(c.G + d), PixelOps.Clamp(c.B + d)); });
		}
	}

	public partial class LocalHistogramEqualizeCommand
	{
		/// <summary>Equalizes each Width x Height tile by the histogram of the tile widened by WidthExtension and HeightExtension on
		/// each side, summed over Smooth neighbouring values: Rgb each channel, Yuv and Gray the intensity (each channel moved by its
		/// change).</summary>
		protected override RasterImageChangedFlags RunCommand(RasterImage image)
		{
			if (Type == HistogramEqualizeType.None || Width < 1 || Height < 1) return RasterImageChangedFlags.None;
			int cols = (image.Width + Width - 1) / Width, rows = (image.Height + Height - 1) / Height;
			var tables = new byte[cols * rows][][];
			for (int t = 0; t < tables.Length; t++)
			{
				var rc = new Rectangle(t % cols * Width - WidthExtension, t / cols * Height - HeightExtension, Width + 2 * WidthExtension, Height + 2 * HeightExtension);
				tables[t] = Array.ConvertAll(PixelOps.Histograms(image, rc), h => PixelOps.Equalize(h, Smooth));
			}
			return PixelOps.MapXY(image, (x, y, c) =>
			{
				var m = tables[y / Height * cols + x / Width]; int d = m[0][PixelOps.Gray(c)] - PixelOps.Gray(c);
				return Type == HistogramEqualizeType.Rgb ? new RasterColor(m[1][c.R], m[2][c.G], m[3][c.B]) : new RasterColor(PixelOps.Clamp(c.R + d), PixelOps.Clamp(c.G + d), PixelOps.Clamp(c.B + d));
			});
		}
	}

	public partial class MathematicalFunctionCommand
	{
		/// <summary>Moves each value Factor percent of the way to 255 f(value / 255): Square, Logarithm ln(1 + 255 x) / ln 256,
		/// SquareRoot, Sine sin(x pi / 2), Cosine 1 - cos(x pi / 2).</summary>
		protected override RasterImageChangedFlags RunCommand(RasterImage image)
		{
			Func<double, double>[] fn = { x => x * x, x => Math.Log(1 + 255 * x) / Math.Log(256), Math.Sqrt, x => Math.Sin(x * Math.PI / 2), x => 1 - Math.Cos(x * Math.PI / 2) };
			if (Type < MathematicalFunctionCommandType.Square || Type > MathematicalFunctionCommandType.Cosine) throw new RasterException(RasterExceptionCode.InvalidParameter);
			Func<int, int> t = v => (int)Math.Round(v + (255 * fn[(int)Type](v / 255.0) - v) * Factor / 100);
			return PixelOps.Lut(image, t, t, t);
		}
	}

	public partial class RemapHueCommand
	{
		/// <summary>In HSV, all tables LookUpTableLength long: where Mask[hue] is not 0, hue, saturation and value go through
		/// HueTable, SaturationTable and ValueTable.</summary>
		protected override RasterImageChangedFlags RunCommand(RasterImage image)
		{
			int len = LookUpTableLength;
			if (len < 2) return RasterImageChangedFlags.None;
			Func<int[], int, double, double, double> through = (table, i, now, unit) => table != null && i < table.Length && table[i] != i ? table[i] * unit : now;
			return PixelOps.Recolor(image, c =>
			{
				double h, s, v; PixelOps.ToHsv(c, out h, out s, out v);
				int hi = (int)(h * len / 360) % len, si = (int)Math.Round(s * (len - 1)), vi = (int)Math.Round(v * (len - 1));
				if (Mask != null && (hi >= Mask.Length || Mask[hi] == 0)) return c;
				double h2 = through(HueTable, hi, h, 360.0 / len), s2 = through(SaturationTable, si, s, 1.0 / (len - 1)), v2 = through(ValueTable, vi, v, 1.0 / (len - 1));
				return h2 == h && s2 == s && v2 == v ? c : PixelOps.FromHsv(h2, s2, v2);
			});
		}
	}

	public partial class RemoveRedEyeCommand
	{
		/// <summary>Pixels whose red exceeds the mean of green and blue by more than Threshold take NewColor at Lightness percent.</summary>
		protected override RasterImageChangedFlags RunCommand(RasterImage image)
		{
			if (NewColor == null) return RasterImageChangedFlags.None;
			var eye = new RasterColor(PixelOps.Clamp(NewColor.R * Lightness / 100.0), PixelOps.Clamp(NewColor.G * Lightness / 100.0), PixelOps.Clamp(NewColor.B * Lightness / 100.0));
			return PixelOps.Recolor(image, c => c.R - (c.G + c.B) / 2.0 > Threshold ? new RasterColor(eye.R, eye.G, eye.B) : c);
		}
	}

	public partial class SampleTargetCommand
	{
		/// <summary>The Channel (Rgb: all three) through the line that takes SampleColor to TargetColor: Low keeps 255, High keeps 0,
		/// Mid (also when neither is given) keeps both.</summary>
		protected override RasterImageChangedFlags RunCommand(RasterImage image)
		{
			int channel = (int)Flags & 7, range = (int)Flags & 0x30;
			if (channel == 0 || SampleColor == null || TargetColor == null) return RasterImageChangedFlags.None;
			Func<int, Func<int, int>> on = k =>
			{
				if (channel != 4 && channel != k) return v => v;
				int s = k == 1 ? SampleColor.R : k == 2 ? SampleColor.G : SampleColor.B, t = k == 1 ? TargetColor.R : k == 2 ? TargetColor.G : TargetColor.B;
				if (range == 16) return PixelOps.Through(new[] { s, 255 }, new[] { t, 255 });
				return range == 48 ? PixelOps.Through(new[] { 0, s }, new[] { 0, t }) : PixelOps.Through(new[] { 0, s, 255 }, new[] { 0, t, 255 });
			};
			return PixelOps.Lut(image, on(1), on(2), on(3));
		}
	}

	public partial class SegmentCommand
	{
		/// <summary>Fills each 4-connected area whose values differ from its first pixel by no more than Threshold with its mean
		/// colour; compared are RGB, or of Yuv the Y, U, V or U and V (NgtvUv changes no difference).</summary>
		protected override RasterImageChangedFlags RunCommand(RasterImage image)
		{
			var f = image.Current; int w = f.Width, h = f.Height, mode = (int)Flags & 7;
			var keys = new int[w * h][]; var label = new int[w * h]; var sums = new List<long[]>();
			for (int i = 0; i < w * h; i++)
			{
				var c = RasterImage.ReadColor(f, i % w, i / w); var yuv = PixelOps.ToSpace(c, ColorSeparateCommandType.Yuv);
				keys[i] = mode == 2 ? new[] { yuv[0] } : mode == 3 ? new[] { yuv[1] } : mode == 4 ? new[] { yuv[2] } : mode == 5 ? new[] { yuv[1], yuv[2] } : new int[] { c.R, c.G, c.B };
				label[i] = -1;
			}
			for (int i = 0; i < w * h; i++)
			{
				if (label[i] >= 0) continue;
				var sum = new long[4]; var open = new Stack<int>(); open.Push(i); label[i] = sums.Count; sums.Add(sum);
				while (open.Count > 0)
				{
					int p = open.Pop(); var c = RasterImage.ReadColor(f, p % w, p / w); sum[0] += c.R; sum[1] += c.G; sum[2] += c.B; sum[3]++;
					foreach (int q in new[] { p % w > 0 ? p - 1 : -1, p % w < w - 1 ? p + 1 : -1, p - w, p + w })
						if (q >= 0 && q < w * h && label[q] < 0 && keys[q].Select((v, k) => Math.Abs(v - keys[i][k])).Max() <= Threshold) { label[q] = label[i]; open.Push(q); }
				}
			}
			return PixelOps.MapXY(image, (x, y, c) => { var s = sums[label[y * w + x]]; return new RasterColor((int)(s[0] / s[3]), (int)(s[1] / s[3]), (int)(s[2] / s[3])); });
		}
	}

	public partial class SelectiveColorCommand
	{
		/// <summary>ColorsData by SelectiveCommandColorTypes: its cyan, magenta, yellow and black (percent of 255, black to all three)
		/// are added to the inks 255 - R, G, B of the pixels of the group: red to magenta by hue (fading out 60 degrees away) times
		/// chroma, white by how far the darkest value exceeds 128, neutral by the lack of chroma, black by how far the lightest lies
		/// below 127.</summary>
		protected override RasterImageChangedFlags RunCommand(RasterImage image)
		{
			if (ColorsData == null) return RasterImageChangedFlags.None;
			return PixelOps.Recolor(image, c =>
			{
				int max = Math.Max(c.R, Math.Max(c.G, c.B)), min = Math.Min(c.R, Math.Min(c.G, c.B)); double h, s, v, chroma = (max - min) / 255.0;
				PixelOps.ToHsv(c, out h, out s, out v);
				double[] ink = { 255 - c.R, 255 - c.G, 255 - c.B };
				for (int i = 0; i < Math.Min(9, ColorsData.Length); i++)
				{
					var d = ColorsData[i]; if (d == null) continue;
					double w = i < 6 ? Math.Max(0, 1 - Math.Abs((h - i * 60 + 540) % 360 - 180) / 60) * chroma : i == 6 ? Math.Max(0, min - 128) / 127.0 : i == 7 ? 1 - chroma : Math.Max(0, 127 - max) / 127.0;
					int[] add = { d.Cyan, d.Magenta, d.Yellow };
					for (int k = 0; k < 3; k++) ink[k] += w * (add[k] + d.Black) * 255 / 100;
				}
				return new RasterColor(PixelOps.Clamp(255 - ink[0]), PixelOps.Clamp(255 - ink[1]), PixelOps.Clamp(255 - ink[2]));
			});
		}
	}
}
