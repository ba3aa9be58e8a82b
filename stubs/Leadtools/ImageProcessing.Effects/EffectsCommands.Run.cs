// Stands in for the work of the imaging toolkit's effects commands (Leadtools.ImageProcessing.Effects). Effect angles are in
// degrees (measured angles in hundredths), blend opacities 0..255, other strengths in percent; neighbourhoods repeat the edge
// pixels (Convolution.At), but the windows of Average, Oilify and Sharpen's 3 x 3 mean are clipped at the borders
// (PixelOps.Neighbourhood). Convolution.cs holds the shared helpers and the predefined 3 x 3 kernels.
// Change the pixels: AddNoise (up to Range/1000 of 255 either way on the Channel, seeded), Average (mean over Dimension x
// Dimension), Oilify (most frequent value there), Mosaic (cells of their mean colour), Sharpen (Sharpness -1000..1000 away
// from the 3 x 3 mean), Emboss (gray relief lit from Direction, times Depth/100), Gaussian (sigma Radius/2), HighPass (128
// plus the value less its Gaussian blur, mixed in by Opacity), UnsharpMask (away from the blur by Amount where they differ by
// more than Threshold; Yuv on the gray), MotionBlur (mean of Dimension pixels along Angle, centred or, UniDirection, ahead),
// EdgeDetector (absolute Sobel, Prewitt or Laplace response, both added for Both; gradients keep their positive side; below
// Threshold 0), EdgeDetectEffect (sketch: Sobel edges times Level above Threshold dark on white, black for Solid),
// EdgeDetectStatistical (EdgeColor where the gray deviation over Dimension exceeds Threshold, else BackGroundColor),
// DirectionEdgeStatistical (the same for the difference of the two half windows across Angle), MaskConvolution (a mask of
// 2 Height + 1 pixels towards Angle: relief for Emboss, its absolute value for EdgeDetection, a smear from that side for
// Splotch, smear plus relief for EmbossSplotch), SpatialFilter and UserFilter (Matrix sum, or maximum or minimum of the
// products, / Divisor + Bias or Offset), BinaryFilter (maximum or minimum over the Matrix), ContourFilter (Sobel edges above
// Threshold thinned to their ridge, for the link types kept where an edge within DeltaDirection degrees lies within
// MaximumError pixels; black, gray by strength or in their own colour, on white), AntiAliasing (values further than Threshold
// from the mean of the Filter's window of Dimension take that mean), SmoothEdges (towards the 3 x 3 mean by Amount where the
// gray range exceeds Threshold), Skeleton (gray at least Threshold thinned to white one-pixel lines on black), Deinterlace
// (odd lines, or even ones, copied or averaged from the other field), Cubism (tiles of Length, Space apart, in the colour of
// their centre plus Brightness/1000, turned by Angle or a random part of it; FillColor in the gaps for Color), ColorHalftone
// (CMYK dots of up to MaximumRadius on screens at their angles), Offset (moved; uncovered pixels by Type), and the blends
// into DestinationRectangle from SourcePoint: AlphaBlend (Opacity), FeatherAlphaBlend (gray of MaskImage from
// MaskSourcePoint), TextureAlphaBlend (Opacity times the gray of MaskImage and of the tiled UnderlayImage), Combine (Flags).
// Measure without changing: StatisticsInformation (of the Channel between Start and End), FeretsDiameter (Run() gives the
// longest distance between two of the Points and their indexes; returns 1), ObjectInformation (pixels of gray below 128, or
// all weighted by darkness: CenterOfMass, Angle of the main axis counter-clockwise, Roundness 100 x axis ratio),
// RegionContourPoints (region pixels with a neighbour outside it, row by row; Outside leaves out hole edges), FadedMask
// (MaskImage: gray fading by FadeRate every StepSize pixels over Length from the region inflated by Inflate, outwards for
// FadeOutsideRegion, inwards otherwise, white at the core for FadeWhiteToBlack; dump and transparency options not modelled).
// Options that give no effect (Dimension below 2, no radius, amount, shift or opacity) report no change.
// Helpers: EffectsUtilities fills lookup tables from points (straight lines between them, Curve as Linear), functional tables
// (linear, exponential, logarithm and sigmoid between start and end, Factor as the curve's strength) and measures the region
// perimeter (region pixels with a neighbour outside it).
// Leave the image as it is (what they would draw, scenes and textures, comes from nothing but parameters):
// AddMessage and ExtractMessage, PicturizeList and PicturizeSingle, Displacement, RegionHolesRemoval, ResizeRegion.
using System;
using System.Collections.Generic;
using System.Drawing;
using Leadtools.ImageProcessing.Color;

namespace Leadtools.ImageProcessing.Effects
{
	public partial class AddNoiseCommand
	{
		protected override RasterImageChangedFlags RunCommand(RasterImage image)
		{
			var random = new Random(Range);
			int spread = Range * 255 / 1000;
			if (spread == 0) return RasterImageChangedFlags.None;
			Func<byte, RasterColorChannel, byte> noise = (v, ch) => Channel == RasterColorChannel.Master || Channel == ch ? PixelOps.Clamp(v + random.Next(-spread, spread + 1)) : v;
			return PixelOps.Map(image, c => new RasterColor(noise(c.R, RasterColorChannel.Red), noise(c.G, RasterColorChannel.Green), noise(c.B, RasterColorChannel.Blue)));
		}
	}

	public partial class AverageCommand
	{
		protected override RasterImageChangedFlags RunCommand(RasterImage image) { return Dimension < 2 ? RasterImageChangedFlags.None : PixelOps.Neighbourhood(image, Dimension, PixelOps.Mean); }
	}

