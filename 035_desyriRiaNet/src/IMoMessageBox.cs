using System.Runtime.InteropServices;
using VBA;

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
        void Show(int owner, string message, string title, VbMsgBoxStyle style);

        [DispId(2)]
        void Closed();
    }
}
