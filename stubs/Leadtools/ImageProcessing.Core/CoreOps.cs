// Helpers of the stand-in's core commands (Leadtools.ImageProcessing.Core), used by CoreCommands.Run.cs: pixel values as
// the medical commands see them (16-bit gray pages give their raw values, signed when the image is Signed; all others red,
// green and blue 0..255, images of 8 bits or less through their palette), square rank and mean filters, 8-connected pixel
// groups and an affine remap about the image centre.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using Leadtools.ImageProcessing.Color;

namespace Leadtools.ImageProcessing.Core
{
	internal static class CoreOps
	{
		static bool Deep(RasterImage image) { return image.Order == RasterByteOrder.Gray && image.BitsPerPixel > 8; }
		static int Bits(RasterImage image) { return Deep(image) ? image.BitsPerPixel : 8; }
		internal static int Low(RasterImage image) { return Deep(image) && image.Signed ? -(1 << (Bits(image) - 1)) : 0; }
		internal static int High(RasterImage image) { return (1 << (Bits(image) - (Deep(image) && image.Signed ? 1 : 0))) - 1; }
		internal static int Half(RasterImage image) { return 1 << (Bits(image) - 1); }
		internal static int Top(RasterImage image) { return (1 << Bits(image)) - 1; }

		/// <summary>The values of the current page, one array per channel (one for 16-bit gray, else red, green, blue), y * Width + x.</summary>
		internal static int[][] Read(RasterImage image)
		{
			var f = image.Current; int bits = Bits(image);
			var v = new int[Deep(image) ? 1 : 3][];
			for (int k = 0; k < v.Length; k++) v[k] = new int[f.Width * f.Height];
			for (int y = 0, p = 0; y < f.Height; y++)
				for (int x = 0; x < f.Width; x++, p++)
				{
					if (!Deep(image)) { var c = RasterImage.ReadColor(f, x, y); v[0][p] = c.R; v[1][p] = c.G; v[2][p] = c.B; continue; }
					int i = y * f.BytesPerLine + x * f.BitsPerPixel / 8, w = (f.Data[i] | f.Data[i + 1] << 8) & ((1 << bits) - 1);
					v[0][p] = image.Signed && w >= 1 << (bits - 1) ? w - (1 << bits) : w;
				}
			return v;
		}

		/// <summary>The gray value of every pixel: the raw value of 16-bit gray pages, else the intensity.</summary>
		internal static int[] Gray(RasterImage image)
		{
			var v = Read(image);
			return v.Length == 1 ? v[0] : v[0].Select((r, p) => PixelOps.Gray(new RasterColor(r, v[1][p], v[2][p]))).ToArray();
		}

		/// <summary>Writes values (clamped to the page's range) back; a single channel is written as gray into colour pages.</summary>
		internal static void Write(RasterImage image, int[][] v)
		{
			var f = image.Current; int lo = Low(image), hi = High(image);
			Func<int, int, int> at = (k, p) => Math.Max(lo, Math.Min(hi, v[Math.Min(k, v.Length - 1)][p]));
			for (int y = 0, p = 0; y < f.Height; y++)
				for (int x = 0; x < f.Width; x++, p++)
				{
					if (!Deep(image)) { RasterImage.WriteColor(f, x, y, new RasterColor(RasterImage.ReadColor(f, x, y).A, at(0, p), at(1, p), at(2, p))); continue; }
					int i = y * f.BytesPerLine + x * f.BitsPerPixel / 8, w = at(0, p);
					f.Data[i] = (byte)w; f.Data[i + 1] = (byte)(w >> 8);
				}
		}

		/// <summary>Replaces every value by map(value). signed sets the image's Signed (null: set when a result is negative);
		/// updateMinMax stores the new smallest and largest value in MinValue and MaxValue.</summary>
		internal static RasterImageChangedFlags Map(RasterImage image, Func<int, int> map, bool updateMinMax = false, bool? signed = null)
		{
			return PixelOps.Checked(image, () =>
			{
				var v = Read(image).Select(c => c.Select(map).ToArray()).ToArray();
				if (Deep(image)) image.Signed = signed ?? (image.Signed || v[0].Min() < 0);
				Write(image, v);
				if (updateMinMax) { var now = Read(image); image.MinValue = now.Min(c => c.Min()); image.MaxValue = now.Max(c => c.Max()); }
			});
		}

