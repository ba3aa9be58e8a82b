using System.Runtime.InteropServices;
using de.syriRia.Settings.Terminland;

namespace de.syriria.VB.Terminland
{
    /// <summary>
    /// Vom Host (Client-Kernel) implementiert: bestätigt bzw. storniert Online-Termine im
    /// Terminbuch und liefert die Namen von Methoden und Behandlern.
    /// </summary>
    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IKernelClient
    {
        bool BestaetigeOnlineTermine(TLTerminWrapperArray termine);
        bool OnlineTermineStornieren(TLTerminWrapperArray termine);
        string GibMethodeName(int id);
        string GibBehandlerName(int id);
    }
}
