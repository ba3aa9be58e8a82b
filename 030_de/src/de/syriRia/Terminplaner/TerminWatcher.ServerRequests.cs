/*
 * Handles the requests that clients send to the appointment service over the network, and reports
 * activity to the log and, when the process runs as a desktop app, to its form. New connections
 * are wrapped, given close and state-change handlers, and kept in mConnections. Typed requests
 * reach PerformOtherRequest, which picks a handler by the request's runtime type. The upload,
 * praxis registration, update check and praxis info handlers each send one result object back on
 * the same connection, even when they fail. String commands go through PerformAdditionalCommand,
 * which picks a handler by the command name, runs it through DoCallFunction and, for some
 * commands, then broadcasts mDataToSend to the clients. The update checks share
 * GetServiceSideClientSetupFolder and the Update.ini kept there, while StartePraxisServer
 * validates a PraxisInfo, copies it into instance fields and starts the listener.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Windows.Forms;
using de.syriRia.Diagnostics;
using de.syriRia.Net;
using de.syriRia.Settings;
using de.syriRia.Settings.Interfaces;
using dalvoTo;
using Newtonsoft.Json;
using de.syriRia.ServiceProviderCore;
using de.syriRia.ServiceProviderCore.Delegates;


namespace de.syriRia.Terminplaner
{
    public partial class TerminWatcher : IDisposable, IServiceProviderWrapperProperties, ITerminService
    {
        /// <summary>
        /// Writes every message to the Verboser info log. The form gets the message only when the
        /// process runs as an app and the caller did not set supressOnForm, so log-only detail can
        /// be kept off the screen.
        /// </summary>
        private void WriteLogEntry(string s, bool supressOnForm = false)
        {
            Verboser.WriteLineInfo(s);
            if (RunsAsApp && !supressOnForm)
            {
                AppForm.AddText(s);
            }
        }


        /// <summary>
        /// Acts only when running as an app and at least one form is open. It sets the form title
        /// and adds one list row whose first column is the current Jetzt() value. subItems fill at
        /// most two more columns, so a third or later entry is dropped, and an empty array gives a
        /// row with the timestamp alone.
        /// </summary>
        private void InitFormIfApp(string title, params string[] subItems)
        {
            if (RunsAsApp && Application.OpenForms.Count > 0)
            {
                AppForm.Text = title;
                if (AppForm != null)
                {
                    //Die Subitems gleich mit hinzufügen!
                    ListViewItem lvi = new ListViewItem(Jetzt());
                    if (subItems.Length > 0)
                    {
                        lvi.SubItems.Add(subItems[0]);
                    }
                    if (subItems.Length > 1)
                    {
                        lvi.SubItems.Add(subItems[1]);
                    }
                    AppForm.listView1.Items.Add(lvi);
                }
            }
        }

        /// <summary>
        /// Runs for each accepted client. It wraps the ServiceProviderWrapper in a Connection
        /// rooted at the application's startup path, subscribes to its events, stores it in
        /// mConnections so later requests and broadcasts can reach it, and logs the remote
        /// endpoint.
        /// </summary>
        private void mListener_OnNewConnection(object sender, ServiceProviderWrapper arg)
        {
            string sError = string.Empty;
            Connection connTCPEx = new Connection(arg, Application.StartupPath, sError, WaitHandler.Wait);
            {
                // conn_CloseEvent and conn_ConChanged are the handlers through which this
                // connection's closing and state changes reach the watcher.
                connTCPEx.CloseEvent += new Connection.CloseHandler(conn_CloseEvent);
                connTCPEx.ConChanged += new StateChangeddelagate(conn_ConChanged);
            };
            mConnections.Add(connTCPEx);

            string msg = Jetzt().ToString() + "/Service/neue Verbindung mit" + connTCPEx.mServiceProvider.RemoteEndPoint.ToString() + "/";
            WriteLogEntry(msg);

        }

        /// <summary>
        /// Validates the praxis settings in a fixed order and stops at the first problem, returning
        /// the matching ServerStartFehler code with a German message in fehler. The order is name,
        /// server, IP, then whether the server is this machine, then port, database name and
        /// provider. The values are copied into the m* fields only when every check passes, so a
        /// failed call leaves the previously stored praxis in place.
        /// </summary>
        private ServerStartFehler StartePraxisServer(PraxisInfo praxisInfo, out string fehler)
        {
            fehler = "";
            Boolean servergestartet = false;

            if (string.IsNullOrEmpty(praxisInfo.PraxisName))
            {
                fehler = String.Format("PraxisName im IniFile nicht gefunden");
                return ServerStartFehler.PraxisNameFehlt;
            }

            if (string.IsNullOrEmpty(praxisInfo.Server))
            {
                fehler = String.Format("Servername für {0} im IniFile nicht gefunden", praxisInfo.PraxisName);
                return ServerStartFehler.ServerNameFehlt;
            }

            if (string.IsNullOrEmpty(praxisInfo.IPAdresse))
            {
                fehler = String.Format("IPAdresse für {0} im IniFile nicht gefunden", praxisInfo.PraxisName);
                return ServerStartFehler.ServerIPfehlt;
            }

            // The comparison ignores case, so "SERVER1" in the ini matches a machine named
            // "server1". A mismatch means the praxis is configured for another host and gives
            // NotMyServer rather than a missing-data code.
            if (string.Compare(praxisInfo.Server, this.Computername, true) != 0)
            {
                fehler = string.Format("Servername für {0}: {1} stimmt nicht mit Rechnername {2} überein", praxisInfo.PraxisName, praxisInfo.Server, Computername);
                return ServerStartFehler.NotMyServer;
            }


            // Only a negative port counts as missing; zero and positive values pass this check.
            if (praxisInfo.Port < 0)
            {
                fehler = String.Format("Port für {0} im IniFile nicht gefunden", praxisInfo.PraxisName);
                return ServerStartFehler.KanalFehlt;
            }

            if (string.IsNullOrEmpty(praxisInfo.DatabaseName))
            {
                fehler = String.Format("Datenbankname für {0} im IniFile nicht gefunden", praxisInfo.PraxisName);
                return ServerStartFehler.DatenbankFehlt;
            }

            if (string.IsNullOrEmpty(praxisInfo.Provider))
            {
                fehler = String.Format("Provider für {0} im IniFile nicht gefunden", praxisInfo.PraxisName);
                return ServerStartFehler.ProviderFehlt;
            }

            mPraxisName = praxisInfo.PraxisName;
            mServerName = praxisInfo.Server;
            mServerIp = praxisInfo.IPAdresse;
            // The port is kept as a string here and converted back with Convert.ToInt32 for the
            // online check below.
            mPort = praxisInfo.Port.ToString();
            mDataBaseName = praxisInfo.DatabaseName;
            mWebServiceIp = praxisInfo.WebServiceIP;
            mWebServicePort = praxisInfo.WebServicePort;
            mWebServiceTimeoutInSeconds = praxisInfo.WebServiceTimeoutInSeconds;

            Verboser.WriteLineInfo(string.Format("StartePraxisServer - mServerName = {0}, Computername {1}", mServerName, Computername));

            // The message is set before the check so that it is already in fehler when
            // ServerBereitsgestartet is returned. When no service answers, the message is
            // overwritten further down.
            fehler = string.Format("Service für {0} bereits gestartet.", praxisInfo.PraxisName);
            // If a service already answers on this server name and port, StarteServer is not
            // called again.
            if (IsServiceOnline(mServerName, Convert.ToInt32(mPort)))
            {
                WatcherInfoOut(fehler);
                return ServerStartFehler.ServerBereitsgestartet;
            }

            servergestartet = false;
            // Any exception from StarteServer is logged and becomes FehlerBeiStart, with the
            // exception text in fehler; a start without an exception returns Ohne.
            try
            {
                StarteServer(mServerName, mServerIp, mPort);
                fehler = string.Format("Server für {0} gestartet", mPraxisName);
                servergestartet = true;
            }
            catch (Exception ex)
            {
                Verboser.WriteLineError(ex);
                fehler = string.Format("Server für Praxis {0} nicht gestartet: {1}", mPraxisName, ex.Message);
            }

            if (servergestartet)
            {
                return ServerStartFehler.Ohne;
            }
            else
            {
                return ServerStartFehler.FehlerBeiStart;
            }
        }

        /// <summary>
        /// Returns an empty string in every case.
        /// </summary>
        private string GetDBPath()
        {
            return "";
        }

        /// <summary>
        /// Performs a client request of a type different from the ones handled by
        /// PerformDatabaseRequest()
        /// </summary>
        private void PerformOtherRequest(de.syriRia.Net.CommandRequest request, Connection conn)
        {
            // Dispatches on the runtime type of the request. A request that matches none of these
            // types reaches no handler and gets no reply from this method.
            if (request is RemoteFileReadAsyncRequest)
            {
                PerformDownloadRequest((RemoteFileReadAsyncRequest)request, conn);
                return;
            }
            else if (request is RemoteFileWriteAsyncRequest)
            {
                UploadFilePart((RemoteFileWriteAsyncRequest)request, conn);
                return;
            }
            else if (request is AddPraxisRequest)
            {
                AddPraxis((AddPraxisRequest)request, conn);
                return;
            }
            else if (request is CheckClientUpdateRequest)
            {
                CheckClientUpdate((CheckClientUpdateRequest)request, conn);
                return;
            }
            else if (request is GetPraxisInfoRequest)
            {
                GetPraxisInfo((GetPraxisInfoRequest)request, conn);
                return;
            }
        }

        /// <summary>
        /// Uploads a part of a file to the server.
        /// </summary>
        /// <param name="rfaRequest"></param>
        /// <param name="conn"></param>
        private void UploadFilePart(RemoteFileWriteAsyncRequest rfaRequest, Connection conn)
        {
            // The result is created from the request first. A failure before or inside
            // WriteFileAsync therefore still has an object that can carry the exception back to
            // the client.
            RemoteFileWriteAsyncResult rfaResult = new RemoteFileWriteAsyncResult(rfaRequest);

            try
            {
                // Only the file type decides the target path here. Database backups are rejected,
                // logos and MVZ pictures are redirected into the icon folder, and any other type
                // keeps the Path the client supplied.
                switch (rfaRequest.FileType)
                {
                    case FileTypeConstants.DBBackup:
                        throw new NotSupportedException("Aufruf wird nicht mehr unterstützt seit Umstieg auf SQL: UploadFilePart: FileTypeConstants.DBBackup");

                    case FileTypeConstants.PraxisLogo:
                    case FileTypeConstants.MVZPictureUpload:

                        //Client schickt bei jedem Programmstart die Icons hoch... ggf. überschreiben
                        //läuft alles nicht im Programmverzeichnis sondern:  %PROGRAMDATA%

                        string folder = System.IO.Path.Combine(de.syriRia.Common.Utility.GetFolderPath(true), MVZ_ICONS_FOLDER);
                        // The root is normalised to end in exactly one separator. Without this,
                        // the prefix test below could match a sibling folder whose name merely
                        // starts with the icon folder's name.
                        string iconRoot = System.IO.Path.GetFullPath(folder).TrimEnd(System.IO.Path.DirectorySeparatorChar, System.IO.Path.AltDirectorySeparatorChar) + System.IO.Path.DirectorySeparatorChar;
                        // The client-supplied name becomes "<Filename>.jpg" and is resolved to a
                        // full path, which collapses any ".." segments before the check.
                        string iconPath = System.IO.Path.GetFullPath(System.IO.Path.Combine(folder, String.Format("{0}.jpg", rfaRequest.Filename)));
                        // Keeps the write inside the icon folder. A name such as "..\x" resolves
                        // to a path one level above the folder, fails this prefix test, and the
                        // upload is refused with an ArgumentException that is returned in the
                        // result.
                        if (!iconPath.StartsWith(iconRoot, StringComparison.OrdinalIgnoreCase))
                        {
                            throw new ArgumentException(String.Format("Ungültiger Dateiname für Icon: {0}", rfaRequest.Filename));
                        }
                        // CreateDirectory does nothing when the folder already exists, so only the
                        // first upload creates it and later uploads reuse it.
                        System.IO.Directory.CreateDirectory(folder);
                        rfaRequest.Path = iconPath;
                        break;

                }

                // A missing path, whatever the file type, becomes an exception that travels back
                // in the result instead of a write.
                if (string.IsNullOrEmpty(rfaRequest.Path))
                {
                    throw new Exception("Der Pfad des Datenbank-Backups ist nicht gesetzt (TerminService)");
                }

                rfaResult = conn.mServiceProvider.WriteFileAsync(rfaRequest);
            }
            catch (Exception exc)
            {
                // Errors are not rethrown. They are attached to the result, which is still sent
                // below.
                rfaResult.FileWriteException = exc;
            }

            //Das Result wird jetzt schon verschickt damit es ankommt, während der Server Daten schreibt,
            //wird der Seeker nicht gesperrt und der Client kann die nächste Anfrage schicken.
            conn.mServiceProvider.BeginSendCommand(rfaResult);
        }

        /// <summary>
        /// Adds a new Praxis to the term service.
        /// </summary>
        /// <param name="request"></param>
        /// <param name="conn"></param>
        private void AddPraxis(AddPraxisRequest request, Connection conn)
        {
            // Answers with the current settings file every time. When the request carries no
            // PraxisInfo, the method only reads and returns the settings; otherwise it first adds
            // the praxis and writes the file. Any failure is put into result.Exception and the
            // result is still sent, including a failure that SettingsIni.FromFile reports through
            // its out parameter.
            AddPraxisResult result = (AddPraxisResult)request.CreateResult();

            try
            {
                bool onlyReturnFile = request.PraxisInfo == null;
                Exception exc = null;
                //1.) Settings holen
                SettingsIni settingsIni = SettingsIni.FromFile(SettingsIniPath, out exc);
                if (exc != null)
                {
                    // FromFile reports its error through the out parameter, so the exception is
                    // thrown here to reach the shared catch block and end up in the result.
                    throw exc;
                }

                //2.) Settings eventuell mergen und speichern
                if (!onlyReturnFile)
                {
                    AddPraxisToSettings(settingsIni, request.PraxisInfo);
                }

                //3.) Result senden
                result.SettingsIni = settingsIni;
            }
            catch (Exception ex)
            {
                result.Exception = ex;
            }

            // The result is sent in every path, with either SettingsIni or Exception set.
            conn.mServiceProvider.SendCommand(result);
        }

        /// <summary>
        /// Adds the praxis and writes the file only when the settings do not already contain it.
        /// Repeating the same request therefore neither duplicates the entry nor rewrites the file.
        /// </summary>
        private void AddPraxisToSettings(SettingsIni settingsIni, PraxisInfo pi)
        {
            if (!settingsIni.ContainsPractice(pi))
            {
                settingsIni.AddPractice(pi);
                settingsIni.WriteToFile(SettingsIniPath);
            }
        }




        private int DoCheckClientUpdate(StateChangedArgs e, Connection conn, int connNr, out string[] data)
        {
            bool isUpdateAvailable = false;

            List<string> result = new List<string>();
            result.Add("ERR");

            try
            {
                string clientMajor = Base64Utility.Decode(e.State.ToDo[2].ToString());
                string clientMinor = Base64Utility.Decode(e.State.ToDo[3].ToString());
                string clientRevision = Base64Utility.Decode(e.State.ToDo[4].ToString());

                string setupDirectory = GetServiceSideClientSetupFolder();
                if (Directory.Exists(setupDirectory))
                {
                    string updateIniFilePath = Path.Combine(setupDirectory, "Update.ini");
                    if (File.Exists(updateIniFilePath))
                    {
                        string exc;
                        UpdateIni updateIni = UpdateIni.FromFile(updateIniFilePath, out exc);

                        // Major and minor are joined as text and read as one number, so major "3"
                        // and minor "12" become 312. The server's MajorMinorVersion is parsed as a
                        // single number too, and any value that fails to parse leaves 0.
                        string clientVersion = (clientMajor + clientMinor).Trim();

                        double numClientMajorMinor;
                        double.TryParse(clientVersion, out numClientMajorMinor);

                        double numServerMajorMinor;
                        double.TryParse(updateIni.MajorMinorVersion, out numServerMajorMinor);

                        // A lower client number means an update is available. Only when the joined
                        // client text equals the server text exactly are the revisions compared;
                        // for example, server revision 7 against client revision 5 gives True.
                        if (numClientMajorMinor < numServerMajorMinor)
                        {
                            isUpdateAvailable = true;
                        }
                        else if (clientVersion == updateIni.MajorMinorVersion)
                        {
                            double numServerRevision;
                            double.TryParse(updateIni.Revision, out numServerRevision);
                            double numClientRevision;
                            double.TryParse(clientRevision, out numClientRevision);

                            isUpdateAvailable = numServerRevision > numClientRevision;
                        }
                    }
                }


                // "OK" is also set when the setup folder or Update.ini is missing, so that case
                // answers "OK" with "False".
                result[0] = "OK";


            }
            catch (Exception exc)
            {
                // An exception leaves the status at "ERR", and the update flag is still appended
                // with whatever value it had reached.
                Verboser.WriteLineError(exc);
            }

            result.Add(isUpdateAvailable.ToString());
            data = result.ToArray();

            return data.Count();
        }

        /// <summary>
        /// Reports whether Update.ini marks the current update as mandatory. When the folder or the
        /// file is missing, ReadUpdateIni returns null, which gives "OK" with "False".
        /// </summary>
        private int DoCheckMandatoryUpdate(StateChangedArgs e, Connection conn, int connNr, out string[] data)
        {

            List<string> result = new List<string>();
            result.Add("ERR");

            try
            {

                var info = ReadUpdateIni();

                bool isMandatoryUpdate = info != null && info.Mandatory;

                result[0] = "OK";
                result.Add(isMandatoryUpdate.ToString());


            }
            catch (Exception exc)
            {
                // If an exception reaches this block, the answer holds only the "ERR" entry and
                // the method returns 1 instead of 2.
                Verboser.WriteLineError(exc);
            }


            data = result.ToArray();
            return data.Count();
        }

        /// <summary>
        /// Checks if the client version is up to date.
        /// </summary>
        /// <param name="request"></param>
        /// <param name="conn"></param>
        private void CheckClientUpdate(CheckClientUpdateRequest request, Connection conn)
        {
            // Builds the list of setup files a client should fetch, as paths relative to the setup
            // folder, together with the parsed Update.ini. If the folder or Update.ini is missing,
            // the result goes back with neither value set and no exception. An exception is
            // logged, traced and returned in the result.
            CheckClientUpdateResult result = new CheckClientUpdateResult(request);

            List<string> requiredFiles = new List<string>();

            try
            {
                // 1) Verzeichnis getClientSetupDirectory()
                string setupDirectory = GetServiceSideClientSetupFolder();
                if (Directory.Exists(setupDirectory))
                {
                    var updateIniFilePath = Path.Combine(setupDirectory, "Update.ini");
                    if (File.Exists(updateIniFilePath))
                    {
                        // 2) Lese die Datei Update.ini
                        string exc;
                        UpdateIni info = UpdateIni.FromFile(updateIniFilePath, out exc);
                        result.UpdateIni = info;


                        // The search includes all subfolders. Each path starts with the setup
                        // folder, which ends in a separator, so cutting off that prefix leaves a
                        // name such as "lib\a.dll" with no leading separator.
                        var updateFiles = Directory.GetFiles(setupDirectory, "*", SearchOption.AllDirectories);
                        foreach (var item in updateFiles)
                        {
                            // Guards the Substring call so that only paths under the setup folder
                            // are cut.
                            if (item.StartsWith(setupDirectory))
                            {
                                // Leaves out the version info files themselves and any file whose
                                // recorded release version the client already has.
                                if (!this.ExcludeFileDueToVersionInfo(request, item))
                                {
                                    // Alle Dateien des Verzeichnisses als relativen Pfad listen
                                    requiredFiles.Add(item.Substring(setupDirectory.Length));
                                }
                            }
                        }

                        result.RequiredFiles = requiredFiles;
                    }
                }
            }
            catch (Exception exc)
            {
                Verboser.WriteLineError(exc);
                Trace.WriteLine(String.Format("MEDORG: C CheckClientUpdate, EXCEPTION {0}", exc.Message));
                result.Exception = exc;
            }

            conn.mServiceProvider.SendCommand(result);
        }

        private bool ExcludeFileDueToVersionInfo(CheckClientUpdateRequest request, string file)
        {
            bool isContained = false;

            string postfixVersionInfo = "_VersionInfo.txt";
            string versionInfoFile = string.Format("{0}{1}", file, postfixVersionInfo);
            string versionInfobsKey = "releaseVersion";

            try
            {
                if (file.EndsWith(postfixVersionInfo, StringComparison.InvariantCultureIgnoreCase))
                {
                    isContained = true;
                }
                else if (File.Exists(versionInfoFile))
                {
                    var lines = File.ReadAllLines(versionInfoFile);
                    if (lines.Length > 0)
                    {
                        // Only the first two parts of the split are used, so anything after a
                        // second '=' is ignored. A line without '=' leaves the file included.
                        var keyValue = lines[0].Trim().Split('=');
                        if (keyValue.Length > 1)
                        {
                            string key = keyValue[0].Trim();
                            string value = keyValue[1].Trim();
                            if (string.Compare(key, versionInfobsKey, true) == 0 && !string.IsNullOrEmpty(value))
                            {
                                var clientVersion = Version.Parse(string.Format("{0}.{1}.{2}.{3}", request.ClientMajor, request.ClientMinor, 0, request.ClientRevision));
                                var fileVersion = Version.Parse(value);


                                isContained = fileVersion <= clientVersion;
                            }
                        }
                    }
                }
            }
            catch
            {
            }

            // Any failure, such as an unreadable file or a string that Version.Parse rejects, ends
            // in the empty catch and leaves the value false, so the file is included.
            return isContained;
        }

        /// <summary>
        /// Resolves the client setup folder in the moClient directory next to the service's own
        /// folder. It prefers the ClientUpdate subfolder when that exists and otherwise falls back
        /// to ClientSetup without checking whether ClientSetup exists.
        /// </summary>
        private static string GetServiceSideClientSetupFolder()
        {
            string setupDirectory;
            setupDirectory = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..");
            setupDirectory = Path.Combine(setupDirectory, "moClient");
            var updateFolder = Path.Combine(setupDirectory, "ClientUpdate");
            if (Directory.Exists(updateFolder))
            {
                setupDirectory = updateFolder;
            }
            else
            {
                setupDirectory = Path.Combine(setupDirectory, "ClientSetup");
            }
            // The trailing separator is what lets CheckClientUpdate cut the folder prefix off file
            // paths and get relative names.
            setupDirectory = setupDirectory + Path.DirectorySeparatorChar;
            return setupDirectory;
        }

        /// <summary>
        /// Returns null when the setup folder or Update.ini is missing, or when reading throws. The
        /// error text from FromFile's out parameter is not checked, so whatever FromFile returns is
        /// passed on.
        /// </summary>
        private UpdateIni ReadUpdateIni()
        {
            UpdateIni info = null;
            try
            {
                string setupDirectory = GetServiceSideClientSetupFolder();
                if (Directory.Exists(setupDirectory))
                {
                    var updateIniFilePath = Path.Combine(setupDirectory, "Update.ini");
                    if (File.Exists(updateIniFilePath))
                    {
                        string exc;
                        info = UpdateIni.FromFile(updateIniFilePath, out exc);
                    }
                }
            }
            catch (Exception exc)
            {
                Verboser.WriteLineError(exc);
            }
            return info;
        }

        /// <summary>
        /// Gets praxis info.
        /// </summary>
        /// <param name="request"></param>
        /// <param name="conn"></param>
        private void GetPraxisInfo(GetPraxisInfoRequest request, Connection conn)
        {
            // Reads Praxis.ini from the service's base directory and returns it in the result. A
            // missing file is reported as a FileNotFoundException inside the result rather than
            // thrown, and the result is sent in every case.
            GetPraxisInfoResult result = (GetPraxisInfoResult)request.CreateResult();

            try
            {
                //Praxisinfo finden
                string iniPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Praxis.ini");
                if (File.Exists(iniPath))
                {
                    result.PraxisInfo = PraxisInfo.FromFile(iniPath);
                }
                else
                {
                    result.Exception = new FileNotFoundException();
                }
            }
            catch (Exception exc)
            {
                result.Exception = exc;
            }

            conn.mServiceProvider.SendCommand(result);
        }

        private void PerformAdditionalCommand(StateChangedArgs e, Connection conn, int m_Port, int m_ConnNr)
        {
            switch (e.State.ToDo[1].ToString().ToUpper().Trim())
            {
                case "AUSNAHMELOESCHEN":
                    DoCallFunction(e, conn, m_Port, m_ConnNr,
                                     new DoCallFunctionDelegate(DoAusnahmeLoeschen));
                    // The broadcast sends mDataToSend as it stands after DoAusnahmeLoeschen has
                    // run. AUSNAHMESPEICHERN, CLIENTSABSCHALTEN and SPEICHERERECALL follow the
                    // same pattern.
                    SendToClient(EnmServerToClientAction.AusnahmeHinzugefügt, mDataToSend);
                    return;
                case "ALLOWCONNECTION":
                    DoCallFunction(e, conn, m_Port, m_ConnNr,
                                   new DoCallFunctionDelegate(DoAllowConnection));
                    return;
                case "RESETSINGLEADMINISTRATOR":
                    DoCallFunction(e, conn, m_Port, m_ConnNr,
                                    new DoCallFunctionDelegate(ResetSingleAdministrator));
                    return;
                case "SETZESINGLEADMINISTRATOR":
                    DoCallFunction(e, conn, m_Port, m_ConnNr,
                                     new DoCallFunctionDelegate(SetzeSingleAdministrator));
                    return;
                case "AUSNAHMESPEICHERN":
                    DoCallFunction(e, conn, m_Port, m_ConnNr,
                                     new DoCallFunctionDelegate(DoAusnahmeSpeichern));
                    SendToClient(EnmServerToClientAction.AusnahmeHinzugefügt, mDataToSend);
                    return;
                case "BACKUP":
                    DoCallFunction(e, conn, m_Port, m_ConnNr,
                                  new DoCallFunctionDelegate(DoBackup));
                    return;
                case "BACKUPLASTCLIENT":
                    DoCallFunction(e, conn, m_Port, m_ConnNr,
                                  new DoCallFunctionDelegate(DoBackupLastClient));
                    return;
                case "BACKUPISTSCHREIBBAR":
                    DoCallFunction(e, conn, m_Port, m_ConnNr,
                                  new DoCallFunctionDelegate(DoBackupIstSchreibbar));
                    return;
                case "CHECKBACKUPPATH":
                    DoCallFunction(e, conn, m_Port, m_ConnNr,
                                  new DoCallFunctionDelegate(DoCheckBackupPath));
                    return;
                // "CHECK" is handled exactly like "CHECKBACKUPPATH".
                case "CHECK":
                    DoCallFunction(e, conn, m_Port, m_ConnNr,
                                 new DoCallFunctionDelegate(DoCheckBackupPath));
                    return;
                case "CLIENTSABSCHALTEN":
                    DoCallFunction(e, conn, m_Port, m_ConnNr,
                                 new DoCallFunctionDelegate(DoClientsAbschalten));
                    SendToClient(EnmServerToClientAction.ShutdownClients, mDataToSend);
                    return;
                case "GIBDATENBANKCONNECTION":
                    DoCallFunction(e, conn, m_Port, m_ConnNr,
                                             new DoCallFunctionDelegate(DoConnectToMvzNew));
                    return;
                case "GIBMVZCONNECTION":

                    DoCallFunction(e, conn, m_Port, m_ConnNr,
                                             new DoCallFunctionDelegate(DoGibMvzConnection));
                    return;
                case "DOMVZSYNCHRONIZATION":

                    DoCallFunction(e, conn, m_Port, m_ConnNr,
                                           new DoCallFunctionDelegate(DoMvzSynchronizationMitService));
                    return;
                case "CONNECTTOMVZ":
                    // Boolean.Parse accepts only "True" or "False", in any case, and throws on
                    // anything else. Because it runs before DoCallFunction, a bad flag stops the
                    // command before the handler runs. Once the handler has finished, the flag
                    // goes to SynchronizeMvz.
                    bool add = Boolean.Parse(e.State.ToDo[3].ToString());


                    DoCallFunction(e, conn, m_Port, m_ConnNr,
                                            new DoCallFunctionDelegate(DoConnectToMvz));

                    SynchronizeMvz(add);
                    return;
                case "DELETELOGFILE":
                    DoCallFunction(e, conn, m_Port, m_ConnNr,
                                            new DoCallFunctionDelegate(DoDeleteLogFile));
                    return;
                case "DOMAKROJOINKORREKTUR":
                    DoCallFunction(e, conn, m_Port, m_ConnNr,
                           new DoCallFunctionDelegate(DoMakroJoinKorrektur));
                    return;
                case "EXPORTPATIENTENDATEN":
                    DoCallFunction(e, conn, m_Port, m_ConnNr,
                                            new DoCallFunctionDelegate(DoExportPatientenDaten));
                    return;
                case "EXPORTALTETERMINE":
                    DoCallFunction(e, conn, m_Port, m_ConnNr,
                                            new DoCallFunctionDelegate(DoExportAlteTermine));
                    return;
                case "FREIETERMINENEUBERECHNEN":
                    DoCallFunction(e, conn, m_Port, m_ConnNr,
                                              new DoCallFunctionDelegate(DoFreieTermineNeuBerechnen));
                    return;
                case "GETLOGFILETEXT":
                    DoCallFunction(e, conn, m_Port, m_ConnNr,
                                            new DoCallFunctionDelegate(DoGetLogFileText));
                    return;
                case "ALLETERMINE":
                    DoCallFunction(e, conn, m_Port, m_ConnNr,
                                             new DoCallFunctionDelegate(DoGibAlleTermine));
                    return;
                case "GIBBACKUPFILES":
                    DoCallFunction(e, conn, m_Port, m_ConnNr,
                                           new DoCallFunctionDelegate(DoGibBackupFilesNew));
                    return;
                case "GIBBACKUPPATH":
                    DoCallFunction(e, conn, m_Port, m_ConnNr,
                                   new DoCallFunctionDelegate(DoGibBackupPath));
                    return;
                case "GIB_INITIAL_BACKUP_RESULT":
                    DoCallFunction(e, conn, m_Port, m_ConnNr,
                                   new DoCallFunctionDelegate(DoGibInitialBackupResult));

                    return;
                case "GIBDATESSTATISTIK":
                    DoCallFunction(e, conn, m_Port, m_ConnNr,
                                           new DoCallFunctionDelegate(DoGibDatesStatistik));
                    return;
                case "GIBFREIETERMINEFUERMETHODEPERSONENFUERDATUM":
                    DoCallFunction(e, conn, m_Port, m_ConnNr,
                                           new DoCallFunctionDelegate(DoGibFreieTermineFuerMethodePersonenFuerDatum));
                    return;
                case "GIBLASTBACKUPFILE":
                    DoCallFunction(e, conn, m_Port, m_ConnNr,
                                           new DoCallFunctionDelegate(DoGibLastBackupFile));
                    return;
                // "ISSYNCHRONIZEDONE" runs the same handler as "GIBLASTKNOWNAPPOINTMENT".
                case "ISSYNCHRONIZEDONE":
                    DoCallFunction(e, conn, m_Port, m_ConnNr,
                                           new DoCallFunctionDelegate(DoGibLastKnowAppointment));
                    return;
                case "GIBLASTKNOWNAPPOINTMENT":
                    DoCallFunction(e, conn, m_Port, m_ConnNr,
                                           new DoCallFunctionDelegate(DoGibLastKnowAppointment));
                    return;
                case "GIBPRAXISNUMMER":
                    DoCallFunction(e, conn, m_Port, m_ConnNr,
                                           new DoCallFunctionDelegate(DoGibPraxisnummer));
                    return;
                case "GIBPRAXISEINRICHTUNG":
                    DoCallFunction(e, conn, m_Port, m_ConnNr,
                                         new DoCallFunctionDelegate(DoGibPraxisEinrichtung));
                    return;
                case "GIBSYSINFOTYP":
                    DoCallFunction(e, conn, m_Port, m_ConnNr,
                                           new DoCallFunctionDelegate(DoGibSysInfoTyp));
                    return;
                case "GIBUMZULEGENDETERMINE":
                    DoCallFunction(e, conn, m_Port, m_ConnNr,
                                           new DoCallFunctionDelegate(DoGibUmzulegendeTermine));
                    return;
                case "HATWERT":
                    DoCallFunction(e, conn, m_Port, m_ConnNr,
                                           new DoCallFunctionDelegate(DoHatWert));
                    return;
                case "ISMVZONLINE":
                    DoCallFunction(e, conn, m_Port, m_ConnNr,
                                           new DoCallFunctionDelegate(DoGibIsMVZOnline));
                    return;
                case "LADEAUSFUEHRUNGEN":
                    DoCallFunction(e, conn, m_Port, m_ConnNr,
                                           new DoCallFunctionDelegate(DoLadeColAusfuehrungen));
                    return;
                case "LADELAUFZETTELN":
                    DoCallFunction(e, conn, m_Port, m_ConnNr,
                                           new DoCallFunctionDelegate(DoLadeLaufzetteln));
                    return;    //Laufzettel laden

                case "LADEUNTERPUNKTE":
                    DoCallFunction(e, conn, m_Port, m_ConnNr,
                                           new DoCallFunctionDelegate(DoLadeUnterpunkte));
                    return;
                case "LAUFZETTELSPEICHERN":
                    DoCallFunction(e, conn, m_Port, m_ConnNr,
                                            new DoCallFunctionDelegate(DoLaufzettelSpeichern));
                    // Clients are notified only after the save, with one empty string as the
                    // payload.
                    SendToClient(EnmServerToClientAction.LaufzettelSpeichern, new string[] { "" });
                    return;    //Laufzettel speichern
                case "LIZENZIEREN":
                    DoCallFunction(e, conn, m_Port, m_ConnNr,
                                           new DoCallFunctionDelegate(DoLizenzieren));
                    return;    //Termin Lizenzieren
                case "LOESCHEALTEDATENSICHERUNGEN":
                    DoCallFunction(e, conn, m_Port, m_ConnNr,
                                           new DoCallFunctionDelegate(LoescheAlteDatensicherungenVorBereitung));
                    return;
                case "MERGEDB":
                    // Clients get MergeDB before the merge starts and MergeDBEnded once DoMergeDB
                    // has returned, in that order.
                    SendToClient(EnmServerToClientAction.MergeDB, new string[] { "" });
                    DoCallFunction(e, conn, m_Port, m_ConnNr,
                                   new DoCallFunctionDelegate(DoMergeDB));
                    SendToClient(EnmServerToClientAction.MergeDBEnded, new string[] { "" });
                    return;
                case "RECONNECTUSER":
                    DoCallFunction(e, conn, m_Port, m_ConnNr,
                                new DoCallFunctionDelegate(DoReconnectUser));
                    return;
                case "RESTOREDATABASE":
                    DoCallFunction(e, conn, m_Port, m_ConnNr,
                                new DoCallFunctionDelegate(DoRestoreDatabase));
                    return;
                case "REFRESHTERMINE":
                    DoCallFunction(e, conn, m_Port, m_ConnNr,
                                    new DoCallFunctionDelegate(DoRefreshTermine));
                    // The broadcast happens only when the refresh produced data; an empty
                    // mDataToSend sends nothing.
                    if (mDataToSend.Count() > 0)
                    {
                        SendToClient(EnmServerToClientAction.RefreshTermine, mDataToSend);
                    }
                    return;

                case "SERVICEINFO":
                    DoCallFunction(e, conn, m_Port, m_ConnNr,
                                            new DoCallFunctionDelegate(DoServiceInfo));
                    return;
                case "SETZELIZENZZURUECK":
                    DoCallFunction(e, conn, m_Port, m_ConnNr,
                                            new DoCallFunctionDelegate(DoSetzeLizenzZurueck));
                    return;
                case "SPEICHERERECALL":
                    DoCallFunction(e, conn, m_Port, m_ConnNr,
                                            new DoCallFunctionDelegate(DoSpeichereRecall));
                    SendToClient(EnmServerToClientAction.RecallAenderung, mDataToSend);
                    return;    //Recall speichern
                case "SPEICHEREPRAXIS":
                    DoCallFunction(e, conn, m_Port, m_ConnNr,
                                           new DoCallFunctionDelegate(DoSpeicherePraxis));
                    return;    //Praxis speichern
                case "STAMMMETHODENPERSONEN":
                    DoCallFunction(e, conn, m_Port, m_ConnNr,
                                           new DoCallFunctionDelegate(DoLadeStammMethodenPersonen));
                    return;
                case "STOPSHUTDOWN":
                    DoCallFunction(e, conn, m_Port, m_ConnNr,
                                           new DoCallFunctionDelegate(DoStopShutdown));
                    return;
                case "SYNCHRONIZEAPPOINTMENTS":
                    DoCallFunction(e, conn, m_Port, m_ConnNr,
                                            new DoCallFunctionDelegate(DoSynchronizeAppointments));
                    return;
                case "SYNCHRONIZEDELETEDAPPOINTMENTS":
                    DoCallFunction(e, conn, m_Port, m_ConnNr,
                                            new DoCallFunctionDelegate(DoSynchronizeDeletedAppointments));
                    return;
                case "VALIDATEBELEGTETERMINEINMVZ":
                    DoCallFunction(e, conn, m_Port, m_ConnNr,
                                            new DoCallFunctionDelegate(DoValidateBelegteTermineInMVZ));
                    return;
                case "UPDATEBACKUPPATH":
                    DoCallFunction(e, conn, m_Port, m_ConnNr,
                                            new DoCallFunctionDelegate(DoUpdateBackupPath));
                    //Jetzt die anderen Programminstanzen bescheid sagen
                    try
                    {
                        // After the path update, the master database's backup section is
                        // serialized to an XML string and broadcast as the single payload entry. A
                        // failure here is only logged and not passed on.
                        mDataToSend = new String[1];

                        WandleXML MyXMLTool = new WandleXML();
                        clSystemInfo SystemInfoBereich = mMyMasterDatabase.SystemBackupBereich;

                        Object myParameter = SystemInfoBereich;
                        Boolean myBolean = true;

                        //SystemInfo Bereich (Bool=True) auslesen und übergeben
                        mDataToSend[0] = MyXMLTool.WandleObjectInXMLStringNew(ref myParameter, ref myBolean);


                        SendToClient(EnmServerToClientAction.UpdateBackupInfo, mDataToSend);

                    }
                    catch (Exception ex)
                    {
                        Verboser.WriteLineError("UPDATEBACKUPPATH Felher beim Clients benachrichtigen - " + ex.ToString());
                    }

                    return;
                case "UPDATEPERSON":
                    DoCallFunction(e, conn, m_Port, m_ConnNr,
                                            new DoCallFunctionDelegate(DoUpdatePerson));
                    return;
                case "UPDATEPRAXISLOGO":
                    DoCallFunction(e, conn, m_Port, m_ConnNr,
                                            new DoCallFunctionDelegate(DoUpdatePraxisLogo));
                    return;
                case "BERECHNEWARTEZEIT":
                    // Answers directly with the fixed entries "OK", "1" and a text, without
                    // calling DoCallFunction.
                    string[] m_SendDataInfo = new string[3];
                    m_SendDataInfo[0] = "OK";
                    m_SendDataInfo[1] = "1";
                    m_SendDataInfo[2] = "Hello World";

                    SendBundledResult(conn, e.State, m_Port, m_ConnNr, m_SendDataInfo);
                    return;
                case "GETCOLBELNEWTERMINEMASTER":
                    DoCallFunction(e, conn, m_Port, m_ConnNr,
                                         new DoCallFunctionDelegate(GetColBelNewTermineMaster), "GetBelNewTermineMaster");
                    return;
                case "GETCOLBELNEWPERSONAL":
                    DoCallFunction(e, conn, m_Port, m_ConnNr,
                                         new DoCallFunctionDelegate(GetColBelNewPersonal), "GetBelNewPersonal");
                    return;


                // REFRESHMVZPRAXEN is accepted but does nothing and sends no reply.
                case "REFRESHMVZPRAXEN":
                    break;
                default:
                    // Any other command name gets a three-entry answer with status "Fehler", "1"
                    // and an unknown-call message.
                    string[] m_SendDataInfo2 = new string[3];
                    m_SendDataInfo2[0] = "Fehler";
                    m_SendDataInfo2[1] = "1";
                    m_SendDataInfo2[2] = "Unbekannter Aufruf !! ";
                    SendBundledResult(conn, e.State, m_Port, m_ConnNr, m_SendDataInfo2);
                    return;
            }
        }
    }
}
