using System.Runtime.InteropServices;
using de.syriRia.Net;
using de.syriRia.Settings;

namespace de.syriria.VB.SMS.ctl_EditSMS
{
    /// <summary>
    /// COM-Schnittstelle des SMS-Editors (ctlEditSMSWrapper) für den Host.
    /// </summary>
    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface ICtlEditSMS
    {
        string MessageText { get; }
        void Init(SMSCommunicator comm, SMSEmpfängerData smsEmpfänger, TerminData termin);
    }
}
