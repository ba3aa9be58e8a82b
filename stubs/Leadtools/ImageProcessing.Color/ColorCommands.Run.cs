// Stands in for the work of the imaging toolkit's colour commands (Leadtools.ImageProcessing.Color). Images of 8 bits or less
// change through their palette, deeper ones pixel by pixel (12/16-bit gray is read and written as 8-bit values).
// Change the pixels: Invert, GammaCorrect and GammaCorrectExtended (Gamma in hundredths: 100 = 1.0), Posterize (Levels per
// channel), HistogramEqualize (each channel spread over 0..255 by its cumulative histogram), ChangeIntensity (Brightness,
// -1000..1000), ChangeContrast (Contrast, -1000..1000), ChangeSaturation (Change, -1000..1000), ContrastBrightnessIntensity,
// Solarize (values above Threshold inverted), Multiply (Factor in hundredths), Desaturate and GrayScaleExtended (gray written
// into every channel; the factors in thousandths), SwapColors, StretchIntensity (min..max spread over 0..255), RemapIntensity
// (LookupTable per channel), IntensityDetect (InColor / OutColor by intensity between Low- and HighThreshold), AutoBinary
// (black/white at the mean intensity), ChannelMixer (factors in hundredths plus Constant), ChangeHue (Angle in degrees),
// ColorThreshold in the Rgb colour space (per channel: values outside the band, or inside it for BandReject, set to 0, 255
// or the nearest band edge; EffectAll sets all three channels).
// Measure without changing: ColorCount, Histogram (256 bins of the Channel), LineProfile.
// Leave the image as it is: every other colour command (adaptive contrast, add/add weighted/merge/separate, tint, mathematical
// logic and functions, auto colour level, balance colours, hue/saturation/intensity, intensity balance, colour level, colour
// replace, colour threshold in other colour spaces, coloured gray, dynamic binary, duotone, multitone, histogram contrast, light
// control, local histogram equalize, remap hue, red eye, sample target, segment, selective colour).
using System;
using System.Collections.Generic;
using System.Drawing;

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

		/// <summary>Applies one table (256 entries, values clamped) to the red, green and blue values.</summary>
		public static RasterImageChangedFlags Lut(RasterImage image, Func<int, int> table)
		{
			var lut = new byte[256];
			for (int i = 0; i < 256; i++) lut[i] = Clamp(table(i));
			return Map(image, c => new RasterColor(lut[c.R], lut[c.G], lut[c.B]));
		}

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
					RasterImage.WriteColor(f, x, y, new RasterColor(o.A, Clamp(reduce(buf[0], n)), Clamp(reduce(buf[1], n)), Clamp(reduce(buf[2], n))));
				}
			return RasterImageChangedFlags.Data;
		}

		public static int Median(int[] v, int n) { var s = new int[n]; Array.Copy(v, s, n); Array.Sort(s); return s[n / 2]; }
		public static int Min(int[] v, int n) { int m = 255; for (int i = 0; i < n; i++) m = Math.Min(m, v[i]); return m; }
		public static int Max(int[] v, int n) { int m = 0; for (int i = 0; i < n; i++) m = Math.Max(m, v[i]); return m; }
		public static int Mean(int[] v, int n) { int s = 0; for (int i = 0; i < n; i++) s += v[i]; return (s + n / 2) / n; }
		public static int Gray(RasterColor c) { return RasterImage.Gray(c); }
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
			var hist = new int[3, 256]; int n = 0;
			foreach (var c in PixelOps.Colors(image)) { hist[0, c.R]++; hist[1, c.G]++; hist[2, c.B]++; n++; }
			var map = new byte[3, 256];
			for (int k = 0; k < 3; k++)
			{
				int sum = 0, first = 0;
				for (int i = 0; i < 256 && first == 0; i++) first = hist[k, i];
				for (int i = 0; i < 256; i++) { sum += hist[k, i]; map[k, i] = n == first ? (byte)i : PixelOps.Clamp(255.0 * (sum - first) / (n - first)); }
			}
			return PixelOps.Map(image, c => new RasterColor(map[0, c.R], map[1, c.G], map[2, c.B]));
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
			double k = Contrast >= 0 ? 1000.0 / Math.Max(1, 1000 - Contrast) : (1000.0 + Contrast) / 1000.0;
			return PixelOps.Lut(image, v => (int)Math.Round(128 + (v - 128) * k));
		}
	}

	public partial class ChangeSaturationCommand
	{
		protected override RasterImageChangedFlags RunCommand(RasterImage image)
		{
			double k = 1 + Change / 1000.0;
			return PixelOps.Map(image, c =>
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
			new ChangeContrastCommand(Contrast).Run(image);
			new ChangeIntensityCommand(Brightness).Run(image);
			return new ChangeIntensityCommand(Intensity).Run(image);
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
		protected override RasterImageChangedFlags RunCommand(RasterImage image) { return PixelOps.Map(image, c => { int g = PixelOps.Gray(c); return new RasterColor(g, g, g); }); }
	}

	public partial class GrayScaleExtendedCommand
	{
		protected override RasterImageChangedFlags RunCommand(RasterImage image)
		{
			return PixelOps.Map(image, c => { var g = PixelOps.Clamp((c.R * RedFactor + c.G * GreenFactor + c.B * BlueFactor) / 1000.0); return new RasterColor(g, g, g); });
		}
	}

	public partial class SwapColorsCommand
	{
		protected override RasterImageChangedFlags RunCommand(RasterImage image)
		{
			switch ((int)Type)
			{
				case 1: return PixelOps.Map(image, c => new RasterColor(c.G, c.R, c.B));
				case 2: return PixelOps.Map(image, c => new RasterColor(c.B, c.G, c.R));
				case 4: return PixelOps.Map(image, c => new RasterColor(c.R, c.B, c.G));
				case 8: return PixelOps.Map(image, c => new RasterColor(c.B, c.R, c.G));
				case 16: return PixelOps.Map(image, c => new RasterColor(c.G, c.B, c.R));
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
			return PixelOps.Map(image, c => { int g = PixelOps.Gray(c); return (g >= LowThreshold && g <= HighThreshold ? InColor : OutColor) ?? new RasterColor(0, 0, 0); });
		}
	}

	public partial class AutoBinaryCommand
	{
		protected override RasterImageChangedFlags RunCommand(RasterImage image)
		{
			long sum = 0, n = 0;
			foreach (var c in PixelOps.Colors(image)) { sum += PixelOps.Gray(c); n++; }
			int t = (int)(sum / Math.Max(1, n));
			return PixelOps.Map(image, c => PixelOps.Gray(c) > t ? new RasterColor(255, 255, 255) : new RasterColor(0, 0, 0));
		}
	}

	public partial class ChannelMixerCommand
	{
		protected override RasterImageChangedFlags RunCommand(RasterImage image)
		{
			Func<ChannelMixerCommandFactor, RasterColor, byte> mix = (f, c) => f == null ? (byte)0 : PixelOps.Clamp((c.R * f.Red + c.G * f.Green + c.B * f.Blue) / 100.0 + f.Constant);
			return PixelOps.Map(image, c => new RasterColor(mix(RedFactor, c), mix(GreenFactor, c), mix(BlueFactor, c)));
		}
	}

	public partial class ColorThresholdCommand
	{
		protected override RasterImageChangedFlags RunCommand(RasterImage image)
		{
			if (ColorSpace != ColorThresholdCommandType.Rgb || Components == null) return RasterImageChangedFlags.None;
			return PixelOps.Map(image, c =>
			{
				int[] v = { c.R, c.G, c.B }, o = { c.R, c.G, c.B };
				for (int k = 0; k < Math.Min(3, Components.Length); k++)
				{
					var p = Components[k]; if (p == null) continue;
					bool inside = v[k] >= p.MinimumRange && v[k] <= p.MaximumRange, reject = (p.Flags & ColorThresholdCommandFlags.BandReject) != 0;
					if (inside != reject) continue;
					int near = v[k] - p.MinimumRange < p.MaximumRange - v[k] ? p.MinimumRange : p.MaximumRange;
					int set = (p.Flags & ColorThresholdCommandFlags.SetToMaximum) != 0 ? 255 : (p.Flags & ColorThresholdCommandFlags.SetToClamp) != 0 ? (reject ? near : Math.Max(p.MinimumRange, Math.Min(p.MaximumRange, v[k]))) : 0;
					if ((p.Flags & ColorThresholdCommandFlags.EffectAll) != 0) o[0] = o[1] = o[2] = set; else o[k] = set;
				}
				return new RasterColor(PixelOps.Clamp(o[0]), PixelOps.Clamp(o[1]), PixelOps.Clamp(o[2]));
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
			return PixelOps.Map(image, c => new RasterColor(PixelOps.Clamp(m[0] * c.R + m[1] * c.G + m[2] * c.B), PixelOps.Clamp(m[3] * c.R + m[4] * c.G + m[5] * c.B), PixelOps.Clamp(m[6] * c.R + m[7] * c.G + m[8] * c.B)));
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
}
