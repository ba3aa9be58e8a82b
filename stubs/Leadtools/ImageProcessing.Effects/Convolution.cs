// Neighbourhood helpers shared by the effects commands of the stand-in (EffectsCommands.Run.cs): the current page read into
// channel planes, kernel sums (pixels outside the image repeat the nearest edge), the 3 x 3 kernels that the predefined
// filters name, Gaussian weights, writing values or colours back, and blending a source image into a rectangle.
using System;
using System.Drawing;
using Leadtools.ImageProcessing.Color;

namespace Leadtools.ImageProcessing.Effects
{
	internal static class Convolution
	{
		/// <summary>Steps in x and y towards North, NorthEast, East, ... NorthWest (the order of EmbossCommandDirection).</summary>
		public static readonly int[] Dx = { 0, 1, 1, 1, 0, -1, -1, -1 }, Dy = { -1, -1, 0, 1, 1, 1, 0, -1 };

		/// <summary>The fixed 3 x 3 kernels of SpatialFilterCommandPredefined, from LaplacianFilter1 on, in its order.</summary>
		private static readonly int[][] Fixed = {
			new[] { 0, -1, 0, -1, 4, -1, 0, -1, 0 }, new[] { -1, -1, -1, -1, 8, -1, -1, -1, -1 }, new[] { 1, -2, 1, -2, 4, -2, 1, -2, 1 },
			new[] { -1, 0, -1, 0, 4, 0, -1, 0, -1 }, new[] { 0, 0, 0, -1, 2, -1, 0, 0, 0 }, new[] { 0, -1, 0, 0, 2, 0, 0, -1, 0 },
			new[] { -1, -2, -1, 0, 0, 0, 1, 2, 1 }, new[] { -1, 0, 1, -2, 0, 2, -1, 0, 1 },
			new[] { -1, -1, -1, 0, 0, 0, 1, 1, 1 }, new[] { -1, 0, 1, -1, 0, 1, -1, 0, 1 },
			new[] { -1, 0, 0, 0, 1, 0, 0, 0, 0 }, new[] { 0, 0, 0, -1, 1, 0, 0, 0, 0 }, new[] { 0, -1, 0, 0, 1, 0, 0, 0, 0 },
			new[] { -1, -1, -1, 2, 2, 2, -1, -1, -1 }, new[] { -1, 2, -1, -1, 2, -1, -1, 2, -1 },
			new[] { 2, -1, -1, -1, 2, -1, -1, -1, 2 }, new[] { -1, -1, 2, -1, 2, -1, 2, -1, -1 } };

		/// <summary>The 3 x 3 kernel (rows from the top) that a predefined filter names. Emboss lit from a direction: the pixel
		/// plus its neighbour away from it less the one towards it; gradient edge enhancement: the pixel plus each neighbour weighted
		/// by how far it lies that way (-2..2).</summary>
		public static int[] Kernel(SpatialFilterCommandPredefined predefined)
		{
			int p = (int)predefined, d = p % 8;
			if (p < 0 || p >= 16 + Fixed.Length) throw new RasterException(RasterExceptionCode.InvalidParameter);
			if (p >= 16) return (int[])Fixed[p - 16].Clone();
			var k = new int[9]; k[4] = 1;
			if (p < 8) { k[4 + Dx[d] + 3 * Dy[d]] = -1; k[4 - Dx[d] - 3 * Dy[d]] = 1; }
			else for (int i = 0; i < 9; i++) k[i] += (i % 3 - 1) * Dx[d] + (i / 3 - 1) * Dy[d];
			return k;
		}

		public static double[] Weights(int[] kernel) { return Array.ConvertAll(kernel, v => (double)v); }

		/// <summary>Normalised Gaussian weights over (2 radius + 1)² pixels, sigma radius / 2.</summary>
		public static double[] Gaussian(int radius)
		{
			int w = 2 * radius + 1; var g = new double[w * w]; double s = 2 * Math.Pow(Math.Max(0.5, radius / 2.0), 2), total = 0;
			for (int i = 0; i < g.Length; i++) total += g[i] = Math.Exp(-(Math.Pow(i % w - radius, 2) + Math.Pow(i / w - radius, 2)) / s);
			for (int i = 0; i < g.Length; i++) g[i] /= total;
			return g;
		}

