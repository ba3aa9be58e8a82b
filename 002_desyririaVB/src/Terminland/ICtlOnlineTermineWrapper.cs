using System.Runtime.InteropServices;

namespace de.syriria.VB.Terminland
{
    /// <summary>
    /// COM-Schnittstelle der Online-Termine-Liste (ctlOnlineTermineWrapper) für den Host.
    /// </summary>
    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface ICtlOnlineTermineWrapper
    {
        void Init(string server, string ip, int port, IKernelClient kernel, bool istTerMed);
    }
}