		/// <summary>A square filter of radius r: each value replaced by reduce of its row neighbours, then of its column neighbours (clipped at the borders).</summary>
		internal static int[] Square(int[] v, int w, int h, int r, Func<IEnumerable<int>, int> reduce)
		{
			for (int pass = 0; pass < 2; pass++)
			{
				var o = new int[v.Length]; var src = v;
				for (int y = 0; y < h; y++)
					for (int x = 0; x < w; x++)
						o[y * w + x] = pass == 0
							? reduce(Enumerable.Range(Math.Max(0, x - r), Math.Min(w - 1, x + r) - Math.Max(0, x - r) + 1).Select(xx => src[y * w + xx]))
							: reduce(Enumerable.Range(Math.Max(0, y - r), Math.Min(h - 1, y + r) - Math.Max(0, y - r) + 1).Select(yy => src[yy * w + x]));
				v = o;
			}
			return v;
		}
		internal static int Mean(IEnumerable<int> v) { return (int)Math.Round(v.Average()); }

		/// <summary>The 8-connected groups of member pixels (indexes y * w + x, in the order first met), each with its bounding box.</summary>
		internal static List<KeyValuePair<Rectangle, List<int>>> Groups(bool[] member, int w, int h)
		{
			var groups = new List<KeyValuePair<Rectangle, List<int>>>(); var seen = new bool[member.Length];
			for (int start = 0; start < member.Length; start++)
			{
				if (!member[start] || seen[start]) continue;
				var group = new List<int>(); var todo = new Stack<int>(); todo.Push(start); seen[start] = true;
				int l = w, t = h, r = 0, b = 0;
				while (todo.Count > 0)
				{
					int p = todo.Pop(), px = p % w, py = p / w; group.Add(p);
					l = Math.Min(l, px); t = Math.Min(t, py); r = Math.Max(r, px); b = Math.Max(b, py);
					for (int ny = Math.Max(0, py - 1); ny <= Math.Min(h - 1, py + 1); ny++)
						for (int nx = Math.Max(0, px - 1); nx <= Math.Min(w - 1, px + 1); nx++)
							if (member[ny * w + nx] && !seen[ny * w + nx]) { seen[ny * w + nx] = true; todo.Push(ny * w + nx); }
				}
				groups.Add(new KeyValuePair<Rectangle, List<int>>(Rectangle.FromLTRB(l, t, r + 1, b + 1), group));
			}
			return groups;
		}

		/// <summary>Moves the page by (tx, ty), turns it clockwise by angle (hundredths of a degree) and scales it by sx, sy about
		/// its centre (nearest pixel); what no source pixel covers takes fill, or keeps its pixel when fill is null.</summary>
		internal static void Transform(RasterImage image, int angle, double sx, double sy, int tx, int ty, RasterColor fill)
		{
			var src = image.Current.Clone(); var f = image.Current;
			double a = angle * Math.PI / 18000, cos = Math.Cos(a), sin = Math.Sin(a), cx = (f.Width - 1) / 2.0, cy = (f.Height - 1) / 2.0;
			for (int y = 0; y < f.Height; y++)
				for (int x = 0; x < f.Width; x++)
				{
					double dx = x - tx - cx, dy = y - ty - cy;
					int u = (int)Math.Round(cx + (cos * dx + sin * dy) / sx), v = (int)Math.Round(cy + (cos * dy - sin * dx) / sy);
					if (u >= 0 && v >= 0 && u < f.Width && v < f.Height) RasterImage.CopyPixel(src, u, v, f, x, y);
					else if (fill != null) RasterImage.WriteColor(f, x, y, fill);
				}
		}
	}
}
