// Stands in for the work of the imaging toolkit's effects commands (Leadtools.ImageProcessing.Effects).
// Change the pixels: AddNoise (each value of the Channel, or of all three for Master, moves by a random amount of up to
// Range/1000 of 255 either way; the generator is seeded, so the same image and options give the same result), Average
// (mean over Dimension x Dimension), Oilify (most frequent value over Dimension x Dimension), Mosaic (Dimension x Dimension
// cells filled with their mean colour), Sharpen (Sharpness -1000..1000 moves each value away from its 3 x 3 mean).
// Measure without changing: StatisticsInformation (of the Channel between Start and End), FeretsDiameter (Run() gives the
// longest distance between two of the Points and their indexes; returns 1).
// Helpers: EffectsUtilities fills lookup tables from points (straight lines between them, Curve as Linear), functional tables
// (linear, exponential, logarithm and sigmoid between start and end, Factor as the curve's strength) and measures the region
// perimeter (region pixels with a neighbour outside it).
// Leave the image as it is: every other effects command (message add/extract, alpha blends, anti-aliasing, binary and spatial
// filters, colour halftone, combine, contour, cubism, deinterlace, edge detection and statistics, emboss, displacement,
// faded mask, gaussian, high pass, mask convolution, motion blur, object information, offset, picturize, region contour,
// holes and resize, skeleton, smooth edges, texture blend, unsharp mask, user filter).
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
			Func<byte, RasterColorChannel, byte> noise = (v, ch) => Channel == RasterColorChannel.Master || Channel == ch ? PixelOps.Clamp(v + random.Next(-spread, spread + 1)) : v;
			return PixelOps.Map(image, c => new RasterColor(noise(c.R, RasterColorChannel.Red), noise(c.G, RasterColorChannel.Green), noise(c.B, RasterColorChannel.Blue)));
		}
	}

	public partial class AverageCommand
	{
		protected override RasterImageChangedFlags RunCommand(RasterImage image) { return PixelOps.Neighbourhood(image, Dimension, PixelOps.Mean); }
	}

	public partial class OilifyCommand
	{
		protected override RasterImageChangedFlags RunCommand(RasterImage image)
		{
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
