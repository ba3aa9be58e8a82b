// Stands in for the imaging toolkit's annotation object model (Leadtools.Annotations.AnnDrawable, AnnObject, AnnPen, AnnFont,
// AnnBrush and its kinds, AnnPicture, AnnRectangleObject, AnnLineObject, AnnTextObject, AnnPolylineObject, AnnEllipseObject).
// Real: each object keeps its geometry in its own unit, draws itself with GDI+ (pen, brush, font, text colour, picture)
// converting to pixels through the container's unit converter, hit-tests against its path widened by the buffer, and moves,
// scales and rotates its points (rotation for rectangles is kept in Transform and applied when drawing). Name and other
// plain properties keep what is set. Members of the other object kinds are in Members.cs (kept as set).
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Runtime.Serialization;

namespace Leadtools.Annotations
{
	public partial class AnnPen
	{
		public AnnPen(Color color, AnnLength width) { Color = color; Width = width; }
		public Color Color { get; set; }
		public AnnLength Width { get; set; }
		public DashStyle DashStyle { get; set; }
		public DashCap DashCap { get; set; }
		public float DashOffset { get; set; }
		public LineCap StartCap { get; set; }
		public LineCap EndCap { get; set; }
		public LineJoin LineJoin { get; set; }
		public float MiterLimit { get; set; } = 10;
		public PenAlignment Alignment { get; set; }
		public AnnPen Clone() { var p = (AnnPen)MemberwiseClone(); p.Width = Width.Clone(); return p; }
		/// <summary>A GDI+ pen with the width in pixels.</summary>
		public Pen Create(AnnUnitConverter converter)
		{
			return new Pen(Color, Math.Max(1, Width.Converted(converter, AnnUnit.Pixel))) { DashStyle = DashStyle, DashCap = DashCap, DashOffset = DashOffset, StartCap = StartCap, EndCap = EndCap, LineJoin = LineJoin, MiterLimit = MiterLimit, Alignment = Alignment };
		}
	}

	public partial class AnnFont
	{
		public AnnFont(string familyName, AnnLength size, FontStyle style) { FamilyName = familyName; Size = size; Style = style; }
		public string FamilyName { get; set; }
		public AnnLength Size { get; set; }
		public FontStyle Style { get; set; }
		public AnnFont Clone() { return new AnnFont(FamilyName, Size.Clone(), Style); }
		/// <summary>A GDI+ font with the size converted to pixels.</summary>
		public Font Create(Graphics graphics, AnnUnitConverter converter) { return new Font(FamilyName, Math.Max(1, Size.Converted(converter, AnnUnit.Pixel)), Style, GraphicsUnit.Pixel); }
	}

	public abstract partial class AnnBrush
	{
		public abstract AnnBrush Clone();
		/// <summary>A GDI+ brush for the given bounds (pixels).</summary>
		public abstract Brush Create(AnnUnitConverter converter, AnnRectangle bounds);
	}
	public partial class AnnSolidBrush : AnnBrush
	{
		public AnnSolidBrush(Color color) { Color = color; }
		public Color Color { get; set; }
		public override AnnBrush Clone() { return new AnnSolidBrush(Color); }
		public override Brush Create(AnnUnitConverter converter, AnnRectangle bounds) { return new SolidBrush(Color); }
	}
	public partial class AnnHatchBrush : AnnBrush
	{
		public AnnHatchBrush(HatchStyle hatchStyle, Color foreColor, Color backColor) { HatchStyle = hatchStyle; ForeColor = foreColor; BackColor = backColor; }
		public HatchStyle HatchStyle { get; set; }
		public Color ForeColor { get; set; }
		public Color BackColor { get; set; }
		public override AnnBrush Clone() { return new AnnHatchBrush(HatchStyle, ForeColor, BackColor); }
		public override Brush Create(AnnUnitConverter converter, AnnRectangle bounds) { return new HatchBrush(HatchStyle, ForeColor, BackColor); }
	}
	public partial class AnnLinearGradientBrush : AnnBrush
	{
		public AnnLinearGradientBrush(Color color1, Color color2, LinearGradientMode linearGradientMode) { Color1 = color1; Color2 = color2; LinearGradientMode = linearGradientMode; }
		public Color Color1 { get; set; }
		public Color Color2 { get; set; }
		public LinearGradientMode LinearGradientMode { get; set; }
		public override AnnBrush Clone() { return new AnnLinearGradientBrush(Color1, Color2, LinearGradientMode); }
		public override Brush Create(AnnUnitConverter converter, AnnRectangle bounds)
		{
			var r = bounds.ConvertTo(converter, AnnUnit.Pixel).ToRectangleF();
			if (r.Width <= 0 || r.Height <= 0) r = new RectangleF(r.X, r.Y, 1, 1);
			return new LinearGradientBrush(r, Color1, Color2, LinearGradientMode);
		}
	}

