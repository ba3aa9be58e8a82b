/*
 * Exposes the capture library's area-selection options to COM clients by wrapping one library
 * ScreenCaptureAreaOptions object. Each interface property reads or writes the wrapped object,
 * converting colors, rectangles, cursors and enums between the RalteRex and FensaNia COM-facing
 * types and the library's System.Drawing, Windows Forms and library types. Other wrappers get the
 * wrapped object back through TheObject, for example when ScreenCaptureEngine passes these options
 * to a capture or dialog call. Instances built with the parameterless constructor hold no library
 * object until one is assigned internally.
 */
using System;
using System.Runtime;
using System.Runtime.InteropServices;
using Leadtools.ScreenCapture;
namespace FensaNia
{
   /// <summary>
   /// ClassInterface None means COM clients see only IScreenCaptureAreaOptions, and the ProgId and
   /// Guid fix how the class is registered and created through COM.
   /// </summary>
   [ProgId("VALNODEXScreenCapture.ScreenCaptureAreaOpts")]
   [ClassInterface(ClassInterfaceType.None)]
   [ComVisible(true)]
   [Guid("01651288-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   public class ScreenCaptureAreaOptions : RalteRex.ObjectSafety, IScreenCaptureAreaOptions
   {
      /// <summary>
      /// The wrapped library options; every instance property except the static size and position
      /// constants reads or writes this field.
      /// </summary>
      private Leadtools.ScreenCapture.ScreenCaptureAreaOptions _theObject;

      /// <summary>
      /// Leaves _theObject null, and the TheObject setter is internal, so instance properties such
      /// as InfoWindowBounds need an instance made by the internal constructor, as Empty and
      /// ScreenCaptureEngine do.
      /// </summary>
      public ScreenCaptureAreaOptions()
      {

      }

      /// <summary>
      /// Casts the untyped library object; an object of another type throws InvalidCastException,
      /// while null is stored as null.
      /// </summary>
      internal ScreenCaptureAreaOptions(System.Object theObject)
      {
         _theObject = ((Leadtools.ScreenCapture.ScreenCaptureAreaOptions)(theObject));
      }

      /// <summary>
      /// Returned untyped so COM callers can hold it opaquely; ScreenCaptureEngine casts it back to
      /// the library type before passing it to capture and dialog calls.
      /// </summary>
      public virtual System.Object TheObject
      {
         get
         {
            return _theObject;
         }
         internal set
         {
            _theObject = ((Leadtools.ScreenCapture.ScreenCaptureAreaOptions)(value));
         }
      }


      /// <summary>
      /// TinyInfoWindowSize
      /// </summary>
      System.Int32 IScreenCaptureAreaOptions.TinyInfoWindowSize
      {
         get
         {
            // The nine size and position getters read static library members rather than
            // _theObject, so they work even when no library object is wrapped.
            return (Leadtools.ScreenCapture.ScreenCaptureAreaOptions.TinyInfoWindowSize);
         }
      }

      /// <summary>
      /// SmallInfoWindowSize
      /// </summary>
      System.Int32 IScreenCaptureAreaOptions.SmallInfoWindowSize
      {
         get
         {
            return (Leadtools.ScreenCapture.ScreenCaptureAreaOptions.SmallInfoWindowSize);
         }
      }

      /// <summary>
      /// MediumInfoWindowSize
      /// </summary>
      System.Int32 IScreenCaptureAreaOptions.MediumInfoWindowSize
      {
         get
         {
            return (Leadtools.ScreenCapture.ScreenCaptureAreaOptions.MediumInfoWindowSize);
         }
      }

      /// <summary>
      /// LargeInfoWindowSize
      /// </summary>
      System.Int32 IScreenCaptureAreaOptions.LargeInfoWindowSize
      {
         get
         {
            return (Leadtools.ScreenCapture.ScreenCaptureAreaOptions.LargeInfoWindowSize);
         }
      }

      /// <summary>
      /// ExtraLargeInfoWindowSize
      /// </summary>
      System.Int32 IScreenCaptureAreaOptions.ExtraLargeInfoWindowSize
      {
         get
         {
            return (Leadtools.ScreenCapture.ScreenCaptureAreaOptions.ExtraLargeInfoWindowSize);
         }
      }

      /// <summary>
      /// LeftInfoWindowPosition
      /// </summary>
      System.Int32 IScreenCaptureAreaOptions.LeftInfoWindowPosition
      {
         get
         {
            return (Leadtools.ScreenCapture.ScreenCaptureAreaOptions.LeftInfoWindowPosition);
         }
      }

      /// <summary>
      /// RightInfoWindowPosition
      /// </summary>
      System.Int32 IScreenCaptureAreaOptions.RightInfoWindowPosition
      {
         get
         {
            return (Leadtools.ScreenCapture.ScreenCaptureAreaOptions.RightInfoWindowPosition);
         }
      }

      /// <summary>
      /// TopInfoWindowPosition
      /// </summary>
      System.Int32 IScreenCaptureAreaOptions.TopInfoWindowPosition
      {
         get
         {
            return (Leadtools.ScreenCapture.ScreenCaptureAreaOptions.TopInfoWindowPosition);
         }
      }

      /// <summary>
      /// BottomInfoWindowPosition
      /// </summary>
      System.Int32 IScreenCaptureAreaOptions.BottomInfoWindowPosition
      {
         get
         {
            return (Leadtools.ScreenCapture.ScreenCaptureAreaOptions.BottomInfoWindowPosition);
         }
      }

      RalteRex.Rectangle IScreenCaptureAreaOptions.InfoWindowBounds
      {
         get
         {
            // Converts between the library's System.Drawing.Rectangle and the COM-friendly
            // RalteRex.Rectangle in both directions.
            System.Drawing.Rectangle nv = _theObject.InfoWindowBounds;
            // FromRectangle builds the COM rectangle from the library's System.Drawing.Rectangle
            // value.
            return (RalteRex.Rectangle.FromRectangle(nv));
         }
         set
         {
            // The setter runs the conversion the other way, so the library only ever receives a
            // System.Drawing.Rectangle.
            System.Drawing.Rectangle nv = value.ToRectangle();
            _theObject.InfoWindowBounds = nv;
         }
      }

      /// <summary>
      /// TextBackgroundColor
      /// </summary>
      RalteRex.RasterColor IScreenCaptureAreaOptions.TextBackgroundColor
      {
         get
         {
            // Each read wraps the library color in a new RasterColor, so changing the returned
            // object does not change the options; assign the property to apply a color.
            return (new RalteRex.RasterColor(_theObject.TextBackgroundColor));
         }
         set
         {
            // The COM color is turned into a System.Drawing.Color before it reaches the library;
            // the same conversion is used by every color setter here.
            System.Drawing.Color nv = value.ToColor();
            _theObject.TextBackgroundColor = nv;
         }
      }

      /// <summary>
      /// TextForegroundColor
      /// </summary>
      RalteRex.RasterColor IScreenCaptureAreaOptions.TextForegroundColor
      {
         get
         {
            return (new RalteRex.RasterColor(_theObject.TextForegroundColor));
         }
         set
         {
            System.Drawing.Color nv = value.ToColor();
            _theObject.TextForegroundColor = nv;
         }
      }

      RalteRex.Cursors IScreenCaptureAreaOptions.DrawCursor
      {
         get
         {
            // Maps the Windows Forms cursor to and from the COM-visible RalteRex.Cursors value.
            System.Windows.Forms.Cursor nv = _theObject.DrawCursor;
            return (RalteRex.Cursor.FromCursor(nv));
         }
         set
         {
            // ToCursor turns the COM cursor value into a Windows Forms Cursor, the type the
            // library property takes.
            System.Windows.Forms.Cursor nv = RalteRex.Cursor.ToCursor(value);
            _theObject.DrawCursor = nv;
         }
      }

      ScreenCaptureAreaZoom IScreenCaptureAreaOptions.Zoom
      {
         get
         {
            // The enum is converted by its numeric value alone; C# enum casts do not check that
            // the number is a defined member, so an unknown value passes through unchanged in both
            // directions.
            return (FensaNia.ScreenCaptureAreaZoom)(_theObject.Zoom);
         }
         set
         {
            _theObject.Zoom = (Leadtools.ScreenCapture.ScreenCaptureAreaZoom)value;
         }
      }

      ScreenCaptureAreaFlags IScreenCaptureAreaOptions.Flags
      {
         get
         {
            // Flags are cast as a whole number, so any combination of bits set by the caller
            // reaches the library unaltered.
            return (FensaNia.ScreenCaptureAreaFlags)(_theObject.Flags);
         }
         set
         {
            _theObject.Flags = (Leadtools.ScreenCapture.ScreenCaptureAreaFlags)value;
         }
      }

      System.Int32 IScreenCaptureAreaOptions.EllipseHeight
      {
         get
         {
            // Ellipse width and height pass straight through with no range check in this wrapper.
            return (_theObject.EllipseHeight);
         }
         set
         {
            _theObject.EllipseHeight = value;
         }
      }

      System.Int32 IScreenCaptureAreaOptions.EllipseWidth
      {
         get
         {
            return (_theObject.EllipseWidth);
         }
         set
         {
            _theObject.EllipseWidth = value;
         }
      }

      /// <summary>
      /// DrawLineColor
      /// </summary>
      RalteRex.RasterColor IScreenCaptureAreaOptions.DrawLineColor
      {
         get
         {
            return (new RalteRex.RasterColor(_theObject.DrawLineColor));
         }
         set
         {
            System.Drawing.Color nv = value.ToColor();
            _theObject.DrawLineColor = nv;
         }
      }

      /// <summary>
      /// DrawLineStyle
      /// </summary>
      ScreenCaptureAreaLineStyle IScreenCaptureAreaOptions.DrawLineStyle
      {
         get
         {
            // Same numeric cast as Zoom: the line style keeps its number across the two enum
            // types.
            return (FensaNia.ScreenCaptureAreaLineStyle)(_theObject.DrawLineStyle);
         }
         set
         {
            _theObject.DrawLineStyle = (Leadtools.ScreenCapture.ScreenCaptureAreaLineStyle)value;
         }
      }

      /// <summary>
      /// FillBackgroundColor
      /// </summary>
      RalteRex.RasterColor IScreenCaptureAreaOptions.FillBackgroundColor
      {
         get
         {
            return (new RalteRex.RasterColor(_theObject.FillBackgroundColor));
         }
         set
         {
            System.Drawing.Color nv = value.ToColor();
            _theObject.FillBackgroundColor = nv;
         }
      }

      /// <summary>
      /// FillForegroundColor
      /// </summary>
      RalteRex.RasterColor IScreenCaptureAreaOptions.FillForegroundColor
      {
         get
         {
            return (new RalteRex.RasterColor(_theObject.FillForegroundColor));
         }
         set
         {
            System.Drawing.Color nv = value.ToColor();
            _theObject.FillForegroundColor = nv;
         }
      }

      /// <summary>
      /// FillPattern
      /// </summary>
      ScreenCaptureAreaFillPattern IScreenCaptureAreaOptions.FillPattern
      {
         get
         {
            return (FensaNia.ScreenCaptureAreaFillPattern)(_theObject.FillPattern);
         }
         set
         {
            _theObject.FillPattern = (Leadtools.ScreenCapture.ScreenCaptureAreaFillPattern)value;
         }
      }

      ScreenCaptureAreaType IScreenCaptureAreaOptions.AreaType
      {
         get
         {
            // The area type chooses the shape the user draws; its number crosses between the two
            // enum types unchanged.
            return (FensaNia.ScreenCaptureAreaType)(_theObject.AreaType);
         }
         set
         {
            _theObject.AreaType = (Leadtools.ScreenCapture.ScreenCaptureAreaType)value;
         }
      }

      /// <summary>
      /// Empty
      /// </summary>
      ScreenCaptureAreaOptions IScreenCaptureAreaOptions.Empty
      {
         get
         {
            // Each read creates a new wrapper around the library's static Empty options, so two
            // reads return different COM objects.
            return (new ScreenCaptureAreaOptions(Leadtools.ScreenCapture.ScreenCaptureAreaOptions.Empty));
         }
      }


   }
}
