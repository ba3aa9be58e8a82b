/*
 * Wraps System.Drawing values so COM clients can create, read and change them, and so wrapper code
 * can move between a wrapper and the framework type. The point, size and rectangle classes each
 * hold one struct in a field. Their properties edit that field, while TheObject and the To*
 * methods hand out copies, so changes to a returned value do not reach the wrapper. Font keeps
 * only six settings and builds a new System.Drawing.Font on every request. Pen holds one
 * System.Drawing.Pen that it returns to every caller.
 */
using System;
using System.Runtime.InteropServices;

namespace RalteRex
{
	/// <summary>
	/// COM value wrappers over the System.Drawing geometry, font and pen types (interfaces IPoint, IPointF, ISize, ISizeF,
	/// IRectangle, IRectangleF, IFont, IPen). The wrapped value is TheObject; From*/To* convert both ways.
	/// </summary>
	[ClassInterface(ClassInterfaceType.None)]
	[Guid("01651287-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	[ProgId("RalteRex.Point")]
	[ComVisible(true)]
	public class Point : ObjectSafety, IPoint
	{
		/// <summary>
		/// System.Drawing.Point is a struct, so this field is the wrapper's own copy: the
		/// constructor copies the argument in, and X and Y change only this field.
		/// </summary>
		private System.Drawing.Point _theObject;

		/// <summary>
		/// With no argument the field keeps its default, so X and Y are both 0.
		/// </summary>
		public Point() { }
		public Point(System.Drawing.Point point) { _theObject = point; }
		/// <summary>
		/// This is an unboxing cast: an object of any other type throws InvalidCastException, and
		/// null throws NullReferenceException.
		/// </summary>
		internal Point(object theObject) { _theObject = (System.Drawing.Point)theObject; }
		/// <summary>
		/// The getter boxes a copy, so changing the returned object leaves the wrapper unchanged.
		/// The internal setter unboxes under the same rules as the internal constructor.
		/// </summary>
		public virtual object TheObject { get { return _theObject; } internal set { _theObject = (System.Drawing.Point)value; } }

		public int X { get { return _theObject.X; } set { _theObject.X = value; } }
		public int Y { get { return _theObject.Y; } set { _theObject.Y = value; } }

		public static Point FromPoint(System.Drawing.Point point) { return new Point(point); }
		/// <summary>
		/// Returns a copy of the struct, so later edits through X and Y do not change a value
		/// already handed out.
		/// </summary>
		public System.Drawing.Point ToPoint() { return _theObject; }
	}

	[ClassInterface(ClassInterfaceType.None)]
	[Guid("01651313-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	[ProgId("RalteRex.PointF")]
	[ComVisible(true)]
	public class PointF : ObjectSafety, IPointF
	{
		private System.Drawing.PointF _theObject;

		public PointF() { }
		public PointF(System.Drawing.PointF point) { _theObject = point; }
		/// <summary>
		/// Same unboxing rule as Point: only a boxed System.Drawing.PointF is accepted.
		/// </summary>
		internal PointF(object theObject) { _theObject = (System.Drawing.PointF)theObject; }
		public virtual object TheObject { get { return _theObject; } internal set { _theObject = (System.Drawing.PointF)value; } }

		public float X { get { return _theObject.X; } set { _theObject.X = value; } }
		public float Y { get { return _theObject.Y; } set { _theObject.Y = value; } }

		public static PointF FromPoint(System.Drawing.PointF point) { return new PointF(point); }
		public System.Drawing.PointF ToPoint() { return _theObject; }
	}

	[ClassInterface(ClassInterfaceType.None)]
	[Guid("01651314-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	[ProgId("RalteRex.Size")]
	[ComVisible(true)]
	public class Size : ObjectSafety, ISize
	{
		private System.Drawing.Size _theObject;

		public Size() { }
		public Size(System.Drawing.Size size) { _theObject = size; }
		/// <summary>
		/// Same unboxing rule as Point: only a boxed System.Drawing.Size is accepted, and null
		/// throws NullReferenceException.
		/// </summary>
		internal Size(object theObject) { _theObject = (System.Drawing.Size)theObject; }
		public virtual object TheObject { get { return _theObject; } internal set { _theObject = (System.Drawing.Size)value; } }

		public int Width { get { return _theObject.Width; } set { _theObject.Width = value; } }
		public int Height { get { return _theObject.Height; } set { _theObject.Height = value; } }

		public static Size FromSize(System.Drawing.Size size) { return new Size(size); }
		public System.Drawing.Size ToSize() { return _theObject; }
	}

	[ClassInterface(ClassInterfaceType.None)]
	[Guid("01651315-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	[ProgId("RalteRex.SizeF")]
	[ComVisible(true)]
	public class SizeF : ObjectSafety, ISizeF
	{
		private System.Drawing.SizeF _theObject;

		public SizeF() { }
		public SizeF(System.Drawing.SizeF size) { _theObject = size; }
		/// <summary>
		/// Same unboxing rule as Point, for System.Drawing.SizeF.
		/// </summary>
		internal SizeF(object theObject) { _theObject = (System.Drawing.SizeF)theObject; }
		public virtual object TheObject { get { return _theObject; } internal set { _theObject = (System.Drawing.SizeF)value; } }

		public float Width { get { return _theObject.Width; } set { _theObject.Width = value; } }
		public float Height { get { return _theObject.Height; } set { _theObject.Height = value; } }

		public static SizeF FromSizeF(System.Drawing.SizeF size) { return new SizeF(size); }
		public System.Drawing.SizeF ToSizeF() { return _theObject; }
	}

	[ClassInterface(ClassInterfaceType.None)]
	[Guid("0165128A-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	[ProgId("RalteRex.Rectangle")]
	[ComVisible(true)]
	public class Rectangle : ObjectSafety, IRectangle
	{
		private System.Drawing.Rectangle _theObject;

		public Rectangle() { }
		public Rectangle(System.Drawing.Rectangle rect) { _theObject = rect; }
		internal Rectangle(object theObject) { _theObject = (System.Drawing.Rectangle)theObject; }
		public virtual object TheObject { get { return _theObject; } internal set { _theObject = (System.Drawing.Rectangle)value; } }

		public int X { get { return _theObject.X; } set { _theObject.X = value; } }
		public int Y { get { return _theObject.Y; } set { _theObject.Y = value; } }
		public int Width { get { return _theObject.Width; } set { _theObject.Width = value; } }
		public int Height { get { return _theObject.Height; } set { _theObject.Height = value; } }
		/// <summary>
		/// System.Drawing.Rectangle counts as empty only when X, Y, Width and Height are all zero,
		/// so (5,5,0,0) is not empty.
		/// </summary>
		public bool IsEmpty { get { return _theObject.IsEmpty; } }

		/// <summary>
		/// Uses only its two arguments and ignores this instance's value. For example, (0,0,10,10)
		/// and (5,5,10,10) give (5,5,5,5), and rectangles that do not overlap give an all-zero
		/// rectangle. A null argument throws NullReferenceException.
		/// </summary>
		public Rectangle Intersect(Rectangle a, Rectangle b) { return new Rectangle(System.Drawing.Rectangle.Intersect(a.ToRectangle(), b.ToRectangle())); }
		/// <summary>
		/// Grows the rectangle on both sides: Inflate(2,3) turns (10,10,20,20) into (8,7,24,26),
		/// and negative values shrink it.
		/// </summary>
		public void Inflate(int width, int height) { _theObject.Inflate(width, height); }
		/// <summary>
		/// Rounds each of X, Y, Width and Height on its own, so (1.4,2.6,3.2,4.7) becomes
		/// (1,3,3,5). This instance's value is not used.
		/// </summary>
		public Rectangle Round(RectangleF value) { return new Rectangle(System.Drawing.Rectangle.Round(value.ToRectangleF())); }

		public static Rectangle FromRectangle(System.Drawing.Rectangle rect) { return new Rectangle(rect); }
		public System.Drawing.Rectangle ToRectangle() { return _theObject; }
	}

	[ClassInterface(ClassInterfaceType.None)]
	[Guid("01651290-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	[ProgId("RalteRex.RectangleF")]
	[ComVisible(true)]
	public class RectangleF : ObjectSafety, IRectangleF
	{
		private System.Drawing.RectangleF _theObject;

		public RectangleF() { }
		public RectangleF(System.Drawing.RectangleF rect) { _theObject = rect; }
		internal RectangleF(object theObject) { _theObject = (System.Drawing.RectangleF)theObject; }
		public virtual object TheObject { get { return _theObject; } internal set { _theObject = (System.Drawing.RectangleF)value; } }

		public float X { get { return _theObject.X; } set { _theObject.X = value; } }
		public float Y { get { return _theObject.Y; } set { _theObject.Y = value; } }
		public float Width { get { return _theObject.Width; } set { _theObject.Width = value; } }
		public float Height { get { return _theObject.Height; } set { _theObject.Height = value; } }
		/// <summary>
		/// Unlike Rectangle, RectangleF counts as empty whenever Width or Height is zero or less,
		/// so (5,5,0,3) is empty.
		/// </summary>
		public bool IsEmpty { get { return _theObject.IsEmpty; } }

		public RectangleF Intersect(RectangleF a, RectangleF b) { return new RectangleF(System.Drawing.RectangleF.Intersect(a.ToRectangleF(), b.ToRectangleF())); }
		/// <summary>
		/// Inflate(0.5f,1f) turns (0,0,4,4) into (-0.5,-1,5,6): each side moves out by the given
		/// amount.
		/// </summary>
		public void Inflate(float width, float height) { _theObject.Inflate(width, height); }

		public static RectangleF FromRectangleF(System.Drawing.RectangleF rect) { return new RectangleF(rect); }
		public System.Drawing.RectangleF ToRectangleF() { return _theObject; }
	}

	/// <summary>
	/// Font description for COM clients; ToFont creates the System.Drawing font from the current settings.
	/// </summary>
	[ClassInterface(ClassInterfaceType.None)]
	[Guid("01651318-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	[ProgId("RalteRex.Font")]
	[ComVisible(true)]
	public class Font : ObjectSafety, IFont
	{
		/// <summary>
		/// Takes its settings from SystemFonts.DefaultFont. Only the six values are kept, not the
		/// font object itself.
		/// </summary>
		public Font() : this(System.Drawing.SystemFonts.DefaultFont) { }
		public Font(System.Drawing.Font font)
		{
			// Copies values, so later changes to the source font do not reach this wrapper.
			Name = font.Name; Size = font.Size; Bold = font.Bold; Italic = font.Italic; Strikeout = font.Strikeout; Underline = font.Underline;
		}
		/// <summary>
		/// Each read calls ToFont and so creates a separate System.Drawing.Font, which the caller
		/// receives as a new disposable object.
		/// </summary>
		public virtual object TheObject { get { return ToFont(); } }

		public string Name { get; set; }
		public float Size { get; set; }
		public bool Bold { get; set; }
		public bool Italic { get; set; }
		public bool Strikeout { get; set; }
		public bool Underline { get; set; }

		public System.Drawing.Font ToFont()
		{
			// Each true flag adds its style bit: Bold and Underline set gives Bold|Underline, and
			// all four false gives 0, which is FontStyle.Regular.
			var style = (Bold ? System.Drawing.FontStyle.Bold : 0) | (Italic ? System.Drawing.FontStyle.Italic : 0)
				| (Strikeout ? System.Drawing.FontStyle.Strikeout : 0) | (Underline ? System.Drawing.FontStyle.Underline : 0);
			// This constructor measures Size in points, so a source font built in another unit
			// comes back with the same number interpreted as points.
			return new System.Drawing.Font(Name, Size, style);
		}
	}

	/// <summary>
	/// Pen for COM clients. PenColor is an OLE colour (red in the low byte), as script hosts pass colours.
	/// </summary>
	[ClassInterface(ClassInterfaceType.None)]
	[Guid("016511FB-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	[ProgId("RalteRex.Pen")]
	[ComVisible(true)]
	public class Pen : ObjectSafety, IPen
	{
		/// <summary>
		/// A new wrapper starts with a black pen of width 1. This one pen object is what TheObject
		/// and ToPen return; it is not copied.
		/// </summary>
		private System.Drawing.Pen _theObject = new System.Drawing.Pen(System.Drawing.Color.Black);

		public Pen() { }
		/// <summary>
		/// A reference cast: a wrong type throws InvalidCastException, while null is accepted and
		/// fails later on first use.
		/// </summary>
		internal Pen(object theObject) { _theObject = (System.Drawing.Pen)theObject; }
		public virtual object TheObject { get { return _theObject; } internal set { _theObject = (System.Drawing.Pen)value; } }

		public float PenWidth { get { return _theObject.Width; } set { _theObject.Width = value; } }
		/// <summary>
		/// Converts by number in both directions, so a style keeps its meaning only where the
		/// PenStyle value equals the DashStyle value.
		/// </summary>
		public PenStyle PenStyle { get { return (PenStyle)_theObject.DashStyle; } set { _theObject.DashStyle = (System.Drawing.Drawing2D.DashStyle)value; } }
		/// <summary>
		/// OLE order puts red in the low byte: pure red gives 255, pure blue 0xFF0000, and the
		/// default black 0. Alpha is dropped, and a colour set here comes back opaque.
		/// </summary>
		public int PenColor { get { return System.Drawing.ColorTranslator.ToOle(_theObject.Color); } set { _theObject.Color = System.Drawing.ColorTranslator.FromOle(value); } }
		/// <summary>
		/// Disposes the shared pen, so any pen already obtained through ToPen or TheObject is
		/// disposed as well.
		/// </summary>
		public void Dispose() { _theObject.Dispose(); }

		/// <summary>
		/// Returns the wrapper's own pen, so changes a caller makes to it show up in PenWidth,
		/// PenStyle and PenColor.
		/// </summary>
		public System.Drawing.Pen ToPen() { return _theObject; }
	}
}