	public partial class OilifyCommand
	{
		protected override RasterImageChangedFlags RunCommand(RasterImage image)
		{
			if (Dimension < 2) return RasterImageChangedFlags.None;
			return PixelOps.Neighbourhood(image, Dimension, (v, n) =>
			{
				var count = new int[256]; int best = v[0];
				for (int i = 0; i < n; i++) if (++count[v[i]] > count[best]) best = v[i];
				return best;
			});
		}
	}

	public partial class SharpenCommand
	{
		protected override RasterImageChangedFlags RunCommand(RasterImage image)
		{
			if (Sharpness == 0) return RasterImageChangedFlags.None;
			var f = image.Current; var before = image.Clone();
			PixelOps.Neighbourhood(image, 3, PixelOps.Mean);
			var mean = image.Current; image.ReplaceCurrent(before.Current);
			double k = Sharpness / 1000.0;
			for (int y = 0; y < f.Height; y++)
				for (int x = 0; x < f.Width; x++)
				{
					RasterColor c = RasterImage.ReadColor(before.Current, x, y), m = RasterImage.ReadColor(mean, x, y);
					RasterImage.WriteColor(before.Current, x, y, new RasterColor(c.A, PixelOps.Clamp(c.R + (c.R - m.R) * k), PixelOps.Clamp(c.G + (c.G - m.G) * k), PixelOps.Clamp(c.B + (c.B - m.B) * k)));
				}
			return RasterImageChangedFlags.Data;
		}
	}

	public partial class MosaicCommand
	{
		protected override RasterImageChangedFlags RunCommand(RasterImage image)
		{
			if (Dimension < 1) throw new RasterException(RasterExceptionCode.InvalidParameter);
			if (Dimension == 1) return RasterImageChangedFlags.None;
			var f = image.Current; int d = Dimension;
			for (int cy = 0; cy < f.Height; cy += d)
				for (int cx = 0; cx < f.Width; cx += d)
				{
					int r = 0, g = 0, b = 0, n = 0, ey = Math.Min(f.Height, cy + d), ex = Math.Min(f.Width, cx + d);
					for (int y = cy; y < ey; y++) for (int x = cx; x < ex; x++) { var c = RasterImage.ReadColor(f, x, y); r += c.R; g += c.G; b += c.B; n++; }
					var mean = new RasterColor(r / n, g / n, b / n);
					for (int y = cy; y < ey; y++) for (int x = cx; x < ex; x++) RasterImage.WriteColor(f, x, y, mean);
				}
			return RasterImageChangedFlags.Data;
		}
	}

	public partial class StatisticsInformationCommand
	{
		protected override RasterImageChangedFlags RunCommand(RasterImage image)
		{
			var values = new List<int>(); int total = 0;
			foreach (var c in PixelOps.Colors(image))
			{
				int v = Channel == RasterColorChannel.Red ? c.R : Channel == RasterColorChannel.Green ? c.G : Channel == RasterColorChannel.Blue ? c.B : PixelOps.Gray(c);
				total++;
				if (v >= Start && v <= End) values.Add(v);
			}
			values.Sort();
			TotalPixelCount = total; PixelCount = values.Count; Percent = total == 0 ? 0 : 100.0 * values.Count / total;
			if (values.Count == 0) { Minimum = Maximum = Median = 0; Mean = StandardDeviation = 0; return RasterImageChangedFlags.None; }
			double sum = 0, sq = 0; foreach (int v in values) { sum += v; sq += (double)v * v; }
			Minimum = values[0]; Maximum = values[values.Count - 1]; Median = values[values.Count / 2];
			Mean = sum / values.Count; StandardDeviation = Math.Sqrt(Math.Max(0, sq / values.Count - Mean * Mean));
			return RasterImageChangedFlags.None;
		}
	}

	public partial class FeretsDiameterCommand
	{
		public int Run()
		{
			if (Points == null || Points.Length < 2) throw new RasterException(RasterExceptionCode.InvalidParameter);
			long best = -1;
			for (int i = 0; i < Points.Length; i++)
				for (int j = i + 1; j < Points.Length; j++)
				{
					long dx = Points[i].X - Points[j].X, dy = Points[i].Y - Points[j].Y;
					if (dx * dx + dy * dy > best) { best = dx * dx + dy * dy; FirstIndex = i; SecondIndex = j; }
				}
			FeretsDiameter = (int)Math.Round(Math.Sqrt(best));
			return 1;
		}
	}

	public partial class EmbossCommand
	{
		protected override RasterImageChangedFlags RunCommand(RasterImage image)
		{
			var s = Convolution.Read(image); int d = (int)Direction & 7, dx = Convolution.Dx[d], dy = Convolution.Dy[d];
			return Convolution.Write(image, (k, x, y) => 128 + (Convolution.At(s, 3, x - dx, y - dy) - Convolution.At(s, 3, x + dx, y + dy)) * Depth / 100.0);
		}
	}

	public partial class GaussianCommand
	{
		protected override RasterImageChangedFlags RunCommand(RasterImage image)
		{
			if (Radius < 1) return RasterImageChangedFlags.None;
			var s = Convolution.Read(image); var g = Convolution.Gaussian(Radius);
			return Convolution.Write(image, (k, x, y) => Convolution.Sum(s, k, x, y, g, 2 * Radius + 1, Radius, Radius));
		}
	}