	public partial class AnnPicture : IDisposable, ISerializable
	{
		public AnnPicture(Image image) { Image = image; }
		public static AnnPicture Empty { get { return new AnnPicture(null); } }
		public Image Image { get; set; }
		public System.Drawing.Imaging.ImageAttributes ImageAttributes { get; set; }
		public Color TransparentColor { get; set; }
		public AnnPictureTransparentMode TransparentMode { get; set; }
		public AnnPicture Clone() { return new AnnPicture(Image == null ? null : (Image)Image.Clone()) { ImageAttributes = ImageAttributes, TransparentColor = TransparentColor, TransparentMode = TransparentMode }; }
		public void Dispose() { if (Image != null) Image.Dispose(); }
		public void GetObjectData(SerializationInfo info, StreamingContext context) { info.AddValue("TransparentColor", TransparentColor.ToArgb()); info.AddValue("TransparentMode", (int)TransparentMode); }
	}

	public partial class AnnPaintEventArgs : EventArgs
	{
		public AnnPaintEventArgs(Graphics graphics) { Graphics = graphics; }
		public Graphics Graphics { get; private set; }
	}

	public abstract partial class AnnDrawable : ISerializable
	{
		public AnnPen Pen { get; set; } = new AnnPen(Color.Red, new AnnLength(2));
		public AnnBrush Brush { get; set; } = new AnnSolidBrush(Color.Transparent);
		public AnnFont Font { get; set; } = new AnnFont("Arial", new AnnLength(12, AnnUnit.Point), FontStyle.Regular);
		public Color TextColor { get; set; } = Color.Black;
		public virtual bool SupportsPen { get { return true; } }
		public virtual bool SupportsBrush { get { return false; } }
		public virtual bool SupportsFont { get { return false; } }
		public bool HasPen { get; set; } = true;
		public bool HasBrush { get; set; }
		public bool HasFont { get; set; }
		public virtual void GetObjectData(SerializationInfo info, StreamingContext context) { AnnCodecs.Write(this, info); }
	}

	public abstract partial class AnnObject : AnnDrawable, IDisposable
	{
		private readonly Stack<bool[]> _fixed = new Stack<bool[]>();
		private bool _fixedSize, _fixedPosition;

		protected AnnObject() { Visible = true; Transform = new Matrix(); }
		public AnnContainer Container { get; set; }
		public string Name { get; set; } = "";
		public bool Visible { get; set; }
		public int Tag { get; set; }
		public object UserData { get; set; }
		public string Hyperlink { get; set; } = "";
		public Matrix Transform { get; set; }
		public bool IsLocked { get; private set; }
		public string Password { get; set; }
		public virtual bool SupportsFixed { get { return true; } }
		public bool IsFixedStateStackEmpty { get { return _fixed.Count == 0; } }
		protected AnnUnitConverter Converter { get { return AnnUnitConverter.Or(Container == null ? null : Container.UnitConverter); } }

		/// <summary>The object's defining points (their unit is the first point's); kinds without points have none.</summary>
		protected internal virtual AnnPoint[] GetPoints() { return new AnnPoint[0]; }
		protected internal virtual void SetPoints(AnnPoint[] points) { }
		private AnnPoint[] PixelPoints { get { return GetPoints().Select(p => p.ConvertTo(Converter, AnnUnit.Pixel)).ToArray(); } }

		/// <summary>The outline in pixels (before Transform).</summary>
		protected virtual GraphicsPath GetPath()
		{
			var path = new GraphicsPath();
			var pts = PixelPoints.Select(p => p.ToPointF()).ToArray();
			if (pts.Length > 1) path.AddLines(pts);
			return path;
		}
		public GraphicsPath GetGraphicsPath(AnnGetGraphicsPathMode mode) { var p = GetPath(); p.Transform(Transform); return p; }
		public virtual AnnRectangle BoundingRectangle
		{
			get { using (var p = GetGraphicsPath(AnnGetGraphicsPathMode.Bound)) return new AnnRectangle(p.GetBounds(), AnnUnit.Pixel); }
		}
		public AnnPoint Origin { get { var b = BoundingRectangle; return b.Location; } }
		public Rectangle InvalidRectangle
		{
			get { var b = BoundingRectangle.ToRectangleF(); var w = HasPen && Pen != null ? Pen.Width.Converted(Converter, AnnUnit.Pixel) : 0; b.Inflate(w + 1, w + 1); return Rectangle.Ceiling(b); }
		}

