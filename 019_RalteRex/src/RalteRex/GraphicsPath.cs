/*
 * Exposes a GDI+ drawing path to COM by wrapping System.Drawing.Drawing2D.GraphicsPath and
 * converting the RalteRex point, rectangle, pen and matrix types on each call. Methods that take a
 * whole array of points or rectangles get no array argument. They read one of four staging arrays
 * instead, which a caller allocates by setting the matching Count property and reaches through the
 * Points, PointsF, Rectangles or RectanglesF properties. So AddLines, AddCurve, AddPolygon,
 * AddBeziers, AddRectangles and Warp depend on those arrays being sized and filled first.
 * Overloads that take an int hdc wrap that device context in a Graphics object for the visibility
 * test.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Runtime.InteropServices;

namespace RalteRex
{
	[ClassInterface(ClassInterfaceType.None)]
	[Guid("0165131E-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	[ProgId("RalteRex.GraphicsPath")]
	[ComVisible(true)]
	public class GraphicsPath : ObjectSafety, IGraphicsPath
	{
		/// <summary>
		/// The path every member operates on; Clone and AddPath pass wrapped paths between
		/// instances.
		/// </summary>
		private System.Drawing.Drawing2D.GraphicsPath _theObject;

		/// <summary>
		/// Staging arrays for the array-based Add methods and Warp; each stays null until its Count
		/// property is set.
		/// </summary>
		private System.Drawing.Point[] _points;
		private System.Drawing.PointF[] _pointsF;
		private System.Drawing.Rectangle[] _rectangles;
		private System.Drawing.RectangleF[] _rectanglesF;

		/// <summary>
		/// Starts with an empty path, so figures can be added without a Ctor call.
		/// </summary>
		public GraphicsPath()
		{
			_theObject = new System.Drawing.Drawing2D.GraphicsPath();
		}

		/// <summary>
		/// Takes object so the result of System.Drawing's Clone can be wrapped directly.
		/// </summary>
		internal GraphicsPath(object theObject)
		{
			_theObject = (System.Drawing.Drawing2D.GraphicsPath)theObject;
		}

		public virtual object TheObject
		{
			get
			{
				return _theObject;
			}

			internal set
			{
				_theObject = (System.Drawing.Drawing2D.GraphicsPath)value;
			}
		}
		#region IGraphicsPath Members
		
		void IGraphicsPath.AddArc(Rectangle rect, float startAngle, float sweepAngle)
		{
			_theObject.AddArc(rect.ToRectangle(), startAngle, sweepAngle);
		}

		void IGraphicsPath.AddArcF(RectangleF rect, float startAngle, float sweepAngle)
		{
			_theObject.AddArc(rect.ToRectangleF(), startAngle, sweepAngle);
		}

		void IGraphicsPath.AddArc(int x, int y, int width, int height, float startAngle, float sweepAngle)
		{
			_theObject.AddArc(x, y, width, height, startAngle, sweepAngle);
		}

		void IGraphicsPath.AddArcF(float x, float y, float width, float height, float startAngle, float sweepAngle)
		{
			_theObject.AddArc(x, y, width, height, startAngle, sweepAngle);
		}
		
		void IGraphicsPath.AddBezier(Point pt1, Point pt2, Point pt3, Point pt4)
		{
			_theObject.AddBezier(pt1.ToPoint(), pt2.ToPoint(), pt3.ToPoint(), pt4.ToPoint());
		}

		void IGraphicsPath.AddBezierF(PointF pt1, PointF pt2, PointF pt3, PointF pt4)
		{
			_theObject.AddBezier(pt1.ToPoint(), pt2.ToPoint(), pt3.ToPoint(), pt4.ToPoint());
		}

		void IGraphicsPath.AddBezier(int x1, int y1, int x2, int y2, int x3, int y3, int x4, int y4)
		{
			_theObject.AddBezier(x1, y1, x2, y2, x3, y3, x4, y4);
		}

		void IGraphicsPath.AddBezierF(float x1, float y1, float x2, float y2, float x3, float y3, float x4, float y4)
		{
			_theObject.AddBezier(x1, y1, x2, y2, x3, y3, x4, y4);
		}
		
		/// <summary>
		/// Uses the staged _points; System.Drawing expects 3n + 1 points, for example 4 for one
		/// curve or 7 for two sharing an end point.
		/// </summary>
		void IGraphicsPath.AddBeziers()
		{
			_theObject.AddBeziers(_points);
		}

		void IGraphicsPath.AddBeziersF()
		{
			_theObject.AddBeziers(_pointsF);
		}

		/// <summary>
		/// The closed-curve and curve overloads pass the staged array to GDI+ unchanged, so its
		/// length and contents decide the shape.
		/// </summary>
		void IGraphicsPath.AddClosedCurve()
		{
			_theObject.AddClosedCurve(_points);
		}

		void IGraphicsPath.AddClosedCurveF()
		{
			_theObject.AddClosedCurve(_pointsF);
		}

		void IGraphicsPath.AddClosedCurve(float tension)
		{
			_theObject.AddClosedCurve(_points, tension);
		}

		void IGraphicsPath.AddClosedCurveF(float tension)
		{
			_theObject.AddClosedCurve(_pointsF, tension);
		}

		void IGraphicsPath.AddCurve()
		{
			_theObject.AddCurve(_points);
		}

		void IGraphicsPath.AddCurveF()
		{
			_theObject.AddCurve(_pointsF);
		}

		void IGraphicsPath.AddCurve(float tension)
		{
			_theObject.AddCurve(_points, tension);
		}

		void IGraphicsPath.AddCurveF(float tension)
		{
			_theObject.AddCurve(_pointsF, tension);
		}

		/// <summary>
		/// Builds the curve through the whole staged array but adds only numberOfSegments segments
		/// starting at index offset.
		/// </summary>
		void IGraphicsPath.AddCurve(int offset, int numberOfSegments, float tension)
		{
			_theObject.AddCurve(_points, offset, numberOfSegments, tension);
		}

		void IGraphicsPath.AddCurveF(int offset, int numberOfSegments, float tension)
		{
			_theObject.AddCurve(_pointsF, offset, numberOfSegments, tension);
		}

		void IGraphicsPath.AddEllipse(Rectangle rect)
		{
			_theObject.AddEllipse(rect.ToRectangle());
		}

		void IGraphicsPath.AddEllipseF(RectangleF rect)
		{
			_theObject.AddEllipse(rect.ToRectangleF());
		}

		void IGraphicsPath.AddEllipse(int x, int y, int width, int height)
		{
			_theObject.AddEllipse(x, y, width, height);
		}

		void IGraphicsPath.AddEllipseF(float x, float y, float width, float height)
		{
			_theObject.AddEllipse(x, y, width, height);
		}

		void IGraphicsPath.AddLine(Point pt1, Point pt2)
		{
			_theObject.AddLine(pt1.ToPoint(), pt2.ToPoint());
		}

		void IGraphicsPath.AddLineF(PointF pt1, PointF pt2)
		{
			_theObject.AddLine(pt1.ToPoint(), pt2.ToPoint());
		}

		void IGraphicsPath.AddLine(int x1, int y1, int x2, int y2)
		{
			_theObject.AddLine(x1, y1, x2, y2);
		}

		void IGraphicsPath.AddLineF(float x1, float y1, float x2, float y2)
		{
			_theObject.AddLine(x1, y1, x2, y2);
		}

		void IGraphicsPath.AddLines()
		{
			_theObject.AddLines(_points);
		}

		void IGraphicsPath.AddLinesF()
		{
			_theObject.AddLines(_pointsF);
		}

		/// <summary>
		/// Appends the other wrapper's path; connect = true joins its first figure to the last
		/// figure of this path.
		/// </summary>
		void IGraphicsPath.AddPath(GraphicsPath addingPath, bool connect)
		{
			_theObject.AddPath((System.Drawing.Drawing2D.GraphicsPath)(addingPath.TheObject), connect);
		}

		void IGraphicsPath.AddPie(Rectangle rect, float startAngle, float sweepAngle)
		{
			_theObject.AddPie(rect.ToRectangle(), startAngle, sweepAngle);
		}

		void IGraphicsPath.AddPie(int x, int y, int width, int height, float startAngle, float sweepAngle)
		{
			_theObject.AddPie(x, y, width, height, startAngle, sweepAngle);
		}

		void IGraphicsPath.AddPie(float x, float y, float width, float height, float startAngle, float sweepAngle)
		{
			_theObject.AddPie(x, y, width, height, startAngle, sweepAngle);
		}

		void IGraphicsPath.AddPolygon()
		{
			_theObject.AddPolygon(_points);
		}

		void IGraphicsPath.AddPolygonF()
		{
			_theObject.AddPolygon(_pointsF);
		}

		void IGraphicsPath.AddRectangle(Rectangle rect)
		{
			_theObject.AddRectangle(rect.ToRectangle());
		}

		void IGraphicsPath.AddRectangleF(RectangleF rect)
		{
			_theObject.AddRectangle(rect.ToRectangleF());
		}

		void IGraphicsPath.AddRectangles()
		{
			_theObject.AddRectangles(_rectangles);
		}

		void IGraphicsPath.AddRectanglesF()
		{
			_theObject.AddRectangles(_rectanglesF);
		}
		
		/// <summary>
		/// Each AddString overload builds a FontFamily from the name, which throws
		/// ArgumentException if no installed font has that name. The RalteRex FontStyle is passed
		/// as an int, since that is the type the System.Drawing method takes.
		/// </summary>
		void IGraphicsPath.AddString(string s, string fontName, FontStyle fontStyle, float emSize, Point origin)
		{
			System.Drawing.FontFamily fontFamily = new System.Drawing.FontFamily(fontName);
			_theObject.AddString(s, fontFamily, (int)fontStyle, emSize, origin.ToPoint(), System.Drawing.StringFormat.GenericDefault);
		}

		void IGraphicsPath.AddString(string s, string fontName, FontStyle fontStyle, float emSize, PointF origin)
		{
			System.Drawing.FontFamily fontFamily = new System.Drawing.FontFamily(fontName);
			_theObject.AddString(s, fontFamily, (int)fontStyle, emSize, origin.ToPoint(), System.Drawing.StringFormat.GenericDefault);
		}

		void IGraphicsPath.AddString(string s, string fontName, FontStyle fontStyle, float emSize, Rectangle layoutRect)
		{
			System.Drawing.FontFamily fontFamily = new System.Drawing.FontFamily(fontName);
			_theObject.AddString(s, fontFamily, (int)fontStyle, emSize, layoutRect.ToRectangle(), System.Drawing.StringFormat.GenericDefault);
		}

		void IGraphicsPath.AddString(string s, string fontName, FontStyle fontStyle, float emSize, RectangleF layoutRect)
		{
			System.Drawing.FontFamily fontFamily = new System.Drawing.FontFamily(fontName);
			_theObject.AddString(s, fontFamily, (int)fontStyle, emSize, layoutRect.ToRectangleF(), System.Drawing.StringFormat.GenericDefault);
		}

		void IGraphicsPath.ClearMarkers()
		{
			_theObject.ClearMarkers();
		}

		/// <summary>
		/// GraphicsPath.Clone returns a separate path, so changes to the clone do not affect this
		/// one.
		/// </summary>
		GraphicsPath IGraphicsPath.Clone()
		{
			return new GraphicsPath(_theObject.Clone());
		}

		void IGraphicsPath.CloseAllFigures()
		{
			_theObject.CloseAllFigures();
		}

		void IGraphicsPath.CloseFigure()
		{
			_theObject.CloseFigure();
		}

		/// <summary>
		/// Releases the native path; members called on this wrapper afterwards act on a disposed
		/// object.
		/// </summary>
		void IGraphicsPath.Dispose()
		{
			_theObject.Dispose();
			System.GC.SuppressFinalize(_theObject);
		}

		void IGraphicsPath.Flatten()
		{
			_theObject.Flatten();
		}

		/// <summary>
		/// Replaces curves with line segments after applying the unwrapped matrix to the path.
		/// </summary>
		void IGraphicsPath.Flatten(Matrix matrix)
		{
			_theObject.Flatten((System.Drawing.Drawing2D.Matrix)matrix.TheObject);
		}

		void IGraphicsPath.Flatten(Matrix matrix, float flatness)
		{
			_theObject.Flatten((System.Drawing.Drawing2D.Matrix)matrix.TheObject, flatness);
		}

		/// <summary>
		/// Returns the bounds as a RalteRex RectangleF built from the System.Drawing result.
		/// </summary>
		RectangleF IGraphicsPath.GetBounds()
		{
			return new RectangleF(_theObject.GetBounds());
		}

		RectangleF IGraphicsPath.GetBounds(Matrix matrix)
		{
			return new RectangleF(_theObject.GetBounds((System.Drawing.Drawing2D.Matrix)matrix.TheObject));
		}	
		
		/// <summary>
		/// Passing a pen makes the bounds include the stroke width.
		/// </summary>
		RectangleF IGraphicsPath.GetBounds(Matrix matrix, Pen pen)
		{
			return new RectangleF(_theObject.GetBounds((System.Drawing.Drawing2D.Matrix)matrix.TheObject, pen.ToPen()));
		}
 		
		PointF IGraphicsPath.GetLastPoint()
		{
			return new PointF(_theObject.GetLastPoint());
		}

		/// <summary>
		/// Tests the stroked outline drawn with the given pen, not the filled interior that
		/// IsVisible tests.
		/// </summary>
		bool IGraphicsPath.IsOutlineVisible(Point point, Pen pen)
		{
			return _theObject.IsOutlineVisible(point.ToPoint(), pen.ToPen());
		}

		bool IGraphicsPath.IsOutlineVisible(PointF point, Pen pen)
		{
			return _theObject.IsOutlineVisible(point.ToPoint(), pen.ToPen());
		}

		/// <summary>
		/// The hdc overloads build a Graphics from the device context, so the test uses that
		/// context's clip.
		/// </summary>
		bool IGraphicsPath.IsOutlineVisible(Point pt, Pen pen, int hdc)
		{
			IntPtr ptr = new IntPtr(hdc);
			Graphics g = Graphics.FromHdc(ptr);

			return _theObject.IsOutlineVisible(pt.ToPoint(), pen.ToPen(), g);
		}

		bool IGraphicsPath.IsOutlineVisible(PointF pt, Pen pen, int hdc)
		{
			IntPtr ptr = new IntPtr(hdc);
			Graphics g = Graphics.FromHdc(ptr);

			return _theObject.IsOutlineVisible(pt.ToPoint(), pen.ToPen(), g);
		}
	
		bool IGraphicsPath.IsOutlineVisible(int x, int y, Pen pen)
		{
			return _theObject.IsOutlineVisible(x, y, pen.ToPen());
		}

		bool IGraphicsPath.IsOutlineVisible(float x, float y, Pen pen)
		{
			return _theObject.IsOutlineVisible(x, y, pen.ToPen());
		}

		bool IGraphicsPath.IsOutlineVisible(int x, int y, Pen pen, int hdc)
		{
			IntPtr ptr = new IntPtr(hdc);
			Graphics g = Graphics.FromHdc(ptr);

			return _theObject.IsOutlineVisible(x, y, pen.ToPen(), g);
		}

		bool IGraphicsPath.IsOutlineVisible(float x, float y, Pen pen, int hdc)
		{
			IntPtr ptr = new IntPtr(hdc);
			Graphics g = Graphics.FromHdc(ptr);

			return _theObject.IsOutlineVisible(x, y, pen.ToPen(), g);
		}

		bool IGraphicsPath.IsVisible(Point point)
		{
			return _theObject.IsVisible(point.ToPoint());
		}

		bool IGraphicsPath.IsVisible(PointF point)
		{
			return _theObject.IsVisible(point.ToPoint());
		}

		bool IGraphicsPath.IsVisible(Point pt, int hdc)
		{
			IntPtr ptr = new IntPtr(hdc);
			Graphics g = Graphics.FromHdc(ptr);

			return _theObject.IsVisible(pt.ToPoint(), g);
		}

		bool IGraphicsPath.IsVisible(PointF pt, int hdc)
		{
			IntPtr ptr = new IntPtr(hdc);
			Graphics g = Graphics.FromHdc(ptr);

			return _theObject.IsVisible(pt.ToPoint(), g);
		}

		bool IGraphicsPath.IsVisible(int x, int y)
		{			
			return _theObject.IsVisible(x, y);
		}

		bool IGraphicsPath.IsVisible(float x, float y)
		{		
			return _theObject.IsVisible(x, y);
		}

		bool IGraphicsPath.IsVisible(int x, int y, int hdc)
		{
			IntPtr ptr = new IntPtr(hdc);
			Graphics g = Graphics.FromHdc(ptr);
		
			return _theObject.IsVisible(x, y, g);
		}

		bool IGraphicsPath.IsVisible(float x, float y, int hdc)
		{
			IntPtr ptr = new IntPtr(hdc);
			Graphics g = Graphics.FromHdc(ptr);
		
			return _theObject.IsVisible(x, y, g);
		}

		void IGraphicsPath.Reset()
		{
			_theObject.Reset();
		}

		void IGraphicsPath.Reverse()
		{
			_theObject.Reverse();
		}

		void IGraphicsPath.SetMarkers()
		{
			_theObject.SetMarkers();
		}

		void IGraphicsPath.StartFigure()
		{
			_theObject.StartFigure();
		}

		void IGraphicsPath.Transform(Matrix matrix)
		{
			_theObject.Transform((System.Drawing.Drawing2D.Matrix)matrix.TheObject);
		}

		/// <summary>
		/// The staged _pointsF give the destination: three points for a parallelogram or four for a
		/// quadrilateral, onto which srcRect is mapped.
		/// </summary>
		void IGraphicsPath.Warp(RectangleF srcRect)
		{
			_theObject.Warp(_pointsF, srcRect.ToRectangleF());
		}

		void IGraphicsPath.Warp(RectangleF srcRect, Matrix matrix)
		{
			_theObject.Warp(_pointsF, srcRect.ToRectangleF(), (System.Drawing.Drawing2D.Matrix)matrix.TheObject);
		}

		void IGraphicsPath.Warp(RectangleF srcRect, Matrix matrix, WarpMode warpMode)
		{
			_theObject.Warp(_pointsF, srcRect.ToRectangleF(), (System.Drawing.Drawing2D.Matrix)matrix.TheObject, (System.Drawing.Drawing2D.WarpMode)warpMode);
		}

		void IGraphicsPath.Warp(RectangleF srcRect, Matrix matrix, WarpMode warpMode, float flatness)
		{
			_theObject.Warp(_pointsF, srcRect.ToRectangleF(), (System.Drawing.Drawing2D.Matrix)matrix.TheObject, (System.Drawing.Drawing2D.WarpMode)warpMode, flatness);
		}

		void IGraphicsPath.Widen(Pen pen)
		{
			_theObject.Widen(pen.ToPen());
		}

		void IGraphicsPath.Widen(Pen pen, Matrix matrix)
		{
			_theObject.Widen(pen.ToPen(), (System.Drawing.Drawing2D.Matrix)matrix.TheObject);
		}

		void IGraphicsPath.Widen(Pen pen, Matrix matrix, float flatness)
		{
			_theObject.Widen(pen.ToPen(), (System.Drawing.Drawing2D.Matrix)matrix.TheObject, flatness);
		}

		/// <summary>
		/// Cast by number in both directions, so RalteRex FillMode must keep the values of
		/// System.Drawing.Drawing2D.FillMode.
		/// </summary>
		FillMode IGraphicsPath.FillMode
		{
			get
			{				
				return (FillMode)_theObject.FillMode;
			}

			set
			{
				_theObject.FillMode = (System.Drawing.Drawing2D.FillMode)value;
			}
		}

		/// <summary>
		/// Each read wraps the current _points array in a new Points object, which is null if
		/// PointsCount was never set.
		/// </summary>
		IPointsIndexProperty IGraphicsPath.Points
		{
			get
			{
				return new Points(_points);
			}
		}

		/// <summary>
		/// Reading needs the array to exist, that is PointsCount must have been set; setting
		/// allocates a new zero-filled array and discards any staged points.
		/// </summary>
		int IGraphicsPath.PointsCount
		{
			get
			{
				return _points.Length;
			}

			set
			{
				_points = new System.Drawing.Point[value];
			}
		}

		IPointsFIndexProperty IGraphicsPath.PointsF
		{
			get
			{	
				return new PointsF(_pointsF);
			}
		}

		/// <summary>
		/// Same rule for the PointF staging array: for example setting 4 gives four points at (0,
		/// 0) until they are filled.
		/// </summary>
		int IGraphicsPath.PointsFCount
		{
			get
			{
				return _pointsF.Length;
			}

			set
			{
				_pointsF = new System.Drawing.PointF[value];
			}
		}

		/// <summary>
		/// Wraps the current _rectangles array, which AddRectangles reads, in a new index object on
		/// each read.
		/// </summary>
		IRectanglesIndexProperty IGraphicsPath.Rectangles
		{
			get
			{	
				return new RectanglesIndexProperty(_rectangles);
			}
		}

		int IGraphicsPath.RectanglesCount
		{
			get
			{
				return _rectangles.Length;
			}

			set
			{
				_rectangles = new System.Drawing.Rectangle[value];
			}
		}

		IRectanglesFIndexProperty IGraphicsPath.RectanglesF
		{
			get
			{
				return new RectanglesFIndexProperty(_rectanglesF);
			}
		}

		/// <summary>
		/// Setting allocates a new zero-filled RectangleF array, replacing any values staged for
		/// AddRectanglesF.
		/// </summary>
		int IGraphicsPath.RectanglesFCount
		{
			get
			{
				return _rectanglesF.Length;
			}

			set
			{
				_rectanglesF = new System.Drawing.RectangleF[value];
			}
		}
		#endregion
	}
}
