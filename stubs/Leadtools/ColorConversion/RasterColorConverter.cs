// Stands in for the imaging toolkit's colour converter (Leadtools.ColorConversion.RasterColorConverter and its parameters).
// Real: conversion of 8-bit pixel buffers between RGB, BGR, CMYK, CMY, YUV (ITU-R BT.601, full range or 16-240), CIE-Lab
// (sRGB, D65, L scaled to 0-255, a and b offset by 128), CIE-XYZ (scaled to 0-255) and HSV, by the standard formulas with
// RGB in between; CMYK takes all the grey into K (full grey-component replacement). Rows are padded to `align` bytes
// where align > 1. Other formats raise RasterException (FeatureNotSupported). ICC profiles, emulation tables and white
// points are kept on the parameters but not applied.
using System;

namespace Leadtools.ColorConversion
{
	public class RasterColorConverter : IDisposable
	{
		private ConversionColorFormat _src, _dest;
		private ConversionParameters _parameters;
		private bool _started;

		public RasterColorConverter() { }
		public static void Startup() { }
		public static void Shutdown() { }
		public void Start(ConversionColorFormat sourceFormat, ConversionColorFormat destinationFormat, ConversionParameters parameters)
		{
			Size(sourceFormat); Size(destinationFormat);
			_src = sourceFormat; _dest = destinationFormat; _parameters = parameters ?? new ConversionParameters(); _started = true;
		}
		public void SetParameters(ConversionParameters parameters) { _parameters = parameters ?? new ConversionParameters(); }
		public void Stop() { _started = false; }
		public void Dispose() { _started = false; }

		public void Convert(byte[] sourceBuffer, int sourceBufferOffset, byte[] destinationBuffer, int destinationBufferOffset, int width, int height, int inAlign, int outAlign)
		{
			if (!_started) throw new InvalidOperationException("Start was not called");
			Run(_src, _dest, _parameters, sourceBuffer, sourceBufferOffset, destinationBuffer, destinationBufferOffset, width, height, inAlign, outAlign);
		}
		public void ConvertToImage(byte[] sourceBuffer, int sourceBufferOffset, RasterImage image, int width, int height, int inAlign, int outAlign)
		{
			if (!_started) throw new InvalidOperationException("Start was not called");
			ToImage(_src, _parameters, sourceBuffer, sourceBufferOffset, image, width, height, inAlign);
		}
		public static void ConvertDirect(ConversionColorFormat sourceFormat, ConversionColorFormat destinationFormat, byte[] sourceBuffer, int sourceBufferOffset, byte[] destinationBuffer, int destinationBufferOffset, int width, int height, int inAlign, int outAlign)
		{
			Run(sourceFormat, destinationFormat, new ConversionParameters(), sourceBuffer, sourceBufferOffset, destinationBuffer, destinationBufferOffset, width, height, inAlign, outAlign);
		}
		public static void ConvertDirectToImage(ConversionColorFormat sourceFormat, ConversionColorFormat destinationFormat, byte[] sourceBuffer, int sourceBufferOffset, RasterImage image, int width, int height, int inAlign, int outAlign)
		{
			ToImage(sourceFormat, new ConversionParameters(), sourceBuffer, sourceBufferOffset, image, width, height, inAlign);
		}

		private static int Size(ConversionColorFormat f)
		{
			switch (f)
			{
				case ConversionColorFormat.Rgb: case ConversionColorFormat.Bgr: case ConversionColorFormat.Cmy: case ConversionColorFormat.Yuv:
				case ConversionColorFormat.Lab: case ConversionColorFormat.Xyz: case ConversionColorFormat.Hsv: return 3;
				case ConversionColorFormat.Cmyk: return 4;
				default: throw new RasterException(RasterExceptionCode.FeatureNotSupported);
			}
		}
		private static int Stride(int width, int size, int align) { int n = width * size; return align > 1 ? (n + align - 1) / align * align : n; }

		private static void Run(ConversionColorFormat src, ConversionColorFormat dest, ConversionParameters p, byte[] s, int so, byte[] d, int dO, int width, int height, int inAlign, int outAlign)
		{
			int ss = Size(src), ds = Size(dest), sStride = Stride(width, ss, inAlign), dStride = Stride(width, ds, outAlign);
			var rgb = new double[3];
			for (int y = 0; y < height; y++)
				for (int x = 0; x < width; x++)
				{
					ToRgb(src, p, s, so + y * sStride + x * ss, rgb);
					FromRgb(dest, p, rgb, d, dO + y * dStride + x * ds);
				}
		}
		private static void ToImage(ConversionColorFormat src, ConversionParameters p, byte[] s, int so, RasterImage image, int width, int height, int inAlign)
		{
			int ss = Size(src), sStride = Stride(width, ss, inAlign);
			var rgb = new double[3];
			for (int y = 0; y < Math.Min(height, image.Height); y++)
				for (int x = 0; x < Math.Min(width, image.Width); x++)
				{
					ToRgb(src, p, s, so + y * sStride + x * ss, rgb);
					image.SetPixelColor(y, x, new RasterColor(B(rgb[0]), B(rgb[1]), B(rgb[2])));
				}
		}
		private static byte B(double v) { return (byte)Math.Max(0, Math.Min(255, Math.Round(v))); }
		private static bool Video(ConversionParameters p) { var y = p.YuvParameters; return y != null && (y.Mask & ConversionYuvMaskFlags.Range) != 0 && y.Range == ConversionYuvRange.Use16_240; }