		public virtual void Draw(Graphics g)
		{
			if (!Visible) return;
			var state = g.Save();
			g.MultiplyTransform(Transform);
			using (var path = GetPath())
			{
				if (HasBrush && Brush != null && SupportsBrush) using (var b = Brush.Create(Converter, new AnnRectangle(path.GetBounds(), AnnUnit.Pixel))) g.FillPath(b, path);
				if (HasPen && Pen != null && SupportsPen) using (var p = Pen.Create(Converter)) g.DrawPath(p, path);
			}
			DrawContent(g);
			g.Restore(state);
		}
		/// <summary>Text, pictures and the like, drawn over the outline.</summary>
		protected virtual void DrawContent(Graphics g) { }

		/// <summary>The object when the point (pixels) lies on its outline or inside its filled area, within buffer pixels.</summary>
		public virtual bool HitTest(AnnPoint point, int buffer)
		{
			var pt = point.ConvertTo(Converter, AnnUnit.Pixel).ToPointF();
			using (var path = GetGraphicsPath(AnnGetGraphicsPathMode.HitTest))
			using (var pen = new Pen(Color.Black, 2 * buffer + (HasPen && Pen != null ? Pen.Width.Converted(Converter, AnnUnit.Pixel) : 1)))
				return path.IsOutlineVisible(pt, pen) || (HasBrush && SupportsBrush && path.IsVisible(pt)) || (this is AnnRectangleObject && path.IsVisible(pt));
		}

		private void Apply(Matrix m)
		{
			var pts = GetPoints();
			if (pts.Length == 0) { Transform.Multiply(m, MatrixOrder.Append); return; }
			var unit = pts[0].Unit;
			var arr = pts.Select(p => p.ConvertTo(Converter, AnnUnit.Pixel).ToPointF()).ToArray();
			m.TransformPoints(arr);
			SetPoints(arr.Select(p => new AnnPoint(p, AnnUnit.Pixel).ConvertTo(Converter, unit)).ToArray());
		}
		/// <summary>Moves by dx, dy pixels.</summary>
		public void Translate(float dx, float dy) { Apply(CreateTranslateMatrix(dx, dy)); }
		public void Scale(float sx, float sy, AnnPoint origin) { Apply(CreateScaleMatrix(sx, sy, origin, Converter)); }
		public virtual void Rotate(float angle, AnnPoint origin) { Transform.Multiply(CreateRotateMatrix(angle, origin, Converter), MatrixOrder.Append); }
		public static Matrix CreateTranslateMatrix(float dx, float dy) { var m = new Matrix(); m.Translate(dx, dy); return m; }
		public static Matrix CreateScaleMatrix(float sx, float sy, AnnPoint origin, AnnUnitConverter converter)
		{
			var o = origin.ConvertTo(converter, AnnUnit.Pixel); var m = new Matrix();
			m.Translate(-o.X, -o.Y); m.Scale(sx, sy, MatrixOrder.Append); m.Translate(o.X, o.Y, MatrixOrder.Append); return m;
		}
		public static Matrix CreateRotateMatrix(float angle, AnnPoint origin, AnnUnitConverter converter) { var o = origin.ConvertTo(converter, AnnUnit.Pixel); var m = new Matrix(); m.RotateAt(angle, o.ToPointF()); return m; }
		/// <summary>The rotation kept in Transform, in degrees.</summary>
		public float CalculateRotateAngle() { var e = Transform.Elements; return (float)(Math.Atan2(e[1], e[0]) * 180 / Math.PI); }
		public void ResetTransform() { Transform = new Matrix(); }

		public void Lock(string password) { Password = password; IsLocked = true; }
		public void Unlock(string password) { if (Password == password || string.IsNullOrEmpty(Password)) IsLocked = false; }
		/// <summary>True when the object keeps its size or position when the container is transformed.</summary>
		public bool GetFixedState() { return _fixedSize || _fixedPosition; }
		public void SetFixedState(bool fixedSize, bool fixedPosition) { _fixedSize = fixedSize; _fixedPosition = fixedPosition; }
		public int PushFixedState() { _fixed.Push(new[] { _fixedSize, _fixedPosition }); return _fixed.Count; }
		public int PopFixedState() { if (_fixed.Count > 0) { var s = _fixed.Pop(); SetFixedState(s[0], s[1]); } return _fixed.Count; }

		public virtual object Clone()
		{
			var o = (AnnObject)MemberwiseClone();
			o.Container = null; o.Transform = Transform.Clone();
			o.Pen = Pen == null ? null : Pen.Clone(); o.Brush = Brush == null ? null : Brush.Clone(); o.Font = Font == null ? null : Font.Clone();
			o.SetPoints(GetPoints().Select(p => p.Clone()).ToArray());
			return o;
		}
		public virtual void Dispose() { }
	}