	public partial class HighPassCommand
	{
		protected override RasterImageChangedFlags RunCommand(RasterImage image)
		{
			if (Opacity <= 0) return RasterImageChangedFlags.None;
			int r = Math.Max(0, Radius); double o = Math.Min(100, Opacity) / 100.0;
			var s = Convolution.Read(image); var g = Convolution.Gaussian(r);
			return Convolution.Write(image, (k, x, y) => s[k, y, x] + (128 - Convolution.Sum(s, k, x, y, g, 2 * r + 1, r, r)) * o);
		}
	}

	public partial class UnsharpMaskCommand
	{
		protected override RasterImageChangedFlags RunCommand(RasterImage image)
		{
			if (Amount <= 0 || Radius < 1) return RasterImageChangedFlags.None;
			var s = Convolution.Read(image); var g = Convolution.Gaussian(Radius);
			return Convolution.Write(image, (k, x, y) =>
			{
				int c = ColorType == UnsharpMaskCommandColorType.Yuv ? 3 : k;
				double diff = s[c, y, x] - Convolution.Sum(s, c, x, y, g, 2 * Radius + 1, Radius, Radius);
				return Math.Abs(diff) > Threshold ? s[k, y, x] + diff * Amount / 100 : s[k, y, x];
			});
		}
	}

	public partial class MotionBlurCommand
	{
		protected override RasterImageChangedFlags RunCommand(RasterImage image)
		{
			if (Dimension < 2) return RasterImageChangedFlags.None;
			var s = Convolution.Read(image); double a = Angle * Math.PI / 180, start = UniDirection ? 0 : (1 - Dimension) / 2.0;
			return Convolution.Write(image, (k, x, y) =>
			{
				double sum = 0;
				for (int i = 0; i < Dimension; i++) sum += Convolution.At(s, k, x + (int)Math.Round((start + i) * Math.Cos(a)), y - (int)Math.Round((start + i) * Math.Sin(a)));
				return sum / Dimension;
			});
		}
	}

	public partial class EdgeDetectorCommand
	{
		protected override RasterImageChangedFlags RunCommand(RasterImage image)
		{
			int family = (int)Filter >> 8, variant = (int)Filter & 0xFF;
			var first = SpatialFilterCommandPredefined.LaplacianFilter1 + variant - 1;
			if (family == 1 || family == 2) first = (family == 1 ? SpatialFilterCommandPredefined.SobelHorizontal : SpatialFilterCommandPredefined.PrewittHorizontal) + (variant == 1 ? 1 : 0);
			else if (family == 4) first = SpatialFilterCommandPredefined.GradientEdgeEnhancementNorth + variant - 1;
			else if (family != 3) throw new RasterException(RasterExceptionCode.InvalidParameter);
			var kernel = Convolution.Kernel(first); if (family == 4) kernel[4]--;
			var weights = Convolution.Weights(kernel); var second = variant == 3 && family < 3 ? Convolution.Weights(Convolution.Kernel(first + 1)) : null;
			var s = Convolution.Read(image);
			return Convolution.Write(image, (k, x, y) =>
			{
				double r = Convolution.Sum(s, k, x, y, weights, 3, 1, 1), v = family == 4 ? r : Math.Abs(r) + (second == null ? 0 : Math.Abs(Convolution.Sum(s, k, x, y, second, 3, 1, 1)));
				return v < Threshold ? 0 : v;
			});
		}
	}

	public partial class EdgeDetectEffectCommand
	{
		protected override RasterImageChangedFlags RunCommand(RasterImage image)
		{
			var s = Convolution.Read(image);
			double[] h = Convolution.Weights(Convolution.Kernel(SpatialFilterCommandPredefined.SobelHorizontal)), v = Convolution.Weights(Convolution.Kernel(SpatialFilterCommandPredefined.SobelVertical));
			return Convolution.Write(image, (k, x, y) =>
			{
				double e = (Math.Abs(Convolution.Sum(s, 3, x, y, h, 3, 1, 1)) + Math.Abs(Convolution.Sum(s, 3, x, y, v, 3, 1, 1))) * Level / 100;
				return e <= Threshold ? 255 : Type == EdgeDetectEffectCommandType.Solid ? 0 : 255 - e;
			});
		}
	}

	public partial class EdgeDetectStatisticalCommand
	{
		protected override RasterImageChangedFlags RunCommand(RasterImage image)
		{
			var s = Convolution.Read(image); int r = Math.Max(0, Dimension / 2);
			RasterColor edge = EdgeColor ?? new RasterColor(255, 255, 255), back = BackGroundColor ?? new RasterColor(0, 0, 0);
			return Convolution.Paint(image, (x, y) =>
			{
				double sum = 0, sq = 0, n = (2 * r + 1) * (2 * r + 1);
				for (int oy = -r; oy <= r; oy++) for (int ox = -r; ox <= r; ox++) { int g = Convolution.At(s, 3, x + ox, y + oy); sum += g; sq += g * g; }
				return Math.Sqrt(Math.Max(0, sq / n - sum * sum / n / n)) > Threshold ? edge : back;
			});
		}
	}

	public partial class DirectionEdgeStatisticalCommand
	{
		protected override RasterImageChangedFlags RunCommand(RasterImage image)
		{
			var s = Convolution.Read(image); int r = Math.Max(1, Dimension / 2); double a = Angle * Math.PI / 180;
			RasterColor edge = EdgeColor ?? new RasterColor(255, 255, 255), back = BackGroundColor ?? new RasterColor(0, 0, 0);
			return Convolution.Paint(image, (x, y) =>
			{
				double ahead = 0, behind = 0; int na = 0, nb = 0;
				for (int oy = -r; oy <= r; oy++)
					for (int ox = -r; ox <= r; ox++)
					{
						double t = ox * Math.Cos(a) - oy * Math.Sin(a); int g = Convolution.At(s, 3, x + ox, y + oy);
						if (t > 1e-9) { ahead += g; na++; } else if (t < -1e-9) { behind += g; nb++; }
					}
				return Math.Abs(ahead / na - behind / nb) > Threshold ? edge : back;
			});
		}
	}

