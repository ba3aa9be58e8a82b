// Stands in for the imaging toolkit's small core types (namespace Leadtools): the collection, paint properties, region
// transform, overlay attributes, memory information, native buffer, defaults, curves, transformer, palettes, exceptions
// and the licence check RasterSupport. Properties keep what is set on them; conversions are computed.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;

namespace Leadtools
{
	public class RasterCollection<T> : Collection<T>
	{
		public RasterCollection() { }
		internal event EventHandler ItemsChanged;
		protected override void InsertItem(int index, T item) { base.InsertItem(index, item); ItemsChanged?.Invoke(this, EventArgs.Empty); OnItemAdded(new RasterCollectionEventArgs<T>(item)); }
		protected override void RemoveItem(int index) { T item = this[index]; base.RemoveItem(index); ItemsChanged?.Invoke(this, EventArgs.Empty); OnItemRemoved(new RasterCollectionEventArgs<T>(item)); }
		// Overridable list operations and the add/remove notifications (medical viewer cell collections); Clear sends no per-item notice.
		public new virtual bool Remove(T item) { return base.Remove(item); }
		public new virtual void RemoveAt(int index) { base.RemoveAt(index); }
		public new virtual void Clear() { base.Clear(); }
		protected virtual void OnItemAdded(RasterCollectionEventArgs<T> e) { }
		protected virtual void OnItemRemoved(RasterCollectionEventArgs<T> e) { }
		protected override void ClearItems() { base.ClearItems(); ItemsChanged?.Invoke(this, EventArgs.Empty); }
		protected override void SetItem(int index, T item) { base.SetItem(index, item); ItemsChanged?.Invoke(this, EventArgs.Empty); }
	}

	public class RasterCollectionEventArgs<T> : EventArgs
	{
		public RasterCollectionEventArgs(T item) { Item = item; }
		public T Item { get; private set; }
	}

	/// <summary>The toolkit's licence check. This stand-in holds no licence: every feature stays locked, and Unlock accepts no key.</summary>
	public static class RasterSupport
	{
		public static void Unlock(RasterSupportType type, string key) { }
		public static bool IsLocked(RasterSupportType type) { return true; }
		public static bool KernelExpired { get { return false; } }
		public static RasterKernelType KernelType { get { return RasterKernelType.Evaluation; } }
	}

	[Serializable]
	public class LeadtoolsException : Exception
	{
		public LeadtoolsException() { }
		public LeadtoolsException(string message) : base(message) { }
		public LeadtoolsException(string message, Exception inner) : base(message, inner) { }
		protected LeadtoolsException(SerializationInfo info, StreamingContext context) : base(info, context) { }
	}

	[Serializable]
	public class RasterException : LeadtoolsException
	{
		public RasterException() { }
		public RasterException(string message) : base(message) { }
		public RasterException(string message, Exception inner) : base(message, inner) { }
		public RasterException(RasterExceptionCode code) : base(GetCodeMessage(code)) { Code = code; }
		public RasterException(string message, RasterExceptionCode code) : base(message) { Code = code; }
		protected RasterException(SerializationInfo info, StreamingContext context) : base(info, context) { Code = (RasterExceptionCode)info.GetInt32("Code"); }
		public RasterExceptionCode Code { get; set; }
		public static string GetCodeMessage(RasterExceptionCode code) { return code.ToString(); }
		public override void GetObjectData(SerializationInfo info, StreamingContext context) { base.GetObjectData(info, context); info.AddValue("Code", (int)Code); }
	}

	public class RasterPaintProperties
	{
		// Win32 ternary raster operation codes.
		public static int SourceCopy { get { return 0x00CC0020; } }
		public static int SourcePaint { get { return 0x00EE0086; } }
		public static int SourceAnd { get { return 0x008800C6; } }
		public static int SourceInvert { get { return 0x00660046; } }
		public static int SourceErase { get { return 0x00440328; } }
		public static int NotSourceCopy { get { return 0x00330008; } }
		public static int NotSourceErase { get { return 0x001100A6; } }
		public static int MergeCopy { get { return 0x00C000CA; } }
		public static int MergePaint { get { return 0x00BB0226; } }
		public static int PatternCopy { get { return 0x00F00021; } }
		public static int PatternPaint { get { return 0x00FB0A09; } }
		public static int PatternInvert { get { return 0x005A0049; } }
		public static int DestinationInvert { get { return 0x00550009; } }
		public static int Blackness { get { return 0x00000042; } }
		public static int Whiteness { get { return 0x00FF0062; } }
		/// <summary>Combines two operations into one code (bitwise or).</summary>
		public static int MakeRasterOperation(int operation1, int operation2) { return operation1 | operation2; }
		public static RasterPaintProperties Default { get { return new RasterPaintProperties(); } }