		/// <summary>The current page as values [channel, y, x]: red, green, blue and (channel 3) gray.</summary>
		public static int[,,] Read(RasterImage image)
		{
			var f = image.Current; var s = new int[4, f.Height, f.Width];
			for (int y = 0; y < f.Height; y++)
				for (int x = 0; x < f.Width; x++)
				{
					var c = RasterImage.ReadColor(f, x, y);
					s[0, y, x] = c.R; s[1, y, x] = c.G; s[2, y, x] = c.B; s[3, y, x] = PixelOps.Gray(c);
				}
			return s;
		}

		/// <summary>The value of channel k at (x, y); coordinates outside the image take the nearest edge pixel.</summary>
		public static int At(int[,,] s, int k, int x, int y) { return s[k, Math.Max(0, Math.Min(s.GetLength(1) - 1, y)), Math.Max(0, Math.Min(s.GetLength(2) - 1, x))]; }

		public static RasterColor ColorAt(int[,,] s, int x, int y) { return new RasterColor(At(s, 0, x, y), At(s, 1, x, y), At(s, 2, x, y)); }

		/// <summary>Sum of the kernel (rows of width w, centre cx, cy) times the neighbourhood of (x, y) in channel k.</summary>
		public static double Sum(int[,,] s, int k, int x, int y, double[] kernel, int w, int cx, int cy)
		{
			double sum = 0;
			for (int i = 0; i < kernel.Length; i++) if (kernel[i] != 0) sum += kernel[i] * At(s, k, x + i % w - cx, y + i / w - cy);
			return sum;
		}

		/// <summary>Writes colour(x, y) into every pixel of the current page; the alpha value stays.</summary>
		public static RasterImageChangedFlags Paint(RasterImage image, Func<int, int, RasterColor> colour)
		{
			var f = image.Current;
			for (int y = 0; y < f.Height; y++)
				for (int x = 0; x < f.Width; x++)
				{
					var c = colour(x, y);
					RasterImage.WriteColor(f, x, y, new RasterColor(RasterImage.ReadColor(f, x, y).A, c.R, c.G, c.B));
				}
			return RasterImageChangedFlags.Data;
		}

		/// <summary>Writes value(channel, x, y), clamped to 0..255, into the red, green and blue values of every pixel.</summary>
		public static RasterImageChangedFlags Write(RasterImage image, Func<int, int, int, double> value)
		{
			return Paint(image, (x, y) => new RasterColor(PixelOps.Clamp(value(0, x, y)), PixelOps.Clamp(value(1, x, y)), PixelOps.Clamp(value(2, x, y))));
		}

		/// <summary>Gray value / 255 of a mask image at (x, y), repeated as tiles when tile is set; 0 outside it, 1 without a mask.</summary>
		public static double MaskAt(RasterImage mask, int x, int y, bool tile)
		{
			if (mask == null) return 1;
			if (tile) { x = (x % mask.Width + mask.Width) % mask.Width; y = (y % mask.Height + mask.Height) % mask.Height; }
			return x < 0 || y < 0 || x >= mask.Width || y >= mask.Height ? 0 : PixelOps.Gray(RasterImage.ReadColor(mask.Current, x, y)) / 255.0;
		}

		/// <summary>For each pixel of the rectangle that lies in the image and, taken from sourcePoint on, in the source, writes
		/// blend(x and y within the rectangle, destination colour, source colour). Reports a change when a pixel was written.</summary>
		public static RasterImageChangedFlags Blend(RasterImage image, RasterImage source, Point sourcePoint, Rectangle rectangle, Func<int, int, RasterColor, RasterColor, RasterColor> blend)
		{
			if (source == null) throw new RasterException(RasterExceptionCode.InvalidParameter);
			var f = image.Current; var src = source.Current; bool any = false;
			var rc = Rectangle.Intersect(rectangle, new Rectangle(0, 0, f.Width, f.Height));
			for (int y = rc.Top; y < rc.Bottom; y++)
				for (int x = rc.Left; x < rc.Right; x++)
				{
					int sx = sourcePoint.X + x - rectangle.X, sy = sourcePoint.Y + y - rectangle.Y;
					if (sx < 0 || sy < 0 || sx >= src.Width || sy >= src.Height) continue;
					var d = RasterImage.ReadColor(f, x, y); var c = blend(x - rectangle.X, y - rectangle.Y, d, RasterImage.ReadColor(src, sx, sy));
					RasterImage.WriteColor(f, x, y, new RasterColor(d.A, c.R, c.G, c.B)); any = true;
				}
			return any ? RasterImageChangedFlags.Data : RasterImageChangedFlags.None;
		}
	}
}