		// sRGB (D65) <-> XYZ
		private static double Lin(double c) { c /= 255; return c <= 0.04045 ? c / 12.92 : Math.Pow((c + 0.055) / 1.055, 2.4); }
		private static double Gam(double c) { return 255 * (c <= 0.0031308 ? 12.92 * c : 1.055 * Math.Pow(c, 1 / 2.4) - 0.055); }
		private const double Xn = 0.95047, Yn = 1.0, Zn = 1.08883;
		private static void RgbToXyz(double[] rgb, out double X, out double Y, out double Z)
		{
			double r = Lin(rgb[0]), g = Lin(rgb[1]), b = Lin(rgb[2]);
			X = 0.4124 * r + 0.3576 * g + 0.1805 * b; Y = 0.2126 * r + 0.7152 * g + 0.0722 * b; Z = 0.0193 * r + 0.1192 * g + 0.9505 * b;
		}
		private static void XyzToRgb(double X, double Y, double Z, double[] rgb)
		{
			rgb[0] = Gam(Math.Max(0, 3.2406 * X - 1.5372 * Y - 0.4986 * Z)); rgb[1] = Gam(Math.Max(0, -0.9689 * X + 1.8758 * Y + 0.0415 * Z)); rgb[2] = Gam(Math.Max(0, 0.0557 * X - 0.2040 * Y + 1.0570 * Z));
		}
		private static double F(double t) { return t > 216.0 / 24389 ? Math.Pow(t, 1.0 / 3) : (24389.0 / 27 * t + 16) / 116; }
		private static double Fi(double t) { return t * t * t > 216.0 / 24389 ? t * t * t : (116 * t - 16) * 27 / 24389.0; }

		private static void ToRgb(ConversionColorFormat f, ConversionParameters p, byte[] s, int i, double[] rgb)
		{
			switch (f)
			{
				case ConversionColorFormat.Rgb: rgb[0] = s[i]; rgb[1] = s[i + 1]; rgb[2] = s[i + 2]; break;
				case ConversionColorFormat.Bgr: rgb[0] = s[i + 2]; rgb[1] = s[i + 1]; rgb[2] = s[i]; break;
				case ConversionColorFormat.Cmy: rgb[0] = 255 - s[i]; rgb[1] = 255 - s[i + 1]; rgb[2] = 255 - s[i + 2]; break;
				case ConversionColorFormat.Cmyk:
					for (int c = 0; c < 3; c++) rgb[c] = (255 - s[i + c]) * (255 - s[i + 3]) / 255.0;
					break;
				case ConversionColorFormat.Yuv:
					{
						double y = s[i], u = s[i + 1] - 128, v = s[i + 2] - 128;
						if (Video(p)) { y = (y - 16) * 255 / 219; u = u * 255 / 224; v = v * 255 / 224; }
						rgb[0] = y + 1.402 * v; rgb[1] = y - 0.344136 * u - 0.714136 * v; rgb[2] = y + 1.772 * u;
						break;
					}
				case ConversionColorFormat.Lab:
					{
						double fy = (s[i] * 100 / 255.0 + 16) / 116, fx = fy + (s[i + 1] - 128) / 500.0, fz = fy - (s[i + 2] - 128) / 200.0;
						XyzToRgb(Xn * Fi(fx), Yn * Fi(fy), Zn * Fi(fz), rgb);
						break;
					}
				case ConversionColorFormat.Xyz: XyzToRgb(s[i] / 255.0, s[i + 1] / 255.0, s[i + 2] / 255.0, rgb); break;
				case ConversionColorFormat.Hsv:
					{
						double h = s[i] * 6 / 256.0, sat = s[i + 1] / 255.0, v = s[i + 2];
						int k = (int)h; double fr = h - k, pp = v * (1 - sat), q = v * (1 - sat * fr), t = v * (1 - sat * (1 - fr));
						double[][] table = { new[] { v, t, pp }, new[] { q, v, pp }, new[] { pp, v, t }, new[] { pp, q, v }, new[] { t, pp, v }, new[] { v, pp, q } };
						Array.Copy(table[k % 6], rgb, 3);
						break;
					}
			}
		}
		private static void FromRgb(ConversionColorFormat f, ConversionParameters p, double[] rgb, byte[] d, int i)
		{
			double r = rgb[0], g = rgb[1], b = rgb[2];
			switch (f)
			{
				case ConversionColorFormat.Rgb: d[i] = B(r); d[i + 1] = B(g); d[i + 2] = B(b); break;
				case ConversionColorFormat.Bgr: d[i] = B(b); d[i + 1] = B(g); d[i + 2] = B(r); break;
				case ConversionColorFormat.Cmy: d[i] = B(255 - r); d[i + 1] = B(255 - g); d[i + 2] = B(255 - b); break;
				case ConversionColorFormat.Cmyk:
					{
						double k = 255 - Math.Max(r, Math.Max(g, b));
						for (int c = 0; c < 3; c++) d[i + c] = k >= 255 ? (byte)0 : B((255 - rgb[c] - k) * 255 / (255 - k));
						d[i + 3] = B(k);
						break;
					}
				case ConversionColorFormat.Yuv:
					{
						double y = 0.299 * r + 0.587 * g + 0.114 * b, u = (b - y) * 0.564334, v = (r - y) * 0.713267;
						if (Video(p)) { y = 16 + y * 219 / 255; u = u * 224 / 255; v = v * 224 / 255; }
						d[i] = B(y); d[i + 1] = B(u + 128); d[i + 2] = B(v + 128);
						break;
					}
				case ConversionColorFormat.Lab:
					{
						RgbToXyz(rgb, out double X, out double Y, out double Z);
						double fx = F(X / Xn), fy = F(Y / Yn), fz = F(Z / Zn);
						d[i] = B((116 * fy - 16) * 255 / 100); d[i + 1] = B(500 * (fx - fy) + 128); d[i + 2] = B(200 * (fy - fz) + 128);
						break;
					}
				case ConversionColorFormat.Xyz:
					{
						RgbToXyz(rgb, out double X, out double Y, out double Z);
						d[i] = B(X * 255); d[i + 1] = B(Y * 255); d[i + 2] = B(Z * 255);
						break;
					}
				case ConversionColorFormat.Hsv:
					{
						double max = Math.Max(r, Math.Max(g, b)), min = Math.Min(r, Math.Min(g, b)), c = max - min, h = 0;
						if (c > 0) h = max == r ? ((g - b) / c + 6) % 6 : max == g ? (b - r) / c + 2 : (r - g) / c + 4;
						d[i] = B(h * 256 / 6 % 256); d[i + 1] = B(max == 0 ? 0 : c / max * 255); d[i + 2] = B(max);
						break;
					}
			}
		}
	}