		public RasterPaintDisplayModeFlags PaintDisplayMode { get; set; }
		public RasterPaintEngine PaintEngine { get; set; } = RasterPaintEngine.GdiPlus;
		public int RasterOperation { get; set; } = 0x00CC0020;
		public bool UsePaintPalette { get; set; } = true;
	}

	/// <summary>How region coordinates given by a caller map to image pixels: image = (given - offset) * denominator / numerator.</summary>
	public class RasterRegionXForm
	{
		public RasterRegionXForm() { }
		public static RasterRegionXForm Default { get { return new RasterRegionXForm(); } }
		public RasterViewPerspective ViewPerspective { get; set; } = RasterViewPerspective.TopLeft;
		public int XOffset { get; set; }
		public int YOffset { get; set; }
		public int XScalarNumerator { get; set; } = 1;
		public int XScalarDenominator { get; set; } = 1;
		public int YScalarNumerator { get; set; } = 1;
		public int YScalarDenominator { get; set; } = 1;
		public RasterRegionXForm Clone() { return (RasterRegionXForm)MemberwiseClone(); }
		internal Matrix ToMatrix()
		{
			var m = new Matrix();
			m.Scale((float)XScalarDenominator / XScalarNumerator, (float)YScalarDenominator / YScalarNumerator);
			m.Translate(-XOffset, -YOffset);
			return m;
		}
	}

	public class RasterOverlayAttributes
	{
		public string ActivationLayer { get; set; }
		public bool AutoPaint { get; set; }
		public bool AutoProcess { get; set; }
		public int BitPosition { get; set; }
		public int BitsAllocated { get; set; }
		public RasterColor Color { get; set; } = new RasterColor(255, 255, 255);
		public int Columns { get; set; }
		public string Description { get; set; }
		public int FramesInOverlay { get; set; }
		public int ImageFrameOrigin { get; set; }
		public string Label { get; set; }
		public Point Origin { get; set; }
		public int RoiArea { get; set; }
		public double RoiMean { get; set; }
		public double RoiStandardDeviation { get; set; }
		public int Rows { get; set; }
		public string Subtype { get; set; }
		public string Type { get; set; }
		public bool UseBitPlane { get; set; }
	}

	public class RasterImageMemoryInformation
	{
		public static RasterImageMemoryInformation Empty { get { return new RasterImageMemoryInformation(); } }
		public RasterImageInformationFlags Flags { get; set; }
		public RasterMemoryFlags MemoryFlags { get; set; } = RasterMemoryFlags.Conventional;
		public int ConventionalTiles { get; set; }
		public int MaximumTileViews { get; set; }
		public int TileSize { get; set; }
		public int TileViews { get; set; }
		public int TotalTiles { get; set; }
	}

	public class RasterMemoryThreshold
	{
		public static RasterMemoryThreshold Empty { get { return new RasterMemoryThreshold(); } }
		public int ConventionalBuffers { get; set; }
		public int ConventionalTiles { get; set; }
		public int MaximumConventionalSize { get; set; }
		public int TileSize { get; set; }
		public int TiledThreshold { get; set; }
	}

	public class RasterNativeBuffer
	{
		public RasterNativeBuffer() { }
		public RasterNativeBuffer(IntPtr data, int length) { Data = data; Length = length; }
		public static RasterNativeBuffer Empty { get { return new RasterNativeBuffer(); } }
		public IntPtr Data { get; private set; }
		public int Length { get; set; }
	}

	public static class RasterDefaults
	{
		public static RasterDitheringMethod DitheringMethod { get; set; }
		public static RasterMemoryFlags MemoryFlags { get; set; } = RasterMemoryFlags.Conventional;
		public static RasterMemoryThreshold MemoryThreshold { get; set; } = new RasterMemoryThreshold();
		public static string TemporaryDirectory { get; set; } = System.IO.Path.GetTempPath();
		public static int XResolution { get; set; } = 96;
		public static int YResolution { get; set; } = 96;
	}

