/*
 * Wraps a raw window handle as an IWin32Window so Show and ShowDialog accept it as owner.
 */
using System;
using System.Windows.Forms;

namespace de.syriRia.PatListClient
{
  public class WindowWrapper : IWin32Window
  {
    private IntPtr _hwnd;

    public WindowWrapper(IntPtr handle)
    {
      _hwnd = handle;
    }

    public IntPtr Handle
    {
      get { return _hwnd; }
    }
  }
}