	public class ConversionParameters
	{
		public ConversionParameters() { }
		public ConversionMethodFlags ActiveMethod { get; set; } = ConversionMethodFlags.UseBuiltIn;
		public ConversionMethodFlags Method { get; set; } = ConversionMethodFlags.UseBuiltIn;
		public ConversionCmykParameters CmykParameters { get; set; } = new ConversionCmykParameters();
		public ConversionLabParameters LabParameters { get; set; } = new ConversionLabParameters();
		public ConversionYuvParameters YuvParameters { get; set; } = new ConversionYuvParameters();
		public ConversionWhitePoint WhitePoint { get; set; } = new ConversionWhitePoint();
		public string DestinationInputTable { get; set; }
		public string InputProfile { get; set; }
		public byte[] InputProfileData { get; set; }
		public string OutputProfile { get; set; }
		public byte[] OutputProfileData { get; set; }
		public int Quantization { get; set; }
	}
	public class ConversionCmykParameters
	{
		public static ConversionCmykParameters Empty { get { return new ConversionCmykParameters(); } }
		public int GcrLevel { get; set; }
		public ConversionCmykMask Mask { get; set; }
	}
	public class ConversionLabParameters
	{
		public static ConversionLabParameters Empty { get { return new ConversionLabParameters(); } }
		public int LOffset { get; set; } public int LRange { get; set; } = 100;
		public int AOffset { get; set; } = 128; public int ARange { get; set; } = 255;
		public int BOffset { get; set; } = 128; public int BRange { get; set; } = 255;
		public ConversionLabMaskFlags Mask { get; set; }
	}
	public class ConversionWhitePoint
	{
		public static ConversionWhitePoint Empty { get { return new ConversionWhitePoint(); } }
		public ConversionWhitePointType WhitePoint { get; set; } = ConversionWhitePointType.D50;
		public double XWhite { get; set; }
		public double YWhite { get; set; }
	}
	public class ConversionYuvParameters
	{
		public static ConversionYuvParameters Empty { get { return new ConversionYuvParameters(); } }
		public static int PlanarYuv { get { return 0; } }
		public static int PlanarYvu { get { return 1; } }
		public static int PlanarUyv { get { return 2; } }
		public static int PlanarUvy { get { return 3; } }
		public static int PlanarVyu { get { return 4; } }
		public static int PlanarVuy { get { return 5; } }
		public int MacroPixel { get; set; } = 1;
		public ConversionYuvMaskFlags Mask { get; set; }
		public int[] Offsets { get; set; } = { 0, 1, 2 };
		public bool Planar { get; set; }
		public ConversionYuvRange Range { get; set; }
		public int UH { get; set; } = 1; public int UV { get; set; } = 1; public int VH { get; set; } = 1; public int VV { get; set; } = 1;
	}
}
