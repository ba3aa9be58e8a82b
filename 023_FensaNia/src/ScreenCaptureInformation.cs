/*
 * Exposes a library ScreenCaptureInformation object to COM, which capture calls fill and capture
 * callbacks pass back. Most properties pass values straight through; Area and WindowHandle convert
 * between COM-friendly types and the library's rectangle and IntPtr types. ScreenCaptureEngine
 * unwraps it through TheObject when passing it to capture methods and wraps library information in
 * a new instance before raising OnCaptureInformation.
 */
using System;
using System.Runtime;
using System.Runtime.InteropServices;
using Leadtools.ScreenCapture;
namespace FensaNia
{
   [ProgId("VALNODEXScreenCapture.ScreenCaptureInfo")]
   [ComVisible(true)]
   [Guid("0165128B-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   [ClassInterface(ClassInterfaceType.None)]
   public class ScreenCaptureInformation : RalteRex.ObjectSafety, IScreenCaptureInformation
   {
      /// <summary>
      /// The wrapped library information; the public constructor creates a new one, so instances
      /// made through COM are always usable.
      /// </summary>
      private Leadtools.ScreenCapture.ScreenCaptureInformation _theObject;

      public ScreenCaptureInformation()
      {
         _theObject = new Leadtools.ScreenCapture.ScreenCaptureInformation();
      }

      internal ScreenCaptureInformation(System.Object theObject)
      {
         _theObject = ((Leadtools.ScreenCapture.ScreenCaptureInformation)(theObject));
      }

      public virtual System.Object TheObject
      {
         get
         {
            return _theObject;
         }
         internal set
         {
            _theObject = ((Leadtools.ScreenCapture.ScreenCaptureInformation)(value));
         }
      }

      /// <summary>
      /// ability to put.property the exe file name of the module to capture its resources.
      /// </summary>
      System.String IScreenCaptureInformation.ExeName
      {
         get
         {
            return (_theObject.ExeName);
         }
         set
         {
            _theObject.ExeName = value;
         }
      }

      System.String IScreenCaptureInformation.ResourceId
      {
         get
         {
            return (_theObject.ResourceId);
         }
         set
         {
            _theObject.ResourceId = value;
         }
      }

      System.String IScreenCaptureInformation.Reserved
      {
         get
         {
            // Read-only here; there is no setter on the interface.
            return (_theObject.Reserved);
         }
      }

      System.Int32 IScreenCaptureInformation.Index
      {
         get
         {
            return (_theObject.Index);
         }
         set
         {
            _theObject.Index = value;
         }
      }

      ScreenCaptureResourceType IScreenCaptureInformation.ResourceType
      {
         get
         {
            return (FensaNia.ScreenCaptureResourceType)(_theObject.ResourceType);
         }
         set
         {
            _theObject.ResourceType = (Leadtools.ScreenCapture.ScreenCaptureResourceType)value;
         }
      }

      RalteRex.Rectangle IScreenCaptureInformation.Area
      {
         get
         {
            System.Drawing.Rectangle nv = _theObject.Area;
            // Each read builds a new RalteRex.Rectangle from the library's
            // System.Drawing.Rectangle.
            return (RalteRex.Rectangle.FromRectangle(nv));
         }
         set
         {
            System.Drawing.Rectangle nv = value.ToRectangle();
            _theObject.Area = nv;
         }
      }

      System.Int32 IScreenCaptureInformation.WindowHandle
      {
         get
         {
            // IntPtr.ToInt32 throws OverflowException in a 64-bit process when the handle does not
            // fit in 32 bits.
            return (((System.IntPtr)(_theObject.WindowHandle)).ToInt32());
         }
         set
         {
            // The 32-bit COM value is widened into an IntPtr for the library.
            System.IntPtr nv = new System.IntPtr(value);
            _theObject.WindowHandle = nv;
         }
      }
   }
}
