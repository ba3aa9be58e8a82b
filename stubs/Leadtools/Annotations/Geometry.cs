// Stands in for the imaging toolkit's annotation geometry (Leadtools.Annotations.AnnPoint, AnnLength, AnnSize, AnnRectangle,
// AnnUnitConverter, AnnTransformer) and the annotation enumerations. Real: values carry a unit; conversions go through inches
// (pixels and display units by the converter's DPI, document units at 1/300 inch, points 1/72, twips 1/1440, metric and
// imperial lengths); add, subtract, inflate, intersect, union, contains and offset are done in the first operand's unit after
// converting the second. The transformer maps logical (container) to physical (device) coordinates through a Matrix.
// Enumerations copy the numeric values of the wrapper's LorraVan enums of the same names.
using System;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Leadtools.Annotations
{
	/// <summary>
	/// Unit-tagged point, length, size and rectangle values are converted by scaling through inches
	/// per unit, with pixel and display units taken at the converter's DPI (96 when the DPI is zero
	/// or below) and a null converter replaced by a new 96 by 96 one. Add, Subtract, the
	/// location-and-size rectangle constructor and the rectangle Contains, Intersect and Union
	/// methods first convert the second operand into the first one's unit at 96 DPI. The
	/// transformer turns a point into pixels through its converter and then applies its Matrix, or
	/// the inverted Matrix for logical coordinates, which is left uninverted when it cannot be
	/// inverted. Rectangles are mapped by two corners and rebuilt from their minimum and maximum.
	/// Lengths are scaled by the length of the vector formed by the matrix's first two elements.
	/// </summary>
	public enum AnnUnit { Display = 0, Document = 1, SmartEnglish = 2, SmartMetric = 3, Inch = 4, Millimeter = 5, Pixel = 6, Point = 7, Feet = 8, Yard = 9, Micrometer = 10, Centimeter = 11, Meter = 12, Twip = 13 }
	public enum AnnAngularUnit { Degree = 0, Radian = 1 }
	public enum AnnUserMode { Design = 0, Run = 1 }
	public enum AnnTextRotate { Rotate0 = 0, Rotate90 = 1, Rotate180 = 2, Rotate270 = 3 }
	public enum AnnTransformObjectMode { Auto = 0, Points = 1, PointsAndRotate = 2 }
	public enum AnnRubberStampType { Approved = 0, Assigned = 1, Checked = 2, Client = 3, Copy = 4, Draft = 5, Extended = 6, Fax = 7, Faxed = 8, Important = 9, Invoice = 10, Notice = 11, Official = 12, OnFile = 13, Paid = 14, Passed = 15, Pending = 16, Processed = 17, Received = 18, Rejected = 19, Release = 20, Sent = 21, Shipped = 22, TopSecret = 23, Urgent = 24, Void = 25 }
	public enum AnnPictureTransparentMode { None = 0, UseColor = 1, TopLeftPixel = 2 }
	public enum AnnObjectChangedType { None = 0, BringToFront = 1, SendToBack = 2, Delete = 3, Lock = 4, Unlock = 5, Paste = 6, Flip = 7, RealizeRedaction = 8, RestoreRedaction = 9, ApplyEncryptor = 10, ApplyDecryptor = 11, Name = 12, Hyperlink = 13, Text = 14, Picture = 15, Pictures = 16, Ruler = 17, Pen = 18, Brush = 19, Font = 20, Encrypt = 21, Polygon = 22, Curve = 23, Protractor = 24, RubberStamp = 25, Point = 26, Audio = 27, ControlPoints = 28, Hilite = 29, DesignerDraw = 30, DesignerEdit = 31, ResetRotatePoints = 32, Fixed = 33 }
	public enum AnnGetGraphicsPathMode { DrawObject = 0, HitTest = 1, Bound = 2, RunMode = 3 }
	public enum AnnCodecsFormat { Native = 0, Wmf = 1, Encoded = 2, Serialize = 3, Xml = 4 }
	public enum AnnCodecsSavePageMode { Overwrite = 0, Append = 1, Replace = 2, Insert = 3 }
	public enum AnnCodecsTagFormat { Serialize = 0, Wang = 1 }
	public enum AnnDesignerOperationStatus { Start = 0, Working = 1, End = 2, Canceled = 3 }
	public enum AnnEditDesignerOperation { None = 0, MoveControlPoint = 1, MoveName = 2, Move = 3, Rotate = 4, MoveRotateCenter = 5, MoveRotateGripper = 6 }

	public partial class AnnUnitConverter
	{
		public AnnUnitConverter() : this(96, 96) { }
		public AnnUnitConverter(float dpiX, float dpiY) { DpiX = dpiX; DpiY = dpiY; }
		public float DpiX { get; set; }
		public float DpiY { get; set; }

		/// <summary>Inches per one unit (pixel and display units at the given DPI).</summary>
		internal static double Inches(AnnUnit unit, float dpi)
		{
			switch (unit)
			{
				case AnnUnit.Display: case AnnUnit.Pixel: return 1.0 / (dpi <= 0 ? 96 : dpi);
				case AnnUnit.Document: return 1.0 / 300;
				case AnnUnit.SmartEnglish: case AnnUnit.Inch: return 1;
				case AnnUnit.SmartMetric: case AnnUnit.Millimeter: return 1 / 25.4;
				case AnnUnit.Point: return 1.0 / 72;
				case AnnUnit.Feet: return 12;
				case AnnUnit.Yard: return 36;
				case AnnUnit.Micrometer: return 1 / 25400.0;
				case AnnUnit.Centimeter: return 1 / 2.54;
				case AnnUnit.Meter: return 1 / 0.0254;
				case AnnUnit.Twip: return 1.0 / 1440;
			}
			return 1;
		}
		public float ConvertHorizontal(float value, AnnUnit sourceUnit, AnnUnit destinationUnit) { return (float)(value * Inches(sourceUnit, DpiX) / Inches(destinationUnit, DpiX)); }
		public float ConvertVertical(float value, AnnUnit sourceUnit, AnnUnit destinationUnit) { return (float)(value * Inches(sourceUnit, DpiY) / Inches(destinationUnit, DpiY)); }
		/// <summary>Converts at 96 DPI.</summary>
		public static float Convert(float value, AnnUnit sourceUnit, AnnUnit destinationUnit) { return (float)(value * Inches(sourceUnit, 96) / Inches(destinationUnit, 96)); }
		public static float Convert(float value, AnnAngularUnit sourceUnit, AnnAngularUnit destinationUnit)
		{
			if (sourceUnit == destinationUnit) return value;
			return sourceUnit == AnnAngularUnit.Degree ? (float)(value * Math.PI / 180) : (float)(value * 180 / Math.PI);
		}
		public static string GetUnitAbbreviation(AnnUnit unit)
		{
			switch (unit)
			{
				case AnnUnit.SmartEnglish: case AnnUnit.Inch: return "in";
				case AnnUnit.SmartMetric: case AnnUnit.Millimeter: return "mm";
				case AnnUnit.Pixel: case AnnUnit.Display: return "px";
				case AnnUnit.Document: return "du";
				case AnnUnit.Point: return "pt";
				case AnnUnit.Feet: return "ft";
				case AnnUnit.Yard: return "yd";
				case AnnUnit.Micrometer: return "µm";
				case AnnUnit.Centimeter: return "cm";
				case AnnUnit.Meter: return "m";
				case AnnUnit.Twip: return "twip";
			}
			return "";
		}
		public static string GetAngularUnitAbbreviation(AnnAngularUnit unit) { return unit == AnnAngularUnit.Degree ? "°" : "rad"; }
		internal static AnnUnitConverter Or(AnnUnitConverter c) { return c ?? new AnnUnitConverter(); }
	}

	public partial class AnnLength
	{
		public AnnLength(float value) : this(value, AnnUnit.Pixel) { }
		public AnnLength(float value, AnnUnit unit) { Value = value; Unit = unit; }
		public static AnnLength Empty { get { return new AnnLength(0); } }
		public bool IsEmpty { get { return Value == 0; } }
		public float Value { get; set; }
		public AnnUnit Unit { get; set; }
		public float Converted(AnnUnitConverter converter, AnnUnit unit) { return AnnUnitConverter.Or(converter).ConvertHorizontal(Value, Unit, unit); }
		public void Convert(AnnUnitConverter converter, AnnUnit unit) { Value = Converted(converter, unit); Unit = unit; }
		public AnnLength ConvertTo(AnnUnitConverter converter, AnnUnit unit) { return new AnnLength(Converted(converter, unit), unit); }
		public static AnnLength Add(AnnLength l1, AnnLength l2) { return new AnnLength(l1.Value + AnnUnitConverter.Convert(l2.Value, l2.Unit, l1.Unit), l1.Unit); }
		public static AnnLength Subtract(AnnLength l1, AnnLength l2) { return new AnnLength(l1.Value - AnnUnitConverter.Convert(l2.Value, l2.Unit, l1.Unit), l1.Unit); }
		public AnnLength Clone() { return new AnnLength(Value, Unit); }
		public override string ToString() { return Value + " " + AnnUnitConverter.GetUnitAbbreviation(Unit); }
	}

	public partial class AnnPoint
	{
		public AnnPoint(PointF point) : this(point.X, point.Y, AnnUnit.Pixel) { }
		public AnnPoint(PointF point, AnnUnit unit) : this(point.X, point.Y, unit) { }
		public AnnPoint(float x, float y) : this(x, y, AnnUnit.Pixel) { }
		public AnnPoint(float x, float y, AnnUnit unit) { X = x; Y = y; Unit = unit; }
		public static AnnPoint Empty { get { return new AnnPoint(0, 0); } }
		public bool IsEmpty { get { return X == 0 && Y == 0; } }
		public float X { get; set; }
		public float Y { get; set; }
		public AnnUnit Unit { get; set; }
		public float ConvertedX(AnnUnitConverter converter, AnnUnit unit) { return AnnUnitConverter.Or(converter).ConvertHorizontal(X, Unit, unit); }
		public float ConvertedY(AnnUnitConverter converter, AnnUnit unit) { return AnnUnitConverter.Or(converter).ConvertVertical(Y, Unit, unit); }
		public void Convert(AnnUnitConverter converter, AnnUnit unit) { float x = ConvertedX(converter, unit), y = ConvertedY(converter, unit); X = x; Y = y; Unit = unit; }
		public AnnPoint ConvertTo(AnnUnitConverter converter, AnnUnit unit) { return new AnnPoint(ConvertedX(converter, unit), ConvertedY(converter, unit), unit); }
		public static AnnPoint Add(AnnPoint pt, AnnSize sz) { return new AnnPoint(pt.X + AnnUnitConverter.Convert(sz.Width, sz.Unit, pt.Unit), pt.Y + AnnUnitConverter.Convert(sz.Height, sz.Unit, pt.Unit), pt.Unit); }
		public static AnnPoint Subtract(AnnPoint pt, AnnSize sz) { return new AnnPoint(pt.X - AnnUnitConverter.Convert(sz.Width, sz.Unit, pt.Unit), pt.Y - AnnUnitConverter.Convert(sz.Height, sz.Unit, pt.Unit), pt.Unit); }
		public PointF ToPointF() { return new PointF(X, Y); }
		public AnnPoint Clone() { return new AnnPoint(X, Y, Unit); }
		public override string ToString() { return string.Format("{0},{1} {2}", X, Y, Unit); }
	}

	public partial class AnnSize
	{
		public AnnSize(AnnPoint point) : this(point.X, point.Y, point.Unit) { }
		public AnnSize(SizeF size) : this(size.Width, size.Height, AnnUnit.Pixel) { }
		public AnnSize(SizeF size, AnnUnit unit) : this(size.Width, size.Height, unit) { }
		public AnnSize(float width, float height) : this(width, height, AnnUnit.Pixel) { }
		public AnnSize(float width, float height, AnnUnit unit) { Width = width; Height = height; Unit = unit; }
		public static AnnSize Empty { get { return new AnnSize(0, 0); } }
		public bool IsEmpty { get { return Width == 0 && Height == 0; } }
		public float Width { get; set; }
		public float Height { get; set; }
		public AnnUnit Unit { get; set; }
		public float ConvertedWidth(AnnUnitConverter converter, AnnUnit unit) { return AnnUnitConverter.Or(converter).ConvertHorizontal(Width, Unit, unit); }
		public float ConvertedHeight(AnnUnitConverter converter, AnnUnit unit) { return AnnUnitConverter.Or(converter).ConvertVertical(Height, Unit, unit); }
		public void Convert(AnnUnitConverter converter, AnnUnit unit) { float w = ConvertedWidth(converter, unit), h = ConvertedHeight(converter, unit); Width = w; Height = h; Unit = unit; }
		public AnnSize ConvertTo(AnnUnitConverter converter, AnnUnit unit) { return new AnnSize(ConvertedWidth(converter, unit), ConvertedHeight(converter, unit), unit); }
		public static AnnSize Add(AnnSize sz1, AnnSize sz2) { return new AnnSize(sz1.Width + AnnUnitConverter.Convert(sz2.Width, sz2.Unit, sz1.Unit), sz1.Height + AnnUnitConverter.Convert(sz2.Height, sz2.Unit, sz1.Unit), sz1.Unit); }
		public static AnnSize Subtract(AnnSize sz1, AnnSize sz2) { return new AnnSize(sz1.Width - AnnUnitConverter.Convert(sz2.Width, sz2.Unit, sz1.Unit), sz1.Height - AnnUnitConverter.Convert(sz2.Height, sz2.Unit, sz1.Unit), sz1.Unit); }
		public AnnPoint ToAnnPoint() { return new AnnPoint(Width, Height, Unit); }
		public SizeF ToSizeF() { return new SizeF(Width, Height); }
		public AnnSize Clone() { return new AnnSize(Width, Height, Unit); }
	}

	public partial class AnnRectangle
	{
		public AnnRectangle(RectangleF rect) : this(rect.X, rect.Y, rect.Width, rect.Height, AnnUnit.Pixel) { }
		public AnnRectangle(RectangleF rect, AnnUnit unit) : this(rect.X, rect.Y, rect.Width, rect.Height, unit) { }
		public AnnRectangle(AnnPoint location, AnnSize size) : this(location.X, location.Y, AnnUnitConverter.Convert(size.Width, size.Unit, location.Unit), AnnUnitConverter.Convert(size.Height, size.Unit, location.Unit), location.Unit) { }
		public AnnRectangle(float x, float y, float width, float height) : this(x, y, width, height, AnnUnit.Pixel) { }
		public AnnRectangle(float x, float y, float width, float height, AnnUnit unit) { X = x; Y = y; Width = width; Height = height; Unit = unit; }
		public static AnnRectangle Empty { get { return new AnnRectangle(0, 0, 0, 0); } }
		public bool IsEmpty { get { return Width <= 0 || Height <= 0; } }
		public float X { get; set; }
		public float Y { get; set; }
		public float Width { get; set; }
		public float Height { get; set; }
		public AnnUnit Unit { get; set; }
		public float Left { get { return X; } }
		public float Top { get { return Y; } }
		public float Right { get { return X + Width; } }
		public float Bottom { get { return Y + Height; } }
		public AnnPoint Location { get { return new AnnPoint(X, Y, Unit); } set { var p = value.ConvertTo(null, Unit); X = p.X; Y = p.Y; } }
		public AnnSize Size { get { return new AnnSize(Width, Height, Unit); } set { var s = value.ConvertTo(null, Unit); Width = s.Width; Height = s.Height; } }

		public static AnnRectangle FromLTRB(float left, float top, float right, float bottom) { return FromLTRB(left, top, right, bottom, AnnUnit.Pixel); }
		public static AnnRectangle FromLTRB(float left, float top, float right, float bottom, AnnUnit unit) { return new AnnRectangle(left, top, right - left, bottom - top, unit); }
		private AnnRectangle In(AnnRectangle other) { return other.Unit == Unit ? other : other.ConvertTo(null, Unit); }

		public float ConvertedLeft(AnnUnitConverter converter, AnnUnit unit) { return AnnUnitConverter.Or(converter).ConvertHorizontal(Left, Unit, unit); }
		public float ConvertedTop(AnnUnitConverter converter, AnnUnit unit) { return AnnUnitConverter.Or(converter).ConvertVertical(Top, Unit, unit); }
		public float ConvertedRight(AnnUnitConverter converter, AnnUnit unit) { return AnnUnitConverter.Or(converter).ConvertHorizontal(Right, Unit, unit); }
		public float ConvertedBottom(AnnUnitConverter converter, AnnUnit unit) { return AnnUnitConverter.Or(converter).ConvertVertical(Bottom, Unit, unit); }
		public float ConvertedWidth(AnnUnitConverter converter, AnnUnit unit) { return AnnUnitConverter.Or(converter).ConvertHorizontal(Width, Unit, unit); }
		public float ConvertedHeight(AnnUnitConverter converter, AnnUnit unit) { return AnnUnitConverter.Or(converter).ConvertVertical(Height, Unit, unit); }
		public void Convert(AnnUnitConverter converter, AnnUnit unit)
		{
			float x = ConvertedLeft(converter, unit), y = ConvertedTop(converter, unit), w = ConvertedWidth(converter, unit), h = ConvertedHeight(converter, unit);
			X = x; Y = y; Width = w; Height = h; Unit = unit;
		}
		public AnnRectangle ConvertTo(AnnUnitConverter converter, AnnUnit unit) { var r = Clone(); r.Convert(converter, unit); return r; }

		public bool Contains(float x, float y) { return x >= X && x < Right && y >= Y && y < Bottom; }
		public bool Contains(float x, float y, AnnUnit unit) { return Contains(AnnUnitConverter.Convert(x, unit, Unit), AnnUnitConverter.Convert(y, unit, Unit)); }
		public bool Contains(AnnPoint pt) { return Contains(pt.X, pt.Y, pt.Unit); }
		public bool Contains(AnnRectangle rect) { var r = In(rect); return r.X >= X && r.Right <= Right && r.Y >= Y && r.Bottom <= Bottom; }
		public bool IntersectsWith(AnnRectangle rect) { var r = In(rect); return r.X < Right && X < r.Right && r.Y < Bottom && Y < r.Bottom; }
		public void Offset(float x, float y) { X += x; Y += y; }
		public void Offset(AnnPoint pos) { var p = pos.ConvertTo(null, Unit); Offset(p.X, p.Y); }
		public void Inflate(float width, float height) { X -= width; Y -= height; Width += 2 * width; Height += 2 * height; }
		public void Inflate(AnnSize size) { var s = size.ConvertTo(null, Unit); Inflate(s.Width, s.Height); }
		public static AnnRectangle Inflate(AnnRectangle rect, AnnSize size) { var r = rect.Clone(); r.Inflate(size); return r; }
		public void Intersect(AnnRectangle rect) { var r = Intersect(this, rect); X = r.X; Y = r.Y; Width = r.Width; Height = r.Height; }
		public static AnnRectangle Intersect(AnnRectangle a, AnnRectangle b)
		{
			var c = a.In(b);
			float l = Math.Max(a.X, c.X), t = Math.Max(a.Y, c.Y), r = Math.Min(a.Right, c.Right), bo = Math.Min(a.Bottom, c.Bottom);
			return r >= l && bo >= t ? FromLTRB(l, t, r, bo, a.Unit) : new AnnRectangle(0, 0, 0, 0, a.Unit);
		}
		public static AnnRectangle Union(AnnRectangle a, AnnRectangle b)
		{
			var c = a.In(b);
			return FromLTRB(Math.Min(a.X, c.X), Math.Min(a.Y, c.Y), Math.Max(a.Right, c.Right), Math.Max(a.Bottom, c.Bottom), a.Unit);
		}
		public RectangleF ToRectangleF() { return new RectangleF(X, Y, Width, Height); }
		public AnnRectangle Clone() { return new AnnRectangle(X, Y, Width, Height, Unit); }
		public override string ToString() { return string.Format("{0},{1} {2}x{3} {4}", X, Y, Width, Height, Unit); }
	}

	/// <summary>Maps logical (container, any unit) to physical (device pixel) coordinates: unit -> pixels by the converter, then Transform.</summary>
	public partial class AnnTransformer
	{
		public AnnTransformer(AnnUnitConverter unitConverter) : this(unitConverter, new Matrix()) { }
		public AnnTransformer(AnnUnitConverter unitConverter, Matrix transform) { UnitConverter = unitConverter; Transform = transform ?? new Matrix(); }
		public AnnUnitConverter UnitConverter { get; set; }
		public Matrix Transform { get; set; }
		private Matrix Inverse { get { var m = Transform.Clone(); if (m.IsInvertible) m.Invert(); return m; } }
		private static PointF Map(Matrix m, PointF p) { var a = new[] { p }; m.TransformPoints(a); return a[0]; }
		public AnnPoint PointToPhysical(AnnPoint pt) { var p = pt.ConvertTo(UnitConverter, AnnUnit.Pixel); return new AnnPoint(Map(Transform, p.ToPointF()), AnnUnit.Pixel); }
		public AnnPoint PointToLogical(AnnPoint pt) { return new AnnPoint(Map(Inverse, pt.ConvertTo(UnitConverter, AnnUnit.Pixel).ToPointF()), AnnUnit.Pixel); }
		public AnnPoint[] PointToPhysical(AnnPoint[] pts) { return Array.ConvertAll(pts, PointToPhysical); }
		public AnnPoint[] PointToLogical(AnnPoint[] pts) { return Array.ConvertAll(pts, PointToLogical); }
		public AnnRectangle RectangleToPhysical(AnnRectangle rc)
		{
			var a = PointToPhysical(rc.Location); var b = PointToPhysical(new AnnPoint(rc.Right, rc.Bottom, rc.Unit));
			return AnnRectangle.FromLTRB(Math.Min(a.X, b.X), Math.Min(a.Y, b.Y), Math.Max(a.X, b.X), Math.Max(a.Y, b.Y), AnnUnit.Pixel);
		}
		public AnnRectangle RectangleToLogical(AnnRectangle rc)
		{
			var a = PointToLogical(rc.Location); var b = PointToLogical(new AnnPoint(rc.Right, rc.Bottom, rc.Unit));
			return AnnRectangle.FromLTRB(Math.Min(a.X, b.X), Math.Min(a.Y, b.Y), Math.Max(a.X, b.X), Math.Max(a.Y, b.Y), AnnUnit.Pixel);
		}
		/// <summary>A length in the unit given, as device pixels (horizontal scale of the transform).</summary>
		public float LengthToPhysical(AnnLength length) { var e = Transform.Elements; return length.Converted(UnitConverter, AnnUnit.Pixel) * (float)Math.Sqrt(e[0] * e[0] + e[1] * e[1]); }
		public float LengthToLogical(AnnLength length) { var e = Transform.Elements; var s = (float)Math.Sqrt(e[0] * e[0] + e[1] * e[1]); return length.Converted(UnitConverter, AnnUnit.Pixel) / (s == 0 ? 1 : s); }
	}
}
