/*
 * Wraps a raw window handle as an IWin32Window, so Windows Forms calls that expect an owner window
 * can take a native handle.
 */
using System;
using System.Windows.Forms;

namespace de.syriRia.Net
{
    /// <summary>
    /// Kapselt ein Fenster-Handle als IWin32Window
    /// </summary>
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