	public partial class MaskConvolutionCommand
	{
		protected override RasterImageChangedFlags RunCommand(RasterImage image)
		{
			int r = Math.Max(1, Height), n = 2 * r + 1; double a = Angle * Math.PI / 180, total = 0;
			double[] relief = new double[n * n], ahead = new double[n * n];
			for (int i = 0; i < n * n; i++) { relief[i] = (i / n - r) * Math.Sin(a) - (i % n - r) * Math.Cos(a); total += ahead[i] = Math.Max(0, -relief[i]); }
			var s = Convolution.Read(image);
			return Convolution.Write(image, (k, x, y) =>
			{
				double d = Convolution.Sum(s, Type == MaskConvolutionCommandType.Emboss ? 3 : k, x, y, relief, n, r, r) / total * Depth / 100;
				if (Type == MaskConvolutionCommandType.Emboss) return 128 + d;
				if (Type == MaskConvolutionCommandType.EdgeDetection) return Math.Abs(d);
				return Convolution.Sum(s, k, x, y, ahead, n, r, r) / total + (Type == MaskConvolutionCommandType.EmbossSplotch ? d : 0);
			});
		}
	}

	public partial class SpatialFilterCommand
	{
		protected override RasterImageChangedFlags RunCommand(RasterImage image)
		{
			int d = Dimension;
			if (d < 1 || d * d != Matrix.Length) throw new RasterException(RasterExceptionCode.InvalidParameter);
			return new UserFilterCommand(d, d, new Point(d / 2, d / 2), Divisor, Bias, UserFilterCommandType.Sum, Matrix).Run(image);
		}
	}

	public partial class BinaryFilterCommand
	{
		protected override RasterImageChangedFlags RunCommand(RasterImage image)
		{
			int d = Dimension;
			if (d < 1 || d * d != Matrix.Length) throw new RasterException(RasterExceptionCode.InvalidParameter);
			return new UserFilterCommand(d, d, new Point(d / 2, d / 2), 1, 0, Maximum ? UserFilterCommandType.Maximum : UserFilterCommandType.Minimum, Matrix).Run(image);
		}
	}

	public partial class UserFilterCommand
	{
		protected override RasterImageChangedFlags RunCommand(RasterImage image)
		{
			int w = FilterWidth, n = FilterWidth * FilterHeight;
			if (Matrix == null || w < 1 || FilterHeight < 1 || Matrix.Length < n) throw new RasterException(RasterExceptionCode.InvalidParameter);
			var s = Convolution.Read(image); double divisor = Divisor == 0 ? 1 : Divisor;
			return Convolution.Write(image, (k, x, y) =>
			{
				double sum = 0, max = double.MinValue, min = double.MaxValue;
				for (int i = 0; i < n; i++)
				{
					if (Matrix[i] == 0) continue;
					double t = Matrix[i] * Convolution.At(s, k, x + i % w - CenterPoint.X, y + i / w - CenterPoint.Y);
					sum += t; max = Math.Max(max, t); min = Math.Min(min, t);
				}
				return (Type == UserFilterCommandType.Maximum ? max : Type == UserFilterCommandType.Minimum ? min : sum) / divisor + Offset;
			});
		}
	}

	public partial class ContourFilterCommand
	{
		protected override RasterImageChangedFlags RunCommand(RasterImage image)
		{
			var s = Convolution.Read(image); int w = s.GetLength(2), h = s.GetLength(1), reach = Math.Max(1, MaximumError);
			double[] kh = Convolution.Weights(Convolution.Kernel(SpatialFilterCommandPredefined.SobelHorizontal)), kv = Convolution.Weights(Convolution.Kernel(SpatialFilterCommandPredefined.SobelVertical));
			var strength = new double[w, h]; var angle = new double[w, h]; var edge = new bool[w, h];
			for (int y = 0; y < h; y++)
				for (int x = 0; x < w; x++)
				{
					double gx = Convolution.Sum(s, 3, x, y, kv, 3, 1, 1), gy = Convolution.Sum(s, 3, x, y, kh, 3, 1, 1);
					strength[x, y] = Math.Sqrt(gx * gx + gy * gy); angle[x, y] = Math.Atan2(gy, gx) * 180 / Math.PI;
				}
			Func<int, int, double> at = (x, y) => x < 0 || y < 0 || x >= w || y >= h ? 0 : strength[x, y];
			for (int y = 0; y < h; y++)
				for (int x = 0; x < w; x++)
				{
					int d = ((int)Math.Round(angle[x, y] / 45) + 10) % 8;   // towards the brighter side, as a Convolution direction; ties go that way
					edge[x, y] = strength[x, y] > Threshold && strength[x, y] >= at(x + Convolution.Dx[d], y + Convolution.Dy[d]) && strength[x, y] > at(x - Convolution.Dx[d], y - Convolution.Dy[d]);
				}
			Func<int, int, bool> linked = (x, y) =>
			{
				for (int oy = -reach; oy <= reach; oy++)
					for (int ox = -reach; ox <= reach; ox++)
					{
						int nx = x + ox, ny = y + oy;
						if ((ox != 0 || oy != 0) && nx >= 0 && ny >= 0 && nx < w && ny < h && edge[nx, ny] && Math.Abs((angle[nx, ny] - angle[x, y] + 540) % 360 - 180) <= DeltaDirection) return true;
					}
				return false;
			};
			var white = new RasterColor(255, 255, 255); var black = new RasterColor(0, 0, 0);
			return Convolution.Paint(image, (x, y) =>
			{
				if (!edge[x, y] || Type != ContourFilterCommandType.Thin && !linked(x, y)) return white;
				if (Type == ContourFilterCommandType.LinkGray) { var g = PixelOps.Clamp(255 - strength[x, y]); return new RasterColor(g, g, g); }
				return Type == ContourFilterCommandType.LinkColor || Type == ContourFilterCommandType.ApproxColor ? Convolution.ColorAt(s, x, y) : black;
			});
		}
	}

