/*
 * Makes the capture library's screen capture engine usable from COM by wrapping one library engine
 * and forwarding each capture, dialog and resource call to it. Option and information wrappers are
 * unwrapped through TheObject on the way in, and results are wrapped in RasterImage or options
 * wrappers on the way out. Three COM events are offered: capture information is bridged by
 * subscribing to the library event, while hotkey and help are switched by boolean flags that
 * decide whether a library callback is installed and whether it forwards. EnableEvent must come
 * before the calls that install callbacks, SetCaptureHotkeyCallback and the dialog methods, or
 * those calls pass null instead.
 */
using System;
using System.Runtime.InteropServices;
using Leadtools.ScreenCapture;
using System.Windows.Forms;
namespace FensaNia
{
   /// <summary>
   /// ComSourceInterfaces publishes the three events through IScreenCaptureEngineEvents so COM
   /// clients can sink them.
   /// </summary>
   [ComVisible(true)]
   [ClassInterface(ClassInterfaceType.None)]
   [ProgId("VALNODEXScreenCapture.ScreenCaptureEngine")]
   [Guid("01651289-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   [ComSourceInterfaces(typeof(IScreenCaptureEngineEvents))]
   public class ScreenCaptureEngine : RalteRex.ObjectSafety, IScreenCaptureEngine
   {
      /// <summary>
      /// The wrapped library engine; every instance method and property forwards to it.
      /// </summary>
      private Leadtools.ScreenCapture.ScreenCaptureEngine _theObject;
      /// <summary>
      /// Set by EnableEvent; read both when SetCaptureHotkeyCallback installs the callback and
      /// again inside the callback each time it runs.
      /// </summary>
      private bool _enableScreenCaptureHotkey;
      /// <summary>
      /// Set by EnableEvent; each dialog call reads it to decide whether to pass a help callback,
      /// and the callback checks it again before raising OnScreenCaptureHelp.
      /// </summary>
      private bool _enableScreenCaptureHelp;

      /// <summary>
      /// Raised only after EnableEvent has subscribed MyCaptureInformationEventHandler to the
      /// library's CaptureInformation event.
      /// </summary>
      public event CaptureInformationDelegate OnCaptureInformation;
      public event ScreenCaptureHotkeyDelegate OnScreenCaptureHotkey;
      public event ScreenCaptureHelpCallbackDelegate OnScreenCaptureHelp;

      /// <summary>
      /// Each COM-created engine owns a new library engine, released through Dispose.
      /// </summary>
      public ScreenCaptureEngine()
      {
         _theObject = new Leadtools.ScreenCapture.ScreenCaptureEngine();
      }

      /// <summary>
      /// Casts the untyped object; another type throws InvalidCastException.
      /// </summary>
      internal ScreenCaptureEngine(System.Object theObject)
      {
         _theObject = ((Leadtools.ScreenCapture.ScreenCaptureEngine)(theObject));
      }

      public virtual System.Object TheObject
      {
         get
         {
            return _theObject;
         }
         internal set
         {
            _theObject = ((Leadtools.ScreenCapture.ScreenCaptureEngine)(value));
         }
      }


      /// <summary>
      /// IsCaptureActive
      /// </summary>
      bool IScreenCaptureEngine.IsCaptureActive
      {
         get
         {
            return (_theObject.IsCaptureActive);
         }
      }

      /// <summary>
      /// DefaultCaptureObjectOptions
      /// </summary>
      ScreenCaptureObjectOptions IScreenCaptureEngine.DefaultCaptureObjectOptions
      {
         get
         {
            // Wraps the library's static default options, so the result is the same for every
            // engine instance and each read returns a new wrapper.
            return (new ScreenCaptureObjectOptions(Leadtools.ScreenCapture.ScreenCaptureEngine.DefaultCaptureObjectOptions));
         }
      }

      /// <summary>
      /// DefaultCaptureAreaOptions
      /// </summary>
      ScreenCaptureAreaOptions IScreenCaptureEngine.DefaultCaptureAreaOptions
      {
         get
         {
            return (new ScreenCaptureAreaOptions(Leadtools.ScreenCapture.ScreenCaptureEngine.DefaultCaptureAreaOptions));
         }
      }

      /// <summary>
      /// CaptureOptions
      /// </summary>
      ScreenCaptureOptions IScreenCaptureEngine.CaptureOptions
      {
         get
         {
            // The getter wraps whatever options the library currently holds in a new wrapper.
            Leadtools.ScreenCapture.ScreenCaptureOptions nv = _theObject.CaptureOptions;
            return (new ScreenCaptureOptions(nv));
         }
         set
         {
            // A null value throws NullReferenceException here before the library is touched.
            object nv = value.TheObject;
            _theObject.CaptureOptions = ((Leadtools.ScreenCapture.ScreenCaptureOptions)(nv));
         }
      }


      /// <summary>
      /// Startup
      /// </summary>
      void IScreenCaptureEngine.Startup()
      {
         // Calls a static library method, so it affects the library for the whole process, not
         // just this engine.
         Leadtools.ScreenCapture.ScreenCaptureEngine.Startup();
      }

      /// <summary>
      /// Shutdown
      /// </summary>
      void IScreenCaptureEngine.Shutdown()
      {
         // Static like Startup, so it ends library use for every engine in the process.
         Leadtools.ScreenCapture.ScreenCaptureEngine.Shutdown();
      }

      /// <summary>
      /// CaptureWindow
      /// </summary>
      RalteRex.RasterImage IScreenCaptureEngine.CaptureWindow(System.Int32 windowHandle, ScreenCaptureWindowType captureType, ScreenCaptureInformation captureInformation)
      {
         // The 32-bit COM handle is widened into an IntPtr for the library call.
         System.IntPtr nv = new System.IntPtr(windowHandle);
         // A null captureInformation is passed to the library as null; otherwise its wrapped
         // library object is unwrapped and passed.
         return (new RalteRex.RasterImage(_theObject.CaptureWindow(nv, (Leadtools.ScreenCapture.ScreenCaptureWindowType)captureType, ((Leadtools.ScreenCapture.ScreenCaptureInformation)((captureInformation != null) ? captureInformation.TheObject : null)))));
      }

      /// <summary>
      /// CaptureActiveWindow
      /// </summary>
      RalteRex.RasterImage IScreenCaptureEngine.CaptureActiveWindow(ScreenCaptureInformation captureInformation)
      {
         // Each of these single-argument capture methods unwraps an optional captureInformation
         // the same way and wraps the library's image in a new RasterImage.
         return (new RalteRex.RasterImage(_theObject.CaptureActiveWindow(((Leadtools.ScreenCapture.ScreenCaptureInformation)((captureInformation == null) ? null : captureInformation.TheObject)))));
      }

      /// <summary>
      /// CaptureActiveClient
      /// </summary>
      RalteRex.RasterImage IScreenCaptureEngine.CaptureActiveClient(ScreenCaptureInformation captureInformation)
      {
         return (new RalteRex.RasterImage(_theObject.CaptureActiveClient(((Leadtools.ScreenCapture.ScreenCaptureInformation)((captureInformation == null) ? null : captureInformation.TheObject)))));
      }

      /// <summary>
      /// CaptureWallpaper
      /// </summary>
      RalteRex.RasterImage IScreenCaptureEngine.CaptureWallpaper(ScreenCaptureInformation captureInformation)
      {
         return (new RalteRex.RasterImage(_theObject.CaptureWallpaper(((Leadtools.ScreenCapture.ScreenCaptureInformation)((captureInformation == null) ? null : captureInformation.TheObject)))));
      }

      /// <summary>
      /// CaptureFullScreen
      /// </summary>
      RalteRex.RasterImage IScreenCaptureEngine.CaptureFullScreen(ScreenCaptureInformation captureInformation)
      {
         return (new RalteRex.RasterImage(_theObject.CaptureFullScreen(((Leadtools.ScreenCapture.ScreenCaptureInformation)((captureInformation == null) ? null : captureInformation.TheObject)))));
      }

      /// <summary>
      /// CaptureMenuUnderCursor
      /// </summary>
      RalteRex.RasterImage IScreenCaptureEngine.CaptureMenuUnderCursor(ScreenCaptureInformation captureInformation)
      {
         return (new RalteRex.RasterImage(_theObject.CaptureMenuUnderCursor(((Leadtools.ScreenCapture.ScreenCaptureInformation)((captureInformation == null) ? null : captureInformation.TheObject)))));
      }

      /// <summary>
      /// CaptureWindowUnderCursor
      /// </summary>
      RalteRex.RasterImage IScreenCaptureEngine.CaptureWindowUnderCursor(ScreenCaptureInformation captureInformation)
      {
         return (new RalteRex.RasterImage(_theObject.CaptureWindowUnderCursor(((Leadtools.ScreenCapture.ScreenCaptureInformation)((captureInformation == null) ? null : captureInformation.TheObject)))));
      }

      /// <summary>
      /// CaptureSelectedObject
      /// </summary>
      RalteRex.RasterImage IScreenCaptureEngine.CaptureSelectedObject(ScreenCaptureObjectOptions captureObjectOptions, ScreenCaptureInformation captureInformation)
      {
         // captureObjectOptions is not null-checked, so passing null throws
         // NullReferenceException; only captureInformation is optional.
         return (new RalteRex.RasterImage(_theObject.CaptureSelectedObject(((Leadtools.ScreenCapture.ScreenCaptureObjectOptions)(captureObjectOptions.TheObject)), ((Leadtools.ScreenCapture.ScreenCaptureInformation)((captureInformation == null) ? null : captureInformation.TheObject)))));
      }

      /// <summary>
      /// CaptureArea
      /// </summary>
      RalteRex.RasterImage IScreenCaptureEngine.CaptureArea(ScreenCaptureAreaOptions captureAreaOptions, ScreenCaptureInformation captureInformation)
      {
         // Same rule as CaptureSelectedObject: captureAreaOptions must be non-null, while
         // captureInformation may be null.
         return (new RalteRex.RasterImage(_theObject.CaptureArea(((Leadtools.ScreenCapture.ScreenCaptureAreaOptions)(captureAreaOptions.TheObject)), ((Leadtools.ScreenCapture.ScreenCaptureInformation)((captureInformation == null) ? null : captureInformation.TheObject)))));
      }

      /// <summary>
      /// CaptureMouseCursor
      /// </summary>
      RalteRex.RasterImage IScreenCaptureEngine.CaptureMouseCursor(RalteRex.RasterColor fillColor, ScreenCaptureInformation captureInformation)
      {
         System.Drawing.Color nv = default(System.Drawing.Color);
         // The COM fill color is converted to System.Drawing.Color before the cursor is captured.
         nv = fillColor.ToColor();
         return (new RalteRex.RasterImage(_theObject.CaptureMouseCursor(nv, ((Leadtools.ScreenCapture.ScreenCaptureInformation)((captureInformation == null) ? null : captureInformation.TheObject)))));
      }

      /// <summary>
      /// StopCapture
      /// </summary>
      void IScreenCaptureEngine.StopCapture()
      {
         // Forwards to the library engine's StopCapture; IsCaptureActive reports the library
         // engine's capture state.
         _theObject.StopCapture();
      }

      /// <summary>
      /// ShowCaptureOptionsDialog
      /// </summary>
      ScreenCaptureOptions IScreenCaptureEngine.ShowCaptureOptionsDialog(System.Int32 owner, ScreenCaptureDialogFlags flags, ScreenCaptureOptions captureOptions)
      {
         System.IntPtr nv = new System.IntPtr(owner);
         // The dialog needs an owner window object, so the raw handle is wrapped in MyWin32Window.
         MyWin32Window win32window = new MyWin32Window(nv);
         // The help callback is passed only if help was enabled when the dialog opened; if help is
         // disabled while the dialog is open, the callback still runs but raises no event because
         // it checks the flag again.
         return (new ScreenCaptureOptions(_theObject.ShowCaptureOptionsDialog(win32window, (Leadtools.ScreenCapture.ScreenCaptureDialogFlags)flags, ((Leadtools.ScreenCapture.ScreenCaptureOptions)(captureOptions.TheObject)), (this._enableScreenCaptureHelp) ? new Leadtools.ScreenCapture.ScreenCaptureHelpCallback(ScreenCaptureHelpCallback) : null)));
      }


      /// <summary>
      /// ShowCaptureAreaOptionsDialog
      /// </summary>
      ScreenCaptureAreaOptions IScreenCaptureEngine.ShowCaptureAreaOptionsDialog(System.Int32 owner, ScreenCaptureDialogFlags flags, ScreenCaptureAreaOptions captureAreaOptions, System.Boolean useDefault)
      {
         System.IntPtr nv = new System.IntPtr(owner);
         MyWin32Window win32window = new MyWin32Window(nv);
         // Same owner and help handling as ShowCaptureOptionsDialog; captureAreaOptions must be
         // non-null because TheObject is read without a check.
         return (new ScreenCaptureAreaOptions(_theObject.ShowCaptureAreaOptionsDialog(win32window, (Leadtools.ScreenCapture.ScreenCaptureDialogFlags)flags, ((Leadtools.ScreenCapture.ScreenCaptureAreaOptions)(captureAreaOptions.TheObject)), useDefault, (this._enableScreenCaptureHelp) ? new Leadtools.ScreenCapture.ScreenCaptureHelpCallback(ScreenCaptureHelpCallback) : null)));
      }

      /// <summary>
      /// ShowCaptureObjectOptionsDialog
      /// </summary>
      ScreenCaptureObjectOptions IScreenCaptureEngine.ShowCaptureObjectOptionsDialog(System.Int32 owner, ScreenCaptureDialogFlags flags, ScreenCaptureObjectOptions captureObjectOptions, System.Boolean useDefault)
      {
         System.IntPtr nv = new System.IntPtr(owner);
         MyWin32Window win32window = new MyWin32Window(nv);
         // Same pattern for object options; useDefault is passed straight to the library.
         return (new ScreenCaptureObjectOptions(_theObject.ShowCaptureObjectOptionsDialog(win32window, (Leadtools.ScreenCapture.ScreenCaptureDialogFlags)flags, ((Leadtools.ScreenCapture.ScreenCaptureObjectOptions)(captureObjectOptions.TheObject)), useDefault, (this._enableScreenCaptureHelp) ? new Leadtools.ScreenCapture.ScreenCaptureHelpCallback(ScreenCaptureHelpCallback) : null)));
      }

      /// <summary>
      /// ShowCaptureFromExeDialog
      /// </summary>
      RalteRex.RasterImage IScreenCaptureEngine.ShowCaptureFromExeDialog(System.String fileName, RalteRex.RasterColor transparentColor, ScreenCaptureResourceType resourceType, ScreenCaptureFromExeDialogType dialogType, ScreenCaptureDialogFlags flags, ScreenCaptureInformation captureInformation)
      {
         System.Drawing.Color color = default(System.Drawing.Color);
         color = transparentColor.ToColor();
         // transparentColor is converted to System.Drawing.Color first; captureInformation is
         // optional and the help callback follows _enableScreenCaptureHelp as in the other
         // dialogs.
         return (new RalteRex.RasterImage(_theObject.ShowCaptureFromExeDialog(fileName, color, (Leadtools.ScreenCapture.ScreenCaptureResourceType)resourceType, (Leadtools.ScreenCapture.ScreenCaptureFromExeDialogType)dialogType, (Leadtools.ScreenCapture.ScreenCaptureDialogFlags)flags, ((Leadtools.ScreenCapture.ScreenCaptureInformation)((captureInformation != null) ? captureInformation.TheObject : null)), (this._enableScreenCaptureHelp) ? new Leadtools.ScreenCapture.ScreenCaptureHelpCallback(ScreenCaptureHelpCallback) : null)));
      }

      /// <summary>
      /// CaptureFromExe
      /// </summary>
      RalteRex.RasterImage IScreenCaptureEngine.CaptureFromExe(System.String fileName, ScreenCaptureResourceType resourceType, System.String resourceId, System.Boolean captureByIndex, RalteRex.RasterColor backgroundColor)
      {
         System.Drawing.Color color = default(System.Drawing.Color);
         color = backgroundColor.ToColor();
         // Captures a resource directly with no dialog; resourceId and captureByIndex go to the
         // library unchanged.
         return (new RalteRex.RasterImage(_theObject.CaptureFromExe(fileName, (Leadtools.ScreenCapture.ScreenCaptureResourceType)resourceType, resourceId, captureByIndex, color)));
      }

      /// <summary>
      /// GetResourcesCount
      /// </summary>
      System.Int32 IScreenCaptureEngine.GetResourcesCount(System.String fileName, ScreenCaptureResourceType resourceType)
      {
         // The resource type is converted by its number to the library enum before counting.
         return (_theObject.GetResourcesCount(fileName, (Leadtools.ScreenCapture.ScreenCaptureResourceType)resourceType));
      }

      /// <summary>
      /// SetCaptureHotkeyCallback
      /// </summary>
      void IScreenCaptureEngine.SetCaptureHotkeyCallback()
      {
         // The hotkey callback is registered statically, so the last engine to call this decides
         // the callback for the process; if the hotkey event is not enabled, null is registered
         // instead.
         Leadtools.ScreenCapture.ScreenCaptureEngine.SetCaptureHotkeyCallback((this._enableScreenCaptureHotkey) ? new Leadtools.ScreenCapture.ScreenCaptureHotkeyCallback(ScreenCaptureHotkeyCallback) : null);
      }

      void IScreenCaptureEngine.Dispose()
      {
         // Releases the wrapped library engine; the wrapper should not be used afterward.
         _theObject.Dispose();
      }

      /// <summary>
      /// Only the capture information event subscribes to a library event; calling this twice for
      /// it adds the handler twice, so each capture raises OnCaptureInformation twice until
      /// DisableEvent is called as often.
      /// </summary>
      void IScreenCaptureEngine.EnableEvent(ScreenCaptureEngineEventsIDs EventNameStringId)
      {
         switch (EventNameStringId)
         {
            case ScreenCaptureEngineEventsIDs.OnCaptureInformation:
               // Enable OnCaptureInformation
               this._theObject.CaptureInformation += MyCaptureInformationEventHandler;
               break;

            case ScreenCaptureEngineEventsIDs.OnScreenCaptureHotkey:
               // Enable OnScreenCaptureHotkey
               this._enableScreenCaptureHotkey = true;
               break;

            case ScreenCaptureEngineEventsIDs.OnScreenCaptureHelp:
               // Enable OnScreenCaptureHelp
               this._enableScreenCaptureHelp = true;
               break;

         }
      }

      /// <summary>
      /// Removing the capture information handler when it was never added has no effect; the other
      /// two cases only clear their flags.
      /// </summary>
      void IScreenCaptureEngine.DisableEvent(ScreenCaptureEngineEventsIDs EventNameStringId)
      {
         switch (EventNameStringId)
         {
            case ScreenCaptureEngineEventsIDs.OnCaptureInformation:
               // Disable OnCaptureInformation
               this._theObject.CaptureInformation -= MyCaptureInformationEventHandler;
               break;

            case ScreenCaptureEngineEventsIDs.OnScreenCaptureHotkey:
               // Disable OnScreenCaptureHotkey
               this._enableScreenCaptureHotkey = false;
               break;

            case ScreenCaptureEngineEventsIDs.OnScreenCaptureHelp:
               // Disable OnScreenCaptureHelp
               this._enableScreenCaptureHelp = false;
               break;

         }
      }

      /// <summary>
      /// MyCaptureInformationEventHandler
      /// </summary>
      private void MyCaptureInformationEventHandler(System.Object sender, Leadtools.ScreenCapture.ScreenCaptureInformationEventArgs e)
      {
         // With no COM subscriber the library's Cancel value is left as it was.
         if (this.OnCaptureInformation != null)
         {
            // Cancel is copied to a local because a property cannot be passed by ref; the possibly
            // changed value is written back so the subscriber can cancel the capture.
            System.Boolean cancel = e.Cancel;
            OnCaptureInformation(ref cancel, new ScreenCaptureInformation(e.Information), new RalteRex.RasterImage(e.Image));
            e.Cancel = cancel;
         }
      }

      /// <summary>
      /// Occurs when the user presses the screen capture hotkey
      /// </summary>
      /// <param name="hotkey">
      /// Hotkey value representing the keys that the user pressed to fire the callback function. 
      /// </param>
      /// <returns>
      /// Return True or non zero value to start the capture. 
      /// Return False or zero value to cancel the capture.
      /// </returns>
      private bool ScreenCaptureHotkeyCallback(System.Windows.Forms.Keys hotkey)
      {
         // The event is raised only when the flag is set and someone is subscribed.
         if (this._enableScreenCaptureHotkey && this.OnScreenCaptureHotkey != null)
         {
            OnScreenCaptureHotkey(hotkey);
         }
         // Returns the flag itself, so a callback still installed after the event was disabled
         // returns false and cancels the capture, while an enabled hotkey with no subscriber
         // returns true and lets it start.
         return _enableScreenCaptureHotkey;
      }

      /// <summary>
      /// screen capture help
      /// </summary>
      private void ScreenCaptureHelpCallback(Leadtools.ScreenCapture.ScreenCaptureHelpType helpType, Leadtools.ScreenCapture.ScreenCaptureControlId controlId)
      {
         if (this._enableScreenCaptureHelp && this.OnScreenCaptureHelp != null)
         {
            // Both library enums are converted by number into the FensaNia enums before the event
            // is raised.
            OnScreenCaptureHelp((FensaNia.ScreenCaptureHelpType)helpType, (FensaNia.ScreenCaptureControlId)controlId);
         }
      }


   }
}
