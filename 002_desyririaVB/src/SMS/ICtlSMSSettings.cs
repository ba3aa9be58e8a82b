using System.Runtime.InteropServices;
using de.syriRia.Net;

namespace de.syriria.VB.SMS
{
    /// <summary>
    /// COM-Schnittstelle der SMS-Einstellungen (ctlSMSSettingsWrapper) für den Host.
    /// </summary>
    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface ICtlSMSSettings
    {
        void Init(SMSCommunicator comm);
        void Save();
        bool SMSErinnerungVersenden { get; }
    }
}
