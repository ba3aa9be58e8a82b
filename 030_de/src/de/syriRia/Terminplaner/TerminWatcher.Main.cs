/*
 * Part of the watcher service class that prepares database connection settings, hosts the web
 * service, shuts down its database and COM objects, reacts to new files and handles TerMed
 * online-appointment commands along with a periodic TerMed sync. The Do* command handlers share
 * one reply layout: a list that starts with "OK" and a count, followed by payload entries, or an
 * error list built from the caught exception. Connection data in mProviderString must be set up by
 * SetConnectionSettings before any TerMed handler opens its SqlConnection. The timer tick and the
 * manual worker threads run the same sync steps against mMyMasterDatabase and mclAdminTool: block
 * new MO appointments, transmit free times, and fetch and auto-save bookings.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using ADODB;
using System.Data.SqlClient;
using System.Net;
using System.Web;
using System.Diagnostics.CodeAnalysis;
using System.Net.Http;
using de.syriRia.Diagnostics;
using de.syriRia.Net;
using de.syriRia.Settings;
using de.syriRia.Settings.Interfaces;
using de.syriRia.Settings.Terminland;
using de.syriRia.Settings.TerMed;
using de.syriRia.Settings.TerMed.MOTerminBereiche;
using de.syriRia.Terminplaner;
using de.syriRia.Terminplaner.Terminland;
using de.syriRia.Terminplaner.TerMed;
using de.syriRia.Terminplaner.TerMed.ThreadParams;
using de.syriRia.Terminplaner.Utilities;
using de.syriRia.TerminService.SelfHost;
using dalvoTo;
using de.syriRia.ServiceProviderCore;

namespace de.syriRia.Terminplaner
{
    public partial class TerminWatcher : IDisposable, IServiceProviderWrapperProperties, ITerminService
    {
        #region Destruktuktoren

        /// <summary>
        /// Writes a closing system report, then releases the database helpers and the server mutex.
        /// All of this happens only when the master database has a log file name; otherwise nothing
        /// is released and false is returned. Any exception is logged and ends the cleanup at that
        /// point, leaving the result as it was.
        /// </summary>
        public bool ClearComObjects()
        {
            // Stays false unless the master database has a log file name and the closing report
            // was written; ClearConnection can still change it through its ref parameter.
            bool result = false;
            try
            {
                string Meldung = "";
                if (mMyMasterDatabase.LogFileName != null)
                {
                    bool aktuellSchreiben = false;
                    bool CanSteerTimming = false;
                    // The first call passes an empty Meldung, so whatever the system report writes
                    // for an empty message goes out before the closing banner.
                    mMyMasterDatabase.SchreibeSystemReport(ref Meldung, ref aktuellSchreiben, ref CanSteerTimming);
                    Meldung = "============================= Programm beendet ============================";
                    bool CanSteerTimmingTrue = true;
                    aktuellSchreiben = false;
                    // Writes the end-of-program banner. The two flags are passed here in the
                    // opposite order from the first call.
                    mMyMasterDatabase.SchreibeSystemReport(ref Meldung, ref CanSteerTimmingTrue, ref aktuellSchreiben);
                    result = true;
                    // mclDbOpen can be null, for example when it was never opened, so its
                    // connections are only cleared when it is present.
                    if (mclDbOpen != null)
                    {
                        CanSteerTimming = false;
                        mclDbOpen.ClearConnection(ref result, ref CanSteerTimming);
                        mclDbOpen.ClearConnTermin();
                        mclDbOpen = null;
                    }
                    // The references are dropped here, so a second call of this method reaches
                    // mMyMasterDatabase.LogFileName on a null reference, and the catch block below
                    // logs that exception.
                    mMyMasterDatabase = null;

                    // The server mutex is released only on this path, after the report and the
                    // connection cleanup have both succeeded.
                    mMutexServer.ReleaseMutex();
                }
            }
            catch (Exception ex)
            {
                Verboser.WriteLineError(ex);
            }
            return result;
        }

        #endregion

        #region Server

        /// <summary>
        /// File-system watcher callback. It reloads the file queue for the directory that holds the
        /// created file and serializes this through mMutex, so events that arrive at the same time
        /// cannot refill the queue in parallel.
        /// </summary>
        private void mFileWatcher_Created(object sender, FileSystemEventArgs e)
        {
            try
            {
                // Waiting happens inside the try, so the finally block releases mMutex on every
                // path, including when FillFileQueue throws.
                WaitHandler.Wait(mMutex);
                // Only the directory of the new file is used, so FillFileQueue rescans the whole
                // folder rather than handling just this one file.
                FillFileQueue(new FileInfo(e.FullPath).DirectoryName);
            }
            catch (Exception exception)
            {
                Verboser.WriteLineError(exception);
                string s = exception.Message;
            }
            finally
            {
                mMutex.ReleaseMutex();
            }
        }

        /// <summary>
        /// Resolves a host name through DNS and returns the textual form of its IPv4 address, along
        /// with the canonical host name. If the host has no IPv4 entry, the result is an empty
        /// string. A failed lookup throws out of Dns.GetHostEntry, and this method does not catch
        /// it.
        /// </summary>
        private string GetIpFromServerName(string server, out string ServerName)
        {
            IPHostEntry ipHost;
            string ipAddr = "";
            ipHost = Dns.GetHostEntry(server);
            // The loop does not stop at the first match. With several IPv4 addresses the last one
            // in AddressList wins, and IPv6 entries are skipped.
            foreach (IPAddress ip in ipHost.AddressList)
            {
                if (ip.AddressFamily == System.Net.Sockets.AddressFamily.InterNetwork)
                {
                    ipAddr = ip.ToString();
                }
            }

            ServerName = ipHost.HostName;
            return ipAddr;
        }

        /// <summary>
        /// Stores the resolved address in mServerIp and the DNS host name in mServerName, replacing
        /// whatever SetConnectionSettings set from Praxis.ini.
        /// </summary>
        private void DoGetHostEntry(string hostname)
        {
            mServerIp = GetIpFromServerName(hostname, out mServerName);
        }

        /// <summary>
        /// Only "Windows" and "SQLServer" are accepted, compared case-insensitively, so "windows"
        /// passes as well. Any other value, including null, fails, and the hint text is appended to
        /// mReport without a separator in front of it.
        /// </summary>
        private bool ValidatePraxisSettings(PraxisInfo settings)
        {
            bool result = false;
            if (String.Compare(settings.AuthentificationMode, "Windows", true) == 0 ||
                String.Compare(settings.AuthentificationMode, "SQLServer", true) == 0)
            {
                result = true;
            }
            else
            {
                mReport +=
                    "AuthentificationMode not set\r\n Add AuthentificationMode=Windows or AuthentificationMode=SQLServer";
            }
            return result;
        }

        /// <summary>
        /// Validates the practice settings and, when they are valid, fills all connection fields
        /// and builds three connection-string builders: the main database, the Wizard database and
        /// the compare database. Any exception, for example from reading Praxis.ini or from a
        /// database name that is too short, is logged and turns the result into false. In that case
        /// the fields already assigned keep their new values.
        /// </summary>
        private bool SetConnectionSettings(out PraxisInfo praxisInfo)
        {
            bool isValid = false;
            praxisInfo = null;
            try
            {
                // The settings are read twice: this first read only decides whether the
                // authentication mode is valid, and every field below comes from the second read
                // of Praxis.ini in the application's base directory.
                praxisInfo = Utility.GetPraxisInfo();
                isValid = ValidatePraxisSettings(praxisInfo);
                if (isValid)
                {
                    string fullpathname = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Praxis.ini");
                    var ps = PraxisInfo.FromFile(fullpathname);

                    // Built while ps.DatabaseName still holds the main database name. The same ps
                    // object is reused below with DatabaseName overwritten twice, so this line
                    // must stay before those assignments.
                    this.mProviderString = new ConnectionStringBuilder(ps);
                    this.mDataBaseName = ps.DatabaseName;
                    this.mPraxisName = ps.PraxisName;
                    this.mServerName = ps.Server;
                    this.mServerIp = ps.IPAdresse;
                    this.mPort = ps.Port.ToString();
                    this.mAuthentificationMode = ps.AuthentificationMode;
                    this.mWebServiceIp = ps.WebServiceIP;
                    this.mWebServicePort = ps.WebServicePort;
                    this.mWebServiceTimeoutInSeconds = ps.WebServiceTimeoutInSeconds;

                    //Die WizardDatabaseName wird aus der DatabaseName gebildet
                    this.mWizardDatabaseName = "Wizard" + ps.DatabaseName.Substring(7);
                    // The name is derived by dropping the first seven characters and adding the
                    // prefix "Wizard". For example, "ABCDEFGx01" becomes "Wizardx01". A name with
                    // fewer than seven characters makes Substring throw, which ends up in the
                    // catch below.
                    ps.DatabaseName = this.mWizardDatabaseName;
                    this.mWizardProviderString = new ConnectionStringBuilder(ps);
                    // The compare builder always targets the fixed database "termincompare310",
                    // whatever Praxis.ini contains.
                    ps.DatabaseName = "termincompare310";
                    this.mCompareProviderString = new ConnectionStringBuilder(ps);
                }
            }
            catch (Exception ex)
            {
                Verboser.WriteLineError(ex);
                isValid = false;
            }

            return isValid;
        }

        /// <summary>
        /// Refreshes one booked appointment in the cached day for the given date. A new
        /// PatientOrtGetter is built on each call from the current main connection settings.
        /// </summary>
        private void RefreshTermineCash(long datum, clBelegteTermine termin)
        {
            PatientOrtGetter getter = new PatientOrtGetter(mProviderString);
            mDates.GetDate(datum).RefreshTermin(termin, getter);
        }

        /// <summary>
        /// Starts the self-hosted web service on the HTTP address made from the web service IP and
        /// port in Praxis.ini, then logs that address to the system report. SetConnectionSettings
        /// must have run first, otherwise the URI contains empty parts.
        /// </summary>
        private void InitSelfHost()
        {
            var serviceIp = this.mWebServiceIp;
            var servicePort = this.mWebServicePort;

            var serviceUri = string.Format("http://{0}:{1}/", serviceIp, servicePort);

            mSelfHost = new TerminServiceSelfHost(serviceUri, this);
            // Listening starts before the report is written, so the log entry only appears when
            // StartListen returned without throwing.
            mSelfHost.StartListen();

            var meldung = "Der Webservice lauscht auf " + serviceUri;
            var canSteerTimming = true;
            var aktuellSchreiben = false;

            mMyMasterDatabase.SchreibeSystemReport(ref meldung, ref canSteerTimming, ref aktuellSchreiben);
        }

        /// <summary>
        /// Builds fresh service settings from the interface settings. If reading fails,
        /// mServiceSettings keeps its previous value and the full exception text goes to the system
        /// report instead of being rethrown.
        /// </summary>
        private void TryReadServiceSettings()
        {
            try
            {
                this.mServiceSettings = new ServiceSettings { SchnittstelleSettings = ReadSchnittstelleSettings() };
            }
            catch (Exception ex)
            {
                string meldung = ex.ToString();
                bool aktuellSchreiben = true;
                bool terminAuchTreiben = false;
                mMyMasterDatabase.SchreibeSystemReport(ref meldung, ref aktuellSchreiben, ref terminAuchTreiben);
            }
        }

        #region TerMed

        /// <summary>
        /// Returns the stored TerMed account settings, or defaults, as payload after "OK". For
        /// example, with four parameters from GetParametersList the list holds six entries, element
        /// 1 becomes "4", and 6 is returned.
        /// </summary>
        private int DoGibTerMedSettings(StateChangedArgs e, ServiceProviderCore.Connection conn, int connNr, out string[] mData)
        {
            List<string> resultParameterList = new List<string>(new string[] { "OK", "0" });
            try
            {
                // The name ReadOrDefaultAndApply suggests the settings are also applied as a side
                // effect; this handler only forwards their parameter list to the reply.
                var settings = TerMedAccount.ReadOrDefaultAndApply();
                resultParameterList.AddRange(settings.GetParametersList());
            }
            catch (Exception e2)
            {
                // The error list replaces the whole reply, so no partial settings are sent.
                // Element 1 is overwritten below, so this list must have at least two entries.
                resultParameterList = CreateErrorResult(e2);
                WatcherInfoOut(e2.Message);
            }

            // Element 1 always carries the payload count, i.e. the total entries minus the two
            // header entries; this holds for the error list as well.
            resultParameterList[1] = (resultParameterList.Count - 2).ToString();
            mData = resultParameterList.ToArray();
            return resultParameterList.Count;
        }

        private int DoSaveTerMedSettings(StateChangedArgs e, ServiceProviderCore.Connection conn, int connNr, out string[] mData)
        {
            List<string> resultParameterList = new List<string>(new string[] { "OK", "0" });
            try
            {
                var settings = TerMedAccountSettings.FromOrderedArray(e.State.ToDo, 2);
                TerMedAccount.SaveEncrypted(settings.UserIdEncrypted, settings.PasswordEncrypted, settings.AccessTokenEncrypted, settings.RefreshTokenEncrypted, settings.TimeoutInSekunden);
            }
            catch (Exception ex)
            {
                resultParameterList = CreateErrorResult(ex);
                WatcherInfoOut(ex.Message);
            }

            resultParameterList[1] = (resultParameterList.Count - 2).ToString();
            mData = resultParameterList.ToArray();
            return resultParameterList.Count;
        }

        /// <summary>
        /// Checks TerMed settings on a background thread. The reply is "OK" as soon as the thread
        /// has started, so this reply does not contain the test result; only errors in parsing the
        /// settings or starting the thread produce an error reply.
        /// </summary>
        private int DoTestTerMedSettings(StateChangedArgs e, ServiceProviderCore.Connection conn, int connNr, out string[] mData)
        {
            List<string> resultParameterList = new List<string>(new string[] { "OK", "0" });
            try
            {
                var settings = TerMedAccountSettings.FromOrderedArray(e.State.ToDo, 2);

                // The client connection is handed to the thread together with the parsed settings.
                TestTerMedEinstellungenThreadParams threadParams = new TestTerMedEinstellungenThreadParams(conn, settings);
                TerminlandUtility.CreateThread(TryTesteTerMedEinstellungen, "DoTesteTerMedEinstellungen").Start(threadParams);
            }
            catch (Exception ex)
            {
                resultParameterList = CreateErrorResult(ex);
                WatcherInfoOut(ex.Message);
            }

            resultParameterList[1] = (resultParameterList.Count - 2).ToString();
            mData = resultParameterList.ToArray();
            return resultParameterList.Count;
        }

        /// <summary>
        /// Cancels one or more TerMed appointments listed in the command, marks each one in the
        /// database and then refreshes the client info. The clients are told that the TerMed sync
        /// has finished in every case, even after an error.
        /// </summary>
        private int DoTerMedTerminStornieren(StateChangedArgs e, ServiceProviderCore.Connection conn, int connNr, out string[] mData)
        {
            List<string> resultParameterList = new List<string>(new string[] { "OK", "0" });
            try
            {
                using (var sqlConn = new SqlConnection(this.mProviderString.NonADODBConnectionString))
                {
                    sqlConn.Open();

                    int cntOfData = int.Parse(e.State.ToDo[2].ToString());     // Wenn die Meldung von mehr als einem Termin stammt, steht hier die Anzahl der Datenblöcke
                    int offset = 3;                                               // die Datenblöcke beginnen hier
                    int blockSize = 6;                                          // eine Meldung hat diese Anzahl an Elementen
                    // A failing block aborts the loop. Blocks handled before it stay cancelled and
                    // marked, and ClientInfoAktualisieren is skipped.
                    for (int i = 0; i < cntOfData; i++)                     // Für jede Nachricht, die von mehr als einem Termin stammt
                    {
                        string uuidTermin = e.State.ToDo[offset].ToString();
                        int terminIdMO = int.Parse(e.State.ToDo[offset + 1].ToString());
                        int behandlerId = int.Parse(e.State.ToDo[offset + 2].ToString());
                        int terminRevision = int.Parse(e.State.ToDo[offset + 3].ToString());
                        int flagsMO = int.Parse(e.State.ToDo[offset + 4].ToString());
                        int all = int.Parse(e.State.ToDo[offset + 5].ToString());

                        // The TerMed cancellation runs first and the database status is written
                        // only after it returned, so a failed remote call leaves the local status
                        // unchanged.
                        TerMedHelper.StorniereTerMedTermin(uuidTermin, behandlerId, terminRevision, flagsMO, all);
                        StatusInDatenbankAktualisierenTerMedIf(sqlConn, uuidTermin, terminIdMO);
                        offset += blockSize;
                    }

                    // Recounts the booked online appointments once, after all blocks, and pushes
                    // the result to the clients.
                    ClientInfoAktualisieren(sqlConn);
                }
            }
            catch (Exception ex)
            {
                resultParameterList = CreateErrorResult(ex);
                WatcherInfoOut(ex.Message);
            }
            finally
            {
                TerMedHelper.ClientÜberAbschlussVonTerMedSyncInformieren(this.SendToClient);
            }

            resultParameterList[1] = (resultParameterList.Count - 2).ToString();
            mData = resultParameterList.ToArray();
            return resultParameterList.Count;
        }

        /// <summary>
        /// Dieser Befehl wird an den Service mit der Bitte übersendet, freie Zeiten manuell zu übermitteln.
        /// </summary>
        /// <param name="e"></param>
        /// <param name="conn"></param>
        /// <param name="connNr"></param>
        /// <param name="mData"></param>
        /// <returns></returns>
        private int DoFreieZeitenAnTerMedÜbermittelnManuell(StateChangedArgs e, ServiceProviderCore.Connection conn, int connNr, out string[] mData)
        {
            // Starts the worker that blocks new MO appointments and transmits free times, but only
            // once the method matching is complete. The reply is "OK" as soon as the thread is
            // started; errors inside the worker are written to the TerMed log only.
            List<string> resultParameterList = new List<string>(new string[] { "OK", "0" });
            try
            {
                OnlineMatchingCFG onlineMatching = OnlineMatchingCFG.FromFile(TerMedLog.Folder);
                if (onlineMatching.IstMethodenMatchingVollständig)
                {
                    var fzThread = TerminlandUtility.CreateThread(TryFreieZeitenAnTerMedÜbermittelnManuellWorker, nameof(DoFreieZeitenAnTerMedÜbermittelnManuell));
                    var fzThreadParams = new FreieZeitenÜbermittelnManuellParams(this.mProviderString.NonADODBConnectionString, onlineMatching);
                    fzThread.Start(fzThreadParams);
                }
                else
                {
                    // Thrown on purpose so that the catch below turns an incomplete matching into
                    // an error reply for the client.
                    throw new InvalidOperationException("Das Methoden-Matching wurde noch nicht vollständig durchgeführt.");
                }
            }
            catch (Exception ex)
            {
                TerMedLog.LogString(ex.ToString());
                resultParameterList = CreateErrorResult(ex);
                WatcherInfoOut(ex.Message);
            }

            resultParameterList[1] = (resultParameterList.Count - 2).ToString();
            mData = resultParameterList.ToArray();
            return resultParameterList.Count;
        }

        /// <summary>
        /// Diese Methode ist nur für Unittests da. Man kann ihr parameterisierte freie Zeiten-Angaben übergeben.
        /// </summary>
        /// <param name="e"></param>
        /// <param name="conn"></param>
        /// <param name="connNr"></param>
        /// <param name="mData"></param>
        /// <returns></returns>
        private int DoTerMedTestFreieZeiten(StateChangedArgs e, ServiceProviderCore.Connection conn, int connNr, out string[] mData)
        {
            List<string> resultParameterList = new List<string>(new string[] { "OK", "0" });
            try
            {
                string matchingCfgFolder = (string) e.State.ToDo[2];
                int von = int.Parse((string) e.State.ToDo[3]);
                int wochen = int.Parse((string) e.State.ToDo[4]);
                int addAnzTage = int.Parse((string) e.State.ToDo[5]);
                OnlineMatchingCFG matching = OnlineMatchingCFG.FromFile(matchingCfgFolder);

                // Returns doctor ids mapped to their place ids, for the given start and range,
                // using the given matching.
                var behandlerIds = FreieZeitenUtility.GibBehandlerZeiten(mMyMasterDatabase, mclAdminTool, von, matching, wochen, addAnzTage);

                foreach (KeyValuePair<int, string> behandlerAndStelleIds in behandlerIds)
                {
                    int behandlerId = behandlerAndStelleIds.Key;
                    string stelleIds = behandlerAndStelleIds.Value;
                    var freieZeiten = FreieZeitenUtility.GibFreieZeitenListe(behandlerId, stelleIds);
                    // The count is read and discarded, so the free-time lists are built but not
                    // returned; the reply has no payload.
                    _ = freieZeiten.FreieZeiten.Count;
                }
            }
            catch (Exception ex)
            {
                TerMedLog.LogString(ex.ToString());
                resultParameterList = CreateErrorResult(ex);
                WatcherInfoOut(ex.Message);
            }

            resultParameterList[1] = (resultParameterList.Count - 2).ToString();
            mData = resultParameterList.ToArray();
            return resultParameterList.Count;
        }

        /// <summary>
        /// Reports as one boolean payload entry whether the TerMed matching is complete, so on
        /// success element 1 becomes "1".
        /// </summary>
        private int DoIsTerMedMatchingComplete(StateChangedArgs e, ServiceProviderCore.Connection conn, int connNr, out string[] mData)
        {
            List<string> resultParameterList = new List<string>(new string[] { "OK", "0" });
            try
            {
                bool isComplete;
                using (SqlConnection sqlConn = new SqlConnection(mProviderString.NonADODBConnectionString))
                {
                    sqlConn.Open();
                    OnlineTerminOptions onlineSettings = OnlineTerminvergabeSettingsHelper.ReadOnlineTerminvergabeSettingsOrSetDefault(sqlConn);

                    // The configuration is only checked in TerMed 1.1.0 mode. Every other online
                    // mode counts as complete.
                    if (onlineSettings.OnlineTerminModusInt == OnlineTerminModus.TerMed1_1_0)
                    {
                        OnlineMatchingCFG onlineMatching = OnlineMatchingCFG.FromFile(TerMedLog.Folder);
                        // Complete means the config file exists, the method and doctor matchings
                        // are both flagged complete, and both matching lists are non-empty. A flag
                        // set on an empty list still reports false.
                        isComplete = onlineMatching != null && onlineMatching.IstMethodenMatchingVollständig && onlineMatching.IstBehandlerMatchingVollständig && onlineMatching.Matching.Count > 0 && onlineMatching.MatchingCalendar.Count > 0;
                    }
                    else
                    {
                        isComplete = true;
                    }
                }
                resultParameterList.Add(GetBoolString(isComplete));

            }
            catch (Exception ex)
            {
                TerMedLog.LogString(ex.ToString());
                resultParameterList = CreateErrorResult(ex);
                WatcherInfoOut(ex.Message);
            }

            resultParameterList[1] = (resultParameterList.Count - 2).ToString();
            mData = resultParameterList.ToArray();
            return resultParameterList.Count;
        }

        /// <summary>
        /// Thread body for the manual free-time transfer. It opens its own SqlConnection from the
        /// connection string in the parameters, because it runs outside the command handler that
        /// started it. Every exception is caught and logged, so a failure never ends the process
        /// through the thread.
        /// </summary>
        private void TryFreieZeitenAnTerMedÜbermittelnManuellWorker(object objectParameters)
        {
            try
            {
                FreieZeitenÜbermittelnManuellParams threadParams = (FreieZeitenÜbermittelnManuellParams)objectParameters;
                using (SqlConnection sqlConn = new SqlConnection(threadParams.SQLConnectionString))
                {
                    sqlConn.Open();
                    OnlineTerminOptions onlineSettings = OnlineTerminvergabeSettingsHelper.ReadOnlineTerminvergabeSettingsOrSetDefault(sqlConn);
                    // The account is read and decrypted on this thread at the time of the
                    // transfer, not when the command was received.
                    TerMedAccessParams accessParams = TerMedAccessParams.Decrypt(TerMedAccount.ReadAndApply());
                    // New MO appointments are blocked at TerMed before the free times are sent.
                    NeuHinzugekommeneMOTermineInTerMedAktualisieren(sqlConn, threadParams.MatchingCFG, accessParams);
                    ÜbermittleFreieZeitenIf(sqlConn, onlineSettings, threadParams.MatchingCFG, accessParams.Pwd, accessParams.TimeoutInSekunden);
                }
            }
            catch (Exception ex)
            {
                TerMedLog.LogString(ex.ToString());
            }
        }

        /// <summary>
        /// Marks one TerMed appointment as successfully entered. The uid and the MO id are wrapped
        /// as a single-entry status list, because StatusInDatenbankAktualisieren works on lists.
        /// </summary>
        private void StatusInDatenbankAktualisierenTerMedIf(SqlConnection sqlConn, string terminUid, int terminIdMO)
        {
            TLTerminStatusContainer statusCont = new TLTerminStatusContainer(new TLTerminIDMapping(terminUid, terminIdMO), TerminlandTerminStatus.ErfolgreichEingetragen);
            TerminStatusAktualisierenEventArgs terminStatusAktualisierenEventArgs = new TerminStatusAktualisierenEventArgs(new List<TLTerminStatusContainer>() { statusCont });
            StatusInDatenbankAktualisieren(terminStatusAktualisierenEventArgs, sqlConn);
        }

        /// <summary>
        /// Zyklische Synchronisation mit TerMed
        /// </summary>
        /// <param name="parameter"></param>
        private void TerMedTimer_Tick(object parameter)
        {
            // Callback of the TerMed timer. Exceptions are caught and logged here and not
            // rethrown, so one failed sync does not stop later ticks; the duration is only
            // reported after a successful run.
            try
            {
                TerMedLog.TagesReport("Synchronisation mit TerMed...");
                System.Diagnostics.Stopwatch sw = new System.Diagnostics.Stopwatch();
                sw.Start();
                DoTerMedStuff();
                sw.Stop();
                TerMedLog.TagesReport("Die Synchronisation mit TerMed wurde abgeschlossen. Zeit {0} sec.", sw.Elapsed.TotalSeconds);
            }
            catch (Exception ex)
            {
                TerMedLog.TagesReport("Bei der Synchronisation mit TerMed ist ein Problem aufgetreten.");
                TerMedLog.LogException(ex);
            }
        }

        /// <summary>
        /// One full sync pass, which only runs in TerMed 1.1.0 mode with a complete method
        /// matching. The steps run in a fixed order on one connection: block new MO appointments,
        /// transmit free times, fetch and auto-confirm bookings, then record the successful sync
        /// time.
        /// </summary>
        private void DoTerMedStuff()
        {
            using (SqlConnection sqlConn = new SqlConnection(mProviderString.NonADODBConnectionString))
            {
                sqlConn.Open();
                OnlineTerminOptions onlineSettings = OnlineTerminvergabeSettingsHelper.ReadOnlineTerminvergabeSettingsOrSetDefault(sqlConn);
                if (onlineSettings.OnlineTerminModusInt == OnlineTerminModus.TerMed1_1_0)
                {
                    TerMedAccessParams accessParams = TerMedAccessParams.Decrypt(TerMedAccount.ReadAndApply());
                    OnlineMatchingCFG onlineMatching = OnlineMatchingCFG.FromFile(TerMedLog.Folder);
                    // Without a complete method matching, only a day-report line is written and
                    // nothing is synchronized.
                    if (onlineMatching.IstMethodenMatchingVollständig)
                    {
                        NeuHinzugekommeneMOTermineInTerMedAktualisieren(sqlConn, onlineMatching, accessParams);
                        ÜbermittleFreieZeitenIf(sqlConn, onlineSettings, onlineMatching, accessParams.Pwd, accessParams.TimeoutInSekunden);
                        TerMedTermineAbholenUndAutomatBestätigenIf(sqlConn, onlineMatching, onlineSettings, accessParams.Pwd, accessParams.TimeoutInSekunden);
                        // Reached only if all three steps above returned without throwing, so the
                        // stored time marks the last pass that fully succeeded.
                        SyncStatus.LetzteerfolgreichenSyncEintragen(sqlConn, mMyMasterDatabase, TLCommandResult.Success, DateTime.Now);
                    }
                    else
                    {
                        TerMedLog.TagesReport("Das Methoden-Matching wurde noch nicht vollständig durchgeführt.");
                    }
                }
            }
        }

        /// <summary>
        /// Neu von MEDorganizer angelegte Online-Termine von Online-Benhandlern werden an TerMed übermittelt.
        /// </summary>
        /// <param name="sqlConn"></param>
        /// <param name="onlineMatching"></param>
        /// <param name="accessParams"></param>
        private void NeuHinzugekommeneMOTermineInTerMedAktualisieren(SqlConnection sqlConn, OnlineMatchingCFG onlineMatching, TerMedAccessParams accessParams)
        {
            // The stored last master id of booked appointments is the lower bound: only standard
            // appointments after it count as newly added.
            SyncStatus syncStatus = SyncStatus.ReadSyncStatus(sqlConn, mMyMasterDatabase);
            MOTerminbereicheFürTerMedNachDoktoren neueOnlineMoTermineNachDoktor =
                TerMedHelper.NeuHinzugekommeneStdTermineVonOnlineBehandlernErmitteln(sqlConn, syncStatus.LetzteBelTermineMasterId, onlineMatching, mMyMasterDatabase);
            TerMedEventUpdater.TermineBeiTerMedBlockierenUndDBAktualisieren(sqlConn, accessParams.Pwd, accessParams.TimeoutInSekunden, neueOnlineMoTermineNachDoktor);
        }

        /// <summary>
        /// Freie Zeiten von Online-Behandlern werden im Intervall an TerMed übermittelt.
        /// </summary>
        /// <param name="sqlConn"></param>
        /// <param name="onlineSettings"></param>
        /// <param name="onlineMatching"></param>
        /// <param name="pwd"></param>
        /// <param name="cmdTimeoutInSeconds"></param>
        private void ÜbermittleFreieZeitenIf(SqlConnection sqlConn, OnlineTerminOptions onlineSettings, OnlineMatchingCFG onlineMatching, string pwd, int cmdTimeoutInSeconds)
        {
            // Sends the free times of every matched online doctor to TerMed, covering the range
            // from the day after the last transmitted date (or today) up to the configured
            // horizon. Afterwards it stores the last booked-appointment master id that was read at
            // the start.
            TEST.TerMedLetFreieZeitenFailIf();
            TEST.MedLetFreieZeitenHangIf();
            int todayLoDate = DB_BEN_Utility.Today;
            // Read before any transfer and stored only after the loop, so appointments added while
            // the loop runs are still newer than the stored id on the next pass. If any doctor
            // throws, the id is not updated.
            int letzteBelTerminMasterId = TerMedDBHelper.GibLetzteBelTerminMasterId(sqlConn);
            //Doktoren des Bereichs an TerMed liefern
            foreach (KeyValuePair<string, OnlineMatchingItem> firmaBehandlerOrStellenArt in onlineMatching.MatchingCalendar)
            {
                // The dictionary key is the doctor id as a string, and the value holds the TerMed
                // provider id. A key that is not a number makes int.Parse throw and ends the whole
                // pass.
                int terMedProviderID = firmaBehandlerOrStellenArt.Value.ID;
                int doktorId = int.Parse(firmaBehandlerOrStellenArt.Key);
                // A provider id of zero or less means the doctor is not matched, so no free times
                // are sent for that doctor.
                if (terMedProviderID > 0)
                {
                    TerMedSyncSettings syncSettings = TerMedDBHelper.ReadSyncSettings(sqlConn, doktorId);
                    int lastDateInTerMed = TerMedHelper.GibDatumSynchronisiertBis(onlineSettings.OnlineTerminBelegungWochen);
                    int firstDateToAsk = todayLoDate;
                    // Zero means nothing has been transmitted yet, so the start stays today.
                    if (syncSettings.FreiezeitenÜbermitteltBis != 0)
                    {
                        // Continues after the last transmitted date but never before today. With
                        // today = 1000 and transmitted-until 1005 the start is 1006; with
                        // transmitted-until 990 it is max(991, 1000) = 1000.
                        firstDateToAsk = Math.Max(syncSettings.FreiezeitenÜbermitteltBis + 1, todayLoDate);
                    }
                    // If everything up to the horizon was already sent (the start is past
                    // lastDateInTerMed), nothing is requested and the stored end date is left
                    // unchanged.
                    if (firstDateToAsk <= lastDateInTerMed)
                    {
                        using (HttpClient httpClt = TerMedSyncronisation.GetHttpClient(doktorId, pwd, cmdTimeoutInSeconds))
                        {
                            // The sync token is updated before the free times are sent, using the
                            // same HTTP client.
                            TerMedHelper.UpdateSyncTokenVorFreieZeitenIf(httpClt, sqlConn, doktorId, syncSettings);
                            TerMedHelper.ÜbermittleFreieZeitenVonBisDatum(httpClt, firstDateToAsk, lastDateInTerMed, terMedProviderID, doktorId, mMyMasterDatabase, mclAdminTool, pwd, onlineMatching);
                        }
                        // Written only after the transfer returned, so a failed transfer is
                        // retried on the next pass starting from the old date.
                        TerMedDBHelper.UpdateÜbermitteltBis(sqlConn, doktorId, lastDateInTerMed, todayLoDate);
                    }
                    // This line is logged even when nothing was sent because the range was already
                    // covered.
                    TerMedLog.TagesReport("Die freien Zeiten für den Online-Behandler {0} wurden an TerMed übermittelt bis {1}", doktorId, DB_BEN_Utility.GetUserDate(lastDateInTerMed));
                }
                else
                {
                    TerMedLog.TagesReport("Für den Online-Behandler {0} werden keine freien Zeiten übermittelt, da er in MEDorganizer nicht gematcht wurde.", doktorId);
                }
            }

            TerMedHelper.LetzteBelTerminMasterIdAktualisierenIf(sqlConn, letzteBelTerminMasterId, mMyMasterDatabase);
        }

        /// <summary>
        /// Fetches and auto-confirms TerMed bookings on the caller's connection. Unlike the timer
        /// path, an incomplete method matching is an exception here rather than a log line.
        /// </summary>
        private void DoTerMedTermineAbholen(SqlConnection sqlConn)
        {
            OnlineMatchingCFG onlineMatching = OnlineMatchingCFG.FromFile(TerMedLog.Folder);
            if (onlineMatching.IstMethodenMatchingVollständig)
            {
                TerMedAccessParams accessParams = TerMedAccessParams.Decrypt(TerMedAccount.ReadAndApply());
                OnlineTerminOptions onlineSettings = OnlineTerminvergabeSettingsHelper.ReadOnlineTerminvergabeSettingsOrSetDefault(sqlConn);
                TerMedTermineAbholenUndAutomatBestätigenIf(sqlConn, onlineMatching, onlineSettings, accessParams.Pwd, accessParams.TimeoutInSekunden);
            }
            else
            {
                throw new InvalidOperationException("Das Methoden-Matching wurde noch nicht vollständig durchgeführt.");
            }
        }

        /// <summary>
        /// Fetches new bookings, saves them automatically where the settings allow, then recounts
        /// the booked appointments for the clients. The client info runs last so that its count
        /// already includes what was just fetched and saved.
        /// </summary>
        private void TerMedTermineAbholenUndAutomatBestätigenIf(SqlConnection sqlConn, OnlineMatchingCFG onlineMatching, OnlineTerminOptions onlineSettings, string pwd, int cmdTimeoutInSeconds)
        {
            TerMedTermineAbholen(sqlConn, onlineMatching, pwd, cmdTimeoutInSeconds);
            TerMedTermineAutomatischSpeichernIf(sqlConn, onlineSettings, onlineMatching, pwd);
            ClientInfoAktualisieren(sqlConn);
        }

        /// <summary>
        /// Sends the clients a status that tells whether any online appointments with status
        /// Gebucht exist: Vorliegend when the list is non-empty, otherwise KeineOnlineTermine.
        /// </summary>
        private void ClientInfoAktualisieren(SqlConnection conn)
        {
            var tlTerminList = DBHelper.LiesOnlineTermineAusDB(conn, TerminlandTerminStatus.Gebucht, true);

            OnlineTermineClientInfoStatus clientInfoStatus = OnlineTermineClientInfoStatus.KeineOnlineTermine;
            if (tlTerminList.Count > 0)
            {
                clientInfoStatus = OnlineTermineClientInfoStatus.Vorliegend;
            }

            SyncStatus.UpdateClientInfo(conn, this.mMyMasterDatabase, clientInfoStatus, this.SendToClient);
        }

        /// <summary>
        /// Termine werden von TerMed abgeholt.
        /// </summary>
        /// <param name="sqlConn"></param>
        /// <param name="onlineMatching"></param>
        /// <param name="pwd"></param>
        /// <param name="cmdTimeoutInSeconds"></param>
        private void TerMedTermineAbholen(SqlConnection sqlConn, OnlineMatchingCFG onlineMatching, string pwd, int cmdTimeoutInSeconds)
        {
            // Every doctor in the calendar matching is asked, with no check on the provider id,
            // unlike the free-time transfer.
            foreach (KeyValuePair<string, OnlineMatchingItem> firmaBehandlerOrStellenArt in onlineMatching.MatchingCalendar)
            {
                int terMedProviderID = firmaBehandlerOrStellenArt.Value.ID;
                int doktorId = int.Parse(firmaBehandlerOrStellenArt.Key);

                TerMedSyncSettings syncSettings = TerMedDBHelper.ReadSyncSettings(sqlConn, doktorId);

                using (HttpClient httpClt = TerMedSyncronisation.GetHttpClient(doktorId, pwd, cmdTimeoutInSeconds))
                {
                    // The current server token is compared with the token stored from the last
                    // fetch; equal tokens mean TerMed has no changes for this doctor.
                    string syncToken = TerMedSyncronisation.GetSyncToken(httpClt, doktorId);
                    string oldSyncToken = syncSettings.SyncToken;
                    TerMedLog.TagesReport("Neu hinzugekommene Online-Termine für den Online-Behandler {0} werden von TerMed abgeholt. SyncToken {1}",
                        doktorId, syncToken);
                    if (syncToken != oldSyncToken)
                    {
                        // Gets the changed entry references since the old token, then loads all of
                        // those calendar entries in one multiget request.
                        List<string> hrefList = TerMedSyncronisation.GetChangesForSyncToken(httpClt, oldSyncToken, doktorId, pwd);
                        List<TerMedCalendar> calendarList = TerMedSyncronisation.GetMultigetResponse(httpClt, hrefList, doktorId, pwd);

                        // Nicht mit Orga-Termin belegte Slots, die im TerMed gebucht wurden...
                        List<TerMedCalendar> tmCalendarList = new List<TerMedCalendar>();

                        foreach (TerMedCalendar tmCalendar in calendarList)
                        {
                            // The status check handles cancellations itself and returns true only
                            // for entries that should be stored as new bookings.
                            if (TerMedHelper.ÜberprüfeTerMedStatusUndBehandleStornos(sqlConn, tmCalendar))
                            {
                                tmCalendarList.Add(tmCalendar);
                            }
                        }

                        TEST.TerMedTermineAbholenLetItFailIf();
                        DBHelper.SpeichereTerMedTermine(sqlConn, tmCalendarList, onlineMatching);
                        // The new token is stored only after the bookings were saved. If saving
                        // throws, the old token remains and the same changes are fetched again on
                        // the next pass.
                        TerMedDBHelper.UpdateSyncToken(sqlConn, doktorId, syncToken);
                        TerMedLog.TagesReport("Online-Termine für Behandler {0} wurden abgeholt: {1} Termine", doktorId, tmCalendarList.Count);
                    }
                    else
                    {
                        TerMedLog.TagesReport("Es gibt keine neuen Online-Termine für Behandler {0}.", doktorId);
                    }
                }
            }
        }

        /// <summary>
        /// Creates or updates patients for the pending TerMed bookings first, so the automatic save
        /// can refer to them. The statuses it produces are then written to the database and pushed
        /// to the clients, in that order.
        /// </summary>
        private void TerMedTermineAutomatischSpeichernIf(SqlConnection sqlConn, OnlineTerminOptions onlineSettings, OnlineMatchingCFG onlineMatching, string pwd)
        {
            TerMedPatientenAnlegenOderAktualisieren(sqlConn, onlineSettings, onlineMatching);

            // Fills statusPostList with one status per handled appointment; SpeichereNotiz is
            // passed on as the note-saving callback.
            DBHelper.OnlineTermineAutomatischSpeichernTerMedIf(sqlConn, onlineSettings, onlineMatching, mclAdminTool, mMyMasterDatabase, out List<TLTerminStatusContainer> statusPostList, SpeichereNotiz);
            StatusInDatenbankAktualisieren(new TerminStatusAktualisierenEventArgs(statusPostList), sqlConn);
            TermineAnDenClientsAktualisieren(statusPostList);
        }

        /// <summary>
        /// Creates or updates the place and patient data for every pending TerMed booking. One
        /// recordset is shared across all bookings and is closed in the finally block, even when a
        /// booking throws.
        /// </summary>
        private void TerMedPatientenAnlegenOderAktualisieren(SqlConnection conn, OnlineTerminOptions onlineSettings, OnlineMatchingCFG onlineMatchingTerMed)
        {
            ADODB.Connection adodbConn = null;
            Recordset patientOrtRecord = null;

            try
            {
                List<TLTerminWrapper> tlTerminVonTerMedList = DBHelper.GetVorliegendeTerMedTermine(conn, onlineSettings, onlineMatchingTerMed, mMyMasterDatabase);
                foreach (TLTerminWrapper tlTermin in tlTerminVonTerMedList)
                {
                    // patientOrtRecord is passed by ref, so the callee can open it on the first
                    // booking and reuse it for the following ones.
                    SpeichereOrtUndPatientTLTermin(conn, adodbConn, ref patientOrtRecord, tlTermin);
                }
            }
            finally
            {
                if (patientOrtRecord != null)
                {
                    patientOrtRecord.Close();
                }
                patientOrtRecord = null;

                if (adodbConn != null)
                {
                    // State 0 is the closed state of an ADODB connection, so Close is only called
                    // on a connection that is still open.
                    if (adodbConn.State != 0)
                    {
                        adodbConn.Close();
                    }
                    adodbConn = null;
                }
            }
        }


        #endregion
        #endregion
    }
}
