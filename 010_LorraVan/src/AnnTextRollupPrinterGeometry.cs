/*
 * Wraps Leadtools annotation types as COM-visible classes: a text rollup object, a printer, and
 * the length, point, rectangle, size and unit-converter values. Each class holds one Leadtools
 * object in _theObject and forwards its interface members to it. Arguments that are themselves
 * wrappers are unwrapped through TheObject and cast to the Leadtools type, and Leadtools results
 * are wrapped again in a new instance of the matching class. Unit enums cross the boundary by
 * numeric cast. AnnPrinter alone keeps state of its own: PrintImage stores the image, page and
 * container in fields that its PrintPage handler reads while the print job runs.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;

using System.Drawing.Design;


using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Printing;

using System.Runtime.CompilerServices;



using Leadtools;
using Leadtools.Codecs;
using Leadtools.WinForms;
using Leadtools.Annotations;

using LeadtoolsAnnotations = Leadtools.Annotations;

using RalteRex;
using PelbeTix;
using SytaRio;

namespace LorraVan
{
   /// <summary>
   /// Summary description for AnnTextRollupObject.
   /// </summary>
   [Guid("0165104F-B1BA-11CE-ABC6-F5B2E79D9E3F"),
   ComVisible(true),
   ClassInterface(ClassInterfaceType.None),
   ProgId("JalraVia.AnnTxtRollupObj")]
   public class AnnTextRollupObject : ObjectSafety,
      IAnnTextRollupObject
   {
      #region Private variables
      /// <summary>
      /// The wrapped Leadtools rollup object; every member below reads or writes it, and TheObject
      /// hands it to other wrappers that need to unwrap this one.
      /// </summary>
      private LeadtoolsAnnotations.AnnTextRollupObject _theObject;
      #endregion

      #region Constructors
      public AnnTextRollupObject()
      {
         // The public constructor starts from a fresh Leadtools rollup object, so a COM client
         // gets a usable instance without passing one in.
         _theObject = new LeadtoolsAnnotations.AnnTextRollupObject();
      }

      /// <summary>
      /// Used when a Leadtools rollup object already exists, as in Clone; the argument is cast, so
      /// an object of any other type throws InvalidCastException.
      /// </summary>
      internal AnnTextRollupObject(
         object theObject
         ) 
      {
         _theObject = ((LeadtoolsAnnotations.AnnTextRollupObject) theObject);
      }
      #endregion

      #region Interop_ICommon
      /// <summary>
      /// Hands out the wrapped object untyped so other wrappers can unwrap it; the internal setter
      /// casts it back under the same type rule as the internal constructor.
      /// </summary>
      public virtual object TheObject
      {
         get
         {
            return _theObject;
         }
         internal set 
         {
            _theObject = ((LeadtoolsAnnotations.AnnTextRollupObject) value);
         }
      }
      #endregion

      #region IAnnTextRollupObject Members

      /// <summary>
      /// Forwards both ways to the wrapped object; the wrapper keeps no copy of the flag.
      /// </summary>
      bool IAnnTextRollupObject.Expanded
      {
         get
         {
            return _theObject.Expanded;
         }
         set
         {
            _theObject.Expanded = value;
         }
      }

      /// <summary>
      /// Each read wraps the current Leadtools bounds in a new AnnRectangle; the setter unwraps
      /// value through TheObject, so value must be a non-null AnnRectangle.
      /// </summary>
      AnnRectangle IAnnTextRollupObject.Bounds
      {
         get
         {
			 return new AnnRectangle(_theObject.Bounds);
         }
         set
         {
            _theObject.Bounds = (LeadtoolsAnnotations.AnnRectangle) value.TheObject;
         }
      }
      /// <summary>
      /// Read-only; the id comes straight from the wrapped Leadtools object.
      /// </summary>
      int IAnnTextRollupObject.Win32ObjectId
      {
         get
         {
            return _theObject.Win32ObjectId;
         }
      }
      /// <summary>
      /// Serialization is left to the wrapped object, which writes its own data into info.
      /// </summary>
      void IAnnTextRollupObject.GetObjectData(SerializationInfo info, StreamingContext context)
      {
         _theObject.GetObjectData(info, context);
      }
      AnnTextRollupObject IAnnTextRollupObject.Clone()
      {
         // Whatever the Leadtools Clone returns is wrapped through the internal constructor, so
         // the result is a new wrapper rather than this one.
         return new AnnTextRollupObject( _theObject.Clone());
      }
      IAnnNoteObject IAnnTextRollupObject.AnnNoteObject
      {
         get
         {
            // Returns null when no wrapped object is set; otherwise each read passes this rollup's
            // wrapped object to a new AnnNoteObject.
            if (TheObject == null)
            {
               return null;
            }

            return new AnnNoteObject(TheObject);
         }
      }

      #endregion
   }
   
   /// <summary>
   /// Prints a raster image with its annotation container through System.Drawing.Printing, handing
   /// the page event to the wrapped Leadtools printer.
   /// </summary>
   [ProgId("JalraVia.AnnPrner"),
   ClassInterface(ClassInterfaceType.None),
   Guid("01651050-B1BA-11CE-ABC6-F5B2E79D9E3F"),
   ComVisible(true),
   ComSourceInterfaces(typeof(IAnnPrinterEvents))]
   public class AnnPrinter : ObjectSafety,
      IAnnPrinter
   {
      #region Private variables
      private LeadtoolsAnnotations.AnnPrinter _theObject;
      private LeadtoolsAnnotations.AnnContainer _container;
      /// <summary>
      /// _image, _page and _container are filled by PrintImage and read by PrintPage; they are how
      /// the print arguments reach the page callback raised during pd.Print().
      /// </summary>
      private Leadtools.RasterImage _image;
      private int _page;
      /// <summary>
      /// Set through the Cancel property and copied into the page event args by PrintPage.
      /// </summary>
      private bool _cancel;
      #endregion

      /// <summary>
      /// Backing delegate for OnPrintImage; PrintPage calls it before each page is printed.
      /// </summary>
      private PrintImageDelegate r;

      /// <summary>
      /// Raised to COM clients through the IAnnPrinterEvents source interface named on the class.
      /// </summary>
      public event PrintImageDelegate OnPrintImage
      {
         // Synchronized locks on this instance, so concurrent add and remove calls cannot lose a
         // handler while delegates are combined.
         [MethodImpl(MethodImplOptions.Synchronized)]
         add
         {
            r += value;
         }

         [MethodImpl(MethodImplOptions.Synchronized)]
         remove
         {
            r -= value;
         }
      }

      #region Constructors
      public AnnPrinter()
      {
         _theObject = new LeadtoolsAnnotations.AnnPrinter();
      }

      internal AnnPrinter(
         object theObject
         ) 
      {
         _theObject = ((LeadtoolsAnnotations.AnnPrinter) theObject);
      }
      #endregion

      #region Interop_ICommon
      public virtual object TheObject
      {
         get
         {
            return _theObject;
         }
         internal set 
         {
            _theObject = ((LeadtoolsAnnotations.AnnPrinter) value);
         }
      }
      #endregion


      #region IAnnPrinter Members
      /// <summary>
      /// The arguments are stored in fields first, because pd.Print() raises PrintPage, and
      /// PrintPage reads those fields to know what to print.
      /// </summary>
      void IAnnPrinter.PrintImage(String printerName, RalteRex.RasterImage image, int page, AnnContainer container)
      {
	      PrintDocument pd = new PrintDocument();

         // A null image or container is passed on as null instead of being unwrapped.
         _image = (Leadtools.RasterImage) (image == null ? null :  image.TheObject);
         _page = page;
         _container = (LeadtoolsAnnotations.AnnContainer) (container == null ? null : container.TheObject);

	      // An empty printerName keeps the default printer from PrinterSettings; printerName must
	      // not be null, since Equals is called on it.
	      if (!printerName.Equals(""))
		      pd.PrinterSettings.PrinterName = printerName;

	      // The handler goes on a PrintDocument created for this call only, so each PrintImage
	      // call has exactly one PrintPage handler.
	      pd.PrintPage += new PrintPageEventHandler(this.PrintPage);
	      pd.Print();
      }

      /// <summary>
      /// Cancel is only stored here; it takes effect when PrintPage copies it into e.Cancel at the
      /// next page event.
      /// </summary>
      bool IAnnPrinter.Cancel
      {
	      set 
	      {
		      _cancel = value;
	      }
	      get 
	      {
		      return _cancel;
	      }
      }

      SytaRio.IRasterImagePrinter IAnnPrinter.RasterImagePrinter
      {
         get
         {
            // Returns null if no wrapped printer is set; otherwise each read passes the wrapped
            // Leadtools printer to a new SytaRio.RasterImagePrinter.
            if (TheObject == null)
            {
               return null;
            }

            return new SytaRio.RasterImagePrinter(TheObject);
         }
      }

      #endregion

      /// <summary>
      /// Handler for the PrintDocument page event: OnPrintImage subscribers run first, then the
      /// Cancel flag is applied, then the stored image, page and container go to the Leadtools
      /// printer together with the event args.
      /// </summary>
      public void PrintPage(Object sender, PrintPageEventArgs e) 
      {
	      // Called with no arguments; skipped when no handler is attached.
	      if (r != null) r();
		
	      // Copied after the callbacks, so a Cancel set from inside an OnPrintImage handler
	      // already applies to this page.
	      e.Cancel = _cancel;
	      _theObject.Print(_image, _page, _container, e);
      }
   }

   /// <summary>
   /// Summary description for AnnLength.
   /// </summary>
   [Guid("01651051-B1BA-11CE-ABC6-F5B2E79D9E3F"),
   ComVisible(true),
   ClassInterface(ClassInterfaceType.None),
   ProgId("JalraVia.AnnLength")]
   public class AnnLength : ObjectSafety,
      IAnnLength
   {
      #region Private variables
      private LeadtoolsAnnotations.AnnLength _theObject;
      #endregion

      #region Constructors
      /// <summary>
      /// Leaves _theObject unassigned; a Ctor overload sets it, and every member except Empty, Add
      /// and Subtract reads it.
      /// </summary>
      public AnnLength() {}

      internal AnnLength(
         object theObject
         ) 
      {
         _theObject = ((LeadtoolsAnnotations.AnnLength) theObject);
      }
      #endregion

      #region Interop_ICommon
      public virtual object TheObject
      {
         get
         {
            return _theObject;
         }
         internal set 
         {
            _theObject = ((LeadtoolsAnnotations.AnnLength) value);
         }
      }
      #endregion

      #region IAnnLength Members

      /// <summary>
      /// Does not read this instance; it wraps the Leadtools AnnLength.Empty value in a new
      /// wrapper.
      /// </summary>
      AnnLength IAnnLength.Empty
      {
         get
         {
            return new AnnLength(LeadtoolsAnnotations.AnnLength.Empty);
         }
      }

      /// <summary>
      /// COM creates objects through the parameterless constructor, so constructor arguments are
      /// supplied afterward through Ctor; each call replaces the wrapped value.
      /// </summary>
      void IAnnLength.Ctor(float value)
      {
         _theObject = new LeadtoolsAnnotations.AnnLength( value);
      }

      void IAnnLength.Ctor(float value, AnnUnit unit)
      {
         // The unit is cast by its underlying number, so each member of LorraVan.AnnUnit must keep
         // the same value as its Leadtools AnnUnit counterpart.
         _theObject = new LeadtoolsAnnotations.AnnLength(value,(Leadtools.Annotations.AnnUnit)unit);
      }

      bool IAnnLength.IsEmpty
      {
         get
         {
            return _theObject.IsEmpty;
         }
      }

      AnnUnit IAnnLength.Unit
      {
         get
         {
            return (LorraVan.AnnUnit)_theObject.Unit;
         }
         set 
         {
            _theObject.Unit = (Leadtools.Annotations.AnnUnit)value;
         }
      }

      float IAnnLength.Value
      {
         get
         {
            return _theObject.Value;
         }
         set
         {
            _theObject.Value = value;
         }
      }

      float IAnnLength.Converted(AnnUnitConverter converter, AnnUnit unit)
      {
         // A null converter is passed on as null; otherwise the converter's wrapped Leadtools
         // object is used.
         return _theObject.Converted((LeadtoolsAnnotations.AnnUnitConverter) (converter == null ? null: converter.TheObject), (Leadtools.Annotations.AnnUnit)unit);
      }

      /// <summary>
      /// ToString, GetHashCode and Equals are explicit interface members, reached through
      /// IAnnLength; they do not override the object methods of the wrapper itself.
      /// </summary>
      String IAnnLength.ToString()
      {
         return _theObject.ToString();
      }

      int IAnnLength.GetHashCode()
      {
         return _theObject.GetHashCode();
      }

      bool IAnnLength.Equals(AnnLength obj)
      {
         // A null argument gives false; otherwise equality is decided by the wrapped Leadtools
         // values, not by wrapper identity.
         if (obj == null)
         {
            return false;
         }

         return _theObject.Equals( obj.TheObject);
      }

      /// <summary>
      /// Does not read this instance: both arguments are unwrapped, combined by the static
      /// Leadtools method and the result wrapped anew, so both must be non-null wrappers.
      /// </summary>
      AnnLength IAnnLength.Add(AnnLength l1, AnnLength l2)
      {
         LeadtoolsAnnotations.AnnLength length = LeadtoolsAnnotations.AnnLength.Add( (LeadtoolsAnnotations.AnnLength)l1.TheObject,  (LeadtoolsAnnotations.AnnLength)l2.TheObject);
         return new AnnLength( length);
      }

      AnnLength IAnnLength.Subtract(AnnLength l1, AnnLength l2)
      {
         LeadtoolsAnnotations.AnnLength length = LeadtoolsAnnotations.AnnLength.Subtract( (LeadtoolsAnnotations.AnnLength) l1.TheObject,  (LeadtoolsAnnotations.AnnLength) l2.TheObject);
         return new AnnLength( length);
      }

      /// <summary>
      /// Returns nothing and applies the conversion through the wrapped object, unlike Converted,
      /// which returns a float.
      /// </summary>
      void IAnnLength.Convert(AnnUnitConverter converter, AnnUnit unit)
      {
         _theObject.Convert( (LeadtoolsAnnotations.AnnUnitConverter) (converter == null ? null : converter.TheObject),  (Leadtools.Annotations.AnnUnit)unit); 
      }
      #endregion
   }

   /// <summary>
   /// Summary description for AnnPt.
   /// </summary>
   [Guid("01651052-B1BA-11CE-ABC6-F5B2E79D9E3F"),
   ComVisible(true),
   ClassInterface(ClassInterfaceType.None),
   ProgId("JalraVia.AnnPt")]
   public class AnnPoint : ObjectSafety,
      IAnnPoint
   {
      #region Private variables
      private LeadtoolsAnnotations.AnnPoint _theObject;
      #endregion

      #region Constructors
      /// <summary>
      /// Leaves _theObject unassigned until a Ctor overload runs; Empty, Add and Subtract do not
      /// need it.
      /// </summary>
      public AnnPoint() {}

      internal AnnPoint(
         object theObject
         ) 
      {
         _theObject = ((LeadtoolsAnnotations.AnnPoint) theObject);
      }
      #endregion

      #region Interop_ICommon
      public virtual object TheObject
      {
         get
         {
            return _theObject;
         }
         internal set 
         {
            _theObject = ((LeadtoolsAnnotations.AnnPoint) value);
         }
      }
      #endregion

      #region IAnnPoint Members

      /// <summary>
      /// Does not read this instance; it wraps the Leadtools AnnPoint.Empty value.
      /// </summary>
      AnnPoint IAnnPoint.Empty
      {
         get
         {
            return new AnnPoint(LeadtoolsAnnotations.AnnPoint.Empty);
         }
      }

      void IAnnPoint.Ctor(float x, float y)
      {
         _theObject = new LeadtoolsAnnotations.AnnPoint( x,  y);
      }

      void IAnnPoint.Ctor(float x, float y, AnnUnit unit)
      {
         _theObject = new LeadtoolsAnnotations.AnnPoint( x,  y,  (Leadtools.Annotations.AnnUnit)unit);
      }

      void IAnnPoint.Ctor(RalteRex.PointF pt)
      {
         // pt is a RalteRex.PointF and is turned into the Leadtools argument with its ToPoint, so
         // pt must not be null.
         _theObject = new LeadtoolsAnnotations.AnnPoint(pt.ToPoint());
      }

      void IAnnPoint.Ctor(RalteRex.PointF pt, AnnUnit unit)
      {
         _theObject = new LeadtoolsAnnotations.AnnPoint( pt.ToPoint(),  (Leadtools.Annotations.AnnUnit)unit);
      }

      bool IAnnPoint.IsEmpty
      {
         get
         {
            return _theObject.IsEmpty;
         }
      }

      float IAnnPoint.X
      {
         get {return _theObject.X;}
         set {_theObject.X = value;}
      }

      float IAnnPoint.Y
      {
         get {return _theObject.Y;}
         set {_theObject.Y = value;}
      }

      AnnUnit IAnnPoint.Unit
      {
         get {return (LorraVan.AnnUnit)_theObject.Unit;}
         set {_theObject.Unit = (Leadtools.Annotations.AnnUnit)value;}
      }

      float IAnnPoint.ConvertedX(AnnUnitConverter converter, AnnUnit unit)
      {
         // ConvertedX and ConvertedY each return one coordinate in the target unit as a float; a
         // null converter is passed through as null.
         return _theObject.ConvertedX( (LeadtoolsAnnotations.AnnUnitConverter) (converter == null ? null : converter.TheObject),  (Leadtools.Annotations.AnnUnit)unit);
      }

      float IAnnPoint.ConvertedY(AnnUnitConverter converter, AnnUnit unit)
      {
         return _theObject.ConvertedY( (LeadtoolsAnnotations.AnnUnitConverter) (converter == null ? null : converter.TheObject),  (Leadtools.Annotations.AnnUnit)unit);
      }

      String IAnnPoint.ToString()
      {
         return _theObject.ToString();
      }

      int IAnnPoint.GetHashCode()
      {
         return _theObject.GetHashCode();
      }

      bool IAnnPoint.Equals(AnnPoint obj)
      {
         if (obj == null)
         {
            return false;
         }

         return _theObject.Equals(obj.TheObject);
      }

      AnnPoint IAnnPoint.Add(AnnPoint pt, AnnSize sz)
      {
         // Does not read this instance; the point is moved by the size through the static
         // Leadtools Add, or Subtract below, and the result is wrapped.
         return new AnnPoint( LeadtoolsAnnotations.AnnPoint.Add( (LeadtoolsAnnotations.AnnPoint)pt.TheObject,  (LeadtoolsAnnotations.AnnSize) sz.TheObject));
      }

      AnnPoint IAnnPoint.Subtract(AnnPoint pt, AnnSize sz)
      {
         return new AnnPoint( LeadtoolsAnnotations.AnnPoint.Subtract( (LeadtoolsAnnotations.AnnPoint)pt.TheObject,  (LeadtoolsAnnotations.AnnSize) sz.TheObject));
      }

      RalteRex.PointF IAnnPoint.ToPointF()
      {
         // Turns the point back into the RalteRex PointF wrapper type that the point Ctor
         // overloads accept.
         return new RalteRex.PointF(_theObject.ToPointF());
      }

      void IAnnPoint.Convert(AnnUnitConverter converter, AnnUnit unit)
      {
         _theObject.Convert((LeadtoolsAnnotations.AnnUnitConverter) (converter == null ? null : converter.TheObject), (Leadtools.Annotations.AnnUnit)unit);
      }

      AnnPoint IAnnPoint.ConvertTo(AnnUnitConverter converter, AnnUnit unit)
      {
         // Wraps the converted Leadtools point in a new AnnPoint, whereas Convert above returns
         // nothing and works on the wrapped point.
         return new AnnPoint( _theObject.ConvertTo((LeadtoolsAnnotations.AnnUnitConverter) (converter == null ? null : converter.TheObject),  (Leadtools.Annotations.AnnUnit)unit));
      }
      #endregion
   }

   /// <summary>
   /// Summary description for AnnRect.
   /// </summary>
   [Guid("01651053-B1BA-11CE-ABC6-F5B2E79D9E3F"),
   ComVisible(true),
   ClassInterface(ClassInterfaceType.None),
   ProgId("JalraVia.AnnRect")]
   public class AnnRectangle : ObjectSafety,
      IAnnRectangle
   {
      #region Private variables
      private LeadtoolsAnnotations.AnnRectangle _theObject;
      #endregion

      #region Constructors
      /// <summary>
      /// Leaves _theObject unassigned until a Ctor overload runs; Empty, FromLTRB, Union and the
      /// two-argument Intersect and Inflate do not need it.
      /// </summary>
      public AnnRectangle() {}

      internal AnnRectangle(
         object theObject
         ) 
      {
         _theObject = ((LeadtoolsAnnotations.AnnRectangle) theObject);
      }
      #endregion

      #region Interop_ICommon
      public virtual object TheObject
      {
         get
         {
            return _theObject;
         }
         internal set 
         {
            _theObject = ((LeadtoolsAnnotations.AnnRectangle) value);
         }
      }
      #endregion

      #region IAnnRectangle Members

      AnnRectangle IAnnRectangle.Empty
      {
         get
         {
            return new AnnRectangle(LeadtoolsAnnotations.AnnRectangle.Empty);
         }
      }

      void IAnnRectangle.Ctor(float x, float y, float width, float height)
      {
         _theObject = new LeadtoolsAnnotations.AnnRectangle( x,  y,  width,  height);
      }

      void IAnnRectangle.Ctor(float x, float y, float width, float height, AnnUnit unit)
      {
         _theObject = new LeadtoolsAnnotations.AnnRectangle( x,  y,  width,  height,  (Leadtools.Annotations.AnnUnit)unit);
      }

      void IAnnRectangle.Ctor(RalteRex.RectangleF rect)
      {
         // A null rect becomes System.Drawing.RectangleF.Empty, so this overload accepts null;
         // otherwise rect is converted with ToRectangleF.
         _theObject = new LeadtoolsAnnotations.AnnRectangle(rect == null ? System.Drawing.RectangleF.Empty : rect.ToRectangleF());
      }

      void IAnnRectangle.Ctor(RalteRex.RectangleF rect, AnnUnit unit)
      {
         _theObject = new LeadtoolsAnnotations.AnnRectangle( rect == null ? System.Drawing.RectangleF.Empty : rect.ToRectangleF(),  (Leadtools.Annotations.AnnUnit)unit);
      }

      void IAnnRectangle.Ctor(AnnPoint location, AnnSize size)
      {
         // Both arguments are unwrapped through TheObject and must be non-null wrappers.
         _theObject = new LeadtoolsAnnotations.AnnRectangle((LeadtoolsAnnotations.AnnPoint)location.TheObject, (LeadtoolsAnnotations.AnnSize)size.TheObject);
      }

      AnnUnit IAnnRectangle.Unit
      {
         // The unit crosses by numeric cast, so both AnnUnit enums must keep matching values.
         get {return (LorraVan.AnnUnit)_theObject.Unit;}
         set {_theObject.Unit = (Leadtools.Annotations.AnnUnit)value;}
      }

      /// <summary>
      /// X, Y, Width, Height and Location are public class members rather than explicit interface
      /// implementations, so they also work on an AnnRectangle reference directly.
      /// </summary>
      public float X
      {
         get {return _theObject.X;}
         set {_theObject.X = value;}
      }

      public float Y
      {
         get {return _theObject.Y;}
         set {_theObject.Y = value;}
      }

      public float Width
      {
         get {return _theObject.Width;}
         set {_theObject.Width = value;}
      }

      public float Height
      {
         get {return _theObject.Height;}
         set {_theObject.Height = value;}
      }

      /// <summary>
      /// Left, Top, Right and Bottom are read-only; move or resize the rectangle through X, Y,
      /// Width, Height, Location or Size.
      /// </summary>
      public float Left
      {
         get {return _theObject.Left;}
      }

      public float Top
      {
         get {return _theObject.Top;}
      }

      public float Right
      {
         get {return _theObject.Right;}
      }

      public float Bottom
      {
         get {return _theObject.Bottom;}
      }

      public AnnPoint Location
      {
         // Each read wraps the Leadtools location in a new AnnPoint; the setter needs a non-null
         // AnnPoint.
         get {return new AnnPoint (_theObject.Location);}
         set {_theObject.Location = (LeadtoolsAnnotations.AnnPoint) value.TheObject;}
      } 

      AnnSize IAnnRectangle.Size
      {
         get {return new AnnSize(_theObject.Size);}
         set {_theObject.Size = (LeadtoolsAnnotations.AnnSize) value.TheObject;}
      }

      bool IAnnRectangle.IsEmpty
      {
         get
         {
            return _theObject.IsEmpty;
         }
      }

      bool IAnnRectangle.Contains(AnnPoint pt)
      {
         // The Contains overloads take a point wrapper, raw coordinates, raw coordinates with a
         // unit, or a rectangle wrapper; wrapper arguments are unwrapped through TheObject.
         return _theObject.Contains( (LeadtoolsAnnotations.AnnPoint) pt.TheObject);
      }

      bool IAnnRectangle.Contains(float x, float y)
      {
         return _theObject.Contains( x,  y);
      }

      bool IAnnRectangle.Contains(float x, float y, AnnUnit unit)
      {
         return _theObject.Contains( x,  y,  (Leadtools.Annotations.AnnUnit)unit);
      }

      bool IAnnRectangle.Contains(AnnRectangle rect)
      {
         return _theObject.Contains( (LeadtoolsAnnotations.AnnRectangle) rect.TheObject);
      }

      String IAnnRectangle.ToString()
      {
         return _theObject.ToString();
      }

      float IAnnRectangle.ConvertedLeft(AnnUnitConverter converter, AnnUnit unit)
      {
         // Each Converted edge or extent returns one value in the target unit; a null converter is
         // passed through as null.
         return _theObject.ConvertedLeft( (LeadtoolsAnnotations.AnnUnitConverter) (converter == null ? null : converter.TheObject), (Leadtools.Annotations.AnnUnit)unit);
      }

      float IAnnRectangle.ConvertedTop(AnnUnitConverter converter, AnnUnit unit)
      {
         return _theObject.ConvertedTop( (LeadtoolsAnnotations.AnnUnitConverter) (converter == null ? null : converter.TheObject), (Leadtools.Annotations.AnnUnit)unit);
      }

      float IAnnRectangle.ConvertedRight(AnnUnitConverter converter, AnnUnit unit)
      {
         return _theObject.ConvertedRight( (LeadtoolsAnnotations.AnnUnitConverter) (converter == null ? null : converter.TheObject), (Leadtools.Annotations.AnnUnit)unit);
      }

      float IAnnRectangle.ConvertedBottom(AnnUnitConverter converter, AnnUnit unit)
      {
         return _theObject.ConvertedBottom( (LeadtoolsAnnotations.AnnUnitConverter) (converter == null ? null : converter.TheObject), (Leadtools.Annotations.AnnUnit)unit);
      }

      float IAnnRectangle.ConvertedWidth(AnnUnitConverter converter, AnnUnit unit)
      {
         return _theObject.ConvertedWidth( (LeadtoolsAnnotations.AnnUnitConverter) (converter == null ? null : converter.TheObject), (Leadtools.Annotations.AnnUnit)unit);
      }

      float IAnnRectangle.ConvertedHeight(AnnUnitConverter converter, AnnUnit unit)
      {
         return _theObject.ConvertedHeight( (LeadtoolsAnnotations.AnnUnitConverter) (converter == null ? null : converter.TheObject), (Leadtools.Annotations.AnnUnit)unit);
      }

      AnnRectangle IAnnRectangle.FromLTRB(float left, float top, float right, float bottom, AnnUnit unit)
      {
         // Does not read this instance; builds a rectangle from its edges with the static
         // Leadtools FromLTRB and wraps it.
         return new AnnRectangle(LeadtoolsAnnotations.AnnRectangle.FromLTRB(left, top, right, bottom, (Leadtools.Annotations.AnnUnit)unit));
      }

      AnnRectangle IAnnRectangle.FromLTRB(float left, float top, float right, float bottom)
      {
         return new AnnRectangle(LeadtoolsAnnotations.AnnRectangle.FromLTRB(left, top, right, bottom));
      }

      int IAnnRectangle.GetHashCode()
      {
         return _theObject.GetHashCode();
      }

      bool IAnnRectangle.Equals(AnnRectangle obj)
      {
         if (obj == null)
         {
            return false;
         }

         return _theObject.Equals( obj.TheObject);
      }

      RalteRex.RectangleF IAnnRectangle.ToRectangleF()
      {
         // RalteRex.RectangleF.FromRectangleF turns the System.Drawing rectangle back into the
         // wrapper type that the Ctor overloads take.
         return RalteRex.RectangleF.FromRectangleF(_theObject.ToRectangleF());
      }

      void IAnnRectangle.Convert(AnnUnitConverter converter, AnnUnit unit)
      {
         _theObject.Convert((LeadtoolsAnnotations.AnnUnitConverter) (converter == null ? null : converter.TheObject), (Leadtools.Annotations.AnnUnit)unit);
      }

      AnnRectangle IAnnRectangle.ConvertTo(AnnUnitConverter converter, AnnUnit unit)
      {
         return new AnnRectangle( _theObject.ConvertTo((LeadtoolsAnnotations.AnnUnitConverter) (converter == null ? null : converter.TheObject), (Leadtools.Annotations.AnnUnit)unit));
      }

      void IAnnRectangle.Inflate(float dx, float dy)
      {
         // The one-argument Inflate forms act on the wrapped rectangle and return nothing; the
         // two-argument form below ignores this instance and wraps a new result.
         _theObject.Inflate( dx, dy);
      }

      void IAnnRectangle.Inflate(AnnSize size)
      {
         _theObject.Inflate( (LeadtoolsAnnotations.AnnSize) size.TheObject);
      }

      AnnRectangle IAnnRectangle.Inflate(AnnRectangle rc, AnnSize size)
      {
         return new AnnRectangle( LeadtoolsAnnotations.AnnRectangle.Inflate( (LeadtoolsAnnotations.AnnRectangle) rc.TheObject,  (LeadtoolsAnnotations.AnnSize) size.TheObject));
      }

      void IAnnRectangle.Intersect(AnnRectangle rc)
      {
         // This Intersect changes the wrapped rectangle; the two-argument overload below leaves it
         // alone and wraps the static Leadtools result.
         _theObject.Intersect( (LeadtoolsAnnotations.AnnRectangle)rc.TheObject);
      }

      AnnRectangle IAnnRectangle.Intersect(AnnRectangle a, AnnRectangle b)
      {
         return new AnnRectangle( LeadtoolsAnnotations.AnnRectangle.Intersect( (LeadtoolsAnnotations.AnnRectangle)a.TheObject,  (LeadtoolsAnnotations.AnnRectangle)b.TheObject));
      }

      bool IAnnRectangle.IntersectsWith(AnnRectangle rect)
      {
         return _theObject.IntersectsWith( (LeadtoolsAnnotations.AnnRectangle)rect.TheObject);
      }

      void IAnnRectangle.Offset(float x, float y)
      {
         // Offset moves the wrapped rectangle in place, by raw amounts here or by a point wrapper
         // below.
         _theObject.Offset( x, y);
      }

      void IAnnRectangle.Offset(AnnPoint pt)
      {
         _theObject.Offset( (LeadtoolsAnnotations.AnnPoint) pt.TheObject);
      }

      AnnRectangle IAnnRectangle.Union(AnnRectangle a, AnnRectangle b)
      {
         // Ignores this instance; both arguments must be non-null wrappers.
         return new AnnRectangle( LeadtoolsAnnotations.AnnRectangle.Union( (LeadtoolsAnnotations.AnnRectangle)a.TheObject,  (LeadtoolsAnnotations.AnnRectangle)b.TheObject));
      }

      #endregion
   }

   /// <summary>
   /// Summary description for AnnSz.
   /// </summary>
   [Guid("01651054-B1BA-11CE-ABC6-F5B2E79D9E3F"),
   ComVisible(true),
   ClassInterface(ClassInterfaceType.None),
   ProgId("JalraVia.AnnSize")]
   public class AnnSize : ObjectSafety,
      IAnnSize
   {
      #region Private variables
      private LeadtoolsAnnotations.AnnSize _theObject;
      #endregion

      #region Constructors
      /// <summary>
      /// Leaves _theObject unassigned until a Ctor overload runs; Empty, Add and Subtract do not
      /// need it.
      /// </summary>
      public AnnSize() {}

      internal AnnSize(
         object theObject
         ) 
      {
         _theObject = ((LeadtoolsAnnotations.AnnSize) theObject);
      }
      #endregion

      #region Interop_ICommon
      public virtual object TheObject
      {
         get
         {
            return _theObject;
         }
         internal set 
         {
            _theObject = ((LeadtoolsAnnotations.AnnSize) value);
         }
      }
      #endregion

      #region IAnnSize Members

      AnnSize IAnnSize.Empty
      {
         get
         {
            return new AnnSize(LeadtoolsAnnotations.AnnSize.Empty);
         }
      }

      void IAnnSize.Ctor(float width, float height)
      {
         _theObject = new LeadtoolsAnnotations.AnnSize( width,  height);
      }

      void IAnnSize.Ctor(float width, float height, AnnUnit unit)
      {
         _theObject = new LeadtoolsAnnotations.AnnSize( width,  height,  (Leadtools.Annotations.AnnUnit)unit);
      }

      void IAnnSize.Ctor(System.Drawing.SizeF sz)
      {
         // Takes System.Drawing.SizeF directly, a value type, so this overload has no null case.
         _theObject = new LeadtoolsAnnotations.AnnSize( sz);
      }

      void IAnnSize.Ctor(System.Drawing.SizeF sz, AnnUnit unit)
      {
         _theObject = new LeadtoolsAnnotations.AnnSize( sz,  (Leadtools.Annotations.AnnUnit)unit);
      }

      void IAnnSize.Ctor(AnnPoint pt)
      {
         // pt is unwrapped through TheObject, so it must be a non-null AnnPoint.
         _theObject = new LeadtoolsAnnotations.AnnSize( (LeadtoolsAnnotations.AnnPoint) pt.TheObject);
      }

      bool IAnnSize.IsEmpty
      {
         get
         {
            return _theObject.IsEmpty;
         }
      }

      float IAnnSize.Width
      {
         get {return _theObject.Width;}
         set {_theObject.Width = value;}
      }

      float IAnnSize.Height
      {
         get {return _theObject.Height;}
         set {_theObject.Height = value;}
      }

      AnnUnit IAnnSize.Unit
      {
         get {return (LorraVan.AnnUnit)_theObject.Unit;}
         set {_theObject.Unit = (Leadtools.Annotations.AnnUnit)value;}
      }

      float IAnnSize.ConvertedWidth(AnnUnitConverter converter, AnnUnit unit)
      {
         return _theObject.ConvertedWidth( (LeadtoolsAnnotations.AnnUnitConverter) (converter == null ? null : converter.TheObject),  (Leadtools.Annotations.AnnUnit)unit);
      }

      float IAnnSize.ConvertedHeight(AnnUnitConverter converter, AnnUnit unit)
      {
         return _theObject.ConvertedHeight( (LeadtoolsAnnotations.AnnUnitConverter) (converter == null ? null : converter.TheObject),  (Leadtools.Annotations.AnnUnit)unit);
      }

      String IAnnSize.ToString()
      {
         return _theObject.ToString();
      }

      int IAnnSize.GetHashCode()
      {
         return _theObject.GetHashCode();
      }

      bool IAnnSize.Equals(AnnSize obj)
      {
         // A null argument gives false; otherwise the wrapped Leadtools values are compared.
         if (obj == null)
         {
            return false;
         }

         return _theObject.Equals( obj.TheObject);
      }

      AnnSize IAnnSize.Add(AnnSize sz1, AnnSize sz2)
      {
         // Does not read this instance; both sizes are unwrapped, combined by the static Leadtools
         // method and wrapped anew.
         return new AnnSize( LeadtoolsAnnotations.AnnSize.Add( (LeadtoolsAnnotations.AnnSize)sz1.TheObject,  (LeadtoolsAnnotations.AnnSize)sz2.TheObject));
      }

      AnnSize IAnnSize.Subtract(AnnSize sz1, AnnSize sz2)
      {
         return new AnnSize( LeadtoolsAnnotations.AnnSize.Subtract( (LeadtoolsAnnotations.AnnSize)sz1.TheObject,  (LeadtoolsAnnotations.AnnSize)sz2.TheObject));
      }

      AnnPoint IAnnSize.ToAnnPoint()
      {
         // ToAnnPoint wraps its result in an AnnPoint, while ToSizeF returns a plain
         // System.Drawing.SizeF.
         return new AnnPoint( _theObject.ToAnnPoint());
      }

      System.Drawing.SizeF IAnnSize.ToSizeF()
      {
         return _theObject.ToSizeF();
      }

      void IAnnSize.Convert(AnnUnitConverter converter, AnnUnit unit)
      {
         _theObject.Convert((LeadtoolsAnnotations.AnnUnitConverter) (converter == null ? null : converter.TheObject), (Leadtools.Annotations.AnnUnit)unit);
      }

      AnnSize IAnnSize.ConvertTo(AnnUnitConverter converter, AnnUnit unit)
      {
         return new AnnSize( _theObject.ConvertTo((LeadtoolsAnnotations.AnnUnitConverter) (converter == null ? null : converter.TheObject),  (Leadtools.Annotations.AnnUnit)unit));
      }
      #endregion
   }

   /// <summary>
   /// Summary description for AnnUnitCnv.
   /// </summary>
   [Guid("01651055-B1BA-11CE-ABC6-F5B2E79D9E3F"),
   ComVisible(true),
   ClassInterface(ClassInterfaceType.None),
   ProgId("JalraVia.AnnUnitCnv")]
   public class AnnUnitConverter : ObjectSafety,
      IAnnUnitConverter
   {
      #region Private variables
      private LeadtoolsAnnotations.AnnUnitConverter _theObject;
      #endregion

      #region Constructors
      public AnnUnitConverter()
      {
         // Unlike the length, point, rectangle and size wrappers, the public constructor creates a
         // Leadtools converter at once, so the instance works without calling Ctor.
         _theObject = new LeadtoolsAnnotations.AnnUnitConverter();
      }

      internal AnnUnitConverter(
         object theObject
         ) 
      {
         _theObject = ((LeadtoolsAnnotations.AnnUnitConverter) theObject);
      }
      #endregion

      #region Interop_ICommon
      public virtual object TheObject
      {
         get
         {
            return _theObject;
         }
         internal set 
         {
            _theObject = ((LeadtoolsAnnotations.AnnUnitConverter) value);
         }
      }
      #endregion

      #region IAnnUnitConverter Members

      void IAnnUnitConverter.Ctor(float dpiX, float dpiY)
      {
         // Replaces the wrapped converter with a new one built from both DPI values; any DpiX or
         // DpiY set earlier on the old one is dropped.
         _theObject = new LeadtoolsAnnotations.AnnUnitConverter(dpiX, dpiY);
      }

      float IAnnUnitConverter.DpiX
      {
         get {return _theObject.DpiX;}
         set {_theObject.DpiX = value;}
      }

      float IAnnUnitConverter.DpiY
      {
         get {return _theObject.DpiY;}
         set {_theObject.DpiY = value;}
      }

      String IAnnUnitConverter.GetUnitAbbreviation(AnnUnit unit)
      {
         // The abbreviation lookups and the two Convert overloads call static Leadtools methods
         // and do not read this instance or its DPI values.
         return LeadtoolsAnnotations.AnnUnitConverter.GetUnitAbbreviation((Leadtools.Annotations.AnnUnit)unit);
      }

      String IAnnUnitConverter.GetAngularUnitAbbreviation(AnnAngularUnit unit)
      {
         return LeadtoolsAnnotations.AnnUnitConverter.GetAngularUnitAbbreviation((Leadtools.Annotations.AnnAngularUnit)unit);
      }

      float IAnnUnitConverter.Convert(float value, AnnUnit srcUnit, AnnUnit destUnit)
      {
         return LeadtoolsAnnotations.AnnUnitConverter.Convert( value,  (Leadtools.Annotations.AnnUnit)srcUnit,  (Leadtools.Annotations.AnnUnit)destUnit);
      }

      float IAnnUnitConverter.Convert(float value, AnnAngularUnit srcUnit, AnnAngularUnit destUnit)
      {
         // Overload for angular units; AnnAngularUnit is cast by number just like AnnUnit.
         return LeadtoolsAnnotations.AnnUnitConverter.Convert( value,  (Leadtools.Annotations.AnnAngularUnit)srcUnit,  (Leadtools.Annotations.AnnAngularUnit)destUnit);
      }

      float IAnnUnitConverter.ConvertHorizontal(float value, AnnUnit srcUnit, AnnUnit destUnit)
      {
         // ConvertHorizontal and ConvertVertical go through the wrapped instance, so its DPI
         // settings are available to the conversion, unlike the static Convert overloads.
         return _theObject.ConvertHorizontal( value,  (Leadtools.Annotations.AnnUnit)srcUnit,  (Leadtools.Annotations.AnnUnit)destUnit);
      }

      float IAnnUnitConverter.ConvertVertical(float value, AnnUnit srcUnit, AnnUnit destUnit)
      {
         return _theObject.ConvertVertical( value,  (Leadtools.Annotations.AnnUnit)srcUnit,  (Leadtools.Annotations.AnnUnit)destUnit);
      }
      #endregion
   }
}