	public partial class AntiAliasingCommand
	{
		protected override RasterImageChangedFlags RunCommand(RasterImage image)
		{
			int r = Dimension / 2;
			if (r < 1) return RasterImageChangedFlags.None;
			Func<int, int, int> weight = (ox, oy) =>
			{
				switch (Filter)
				{
					case AntiAliasingCommandType.Type2: return ox == 0 || oy == 0 ? 1 : 0;
					case AntiAliasingCommandType.Type3: return (r + 1 - Math.Abs(ox)) * (r + 1 - Math.Abs(oy));
					case AntiAliasingCommandType.Diagonal: return ox == oy || ox == -oy ? 1 : 0;
					case AntiAliasingCommandType.Horizontal: return oy == 0 ? 1 : 0;
					case AntiAliasingCommandType.Vertical: return ox == 0 ? 1 : 0;
					default: return 1;
				}
			};
			int n = 2 * r + 1; var kernel = new double[n * n]; double total = 0;
			for (int i = 0; i < kernel.Length; i++) total += kernel[i] = weight(i % n - r, i / n - r);
			var s = Convolution.Read(image);
			return Convolution.Write(image, (k, x, y) =>
			{
				double mean = Convolution.Sum(s, k, x, y, kernel, n, r, r) / total;
				return Math.Abs(s[k, y, x] - mean) > Threshold ? mean : s[k, y, x];
			});
		}
	}

	public partial class SmoothEdgesCommand
	{
		protected override RasterImageChangedFlags RunCommand(RasterImage image)
		{
			if (Amount <= 0) return RasterImageChangedFlags.None;
			var s = Convolution.Read(image); var box = new double[] { 1, 1, 1, 1, 1, 1, 1, 1, 1 }; double a = Math.Min(100, Amount) / 100.0;
			return Convolution.Write(image, (k, x, y) =>
			{
				int lo = 255, hi = 0;
				for (int i = 0; i < 9; i++) { int g = Convolution.At(s, 3, x + i % 3 - 1, y + i / 3 - 1); lo = Math.Min(lo, g); hi = Math.Max(hi, g); }
				return hi - lo > Threshold ? s[k, y, x] + (Convolution.Sum(s, k, x, y, box, 3, 1, 1) / 9 - s[k, y, x]) * a : s[k, y, x];
			});
		}
	}

	public partial class SkeletonCommand
	{
		/// <summary>Thins the pixels of gray at least Threshold, two sub-passes at a time, removing border pixels that have 2..6
		/// such neighbours in one run and do not close the line on the sides the sub-pass looks at.</summary>
		protected override RasterImageChangedFlags RunCommand(RasterImage image)
		{
			var s = Convolution.Read(image); int w = s.GetLength(2), h = s.GetLength(1); var on = new bool[w + 2, h + 2];
			for (int y = 0; y < h; y++) for (int x = 0; x < w; x++) on[x + 1, y + 1] = s[3, y, x] >= Threshold;
			for (bool changed = true; changed; )
			{
				changed = false;
				for (int pass = 0; pass < 2; pass++)
				{
					var off = new List<Point>();
					for (int y = 1; y <= h; y++)
						for (int x = 1; x <= w; x++)
						{
							if (!on[x, y]) continue;
							var p = new bool[8]; int count = 0, runs = 0;
							for (int i = 0; i < 8; i++) if (p[i] = on[x + Convolution.Dx[i], y + Convolution.Dy[i]]) count++;
							for (int i = 0; i < 8; i++) if (!p[i] && p[(i + 1) % 8]) runs++;
							bool open = pass == 0 ? !(p[0] && p[2] && p[4]) && !(p[2] && p[4] && p[6]) : !(p[0] && p[2] && p[6]) && !(p[0] && p[4] && p[6]);
							if (count >= 2 && count <= 6 && runs == 1 && open) off.Add(new Point(x, y));
						}
					foreach (var q in off) on[q.X, q.Y] = false;
					changed |= off.Count > 0;
				}
			}
			return Convolution.Paint(image, (x, y) => on[x + 1, y + 1] ? new RasterColor(255, 255, 255) : new RasterColor(0, 0, 0));
		}
	}

	public partial class DeinterlaceCommand
	{
		protected override RasterImageChangedFlags RunCommand(RasterImage image)
		{
			var s = Convolution.Read(image); int h = s.GetLength(1), replaced = (Flags & DeinterlaceCommandFlags.Even) != 0 ? 0 : 1;
			if (h < 2) return RasterImageChangedFlags.None;
			return Convolution.Write(image, (k, x, y) =>
			{
				if (y % 2 != replaced) return s[k, y, x];
				int up = y == 0 ? 1 : y - 1, down = y == h - 1 ? y - 1 : y + 1;
				return (Flags & DeinterlaceCommandFlags.Smooth) != 0 ? (s[k, up, x] + s[k, down, x]) / 2.0 : s[k, up, x];
			});
		}
	}