	public partial class AnnRectangleObject : AnnObject
	{
		private AnnRectangle _bounds = new AnnRectangle(0, 0, 0, 0);
		public AnnRectangleObject() { HasBrush = true; }
		public override bool SupportsBrush { get { return true; } }
		public AnnRectangle Bounds { get { return _bounds; } set { _bounds = value ?? AnnRectangle.Empty; } }
		protected internal override AnnPoint[] GetPoints() { return new[] { new AnnPoint(_bounds.Left, _bounds.Top, _bounds.Unit), new AnnPoint(_bounds.Right, _bounds.Bottom, _bounds.Unit) }; }
		protected internal override void SetPoints(AnnPoint[] p)
		{
			var b = p[1].ConvertTo(null, p[0].Unit);
			_bounds = AnnRectangle.FromLTRB(Math.Min(p[0].X, b.X), Math.Min(p[0].Y, b.Y), Math.Max(p[0].X, b.X), Math.Max(p[0].Y, b.Y), p[0].Unit);
		}
		protected virtual GraphicsPath Outline(RectangleF r) { var path = new GraphicsPath(); path.AddRectangle(r); return path; }
		protected RectangleF PixelBounds { get { return _bounds.ConvertTo(Converter, AnnUnit.Pixel).ToRectangleF(); } }
		protected override GraphicsPath GetPath() { return Outline(PixelBounds); }
	}

	public partial class AnnEllipseObject : AnnRectangleObject
	{
		protected override GraphicsPath Outline(RectangleF r) { var path = new GraphicsPath(); path.AddEllipse(r); return path; }
	}

	public partial class AnnTextObject : AnnRectangleObject
	{
		public AnnTextObject() { HasBrush = false; HasPen = false; HasFont = true; }
		public override bool SupportsFont { get { return true; } }
		public string Text { get; set; } = "";
		public StringAlignment Alignment { get; set; } = StringAlignment.Near;
		public StringAlignment LineAlignment { get; set; } = StringAlignment.Near;
		public AnnLength EdgeMargin { get; set; } = new AnnLength(0);
		public AnnTextRotate TextRotate { get; set; }
		public bool TextImplemented { get { return true; } }
		protected override void DrawContent(Graphics g)
		{
			if (string.IsNullOrEmpty(Text) || Font == null) return;
			var r = PixelBounds;
			float m = EdgeMargin == null ? 0 : EdgeMargin.Converted(Converter, AnnUnit.Pixel);
			r.Inflate(-m, -m);
			var state = g.Save();
			if (TextRotate != AnnTextRotate.Rotate0)
			{
				g.TranslateTransform(r.X + r.Width / 2, r.Y + r.Height / 2);
				g.RotateTransform(90 * (int)TextRotate);
				r = (int)TextRotate % 2 == 1 ? new RectangleF(-r.Height / 2, -r.Width / 2, r.Height, r.Width) : new RectangleF(-r.Width / 2, -r.Height / 2, r.Width, r.Height);
			}
			using (var f = Font.Create(g, Converter))
			using (var b = new SolidBrush(TextColor))
			using (var sf = new StringFormat { Alignment = Alignment, LineAlignment = LineAlignment })
				g.DrawString(Text, f, b, r, sf);
			g.Restore(state);
		}
		public override void GetObjectData(SerializationInfo info, StreamingContext context) { base.GetObjectData(info, context); }
	}

	public partial class AnnLineObject : AnnObject
	{
		public AnnPoint StartPoint { get; set; } = new AnnPoint(0, 0);
		public AnnPoint EndPoint { get; set; } = new AnnPoint(0, 0);
		protected internal override AnnPoint[] GetPoints() { return new[] { StartPoint, EndPoint }; }
		protected internal override void SetPoints(AnnPoint[] p) { StartPoint = p[0]; EndPoint = p[1]; }
		public void ResetRotatePoints() { }
	}

	public partial class AnnPolylineObject : AnnObject
	{
		public RasterCollection<AnnPoint> Points { get; private set; } = new RasterCollection<AnnPoint>();
		protected internal override AnnPoint[] GetPoints() { return Points.ToArray(); }
		protected internal override void SetPoints(AnnPoint[] p) { Points = new RasterCollection<AnnPoint>(); foreach (var x in p) Points.Add(x); }
	}

	public partial class AnnPolygonObject : AnnPolylineObject
	{
		public override bool SupportsBrush { get { return true; } }
		public bool Closed { get; set; } = true;
		public FillMode FillMode { get; set; }
		protected override GraphicsPath GetPath() { var path = base.GetPath(); path.FillMode = FillMode; if (Closed) path.CloseFigure(); return path; }
	}
}
