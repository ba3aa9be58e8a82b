/*
 * COM dispatch interface for showing a message box over an owner window, given as an integer
 * handle and styled with VisualBasic MsgBoxStyle flags.
 */
using System.Runtime.InteropServices;
using Microsoft.VisualBasic;

namespace de.syriRia.Net
{
    /// <summary>
    /// Interface IMoMessageBox
    /// </summary>
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [ComVisible(true)]
    public interface IMoMessageBox
    {
        [DispId(1)]
        void Show(int owner, string message, string title, MsgBoxStyle style);

        [DispId(2)]
        void Closed();
    }
}