	public partial class CubismCommand
	{
		protected override RasterImageChangedFlags RunCommand(RasterImage image)
		{
			if (Length < 1) throw new RasterException(RasterExceptionCode.InvalidParameter);
			int tall = (Flags & CubismCommandFlags.Rectangle) != 0 ? Math.Max(1, Length / 2) : Length, stepX = Length + Math.Max(0, Space), stepY = tall + Math.Max(0, Space), lift = Brightness * 255 / 1000;
			var s = Convolution.Read(image); var fill = FillColor ?? new RasterColor(0, 0, 0);
			return Convolution.Paint(image, (x, y) =>
			{
				int cx = x / stepX, cy = y / stepY; double mx = cx * stepX + Length / 2.0, my = cy * stepY + tall / 2.0;
				double a = Angle * Math.PI / 180 * ((Flags & CubismCommandFlags.Random) != 0 ? new Random(cx * 7919 + cy).NextDouble() : (Flags & CubismCommandFlags.Oriented) != 0 ? 1 : 0);
				double u = (x + 0.5 - mx) * Math.Cos(a) + (y + 0.5 - my) * Math.Sin(a), v = (y + 0.5 - my) * Math.Cos(a) - (x + 0.5 - mx) * Math.Sin(a);
				if (Math.Abs(u) > Length / 2.0 || Math.Abs(v) > tall / 2.0) return (Flags & CubismCommandFlags.Color) != 0 ? fill : Convolution.ColorAt(s, x, y);
				var c = Convolution.ColorAt(s, (int)mx, (int)my);
				return new RasterColor(PixelOps.Clamp(c.R + lift), PixelOps.Clamp(c.G + lift), PixelOps.Clamp(c.B + lift));
			});
		}
	}

	public partial class ColorHalftoneCommand
	{
		protected override RasterImageChangedFlags RunCommand(RasterImage image)
		{
			if (MaximumRadius < 1) return RasterImageChangedFlags.None;
			var s = Convolution.Read(image); int[] angles = { CyanAngle, MagentaAngle, YellowAngle, BlackAngle }; double cell = 2.0 * MaximumRadius;
			Func<int, int, int, double> ink = (j, x, y) =>
			{
				double k = 1 - Math.Max(Convolution.At(s, 0, x, y), Math.Max(Convolution.At(s, 1, x, y), Convolution.At(s, 2, x, y))) / 255.0;
				return j == 3 ? k : k >= 1 ? 0 : (1 - Convolution.At(s, j, x, y) / 255.0 - k) / (1 - k);
			};
			return Convolution.Paint(image, (x, y) =>
			{
				var dot = new double[4];
				for (int j = 0; j < 4; j++)
				{
					double a = angles[j] * Math.PI / 180, u = x * Math.Cos(a) + y * Math.Sin(a), v = y * Math.Cos(a) - x * Math.Sin(a);
					double cu = (Math.Floor(u / cell) + 0.5) * cell, cv = (Math.Floor(v / cell) + 0.5) * cell;
					double amount = ink(j, (int)Math.Round(cu * Math.Cos(a) - cv * Math.Sin(a)), (int)Math.Round(cu * Math.Sin(a) + cv * Math.Cos(a)));
					dot[j] = (u - cu) * (u - cu) + (v - cv) * (v - cv) <= MaximumRadius * MaximumRadius * amount ? 1 : 0;
				}
				return new RasterColor(PixelOps.Clamp(255 * (1 - dot[0]) * (1 - dot[3])), PixelOps.Clamp(255 * (1 - dot[1]) * (1 - dot[3])), PixelOps.Clamp(255 * (1 - dot[2]) * (1 - dot[3])));
			});
		}
	}

	public partial class OffsetCommand
	{
		protected override RasterImageChangedFlags RunCommand(RasterImage image)
		{
			if (HorizontalShift == 0 && VerticalShift == 0) return RasterImageChangedFlags.None;
			var s = Convolution.Read(image); int w = s.GetLength(2), h = s.GetLength(1);
			return Convolution.Paint(image, (x, y) =>
			{
				int sx = x - HorizontalShift, sy = y - VerticalShift;
				if (Type == OffsetCommandType.WrapAround) { sx = (sx % w + w) % w; sy = (sy % h + h) % h; }
				if (sx < 0 || sy < 0 || sx >= w || sy >= h)
				{
					if (Type == OffsetCommandType.Color) return BackColor ?? new RasterColor(0, 0, 0);
					if (Type == OffsetCommandType.NoChange) { sx = x; sy = y; }
				}
				return Convolution.ColorAt(s, sx, sy);
			});
		}
	}

	public partial class AlphaBlendCommand
	{
		protected override RasterImageChangedFlags RunCommand(RasterImage image)
		{
			if (Opacity <= 0) return RasterImageChangedFlags.None;
			return Convolution.Blend(image, SourceImage, SourcePoint, DestinationRectangle, (x, y, d, s) => PixelOps.Mix(d, s, Math.Min(255, Opacity) / 255.0));
		}
	}

	public partial class FeatherAlphaBlendCommand
	{
		protected override RasterImageChangedFlags RunCommand(RasterImage image)
		{
			return Convolution.Blend(image, SourceImage, SourcePoint, DestinationRectangle, (x, y, d, s) => PixelOps.Mix(d, s, Convolution.MaskAt(MaskImage, MaskSourcePoint.X + x, MaskSourcePoint.Y + y, false)));
		}
	}

