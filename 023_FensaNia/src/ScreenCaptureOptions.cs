/*
 * Exposes screen-capture options to COM clients by forwarding each IScreenCaptureOptions property
 * to a wrapped Leadtools.ScreenCapture.ScreenCaptureOptions, converting cursors through
 * Cursor.FromCursor and Cursor.ToCursor. It also adapts a raw window handle to IWin32Window. The
 * wrapped object must be supplied through the internal constructor or the TheObject setter before
 * any property is used, because every accessor dereferences it.
 */
using System;
using System.Runtime.InteropServices;
using Leadtools;
using RalteRex;

namespace FensaNia
{
   /// <summary>
   /// With ClassInterfaceType.None, COM clients reach the members only through
   /// IScreenCaptureOptions, which is implemented explicitly below. The ProgId names the class for
   /// late-bound creation.
   /// </summary>
   [ComVisible(true)]
   [Guid("0165128E-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   [ClassInterface(ClassInterfaceType.None)]
   [ProgId("VALNODEXScreenCapture.ScreenCaptureOpts")]
   public class ScreenCaptureOptions : ObjectSafety, IScreenCaptureOptions
   {
      ///////////////////////////////////////////////////////////////////////////
      // Wrapped object
      private Leadtools.ScreenCapture.ScreenCaptureOptions _theObject;

      /// <summary>
      /// Public parameterless constructor for COM creation. It leaves the wrapped object null.
      /// </summary>
      public ScreenCaptureOptions() { }
      /// <summary>
      /// A null argument is stored as null. An object of any other type throws
      /// InvalidCastException.
      /// </summary>
      internal ScreenCaptureOptions(object theObject) { _theObject = (Leadtools.ScreenCapture.ScreenCaptureOptions)theObject; }

      public virtual object TheObject { get { return _theObject; } internal set { _theObject = (Leadtools.ScreenCapture.ScreenCaptureOptions)value; } }

      ///////////////////////////////////////////////////////////////////////////
      bool IScreenCaptureOptions.OptimizedHotkey { get { return _theObject.OptimizedHotkey; } set { _theObject.OptimizedHotkey = value; } }

      ///////////////////////////////////////////////////////////////////////////
      int IScreenCaptureOptions.Interval { get { return _theObject.Interval; } set { _theObject.Interval = value; } }

      ///////////////////////////////////////////////////////////////////////////
      int IScreenCaptureOptions.Count { get { return _theObject.Count; } set { _theObject.Count = value; } }

      ///////////////////////////////////////////////////////////////////////////
      int IScreenCaptureOptions.Delay { get { return _theObject.Delay; } set { _theObject.Delay = value; } }

      ///////////////////////////////////////////////////////////////////////////
      System.Windows.Forms.Keys IScreenCaptureOptions.CancelKey { get { return _theObject.CancelKey; } set { _theObject.CancelKey = value; } }

      ///////////////////////////////////////////////////////////////////////////
      System.Windows.Forms.Keys IScreenCaptureOptions.Hotkey { get { return _theObject.Hotkey; } set { _theObject.Hotkey = value; } }

      ///////////////////////////////////////////////////////////////////////////
      Cursors IScreenCaptureOptions.StatusCursor { get { return Cursor.FromCursor(_theObject.StatusCursor); } set { _theObject.StatusCursor = Cursor.ToCursor(value); } }

      ///////////////////////////////////////////////////////////////////////////
      Cursors IScreenCaptureOptions.Cursor { get { return Cursor.FromCursor(_theObject.Cursor); } set { _theObject.Cursor = Cursor.ToCursor(value); } }
      
      ///////////////////////////////////////////////////////////////////////////
      ScreenCaptureOptions IScreenCaptureOptions.Empty
      {
         get
         {
            // Each read returns a new wrapper instance.
            return new ScreenCaptureOptions(Leadtools.ScreenCapture.ScreenCaptureOptions.Empty);
         }
      }
      
   }

   ///////////////////////////////////////////////////////////////////////////
   ///////////////////////////////////////////////////////////////////////////
   class MyWin32Window : System.Windows.Forms.IWin32Window
   {
      private IntPtr _hwnd;

      /// <summary>
      /// Stores the handle unchanged and unchecked, so it can be passed wherever WinForms expects
      /// an IWin32Window owner.
      /// </summary>
      public MyWin32Window(IntPtr handle)
      {
         _hwnd = handle;
      }

      #region IWin32Window Members
      public IntPtr Handle
      {
         get
         {
            return _hwnd;
         }
      }
      #endregion
   }

} // Namespace FensaNia
