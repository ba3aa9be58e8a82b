using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Diagnostics;

using de.syriRia.Diagnostics;
using de.syriRia.Settings;

namespace de.syriRia.Net
{
    /// <summary>
    /// Für Realisierung der Funktionalitäten beim ersten Start des MEDorganizer-Clients 
    /// oder Terminservers.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    [Guid("2889ED8A-8171-4B78-9520-3FE749F06879")]
    [ProgId("syriRia.Net.SettingsIniHelper")]
    public class SettingsIniHelper : ISettingsIniHelper
    {
        /// <summary>
        /// Handelt es sich um die erste Verbindung? (wird von syriRia.Net aufgerufen)
        /// Bei der ersten Verbindung wird auf dem Server die Client-Datenbank angelegt.
        /// Damit kann ein Client nur einmalig starten bzw. ist belegt, wenn andere 
        /// Clients der gleichen oder einer anderen Praxis schon dessen Datenbank haben.
        /// Für den MEDorganizer ist diese Prüfung nur sinnvoll, wenn ein nur Client und kein
        /// Terminserver gestartet wird.
        /// 
        /// Bei einem Start als Terminserver
        /// Die Verbindung wird aufgebaut und kontrolliert, ob eine Datenbank für diesen Server angelegt worden ist.
        /// Andernfalls wird versucht die Datei Praxis.ini im INI-Pfad einzulesen. Wird diese Datei nicht gefunden,
        /// ist der TS nicht startbereit
        /// </summary>
        /// <param name="checkForMEDorganizerClient">Prüfung für MEDorg Client oder Terminserver durchführen?</param>
        /// <param name="settingsIniDir"></param>
        /// <param name="connectedServer">Wenn die Verbindung aufgebaut werden konnte,
        /// wird diese Variable mit dem Server gefüllt</param>
        /// <param name="error">Die Fehlermeldung, falls der Rückgabewert = false</param>
        /// <returns>true = OK, false = Fehler, error enthält die Fehlermeldung</returns>
        public bool CheckFirstConnection(bool checkForMEDorganizerClient, string settingsIniDir, ref ServerIni connectedServer, ref string error)
        {
            // retVal stays false unless a success path sets it. error is cleared first so that an
            // empty error can mean no failure so far in the checks below.
            bool retVal = false;
            connectedServer = null;
            error = string.Empty;
            try
            {
                // All three files live in settingsIniDir. A null settingsIniDir makes Path.Combine
                // throw, and the catch turns that into error.
                string medorgV3SettingsIniPath = Path.Combine(settingsIniDir, "MedorgV3Settings.ini");
                string serverIniPath = Path.Combine(settingsIniDir, "Server.ini");
                string praxisInfoIniPath = Path.Combine(settingsIniDir, "Praxis.ini");
                // Server.ini decides the path. With it, the server is contacted; without it, only
                // the Terminserver case can start locally from Praxis.ini.
                if (File.Exists(serverIniPath))
                {
                    Trace.WriteLine(string.Format("MEDorg - C: CheckFirstConnection_, Datei {0} existiert.", serverIniPath));
                    // Datei Server.ini lesen
                    ServerIni serverSettings = BaseIni.ReadFromFile<ServerIni>(serverIniPath);
                    // Serververbindung aufbauen
                    ServiceProviderWrapper connector = new ServiceProviderWrapper();
                    Trace.WriteLine(string.Format("MEDorg - C: CheckFirstConnection_, Verbindung mit {0}:{1} wird aufgebaut",
                        serverSettings.IPAdresse,
                        serverSettings.Port));
                    // Success is checked afterwards through IsConnected.
                    connector.Connect(serverSettings.Server, serverSettings.IPAdresse, serverSettings.Port);
                    if (connector.IsConnected)
                    {
                        Trace.WriteLine(string.Format("MEDorg - C: CheckFirstConnection_, Verbindung wurde aufgebaut"));
                        // On the client path this stays null, so AddPraxisRequest is built with a
                        // null praxisInfo.
                        PraxisInfo praxisInfo = null; ;
                        if (checkForMEDorganizerClient)//_Client_
                        {
                            // Allgemeine Einstellungen sind vorhanden, jetzt die Praxis-Settings und den Anmeldedialog für die spezifische Praxis anzeigen
                            // Beim MED-Client müssen die Praxseinträge noch nicht in der lokalen Settings.Ini im INI-Pfad vorhanden sein!!!
                            Trace.WriteLine(string.Format("MEDorg - C: CheckFirstConnection_, Prüfung für MEDorganizer-Client."));
                        }
                        else//_Server_
                        {
                            // Terminserver-Start prüfen. Datei PraxisInfo ist vorhanden?
                            Trace.WriteLine(string.Format("MEDorg - C: CheckFirstConnection_, Prüfung für Termin-Server."));
                            if (File.Exists(praxisInfoIniPath))
                            {
                                Trace.WriteLine(string.Format("MEDorg - C: CheckFirstConnection_, Öffnen der Datei {0}", praxisInfoIniPath));
                                //PraxisIni mit PraxisInfos laden
                                praxisInfo = PraxisInfo.FromFile(praxisInfoIniPath);
                            }
                            else
                            {
                                // Datei ist nicht vorhanden: Praxis kann NICHT gestartet werden 
                                retVal = false;
                                error = string.Format("MEDorg - C: CheckFirstConnection_, Datei {0} NICHT vorhanden.", praxisInfoIniPath);
                            }
                        }
                        // On the client path error is always empty here. On the Terminserver path
                        // it is set only when Praxis.ini is missing.
                        if (string.IsNullOrEmpty(error))
                        {
                            // Anschließend Request an Server schicken, um dort die verbundene Client-Praxis-Datenbank zu öffnen
                            AddPraxisRequest request = new AddPraxisRequest(praxisInfo);     // _Client_, bzw. _Server_
                            // The cast expects an AddPraxisResult. Any other result type throws
                            // InvalidCastException, which the catch below turns into error.
                            AddPraxisResult result = (AddPraxisResult)connector.SendCommand(request);
                            // Die SettingsIni im INI-Pfad schreiben d.h. Einstellungen in Settings.Ini sichern
                            Trace.WriteLine(string.Format("MEDorg - C: CheckFirstConnection_, Datei wird geschrieben: {0}", medorgV3SettingsIniPath));
                            Trace.WriteLine("Medorg CheckFirstConnection NoLoginReason" + result.NoLoginReason.ToString());
                            // Only NoLoginReason.None writes MedorgV3Settings.ini and returns the
                            // server. Any other reason leaves the file untouched and sets error.
                            if (result.NoLoginReason == Settings.NoLoginReason.None)
                            {
                                // Einstellungen vom Server in MedorgV3Settings.ini schreiben
                                result.SettingsIni.WriteToFile(medorgV3SettingsIniPath);
                                retVal = true;
                                // connectedServer is set only here. On every other path it keeps
                                // the null assigned at the start.
                                connectedServer = serverSettings;
                            }
                            else
                            {
                                error = string.Format("Server ist belegt: {0}", result.NoLoginReason.ToString());
                                retVal = false;

                            }
                        }

                        // Verbindung trennen
                        connector.Disconnect();
                    }
                    else
                    {
                        // Fehler bei der Verbindung
                        Trace.WriteLine(string.Format("MEDorg - C: CheckFirstConnection_, KEINE Verbindung mit Server {0}:{1} möglich",
                            serverSettings.IPAdresse,
                            serverSettings.Port));
                        // No error text is set here, so the caller gets false with an empty error
                        // and the reason appears only in the trace.
                        retVal = false;
                    }
                }
                else
                {
                    // Datei Server.ini ist nicht vorhanden. Prüfung der Datei ist für MEDorganizer-Client oder Terminserver?
                    if (checkForMEDorganizerClient)//_Client_
                    {
                        // Datei Server.ini ist nicht vorhanden. Start für MEDorganizer-Client kann NICHT erfolgen
                        Trace.WriteLine(string.Format("MEDorg - C: CheckFirstConnection_, Die Datei {0} ist nicht vorhanden - MEDorganizer kann NICHT gestartet werden.", serverIniPath));
                        // A client without Server.ini also gets false with an empty error.
                        retVal = false;
                    }
                    else
                    {
                        Trace.WriteLine(string.Format("MEDorg - C: StartLocal, Die Datei {0} existiert nicht.", serverIniPath));
                        // A Terminserver without Server.ini starts from Praxis.ini alone and
                        // writes MedorgV3Settings.ini locally.
                        retVal = StartSinglePracticeOrMVZ(medorgV3SettingsIniPath, praxisInfoIniPath, ref error);
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception puts the full exception text into error.
                error = ex.ToString();
            }
            if (!string.IsNullOrEmpty(error))
            {
                Trace.WriteLine(string.Format("MEDorg - C: CheckFirstConnection_ FEHLER:{0}", error));
            }
            return retVal;
        }

        /// <summary>
        /// Prüft, ob MVZ oder Einzelpraxis und erstellt ggf. die SettingsIni, ob danach gestartet werden kann
        /// </summary>
        /// <param name="medorgV3SettingsIniPath"></param>
        /// <param name="PraxisIniPath"></param>
        /// <param name="error"></param>
        /// <returns></returns>
        private bool StartSinglePracticeOrMVZ(string medorgV3SettingsIniPath, string PraxisIniPath, ref string error)
        {
            if (File.Exists(PraxisIniPath))
            {
                Trace.WriteLine(string.Format("MEDorg - C: StartLocal, Datei {0} existiert.", PraxisIniPath));
                PraxisInfo praxisInfo = null;
                try
                {
                    //PraxisIni mit PraxisInfos laden
                    praxisInfo = PraxisInfo.FromFile(PraxisIniPath);
                }
                catch (Exception ex)
                {
                    // A read failure is logged and turned into error. Execution then continues to
                    // the check below instead of returning.
                    Verboser.WriteLineError(ex);
                    error = string.Format("Fehler beim Lesen der PraxisInfo: {0}, Datei: {1}", ex.Message, PraxisIniPath);
                }
                // error arrives empty from CheckFirstConnection, so here it signals only a failed
                // read of Praxis.ini.
                if (string.IsNullOrEmpty(error))
                {
                    int mvzNumber = 0, startPractiece = 1;
                    // A database named termine0.mdb, compared without case, gives MVZNumber 2 and
                    // StartPractice 0. Any other name gives MVZNumber 0 and StartPractice 1.
                    if (string.Compare(praxisInfo.DatabaseName, "termine0.mdb", true) == 0)
                    {
                        mvzNumber = 2;
                        startPractiece = 0;
                    }
                    // Datei MedorgV3Settings.ini erzeugen falls nicht vorhanden. (im INI-Pfad)
                    SettingsIni settingsIni = new SettingsIni();
                    settingsIni.SettingsGroup = new SettingsGroup();
                    settingsIni.SettingsGroup.MVZNumber = mvzNumber;
                    settingsIni.StartGroup = new StartGroup();
                    settingsIni.StartGroup.StartPractice = startPractiece;
                    settingsIni.PraxisInfos = new PraxisInfos();
                    settingsIni.AddPractice(praxisInfo);
                    // The settings are built from scratch with this single practice and are not
                    // merged with an existing file.
                    settingsIni.WriteToFile(medorgV3SettingsIniPath);
                    error = string.Empty;
                }
            }
            else
            {
                error = string.Format("Die Datei {0} ist NICHT vorhanden. Der Termin-Server kann NICHT gestartet werden.", PraxisIniPath);
            }
            // Returns true exactly when no error text was set.
            return string.IsNullOrEmpty(error);
        }

    }

}
