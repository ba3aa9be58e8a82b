/*
 * Declares the COM-visible contracts through which COM and script clients reach .NET drawing,
 * cursor, date-time and Leadtools raster-buffer types. Most interfaces mirror members of
 * System.Drawing, System.Windows.Forms, System.DateTime or Leadtools types, and every overload in
 * the file carries its own DispId. Constructor overloads appear as Ctor methods, since COM creates
 * objects without arguments. Arrays cross the boundary through the IndexProperty interfaces, which
 * offer an indexer plus bulk CopyFrom and CopyTo. Each member that returns such an interface is
 * paired with an int Count property, and several parameterless methods such as AddLines or
 * TransformPoints take no point arguments, leaving those collections as the interface's only point
 * input.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Leadtools;

namespace RalteRex 
{
   #region Core

   /// <summary>
   /// Dual, so clients can call through the vtable or late-bound through IDispatch. The fixed Guid
   /// is the interface identity stored in registered type libraries, so changing it breaks clients
   /// built against the old one. The bulk copies are asymmetric: CopyFrom reads plain DateTime
   /// values while CopyTo writes IDateTime objects.
   /// </summary>
   [ComVisible(true), Guid("016503A7-B1BA-11CE-ABC6-F5B2E79D9E3F"), InterfaceType(ComInterfaceType.InterfaceIsDual)]
   public interface IDateTimeIndexProperty
   {
      /// <summary>
      /// Gets or sets the specified element in the array.
      /// </summary>
      /// <param name="Index">Index of the element to get or set.</param>
      [DispId(1)]
      DateTime this[int Index] { get; set; }

      /// <summary>
      /// Copies the specified number of elements from the original array to the 
      /// current array, starting at the specified element.
      /// </summary>
      /// <param name="source">Source array from which elements will be copied.</param>
      /// <param name="sourceIndex">The zero-based index in the source array at which 
      /// copying begins.</param>
      /// <param name="destinationIndex">The zero-based index in the destination array 
      /// at which storing begins.</param>
      /// <param name="length">The number of elements to copy.</param>
      [DispId(2)]
      void CopyFrom(ref DateTime[] source, int sourceIndex, int destinationIndex, int length);
      
      /// <summary>
      /// Copies the specified number of elements from the current array to the target Array, 
      /// starting at the specified element.
      /// </summary>
      /// <param name="destination">Destination array to which the elements will be copied.</param>
      /// <param name="sourceIndex">The zero-based index in the source array at which 
      /// copying begins.</param>
      /// <param name="destinationIndex">The zero-based index in the destination array 
      /// at which storing begins.</param>
      /// <param name="length">The number of elements to copy.</param>
      [DispId(3)]
      void CopyTo(ref IDateTime[] destination, int sourceIndex, int destinationIndex, int length);
   }

   /// <summary>
   /// Same shape as the Int32 and Double variants, differing only in element type; here CopyFrom
   /// and CopyTo both use Int16[], so one array type flows in both directions.
   /// </summary>
   [ComVisible(true), Guid("0165022B-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   [InterfaceType(ComInterfaceType.InterfaceIsDual)]
   public interface IInt16IndexProperty
   {
      [DispId(1)]
      short this[int Index] { get; set; }
      [DispId(2)]
      void CopyFrom(ref Int16[] source, int sourceIndex, int destinationIndex, int length);
      [DispId(3)]
      void CopyTo(ref Int16[] destination, int sourceIndex, int destinationIndex, int length);
   }

   /// <summary>
   /// 32-bit integer counterpart of IInt16IndexProperty, with the same DispId layout of 1 for the
   /// indexer, 2 for CopyFrom and 3 for CopyTo.
   /// </summary>
   [ComVisible(true), Guid("0165021E-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   [InterfaceType(ComInterfaceType.InterfaceIsDual)]
   public interface IInt32IndexProperty
   {
      [DispId(1)]
      int this[int Index] { get;set; }
      [DispId(2)]
      void CopyFrom(ref int[] source, int sourceIndex, int destinationIndex, int length);
      [DispId(3)]
      void CopyTo(ref int[] destination, int sourceIndex, int destinationIndex, int length);
   }
    
   /// <summary>
   /// Double-precision counterpart; late-bound callers that cached DispIds 1 to 3 rely on this
   /// layout being shared across the index-property interfaces.
   /// </summary>
   [ComVisible(true), Guid("0165022E-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   [InterfaceType(ComInterfaceType.InterfaceIsDual)]
   public interface IDoubleIndexProperty
   {
      [DispId(1)]
      double this[int Index] { get; set; }
      [DispId(2)]
      void CopyFrom(ref double[] source, int sourceIndex, int destinationIndex, int length);
      [DispId(3)]
      void CopyTo(ref double[] destination, int sourceIndex, int destinationIndex, int length);
   }

   /// <summary>
   /// IDispatch-only, so it is reachable only by late binding through Invoke with these DispIds,
   /// not by vtable calls.
   /// </summary>
   [ComVisible(true), Guid("01650209-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
   public interface IPen
   {
      [DispId(1)]
      float PenWidth { get; set; }
      [DispId(2)]
      PenStyle PenStyle { get; set; }
      /// <summary>
      /// Color crosses the boundary as a plain int rather than a System.Drawing.Color value.
      /// </summary>
      [DispId(3)]
      int PenColor { get; set; }
      /// <summary>
      /// Exposed because a COM client cannot use a using block; it must call Dispose itself to end
      /// the object's lifetime deterministically.
      /// </summary>
      [DispId(4)]
      void Dispose();
   }

   [ComVisible(true), Guid("016503A1-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
   public interface ICursor
   {
      /// <summary>
      /// Ctor overloads stand in for constructors, because a COM-created .NET object is built with
      /// no arguments and must be initialised afterwards. The handle travels as a 32-bit int.
      /// </summary>
      [DispId(1)]
      void Ctor(int handle);
      [DispId(2)]
      void Ctor(string fileName);

      /// <summary>
      /// Unlike the other two Ctor overloads, this one returns a Cursor object to the caller.
      /// </summary>
      [DispId(3)]
      Cursor Ctor(Cursors cursorType);

      /// <summary>
      /// The device context is passed as an int handle, so the caller supplies a raw HDC value
      /// rather than a Graphics object.
      /// </summary>
      [DispId(4)]
      void Draw(int hdc, Rectangle targetRect);
      [DispId(5)]
      void DrawStretched(int hdc, Rectangle targetRect);
      [DispId(6)]
      void Hide();
      [DispId(7)]
      void Show();
      /// <summary>
      /// Exported as its own named member at DispId 8, separate from object.Equals, and it takes a
      /// Cursor rather than an ICursor.
      /// </summary>
      [DispId(8)]
      bool Equals(Cursor cursor);
      [DispId(9)]
      Rectangle Clip { get; set; }
      [DispId(10)]
      Cursor Current { get; set; }
      [DispId(11)]
      int Handle { get; }
      [DispId(12)]
      Point HotSpot { get; }
      [DispId(13)]
      Point Position { get; set; }
      [DispId(14)]
      Size Size { get; }
   }

   /// <summary>
   /// Ctor overloads at DispIds 1 to 7 follow the DateTime constructor forms, with and without a
   /// DateTimeKind.
   /// </summary>
   [ComVisible(true), Guid("016503A6-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
   public interface IDateTime
   {
      [DispId(1)]
      void Ctor(long ticks);
      [DispId(2)]
      void Ctor(long ticks, DateTimeKind kind);
      [DispId(3)]
      void Ctor(int year, int month, int day);
      [DispId(4)]
      void Ctor(int year, int month, int day, int hour, int minute, int second);
      [DispId(5)]
      void Ctor(int year, int month, int day, int hour, int minute, int second, DateTimeKind kind);
      [DispId(6)]
      void Ctor(int year, int month, int day, int hour, int minute, int second, int millisecond);
      [DispId(7)]
      void Ctor(int year, int month, int day, int hour, int minute, int second, int millisecond, DateTimeKind kind);
      [DispId(8)]
      DateTime AddDays(double value);
      [DispId(9)]
      DateTime AddHours(double value);
      [DispId(10)]
      DateTime AddMilliseconds(double value);
      [DispId(11)]
      DateTime AddMinutes(double value);
      [DispId(12)]
      DateTime AddMonths(int months);
      [DispId(13)]
      DateTime AddSeconds(double value);
      /// <summary>
      /// Takes an int where DateTime.AddTicks takes a long, so one call moves at most 2,147,483,647
      /// ticks of 100 ns, about 214.7 seconds.
      /// </summary>
      [DispId(14)]
      DateTime AddTicks(int value);
      [DispId(15)]
      DateTime AddYears(int value);
      [DispId(16)]
      int DaysInMonth(int year, int month);
      [DispId(17)]
      bool Equals(DateTime value);
      [DispId(18)]
      bool IsDaylightSavingTime();
      /// <summary>
      /// Takes the year as an argument. Like Now, Today and UtcNow below, it is an instance member
      /// because a COM interface has no static members.
      /// </summary>
      [DispId(19)]
      bool IsLeapYear(int year);
      [DispId(20)]
      DateTime ToLocalTime();
      [DispId(21)]
      string ToLongDateString();
      [DispId(22)]
      string ToLongTimeString();
      [DispId(23)]
      string ToShortDateString();
      [DispId(24)]
      string ToShortTimeString();
      [DispId(25)]
      DateTime ToUniversalTime();
      [DispId(26)]
      DateTime Date { get; }
      [DispId(27)]
      int Day { get; }
      [DispId(28)]
      DayOfWeek DayOfWeek { get; }
      [DispId(29)]
      int DayOfYear { get; }
      [DispId(30)]
      int Hour { get; }
      [DispId(31)]
      DateTimeKind Kind { get; }
      [DispId(32)]
      int Millisecond { get; }
      [DispId(33)]
      int Minute { get; }
      [DispId(34)]
      int Month { get; }
      /// <summary>
      /// Now, Today and UtcNow are read through an instance even though DateTime defines them as
      /// statics.
      /// </summary>
      [DispId(35)]
      DateTime Now { get; }
      [DispId(36)]
      int Second { get; }
      [DispId(37)]
      long Ticks { get; }
      [DispId(38)]
      DateTime Today { get; }
      [DispId(39)]
      DateTime UtcNow { get; }
      [DispId(40)]
      int Year { get; }
   }

   [ComVisible(true), Guid("01650345-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
   public interface IFont
   {
      /// <summary>
      /// No DispId attributes here, so the runtime assigns the dispatch identifiers itself.
      /// Reordering these properties can therefore change the numbers late-bound clients see.
      /// </summary>
      bool Bold { get; set; }
      string Name { get; set; }
      bool Italic { get; set; }
      float Size { get; set; }
      bool Strikeout { get; set; }
      bool Underline { get; set; }
   }

   /// <summary>
   /// DispIds start at 2 and leave gaps; late-bound callers that cache these numbers depend on each
   /// member keeping its current value.
   /// </summary>
   [ComVisible(true), Guid("01650208-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
   public interface IMatrix
   {
      [DispId(2)]
      void Ctor(Rectangle rect);
      [DispId(3)]
      void Ctor(RectangleF rect);
      
      [DispId(4)]
      void Ctor(float m11, float m12, float m21, float m22, float dx, float dy);
      [DispId(6)]
      Matrix Clone();
      [DispId(7)]
      void Dispose();
      [DispId(12)]
      void Invert();
      [DispId(13)]
      void Multiply(Matrix matrix);
      [DispId(14)]
      void Multiply(Matrix matrix, MatrixOrder order);
      [DispId(15)]
      void Reset();
      [DispId(16)]
      void Rotate(float angle);
      [DispId(17)]
      void Rotate(float angle, MatrixOrder order);
      /// <summary>
      /// RotateAt without a point sits at DispId 18, while the overload taking a PointF was placed
      /// at DispId 43, after the properties.
      /// </summary>
      [DispId(18)]
      void RotateAt(float angle);
      [DispId(19)]
      void RotateAt(float angle, MatrixOrder order);
      [DispId(20)]
      void ScaleMatrix(float scaleX, float scaleY);
      [DispId(21)]
      void ScaleMatrix(float scaleX, float scaleY, MatrixOrder order);
      [DispId(23)]
      void Shear(float shearX, float shearY);
      [DispId(24)]
      void Shear(float shearX, float shearY, MatrixOrder order);
      /// <summary>
      /// The transform methods take no arrays; the interface's point input is the Points and
      /// PointsF collections, sized through PointsCount and PointsFCount.
      /// </summary>
      [DispId(25)]
      void TransformPoints();
      [DispId(26)]
      void TransformPointsF(); 
      [DispId(27)]
      void TransformVectors();
      [DispId(28)]
      void TransformVectorsF();
      [DispId(29)]
      void Translate(float offsetX, float offsetY);
      [DispId(30)]
      void Translate(float offsetX, float offsetY, MatrixOrder order);
      [DispId(31)]
      void VectorTransformPoints();
      [DispId(33)]
      bool IsIdentity { get; }
      [DispId(34)]
      bool IsInvertible { get; }
      [DispId(35)]
      float OffsetX { get; }
      [DispId(36)]
      float OffsetY{ get; }
      [DispId(37)]
      IPointsIndexProperty Points { get; }
      [DispId(38)]
      int PointsCount { get; set; }
      [DispId(39)]
      IPointsFIndexProperty PointsF { get; }
      [DispId(40)]
      int PointsFCount { get; set; }
      /// <summary>
      /// Elements is read-only, and ElementsCount has only a getter, unlike the settable point
      /// counts.
      /// </summary>
      [DispId(41)]
      IReadonlyfloatIndexProperty Elements { get; }
      [DispId(42)]
      int ElementsCount { get; }
      [DispId(43)]
      void RotateAt(float angle, PointF point);
   }

   /// <summary>
   /// Integer and float forms mostly use an F suffix, but AddPie, AddString and IsVisible keep one
   /// name for both, and each overload still gets a distinct DispId.
   /// </summary>
   [ComVisible(true), Guid("0165034C-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
   public interface IGraphicsPath
   {
      [DispId(1)]
      void AddArc(Rectangle rect, float startAngle, float sweepAngle);
      [DispId(2)]
      void AddArcF(RectangleF rect, float startAngle, float sweepAngle);    
      [DispId(3)]
      void AddArc(int x, int y, int width, int height, float startAngle, float sweepAngle);
      [DispId(4)]
      void AddArcF(float x, float y, float width, float height, float startAngle, float sweepAngle);    
      [DispId(5)]
      void AddBezier(Point pt1, Point pt2, Point pt3, Point pt4);
      [DispId(6)]
      void AddBezierF(PointF pt1, PointF pt2, PointF pt3, PointF pt4);    
      [DispId(7)]
      void AddBezier(int x1, int y1, int x2, int y2, int x3, int y3, int x4, int y4);
      [DispId(8)]
      void AddBezierF(float x1, float y1, float x2, float y2, float x3, float y3, float x4, float y4);    
      /// <summary>
      /// Parameterless like AddLines, AddPolygon and AddRectangles; the only point and rectangle
      /// input the interface offers for them is the Points, PointsF, Rectangles and RectanglesF
      /// collections.
      /// </summary>
      [DispId(9)]
      void AddBeziers();
      [DispId(10)]
      void AddBeziersF();
      [DispId(11)]
      void AddClosedCurve();
      [DispId(12)]
      void AddClosedCurveF();    
      [DispId(13)]
      void AddClosedCurve(float tension);
      [DispId(14)]
      void AddClosedCurveF(float tension);    
      [DispId(15)]
      void AddCurve();
      [DispId(16)]
      void AddCurveF();
      [DispId(17)]
      void AddCurve(float tension);
      [DispId(18)]
      void AddCurveF(float tension);
      [DispId(19)]
      void AddCurve(int offset, int numberOfSegments, float tension);
      [DispId(20)]
      void AddCurveF(int offset, int numberOfSegments, float tension);  
      [DispId(21)]
      void AddEllipse(Rectangle rect);
      [DispId(22)]
      void AddEllipseF(RectangleF rect);
      [DispId(23)]
      void AddEllipse(int x, int y, int width, int height);
      [DispId(24)]
      void AddEllipseF(float x, float y, float width, float height);  
      [DispId(25)]
      void AddLine(Point pt1, Point pt2);
      [DispId(26)]
      void AddLineF(PointF pt1, PointF pt2);    
      [DispId(27)]
      void AddLine(int x1, int y1, int x2, int y2);
      [DispId(28)]
      void AddLineF(float x1, float y1, float x2, float y2);    
      [DispId(29)]
      void AddLines();
      [DispId(30)]
      void AddLinesF();
      /// <summary>
      /// Takes a .NET GraphicsPath, so a COM caller must pass a GraphicsPath instance rather than
      /// an IGraphicsPath.
      /// </summary>
      [DispId(31)]
      void AddPath(GraphicsPath addingPath, bool connect);  
      [DispId(32)]
      void AddPie(Rectangle rect, float startAngle, float sweepAngle);
      [DispId(33)]
      void AddPie(int x, int y, int width, int height, float startAngle, float sweepAngle);
      [DispId(34)]
      void AddPie(float x, float y, float width, float height, float startAngle, float sweepAngle);    
      [DispId(35)]
      void AddPolygon();
      [DispId(36)]
      void AddPolygonF();
      [DispId(37)]
      void AddRectangle(Rectangle rect);
      [DispId(38)]
      void AddRectangleF(RectangleF rect);
      [DispId(39)]
      void AddRectangles();
      [DispId(40)]
      void AddRectanglesF();    
      [DispId(41)]
      void AddString(string s, string fontName, FontStyle fontStyle, float emSize, Point origin);
      [DispId(42)]
      void AddString(string s, string fontName, FontStyle fontStyle, float emSize, PointF origin);
      [DispId(43)]
      void AddString(string s, string fontName, FontStyle fontStyle, float emSize, Rectangle layoutRect);
      [DispId(44)]
      void AddString(string s, string fontName, FontStyle fontStyle, float emSize, RectangleF layoutRect);  
      [DispId(45)]
      void ClearMarkers();
      [DispId(46)]
      GraphicsPath Clone();
      [DispId(47)]
      void CloseAllFigures();
      [DispId(48)]
      void CloseFigure();
      [DispId(49)]
      void Dispose();
      [DispId(50)]
      void Flatten();
      [DispId(51)]
      void Flatten(Matrix matrix);
      [DispId(52)]
      void Flatten(Matrix matrix, float flatness);  
      [DispId(53)]
      RectangleF GetBounds();
      [DispId(54)]
      RectangleF GetBounds(Matrix matrix);    
      [DispId(55)]
      RectangleF GetBounds(Matrix matrix, Pen pen);  
      [DispId(56)]
      PointF GetLastPoint();
      [DispId(57)]
      bool IsOutlineVisible(Point point, Pen pen);
      [DispId(58)]
      bool IsOutlineVisible(PointF point, Pen pen);
      /// <summary>
      /// Overloads with an int hdc pass a raw device-context handle as a 32-bit integer.
      /// </summary>
      [DispId(59)]
      bool IsOutlineVisible(Point pt, Pen pen, int hdc);
      [DispId(60)]
      bool IsOutlineVisible(PointF pt, Pen pen, int hdc);
      [DispId(61)]
      bool IsOutlineVisible(int x, int y, Pen pen);
      [DispId(62)]
      bool IsOutlineVisible(float x, float y, Pen pen);
      [DispId(63)]
      bool IsOutlineVisible(int x, int y, Pen pen, int hdc);
      [DispId(64)]
      bool IsOutlineVisible(float x, float y, Pen pen, int hdc);  
      [DispId(65)]
      bool IsVisible(Point point);
      [DispId(66)]
      bool IsVisible(PointF point); 
      [DispId(67)]
      bool IsVisible(Point pt, int hdc);
      [DispId(68)]
      bool IsVisible(PointF pt, int hdc);
      [DispId(69)]
      bool IsVisible(int x, int y);
      [DispId(70)]
      bool IsVisible(float x, float y);
      [DispId(71)]
      bool IsVisible(int x, int y, int hdc);
      [DispId(72)]
      bool IsVisible(float x, float y, int hdc);    
      [DispId(73)]
      void Reset();
      [DispId(74)]
      void Reverse();
      [DispId(75)]
      void SetMarkers();
      [DispId(76)]
      void StartFigure();
      [DispId(77)]
      void Transform(Matrix matrix);    
      [DispId(78)]
      void Warp(RectangleF srcRect);
      [DispId(79)]
      void Warp(RectangleF srcRect, Matrix matrix);
      [DispId(80)]
      void Warp(RectangleF srcRect, Matrix matrix, WarpMode warpMode);
      [DispId(81)]
      void Warp(RectangleF srcRect, Matrix matrix, WarpMode warpMode, float flatness);    
      [DispId(82)]
      void Widen(Pen pen);
      [DispId(83)]
      void Widen(Pen pen, Matrix matrix);
      [DispId(84)]
      void Widen(Pen pen, Matrix matrix, float flatness);  
      [DispId(85)]
      FillMode FillMode { get;set; }
      [DispId(86)]
      IPointsIndexProperty Points { get; }
      /// <summary>
      /// Settable count paired with the Points collection; RectanglesCount and the F variants
      /// follow the same pattern.
      /// </summary>
      [DispId(87)]
      int PointsCount { get; set; }
      [DispId(88)]
      IPointsFIndexProperty PointsF { get; }
      [DispId(89)]
      int PointsFCount { get; set; }    
      [DispId(90)]
      IRectanglesIndexProperty Rectangles { get; }
      [DispId(91)]
      int RectanglesCount { get; set; }
      [DispId(92)]
      IRectanglesFIndexProperty RectanglesF { get; }
      [DispId(93)]
      int RectanglesFCount { get; set; }
   }

   /// <summary>
   /// IDispatch-only wrapper for integer coordinates, returned by the IPointsIndexProperty indexer
   /// so COM callers can read or write X and Y.
   /// </summary>
   [ComVisible(true), Guid("01650222-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
   public interface IPoint
   {
      int X { get; set; }
      int Y { get; set; }
   }

   [ComVisible(true), Guid("01650224-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
   public interface IPointF
   {
      float X { get; set; }
      float Y { get; set; }
   }
    
   /// <summary>
   /// The indexer hands out IPointF wrappers rather than PointF structs, and CopyFrom accepts
   /// PointF[] while CopyTo fills IPointF[].
   /// </summary>
   [ComVisible(true), Guid("01650223-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   [InterfaceType(ComInterfaceType.InterfaceIsDual)]
   public interface IPointsFIndexProperty
   {
      [DispId(1)]
      IPointF this[int Index] { get; set; }
      
      /// <summary>
      /// ComVisible(false) hides Index from COM type information, so only .NET callers see it, even
      /// though it holds DispId 2. The point-taking methods therefore sit at DispIds 3 and 4,
      /// unlike IPointsIndexProperty, which uses 2 and 3.
      /// </summary>
      [DispId(2), ComVisible(false)]
      int Index { get; }
      
      [DispId(3)]
      void CopyFrom(ref PointF[] source, int sourceIndex, int destinationIndex, int length);
      
      [DispId(4)]
      void CopyTo(ref IPointF[] destination, int sourceIndex, int destinationIndex, int length);
   }

   [ComVisible(true), Guid("01650221-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   [InterfaceType(ComInterfaceType.InterfaceIsDual)]
   public interface IPointsIndexProperty
   {
      [DispId(1)]
      IPoint this[int Index] { get; set; }
      [DispId(2)]
      void CopyFrom(ref Point[] source, int sourceIndex, int destinationIndex, int length);
      [DispId(3)]
      void CopyTo(ref IPoint[] destination, int sourceIndex, int destinationIndex, int length);
   }

   /// <summary>
   /// ComImport marks this as a declaration of an existing COM interface identified by its Guid. As
   /// an IUnknown-based interface it is called purely through the vtable, so method order must
   /// match the native layout.
   /// </summary>
   [ComImport, ComVisible(false), Guid("CB5BDC81-93C1-11CF-8F20-00805F2CD064")]
   [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
   public interface IObjectSafety
   {
      /// <summary>
      /// PreserveSig makes the method return the HRESULT as an int instead of throwing, so an
      /// implementation signals success with 0 and failure with an error code.
      /// </summary>
      [PreserveSig]
      int GetInterfaceSafetyOptions(ref Guid riid, out int pdwSupportedOptions, out int pdwEnabledOptions);
      /// <summary>
      /// dwOptionSetMask selects which option bits to change and dwEnabledOptions gives their new
      /// values.
      /// </summary>
      [PreserveSig]
      int SetInterfaceSafetyOptions(ref Guid riid, int dwOptionSetMask, int dwEnabledOptions);
   }
   #endregion

   #region Codecs

   /// <summary>
   /// Convert takes an offset rather than a byte array; the interface's byte data lives in
   /// ConvertBuffer, sized through ConvertBufferCount, with InPalette and OutPalette as colour
   /// tables.
   /// </summary>
   [ComVisible(true), Guid("0165020C-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
   public interface IRasterBufferConverter
   {
      [DispId(3)]
      void Convert(int bufferOffset, int width, int inBitsPerPixel, int outBitsPerPixel, RasterByteOrder inOrder, RasterByteOrder outOrder, int alpha);
      /// <summary>
      /// Extends the first form with a lowBit and highBit pair and RasterConvertBufferFlags,
      /// keeping the same offset, width, bit depths and byte orders.
      /// </summary>
      [DispId(4)]
      void Convert(int bufferOffset, int width, int inBitsPerPixel, int outBitsPerPixel, RasterByteOrder inOrder, RasterByteOrder outOrder, int lowBit, int highBit, int alpha, RasterConvertBufferFlags flags);   
      /// <summary>
      /// Takes separate input and output widths, unlike Convert, which uses one width for both
      /// sides.
      /// </summary>
      [DispId(5)]
      int CalculateConvertSize(int inWidth, int inBitsPerPixel, int outWidth, int outBitsPerPixel);   
      [DispId(6)]
      IByteIndexProperty ConvertBuffer { get; }
      [DispId(7)]
      int ConvertBufferCount { get; set; }
      [DispId(9)]
      IRasterColorIndexProperty InPalette { get; }
      [DispId(10)]
      int InPaletteCount { get; set; }
      [DispId(12)]
      IRasterColorIndexProperty OutPalette { get; }
      [DispId(13)]
      int OutPaletteCount { get; set; }     
   }

   /// <summary>
   /// Element type is Leadtools RasterMarkerMetadata; CopyTo writes IRasterMarkerMetadata wrappers
   /// rather than the metadata objects themselves.
   /// </summary>
   [ComVisible(true), Guid("01650225-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   [InterfaceType(ComInterfaceType.InterfaceIsDual)]
   public interface IMarkersIndexProperty
   {
      [DispId(1)]
      RasterMarkerMetadata this[int Index] { get; set; }
      [DispId(2)]
      void CopyFrom(ref RasterMarkerMetadata[] source, int sourceIndex, int destinationIndex, int length);
      [DispId(3)]
      void CopyTo(ref IRasterMarkerMetadata[] destination, int sourceIndex, int destinationIndex, int length);
   } 

   /// <summary>
   /// Start takes the old and new dimensions, and ResizeBuffer takes an offset, a row and a bit
   /// depth. Its byte data is exposed through ResizedBuffer and ResizedBufferCount, while
   /// CopyRepetitions and LineWidth are read-only.
   /// </summary>
   [ComVisible(true), Guid("0165020D-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
   public interface IRasterBufferResize
   {
      [DispId(2)]
      int CopyRepetitions { get; }
      [DispId(3)]
      int LineWidth { get; }
      [DispId(5)]
      void ResizeBuffer(int bufferOffset, int row, int bitsPerPixel);
      [DispId(6)]
      void Start(int oldWidth, int oldHeight, int newWidth, int newHeight);
      [DispId(7)]
      void Stop();
      [DispId(8)]
      IByteIndexProperty ResizedBuffer { get; }
      [DispId(9)]
      int ResizedBufferCount { get; set; }
   }
    #endregion
}
