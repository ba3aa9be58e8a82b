/*
 * Declares the callback delegate shapes, the COM-visible dispatch interfaces and a small
 * window-handle wrapper used by the TWAIN interop layer. Only the wrapper holds state, a single
 * handle. Each interface carries a fixed GUID and fixed DispIds that COM clients bind to, so
 * changing those values breaks clients built against the old ones.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using Microsoft.Win32;
using Microsoft.CSharp;

using Leadtools;
using Leadtools.Twain;
using System.Drawing.Design;

using RalteRex;

namespace VALNODEXTwainInterop
{
   #region Delegates

   /// <summary>
   /// The ref bool parameter lets the handler write a value back that the caller can read after the
   /// handler returns.
   /// </summary>
   public delegate void AcquireMultiPageDelegate(ref bool cancel, bool finishScan, string fileName, int pageNumber);

   public delegate void AcquirePageDelegate(ref bool cancel, RalteRex.RasterImage image);

   public delegate void FastConfigurationDelegate(ref bool stop, TwainFastConfiguration fastConfiguration);

   #endregion

   #region Interfaces

   [Guid("016502C8-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   [ComVisible(true)]
   [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
   public interface ITwainAcquirePageOptions
   {
      [DispId(1)]
      TwainPaperSize PaperSize { get; set; }

      [DispId(2)]
      TwainPaperOrientation PaperOrientation { get; set; }

      [DispId(3)]
      TwainAcquirePageOptions Empty { get; }
   }

    [Guid("016502B1-B1BA-11CE-ABC6-F5B2E79D9E3F")]
    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface ITwainArrayCapability
    {
        [DispId(1)]
        int Count { get; set; }

        [DispId(2)]
        TwainItemType ItemType { get; set; }

        [DispId(3)]
        ITwainItemValue GetValue(int index);

        [DispId(4)]
        void SetValue(int index, ITwainItemValue value);
    }

   /// <summary>
   /// Dual, unlike the two IDispatch-only interfaces above, so clients can call it through the
   /// vtable as well as through IDispatch.
   /// </summary>
   [Guid("01650251-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   [ComVisible(true)]
   [InterfaceType(ComInterfaceType.InterfaceIsDual)]
   public interface IReadonlyTwainFastConfigurationInterface
   {
      [DispId(1)]
      TwainFastConfiguration this[int Index] { get; }

      [DispId(2)]
      void CopyTo(ref ITwainFastConfiguration[] destination,
                  int sourceIndex,
                  int destinationIndex,
                  int length);
   }
   #endregion

   #region Window Wrapper

  /// <summary>
  /// Stores whatever handle it is given without checking it, and neither owns nor releases it. It
  /// lets a raw window handle be passed where Windows Forms expects an IWin32Window.
  /// </summary>
  public class MyWin32Window : IWin32Window
   {
      private IntPtr _hwnd;

      public MyWin32Window(IntPtr handle) {
          _hwnd = handle;
      }

      public IntPtr Handle
      {
         get
         {
            return _hwnd;
         }
      }
   }

   #endregion
}
