/*
 * Exposes the library's object-selection capture options to COM by wrapping one
 * ScreenCaptureObjectOptions object and forwarding each property to it, converting the selection
 * cursor between COM and Windows Forms types. ScreenCaptureEngine unwraps it through TheObject for
 * CaptureSelectedObject and the object options dialog.
 */
using System;
using System.Runtime;
using System.Runtime.InteropServices;
using Leadtools.ScreenCapture;
namespace FensaNia
{
   [ComVisible(true)]
   [Guid("0165128D-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   [ClassInterface(ClassInterfaceType.None)]
   [ProgId("VALNODEXScreenCapture.ScreenCaptureObjOpts")]
   public class ScreenCaptureObjectOptions : RalteRex.ObjectSafety, IScreenCaptureObjectOptions
   {
      private Leadtools.ScreenCapture.ScreenCaptureObjectOptions _theObject;

      /// <summary>
      /// Leaves _theObject null; instance properties need a wrapper from the internal constructor,
      /// as Empty and the engine's methods supply.
      /// </summary>
      public ScreenCaptureObjectOptions()
      {
      }

      internal ScreenCaptureObjectOptions(System.Object theObject)
      {
         _theObject = ((Leadtools.ScreenCapture.ScreenCaptureObjectOptions)(theObject));
      }

      public virtual System.Object TheObject
      {
         get
         {
            return _theObject;
         }
         internal set
         {
            _theObject = ((Leadtools.ScreenCapture.ScreenCaptureObjectOptions)(value));
         }
      }

      RalteRex.Cursors IScreenCaptureObjectOptions.SelectCursor
      {
         get
         {
            // Maps the Windows Forms cursor to the COM-visible RalteRex.Cursors value.
            System.Windows.Forms.Cursor nv = _theObject.SelectCursor;
            // FromCursor maps the library's Windows Forms cursor to the COM-visible
            // RalteRex.Cursors value.
            return (RalteRex.Cursor.FromCursor(nv));
         }
         set
         {
            System.Windows.Forms.Cursor nv = RalteRex.Cursor.ToCursor(value);
            _theObject.SelectCursor = nv;
         }
      }

      System.Int32 IScreenCaptureObjectOptions.BorderWidth
      {
         get
         {
            // Border width, keyboard and invert settings pass through unchanged with no range
            // check in this wrapper.
            return (_theObject.BorderWidth);
         }
         set
         {
            _theObject.BorderWidth = value;
         }
      }

      System.Boolean IScreenCaptureObjectOptions.EnableKeyboard
      {
         get
         {
            return (_theObject.EnableKeyboard);
         }
         set
         {
            _theObject.EnableKeyboard = value;
         }
      }

      System.Boolean IScreenCaptureObjectOptions.Invert
      {
         get
         {
            return (_theObject.Invert);
         }
         set
         {
            _theObject.Invert = value;
         }
      }

      ScreenCaptureObjectOptions IScreenCaptureObjectOptions.Empty
      {
         get
         {
            // Each read wraps the library's static Empty options in a new wrapper.
            return (new ScreenCaptureObjectOptions(Leadtools.ScreenCapture.ScreenCaptureObjectOptions.Empty));
         }
      }

   }
}
