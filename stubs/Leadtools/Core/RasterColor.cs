// Stands in for the imaging toolkit's colour types (Leadtools.RasterColor, RasterHsvColor): plain colour values with
// the conversions to and from GDI+ colours and packed integers.
using System;
using System.Drawing;

namespace Leadtools
{
	/// <summary>
	/// RasterColor is a class here, so assigning one copies only the reference and a change made
	/// through one variable shows in every holder (the Copy method exists for that); in the toolkit
	/// RasterColor is a struct and is copied on assignment.
	/// </summary>
	public class RasterColor
	{
		public RasterColor() { }
		public RasterColor(int r, int g, int b) : this(255, r, g, b) { }
		public RasterColor(int a, int r, int g, int b) { A = (byte)a; R = (byte)r; G = (byte)g; B = (byte)b; }
		public RasterColor(Color color) : this(color.A, color.R, color.G, color.B) { if (color.IsEmpty) IsEmptyColor = true; }
		/// <summary>A GDI+ colour may be given wherever a RasterColor is taken (screen capture and viewer colour members).</summary>
		public static implicit operator RasterColor(Color color) { return new RasterColor(color); }

		public byte R { get; set; }
		public byte G { get; set; }
		public byte B { get; set; }
		public byte A { get; set; }
		/// <summary>Flag byte: bit ReservedColor marks a colour that stands for something else, bit EmptyColor an unset one.</summary>
		public byte Reserved { get; set; }

		public static byte ReservedColor { get { return 0x01; } }
		public static byte EmptyColor { get { return 0x02; } }
		public static byte MaximumComponent { get { return 255; } }
		public static byte MinimumComponent { get { return 0; } }

		public bool IsEmptyColor
		{
			get { return (Reserved & EmptyColor) != 0; }
			set { Reserved = (byte)(value ? Reserved | EmptyColor : Reserved & ~EmptyColor); }
		}
		public bool IsReservedColor
		{
			get { return (Reserved & ReservedColor) != 0; }
			set { Reserved = (byte)(value ? Reserved | ReservedColor : Reserved & ~ReservedColor); }
		}

		public static RasterColor FromGdiPlusColor(Color color) { return new RasterColor(color); }
		public Color ToGdiPlusColor() { return IsEmptyColor ? Color.Empty : Color.FromArgb(A, R, G, B); }
		public static RasterColor FromArgb(int argb) { return new RasterColor((argb >> 24) & 0xFF, (argb >> 16) & 0xFF, (argb >> 8) & 0xFF, argb & 0xFF); }
		public int ToArgb() { return (A << 24) | (R << 16) | (G << 8) | B; }
		/// <summary>COLORREF order: red in the low byte.</summary>
		public static RasterColor FromRgb(int rgb) { return new RasterColor(rgb & 0xFF, (rgb >> 8) & 0xFF, (rgb >> 16) & 0xFF); }
		public int ToRgb() { return R | (G << 8) | (B << 16); }
		public static RasterColor FromRgba(int rgba) { return new RasterColor((rgba >> 24) & 0xFF, rgba & 0xFF, (rgba >> 8) & 0xFF, (rgba >> 16) & 0xFF); }
		public int ToRgba() { return R | (G << 8) | (B << 16) | (A << 24); }

		internal RasterColor Copy() { return new RasterColor(A, R, G, B) { Reserved = Reserved }; }
		public override bool Equals(object obj) { var c = obj as RasterColor; return c != null && c.R == R && c.G == G && c.B == B && c.A == A && c.Reserved == Reserved; }
		public override int GetHashCode() { return ToArgb() ^ Reserved; }
		public override string ToString() { return string.Format("A={0} R={1} G={2} B={3}", A, R, G, B); }
	}

	public class RasterHsvColor
	{
		public RasterHsvColor() { }
		public RasterHsvColor(int h, int s, int v) { H = (byte)h; S = (byte)s; V = (byte)v; }
		public RasterHsvColor(RasterColor color)
		{
			var c = Color.FromArgb(color.R, color.G, color.B);
			H = (byte)(c.GetHue() * 255 / 360); S = (byte)(c.GetSaturation() * 255);
			V = Math.Max(color.R, Math.Max(color.G, color.B));
			if (V > 0) S = (byte)(255 * (V - Math.Min(color.R, Math.Min(color.G, color.B))) / V);
		}
		public byte H { get; set; }
		public byte S { get; set; }
		public byte V { get; set; }
		public byte Reserved { get; set; }
		public static RasterHsvColor Empty { get { return new RasterHsvColor(); } }
		public static RasterHsvColor FromRasterColor(RasterColor color) { return new RasterHsvColor(color); }
		public RasterColor ToRasterColor()
		{
			double h = H * 6.0 / 256, s = S / 255.0, v = V / 255.0;
			int i = (int)h; double f = h - i, p = v * (1 - s), q = v * (1 - s * f), t = v * (1 - s * (1 - f));
			double r, g, b;
			switch (i) { case 0: r = v; g = t; b = p; break; case 1: r = q; g = v; b = p; break; case 2: r = p; g = v; b = t; break;
				case 3: r = p; g = q; b = v; break; case 4: r = t; g = p; b = v; break; default: r = v; g = p; b = q; break; }
			return new RasterColor((int)(r * 255 + 0.5), (int)(g * 255 + 0.5), (int)(b * 255 + 0.5));
		}
	}
}