	public partial class TextureAlphaBlendCommand
	{
		protected override RasterImageChangedFlags RunCommand(RasterImage image)
		{
			if (Opacity <= 0) return RasterImageChangedFlags.None;
			return Convolution.Blend(image, SourceImage, SourcePoint, DestinationRectangle, (x, y, d, s) =>
				PixelOps.Mix(d, s, Math.Min(255, Opacity) / 255.0 * Convolution.MaskAt(MaskImage, x, y, false) * Convolution.MaskAt(UnderlayImage, UnderlayOffset.X + x, UnderlayOffset.Y + y, true)));
		}
	}

	public partial class CombineCommand
	{
		/// <summary>Flags, by hexadecimal digit from the lowest: source and destination modifier (1 not, 2 zero, 3 all set), the
		/// operation (and, or, xor, add, subtract from the source or the destination, multiply, divide the source or the
		/// destination, average, minimum, maximum, absolute difference), the result modifier, then the source, destination and
		/// (two digits on) result channel (0 each, 1 red, 2 green, 3 blue).</summary>
		protected override RasterImageChangedFlags RunCommand(RasterImage image)
		{
			int flags = (int)Flags, op = flags >> 8 & 15, sc = flags >> 16 & 15, dc = flags >> 20 & 15, rc = flags >> 24 & 15;
			Func<int, int, int> modify = (v, m) => m == 1 ? 255 - v : m == 2 ? 0 : m == 3 ? 255 : v;
			Func<int, int, int> operate = (a, b) =>
			{
				int[] r = { a & b, a | b, a ^ b, a + b, a - b, b - a, a * b / 255, a * 255 / Math.Max(1, b), b * 255 / Math.Max(1, a), (a + b) / 2, Math.Min(a, b), Math.Max(a, b), Math.Abs(a - b) };
				return op < r.Length ? r[op] : a;
			};
			return Convolution.Blend(image, SourceImage, SourcePoint, DestinationRectangle, (x, y, d, s) =>
			{
				int[] dv = { d.R, d.G, d.B }, sv = { s.R, s.G, s.B }, o = (int[])dv.Clone();
				for (int k = 0; k < 3; k++)
					if (rc == 0 || rc == k + 1) o[k] = modify(operate(modify(sv[sc == 0 ? k : sc - 1], flags & 15), modify(dv[dc == 0 ? k : dc - 1], flags >> 4 & 15)), flags >> 12 & 15);
				return new RasterColor(PixelOps.Clamp(o[0]), PixelOps.Clamp(o[1]), PixelOps.Clamp(o[2]));
			});
		}
	}

	public partial class FadedMaskCommand
	{
		protected override RasterImageChangedFlags RunCommand(RasterImage image)
		{
			int w = image.Width, h = image.Height; bool outward = (Flags & FadedMaskCommandFlags.FadeOutsideRegion) != 0;
			var region = new bool[w, h];
			for (int y = 0; y < h; y++) for (int x = 0; x < w; x++) region[x, y] = !image.HasRegion || image.RegionContains(x, y);
			var near = Distance(region, false);
			for (int y = 0; y < h; y++) for (int x = 0; x < w; x++) region[x, y] = near[x, y] <= Math.Max(0, Inflate);
			if (!outward) for (int y = 0; y < h; y++) for (int x = 0; x < w; x++) region[x, y] = !region[x, y];
			var d = Distance(region, !outward);
			var mask = new RasterImage(RasterMemoryFlags.Conventional, w, h, 8, RasterByteOrder.Gray, RasterViewPerspective.TopLeft, null, IntPtr.Zero, 0);
			for (int y = 0; y < h; y++)
				for (int x = 0; x < w; x++)
				{
					int steps = (d[x, y] + Math.Max(1, StepSize) - 1) / Math.Max(1, StepSize), fade = d[x, y] > Length ? MaximumGray : Math.Min(MaximumGray, steps * FadeRate);
					int v = outward ? MaximumGray - fade : region[x, y] ? 0 : fade;
					if ((Flags & FadedMaskCommandFlags.FadeWhiteToBlack) == 0) v = MaximumGray - v;
					var g = PixelOps.Clamp(v); RasterImage.WriteColor(mask.Current, x, y, new RasterColor(g, g, g));
				}
			MaskImage = mask;
			return RasterImageChangedFlags.None;
		}

		/// <summary>Chessboard distance of each pixel to the nearest target pixel (0 on one); with edgeIsTarget the pixels
		/// beyond the image border count as targets.</summary>
		private static int[,] Distance(bool[,] target, bool edgeIsTarget)
		{
			int w = target.GetLength(0), h = target.GetLength(1), far = w + h + 1; var d = new int[w, h];
			Func<int, int, int> at = (x, y) => x < 0 || y < 0 || x >= w || y >= h ? (edgeIsTarget ? 0 : far) : d[x, y];
			for (int y = 0; y < h; y++) for (int x = 0; x < w; x++) d[x, y] = target[x, y] ? 0 : Math.Min(far, 1 + Math.Min(Math.Min(at(x - 1, y), at(x - 1, y - 1)), Math.Min(at(x, y - 1), at(x + 1, y - 1))));
			for (int y = h - 1; y >= 0; y--) for (int x = w - 1; x >= 0; x--) d[x, y] = Math.Min(d[x, y], 1 + Math.Min(Math.Min(at(x + 1, y), at(x + 1, y + 1)), Math.Min(at(x, y + 1), at(x - 1, y + 1))));
			return d;
		}
	}