	public class RasterCurve
	{
		public RasterCurveClose Close { get; set; }
		public FillMode FillMode { get; set; }
		public RasterCollection<Point> Points { get; } = new RasterCollection<Point>();
		public double Tension { get; set; } = 0.5;
		public RasterCurveType Type { get; set; }
		/// <summary>Bézier control points: as given for a Bézier curve, else the cardinal spline through the points with the tension.</summary>
		public Point[] ToBezierPoints()
		{
			var p = new List<Point>(Points);
			if (Close != RasterCurveClose.NoClose && p.Count > 0) p.Add(p[0]);
			if (Type == RasterCurveType.Bezier || p.Count < 2) return p.ToArray();
			var res = new List<Point> { p[0] };
			double t = Tension / 3;
			for (int i = 0; i < p.Count - 1; i++)
			{
				Point a = p[Math.Max(0, i - 1)], b = p[i], c = p[i + 1], d = p[Math.Min(p.Count - 1, i + 2)];
				res.Add(new Point((int)(b.X + t * (c.X - a.X)), (int)(b.Y + t * (c.Y - a.Y))));
				res.Add(new Point((int)(c.X - t * (d.X - b.X)), (int)(c.Y - t * (d.Y - b.Y))));
				res.Add(c);
			}
			return res.ToArray();
		}
	}

	/// <summary>Maps between logical and physical coordinates through a matrix (physical = logical x Transform).</summary>
	public class Transformer
	{
		public Transformer() { }
		public Transformer(Matrix transform) { Transform = transform; }
		public Matrix Transform { get; set; } = new Matrix();
		public static PointF[] TransformPoints(PointF[] points, Matrix matrix) { var p = (PointF[])points.Clone(); matrix.TransformPoints(p); return p; }
		public PointF[] PointToPhysical(PointF[] points) { return TransformPoints(points, Transform); }
		public PointF[] PointToLogical(PointF[] points) { var m = Transform.Clone(); m.Invert(); return TransformPoints(points, m); }
		public RectangleF RectangleToPhysical(RectangleF rc) { return Bounds(PointToPhysical(new[] { rc.Location, new PointF(rc.Right, rc.Bottom) })); }
		public RectangleF RectangleToLogical(RectangleF rc) { return Bounds(PointToLogical(new[] { rc.Location, new PointF(rc.Right, rc.Bottom) })); }
		public float LengthToPhysical(float length) { var p = PointToPhysical(new[] { PointF.Empty, new PointF(length, 0) }); return Distance(p); }
		public float LengthToLogical(float length) { var p = PointToLogical(new[] { PointF.Empty, new PointF(length, 0) }); return Distance(p); }
		private static float Distance(PointF[] p) { return (float)Math.Sqrt((p[1].X - p[0].X) * (p[1].X - p[0].X) + (p[1].Y - p[0].Y) * (p[1].Y - p[0].Y)); }
		private static RectangleF Bounds(PointF[] p) { return RectangleF.FromLTRB(Math.Min(p[0].X, p[1].X), Math.Min(p[0].Y, p[1].Y), Math.Max(p[0].X, p[1].X), Math.Max(p[0].Y, p[1].Y)); }
	}

	public static class RasterPalette
	{
		/// <summary>The fixed palette of the given size (gray ramp up to 16 colours, 3-3-2 colour cube for 256).</summary>
		public static RasterColor[] Fixed(int colors) { int bpp = 1; while ((1 << bpp) < colors) bpp++; return RasterImage.CopyColors(RasterImage.DefaultPalette(bpp, false), colors); }
		/// <summary>The 6x6x6 web-safe colour cube, padded with black to 256 entries.</summary>
		public static RasterColor[] Netscape()
		{
			var p = new RasterColor[256];
			for (int i = 0; i < 256; i++) p[i] = i < 216 ? new RasterColor(i / 36 * 51, i / 6 % 6 * 51, i % 6 * 51) : new RasterColor(0, 0, 0);
			return p;
		}
		/// <summary>Fills a lookup table with a ramp from startColor to endColor between low and high (window levelling).</summary>
		public static void WindowLevelFillLookupTable(RasterColor[] lookupTable, RasterColor startColor, RasterColor endColor, int low, int high, int lowBit, int highBit, int minValue, int maxValue, int factor, RasterPaletteWindowLevelFlags flags)
		{
			for (int i = 0; i < lookupTable.Length; i++)
			{
				double t = high == low ? (i >= high ? 1 : 0) : Math.Max(0, Math.Min(1, (double)(i - low) / (high - low)));
				lookupTable[i] = new RasterColor((int)(startColor.R + t * (endColor.R - startColor.R)), (int)(startColor.G + t * (endColor.G - startColor.G)), (int)(startColor.B + t * (endColor.B - startColor.B)));
			}
		}
	}

	public class RasterImageResizeEventArgs : EventArgs
	{
		public RasterImage Image { get; internal set; }
		public int Row { get; internal set; }
		public int Column { get; internal set; }
		public IntPtr Buffer { get; internal set; }
		public int Bytes { get; internal set; }
		public bool Cancel { get; set; }
	}
}
