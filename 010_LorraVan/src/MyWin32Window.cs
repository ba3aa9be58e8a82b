/*
 * Adapts a raw window handle to the Windows Forms IWin32Window interface. The handle is stored as
 * given and returned unchanged.
 */
namespace LorraVan
{
   using System;
   using System.Windows.Forms;

   internal class MyWin32Window : IWin32Window
   {
      public MyWin32Window(IntPtr handle) { _hwnd = handle; }

      public IntPtr Handle { get { return _hwnd; } }
      private IntPtr _hwnd;
   }
}