	public partial class ObjectInformationCommand
	{
		protected override RasterImageChangedFlags RunCommand(RasterImage image)
		{
			double m = 0, sx = 0, sy = 0, xx = 0, yy = 0, xy = 0; var f = image.Current;
			for (int y = 0; y < f.Height; y++)
				for (int x = 0; x < f.Width; x++)
				{
					int g = PixelOps.Gray(RasterImage.ReadColor(f, x, y)); double w = Weighted ? 255 - g : g < 128 ? 1 : 0;
					m += w; sx += w * x; sy += w * y; xx += w * x * x; yy += w * y * y; xy += w * x * y;
				}
			if (m == 0) { CenterOfMass = Point.Empty; Angle = Roundness = 0; return RasterImageChangedFlags.None; }
			double cx = sx / m, cy = sy / m, a = xx / m - cx * cx, b = yy / m - cy * cy, c = xy / m - cx * cy, root = Math.Sqrt((a - b) * (a - b) + 4 * c * c);
			CenterOfMass = new Point((int)Math.Round(cx), (int)Math.Round(cy));
			Angle = (int)Math.Round(Math.Atan2(-2 * c, a - b) / 2 * 18000 / Math.PI);
			if (Angle <= -9000) Angle += 18000;   // an axis: -90 degrees is +90
			Roundness = a + b + root <= 0 ? 100 : (int)Math.Round(100 * Math.Sqrt(Math.Max(0, a + b - root) / (a + b + root)));
			return RasterImageChangedFlags.None;
		}
	}

	public partial class RegionContourPointsCommand
	{
		protected override RasterImageChangedFlags RunCommand(RasterImage image)
		{
			int w = image.Width, h = image.Height; var open = new bool[w + 2, h + 2]; var todo = new Stack<Point>(); todo.Push(new Point(-1, -1));
			while (todo.Count > 0)   // the pixels outside the region that are joined to the outside of the image
			{
				var p = todo.Pop();
				if (p.X < -1 || p.Y < -1 || p.X > w || p.Y > h || open[p.X + 1, p.Y + 1] || image.RegionContains(p.X, p.Y)) continue;
				open[p.X + 1, p.Y + 1] = true;
				for (int i = 0; i < 8; i += 2) todo.Push(new Point(p.X + Convolution.Dx[i], p.Y + Convolution.Dy[i]));
			}
			var points = new List<Point>();
			for (int y = 0; y < h; y++)
				for (int x = 0; x < w; x++)
				{
					if (!image.RegionContains(x, y)) continue;
					for (int i = 0; i < 8; i += 2)
					{
						int nx = x + Convolution.Dx[i], ny = y + Convolution.Dy[i];
						if (!image.RegionContains(nx, ny) && (Flags != RegionContourPointsCommandFlags.Outside || open[nx + 1, ny + 1])) { points.Add(new Point(x, y)); break; }
					}
				}
			var pts = points.ToArray();
			if (XForm != null && pts.Length > 0) { var m = XForm.ToMatrix(); m.Invert(); m.TransformPoints(pts); }
			Points = pts;
			return RasterImageChangedFlags.None;
		}
	}

	public partial class EffectsUtilities
	{
		/// <summary>Fills lookupTable (index = input) with straight lines between the points (X = input, Y = output); returns its length.</summary>
		public static int GetUserLookupTable(int[] lookupTable, Point[] userPoints)
		{
			if (lookupTable == null || userPoints == null || userPoints.Length < 2) throw new RasterException(RasterExceptionCode.InvalidParameter);
			var pts = (Point[])userPoints.Clone(); Array.Sort(pts, (a, b) => a.X.CompareTo(b.X));
			for (int x = 0; x < lookupTable.Length; x++)
			{
				int k = 1; while (k < pts.Length - 1 && pts[k].X < x) k++;
				Point a = pts[k - 1], b = pts[k];
				lookupTable[x] = b.X == a.X ? b.Y : (int)Math.Round(a.Y + (double)(b.Y - a.Y) * (x - a.X) / (b.X - a.X));
			}
			return lookupTable.Length;
		}

		public static int GetCurvePoints(int[] curve, Point[] userPoints, CurvePointsType type) { return GetUserLookupTable(curve, userPoints); }

		public static void GetFunctionalLookupTable(int[] lookupTable, int start, int end, int factor, FunctionalLookupTableFlags flags)
		{
			if (lookupTable == null || start < 0 || end >= lookupTable.Length || end <= start) throw new RasterException(RasterExceptionCode.InvalidParameter);
			int first = lookupTable[start], last = lookupTable[end]; double f = Math.Max(1, Math.Abs(factor));
			for (int i = start; i <= end; i++)
			{
				double t = (double)(i - start) / (end - start), u;
				switch (flags & ~FunctionalLookupTableFlags.Signed)
				{
					case FunctionalLookupTableFlags.Exponential: u = (Math.Exp(f * t / 10) - 1) / (Math.Exp(f / 10) - 1); break;
					case FunctionalLookupTableFlags.Logarithm: u = Math.Log(1 + f * t) / Math.Log(1 + f); break;
					case FunctionalLookupTableFlags.Sigmoid: u = 1 / (1 + Math.Exp(-f * (t - 0.5) / 10)); break;
					default: u = t; break;
				}
				lookupTable[i] = (int)Math.Round(first + (last - first) * u);
			}
		}

		public static int GetRegionPerimeterLength(RasterImage image, RasterRegionXForm xform)
		{
			if (image == null) throw new ArgumentNullException("image");
			int n = 0;
			for (int y = 0; y < image.Height; y++)
				for (int x = 0; x < image.Width; x++)
					if (image.RegionContains(x, y) && (!image.RegionContains(x - 1, y) || !image.RegionContains(x + 1, y) || !image.RegionContains(x, y - 1) || !image.RegionContains(x, y + 1))) n++;
			return n;
		}
	}
}
