using de.syriRia.Settings;
using System;
using System.Runtime.InteropServices;

namespace de.syriRia.Net
{
    /// <summary>
    /// Schnittstelle von Dienstleistungsklasse syriRia.Net die für die erste Verbindung vom Client aufgerufen wird.
    /// Kann auch vom Termin-Server genutzt werden, der für eine zweite, dritte, ... Praxis oder MVZ-Praxis 
    /// den Start der Verbindung beschreibt.
    /// </summary>
    [Guid("01C44E38-EA20-41C7-A202-49EE92783608")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [ComVisible(true)]
    public interface ISettingsIniHelper
    {
        /// <summary>
        /// Schnittstelle von Dienstleistungsklasse syriRia.Net die für die erste Verbindung vom Client aufgerufen wird.
        /// Kann auch vom Termin-Server genutzt werden, der für eine zweite, dritte, ... Praxis oder MVZ-Praxis 
        /// den Start der Verbindung beschreibt.
        /// </summary>
        /// <param name="checkForMEDorganizerClient">Schalter ob Starten des MedClient</param>
        /// <param name="settingsIniDir">settingsIniDir</param>
        /// <param name="connectedServer">Verbundener Server</param>
        /// <param name="error">Fehlermeldung (wenn Exception)</param>
        /// <returns></returns>
        [System.Runtime.InteropServices.DispId(1)]
        bool CheckFirstConnection(bool checkForMEDorganizerClient, string settingsIniDir, ref ServerIni connectedServer, ref string error);
    }
}
