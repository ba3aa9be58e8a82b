using de.syriRia.Diagnostics;
using de.syriRia.Net;
using de.syriRia.Settings;
using de.syriRia.Settings.TerMed;
using System.Net.Http;
using de.syriRia.Terminplaner.Terminland;
using de.syriRia.Terminplaner.TerMed;
using de.syriRia.Terminplaner.TerMed.ThreadParams;
using de.syriRia.Terminplaner.Utilities;
using de.syriRia.TerminService.SelfHost;
using de.syriRia.Settings.Interfaces;
using dalvoTo;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Timers;
using System.Runtime.CompilerServices;
using System.Xml.Serialization;
using de.syriRia.ServiceProviderCore;

namespace de.syriRia.Terminplaner
{
    public partial class TerminWatcher : IDisposable, IServiceProviderWrapperProperties, ITerminService
    {
        #region MySchnittstelle

        /// <summary>
        /// The timer is stopped first so that no further Elapsed event runs while this check is in
        /// progress. It is started again only on the else path. If there is no job info, if
        /// shutdown has already been scheduled here, or if an exception occurs, the timer stays
        /// stopped.
        /// </summary>
        private void mMergeDBJobTimer_Elapsed(object sender, ElapsedEventArgs e) {
            bool startTimerAgain = false;
            try {
                mMergeDBJobTimer.Stop();
                var ji = TryGetJobInfo(JOB_KEY_MERGEDB);
                if (ji != null) {
                    var executionTime = ji.GetValue<DateTime>("dExecutionTime");
                    // 5*60*1000 is 300000 ms, so the shutdown branch is taken only when
                    // GetNextInterval reports at most five minutes and the job info does not yet
                    // mark a shutdown as started.
                    if (GetNextInterval(DateTime.Now, executionTime) <= 5*60*1000 && !ji.GetValue<bool>("bShutdownStarted")) {
                        // The flag is written into the job info before the shutdown is scheduled,
                        // so a later check of the same job skips this branch and does not schedule
                        // a second shutdown.
                        ji.SetValue("bShutdownStarted", true);
                        // The target is 30 seconds before the execution time. For example, with
                        // execution at 12:00:00 and now at 11:57:00 the target is 11:59:30, which
                        // gives an interval of 150000 ms. At 11:59:45 the difference is negative,
                        // and Math.Max raises it to 1000 ms.
                        DateTime threeMinOrTimeAfter = executionTime.Subtract(new TimeSpan(0, 0, 30));
                        var interval = (threeMinOrTimeAfter - DateTime.Now).TotalMilliseconds;
                        DoClientsAbschaltenServer(Math.Max(1000, interval));
                    } else
                        startTimerAgain = true;
                }
            } catch (Exception ex) {
                // Errors are only logged. Because startTimerAgain is still false, a failure also
                // leaves the timer stopped.
                Verboser.WriteLineError(ex);
            } finally {
                if (startTimerAgain)
                    mMergeDBJobTimer.Start();
            }
        }

        /// <summary>
        /// The sequence is a consistency check, removal of patient duplicates, an optional rebuild
        /// of appointments on the MVZ side, and a second consistency check. Each successful step is
        /// written to the system report. On success the reply carries no payload, only "OK","0".
        /// </summary>
        private int DoLöschePatientenOhneIdTermin(StateChangedArgs e, Connection conn, int connNr, out string[] mData) {
            var data = new List<string>(new string[] {"OK", "0"});
            try {
                int tagesdatum = GetTagesDatum();
                // Long-running operations use a dedicated SQL timeout taken from the application
                // settings, and the same value is passed to every DB call below.
                int timeoutSeconds = Properties.Settings.Default.SqlTimeoutInSecondsForTimeconsumingOperations;
                using (var sqlConn = new SqlConnection(mProviderString.NonADODBConnectionString)) {
                    sqlConn.Open();
                    // The first check must pass before anything is removed. If it fails, the
                    // exception goes straight to the catch block and no patient is deleted.
                    bool consistent_Before = DBUtility.PatDuplicatesDoConstistencyCheck(sqlConn, tagesdatum, timeoutSeconds);
                    if (!consistent_Before)
                        throw new InvalidOperationException("Vor dem Löschen der Patienten ohne Id / Termin wurde ein Konstistenz-Ckeck durchgeführt. Dieser Konsistenz-Check war fehlerhaft. Bitte wenden Sie sich an den Support.");
                    mMyMasterDatabase.SchreibeSystemReport("Lösche Patienten ohne Id / Termin: Der initial durchgeführte Konsistenz-Check war erfolgreich.", true, false);
                    int anzahlGeloeschtePatienten = DBUtility.PatDuplicatesRemove(sqlConn, timeoutSeconds);
                    mMyMasterDatabase.SchreibeSystemReport(string.Format("Lösche Patienten ohne Id / Termin: es wurden {0} Patienten gelöscht.", anzahlGeloeschtePatienten), true, false);
                    if (mMVZConnected) {
                        Exception ex;
                        // SendAndReceive reports failure through the out parameter instead of
                        // throwing. It is rethrown here so that the caller gets an error result
                        // and the final consistency check is skipped.
                        mMVZCommunicationWrapper.SendAndReceive(out ex, new string[] {"NEUAUFBAU_TERMINE0"});
                        if (ex != null)
                            throw ex;
                    }
                    // By this point the removal has already run, so a failing check can only be
                    // reported. Its message asks for the last database backup to be restored.
                    bool consistent_After = DBUtility.PatDuplicatesDoConstistencyCheck(sqlConn, tagesdatum, timeoutSeconds);
                    if (!consistent_After)
                        throw new InvalidOperationException("Nach dem Löschen der Patienten ohne Id / Termin wurde ein Konstistenz-Ckeck durchgeführt. Dieser Konsistenz-Check war fehlerhaft. Bitte spielen Sie das letzte Datenbank-Backup ein.");
                    mMyMasterDatabase.SchreibeSystemReport("Lösche Patienten ohne Id / Termin: Der abschließend durchgeführte Konsistenz-Check war erfolgreich.", true, false);
                }
            } catch (Exception ex) {
                // CreateErrorResult replaces the whole list. Slot 1 is recomputed below in the
                // same way for errors as for success.
                data = CreateErrorResult(ex);
                WatcherInfoOut(ex.Message);
            }

            // Slot 1 holds the number of payload entries, which is the total minus the status and
            // count slots. For example, the eight email fields give a Count of 10, slot 1 becomes
            // "8", and the method returns 10.
            data[1] = (data.Count - 2).ToString();
            mData = data.ToArray();
            return data.Count;
        }

        #region EMAIL

        /// <summary>
        /// The reply carries eight email fields in fixed positions 2 to 9. UseSSL is encoded as "1"
        /// or "0", and numbers are sent as their ToString text.
        /// </summary>
        private int DoGibEMailSettings(StateChangedArgs e, Connection conn, int connNr, out string[] mData) {
            var data = new List<string>(new string[] {"OK", "0"});
            try {
                // This default instance is replaced by whatever ReadEMailSettingsOrSetDefault
                // returns, so it only matters if that call throws, and then the catch block
                // discards it anyway.
                EMailSettings settings = new EMailSettings();
                using (var sqlConn = new SqlConnection(mProviderString.NonADODBConnectionString)) {
                    sqlConn.Open();
                    settings = EMailHelper.ReadEMailSettingsOrSetDefault(sqlConn);
                }

                data.Add(settings.RechnerName);
                data.Add(settings.Address);
                data.Add(settings.Password);
                data.Add(settings.SMTPHost);
                data.Add(settings.SMTPHostPort.ToString());
                data.Add(settings.UseSSL ? "1" : "0");
                data.Add(settings.TimeoutSedconds.ToString());
                data.Add(settings.NumberICals.ToString());
            } catch (Exception ex) {
                data = CreateErrorResult(ex);
                WatcherInfoOut(ex.Message);
            }

            data[1] = (data.Count - 2).ToString();
            mData = data.ToArray();
            return data.Count;
        }

        private int DoSaveEMailSettings(StateChangedArgs e, Connection conn, int connNr, out string[] mData) {
            var data = new List<string>(new string[] {"OK", "0"});
            try {
                EMailSettings settings = new EMailSettings();
                settings.Address = (string) e.State.ToDo[2];
                settings.Password = (string) e.State.ToDo[3];
                settings.SMTPHost = (string) e.State.ToDo[4];
                // When the port or timeout text is not numeric, the property keeps the value from
                // the EMailSettings constructor instead of being set to the 0 left by TryParse.
                int port = 0;
                if (Int32.TryParse((string) e.State.ToDo[5], out port))
                    settings.SMTPHostPort = port;
                int timeoutSecconds = 0;
                if (Int32.TryParse((string) e.State.ToDo[6], out timeoutSecconds))
                    settings.TimeoutSedconds = timeoutSecconds;
                // Only the exact string "1" enables SSL. Any other text, including "true",
                // disables it.
                settings.UseSSL = string.Compare((string) e.State.ToDo[7], "1") == 0;
                int numberICals = 10;
                if (Int32.TryParse((string) e.State.ToDo[8], out numberICals)) {
                    // The iCal count is limited to the range 1 to 10, and anything outside falls
                    // back to 10. For example, "0" becomes 10, "15" becomes 10 and "7" stays 7.
                    // Non-numeric text leaves NumberICals unchanged.
                    if (numberICals <= 0 || numberICals > 10)
                        numberICals = 10;
                    settings.NumberICals = numberICals;
                }

                using (var sqlConn = new SqlConnection(mProviderString.NonADODBConnectionString)) {
                    sqlConn.Open();
                    EMailHelper.SaveEMailSettings(settings, sqlConn);
                }

            } catch (Exception ex) {
                data = CreateErrorResult(ex);
                WatcherInfoOut(ex.Message);
            }

            data[1] = (data.Count - 2).ToString();
            mData = data.ToArray();
            return data.Count;
        }

        #endregion

        #region Terminvergabe

        /// <summary>
        /// Returns seven online appointment fields. The boolean is converted with the helper's
        /// BoolToString so that it matches the format StringToBool expects when the settings are
        /// saved.
        /// </summary>
        private int DoGibOnlineTerminvergabeSettings(StateChangedArgs e, Connection conn, int connNr, out string[] mData) {
            var data = new List<string>(new string[] {"OK", "0"});
            try {
                using (var sqlConn = new SqlConnection(mProviderString.NonADODBConnectionString)) {
                    sqlConn.Open();
                    OnlineTerminOptions settings = OnlineTerminvergabeSettingsHelper.ReadOnlineTerminvergabeSettingsOrSetDefault(sqlConn, true);

                    data.Add(settings.RechnerName);
                    data.Add(settings.OnlineTerminModus);
                    data.Add(settings.OnlineTerminManuell);
                    data.Add(settings.OnlineTerminZeitDifferenz);
                    data.Add(settings.OnlineTerminBelegungWochen.ToString());
                    data.Add(OnlineTerminvergabeSettingsHelper.BoolToString(settings.OnlineTermineAutomatischBelegen));
                    data.Add(settings.SynchronisierungsIntervallMinuten.ToString());
                }
            } catch (Exception ex) {
                data = CreateErrorResult(ex);
                WatcherInfoOut(ex.Message);
            }

            data[1] = (data.Count - 2).ToString();
            mData = data.ToArray();
            return data.Count;
        }

        /// <summary>
        /// The stored settings are read before the new ones are saved, because the old sync
        /// interval and week count are needed afterwards to decide on a timer restart and a TerMed
        /// cleanup.
        /// </summary>
        private int DoSaveOnlineTerminvergabeSettings(StateChangedArgs e, Connection conn, int connNr, out string[] mData) {
            var data = new List<string>(new string[] {"OK", "0"});
            try {
                using (var sqlConn = new SqlConnection(mProviderString.NonADODBConnectionString)) {
                    sqlConn.Open();
                    OnlineTerminOptions settingsOld = OnlineTerminvergabeSettingsHelper.ReadOnlineTerminvergabeSettingsOrSetDefault(sqlConn, true);
                    int syncIntervalOld = settingsOld.SynchronisierungsIntervallMinuten;

                    OnlineTerminOptions settings = new OnlineTerminOptions();
                    settings.OnlineTerminModus = (string) e.State.ToDo[2];
                    settings.OnlineTerminManuell = (string) e.State.ToDo[3];
                    settings.OnlineTerminZeitDifferenz = (string) e.State.ToDo[4];
                    // int.Parse throws on non-numeric text. The parse runs before
                    // SaveOnlineTerminvergabeSettings, so a bad week count or interval leaves the
                    // stored settings unchanged and produces an error result.
                    settings.OnlineTerminBelegungWochen = int.Parse((string) e.State.ToDo[5]);
                    settings.OnlineTermineAutomatischBelegen = OnlineTerminvergabeSettingsHelper.StringToBool((string) e.State.ToDo[6]);
                    settings.SynchronisierungsIntervallMinuten = int.Parse((string) e.State.ToDo[7]);
                    OnlineTerminvergabeSettingsHelper.SaveOnlineTerminvergabeSettings(settings, sqlConn);
                    // After the save, the Terminland log mode is updated, the sync timer is
                    // restarted if needed, and TerMed times beyond the new week range may be
                    // deleted. All of these act on the new settings only.
                    TLLog.OnlineTerminModus = settings.OnlineTerminModusInt;
                    RestartOnlineTermineTimerIf(syncIntervalOld, settings);
                    CheckTerMedChangedNumberOfWeeks(mProviderString.NonADODBConnectionString, settingsOld, settings);
                }
            } catch (Exception ex) {
                data = CreateErrorResult(ex);
                WatcherInfoOut(ex.Message);
            }

            data[1] = (data.Count - 2).ToString();
            mData = data.ToArray();
            return data.Count;
        }

        /// <summary>
        /// Cleanup starts only when both the old and new mode are TerMed and the number of weeks
        /// shrinks. For example, going from 8 to 4 weeks starts a thread, while going from 4 to 8,
        /// or switching away from TerMed, does nothing.
        /// </summary>
        private static void CheckTerMedChangedNumberOfWeeks(string sqlConnString, OnlineTerminOptions currentSettings, OnlineTerminOptions newSettings) {
            if (newSettings.OnlineTerminModusInt == OnlineTerminModus.TerMed
                && currentSettings != null
                && currentSettings.OnlineTerminModusInt == OnlineTerminModus.TerMed
                && newSettings.OnlineTerminBelegungWochen < currentSettings.OnlineTerminBelegungWochen) {
                // The deletion runs on a separate thread, so the settings request returns without
                // waiting for it. Any failure there does not reach the client.
                var thread = TerminlandUtility.CreateThread(TryFreieZeitenBeiTerMedLöscheWochenZuViel,
                    "FreieZeitenBeiTerMedLöscheWochenZuViel");
                var parameters = new TerMedZeitenLöschenParams(sqlConnString,
                    currentSettings.OnlineTerminBelegungWochen, newSettings.OnlineTerminBelegungWochen);
                thread.Start(parameters);
            }
        }

        /// <summary>
        /// This is the thread body. It repeats the week comparison, loads the matching
        /// configuration and the decrypted TerMed account, and deletes free times between the date
        /// returned for the old week count and one past the date returned for the new one.
        /// Exceptions go only to TerMedLog, because nothing else catches them on this thread.
        /// </summary>
        private static void TryFreieZeitenBeiTerMedLöscheWochenZuViel(object objectParameters) {
            try {
                var parameters = (TerMedZeitenLöschenParams) objectParameters;
                var mocfg = OnlineMatchingCFG.FromFile(TerMedLog.Folder);
                var tma = TerMedAccessParams.Decrypt(TerMedAccount.ReadAndApply());
                if (parameters.BelegungWochenNeu < parameters.BelegungWochenAlt) {
                    // The +1 moves the lower end one past the date synchronised for the new week
                    // count. The argument order passes the old limit first and this value second.
                    int datumSyncBis = TerMedHelper.GibDatumSynchronisiertBis(parameters.BelegungWochenNeu) + 1;
                    int datumSyncAlt = TerMedHelper.GibDatumSynchronisiertBis(parameters.BelegungWochenAlt);
                    using (var conn = new SqlConnection(parameters.SQLConnectionString)) {
                        conn.Open();
                        TerMedHelper.FreieZeitenBeiTerMedLöschen(conn, mocfg, tma.Pwd, tma.TimeoutInSekunden,
                            datumSyncAlt, datumSyncBis);
                    }
                }
            } catch (Exception ex) {
                TerMedLog.LogException(ex);
            }
        }

        /// <summary>
        /// The Terminland sync timer is restarted with the new settings only if the interval
        /// actually changed and the mode is Terminservice. A change of mode alone, with the same
        /// interval, does not restart it.
        /// </summary>
        private void RestartOnlineTermineTimerIf(int syncIntervalOld, OnlineTerminOptions newSettings) {
            if (newSettings.SynchronisierungsIntervallMinuten != syncIntervalOld
                && newSettings.OnlineTerminModusInt == OnlineTerminModus.Terminservice) {
                mTerminlandSyncTimer.Start(newSettings);
            }
        }

        #endregion

        #region Terminland


        /// <summary>
        /// Returns nine Terminland fields in fixed positions. Log and SlowSync are booleans encoded
        /// with the online appointment helper's BoolToString.
        /// </summary>
        private int DoGibTerminlandSettings(StateChangedArgs e, Connection conn, int connNr, out string[] mData) {
            var data = new List<string>(new string[] {"OK", "0"});
            try {
                TerminlandSettings settings = null;
                using (var sqlConn = new SqlConnection(mProviderString.NonADODBConnectionString)) {
                    sqlConn.Open();
                    settings = TerminlandSettingsHelper.ReadTerminlandSettingsOrSetDefault(sqlConn);
                }

                data.Add(settings.Download);
                data.Add(settings.Upload);
                data.Add(settings.TimeoutSeconds.ToString());
                data.Add(OnlineTerminvergabeSettingsHelper.BoolToString(settings.Log));
                data.Add(settings.Praefix);
                data.Add(settings.Ablage);
                data.Add(OnlineTerminvergabeSettingsHelper.BoolToString(settings.SlowSync));
                data.Add(settings.Systemname.ToString());
                data.Add(settings.PatientenIdentifikationsKriterium.ToString());
            } catch (Exception ex) {
                data = CreateErrorResult(ex);
                WatcherInfoOut(ex.Message);
            }

            data[1] = (data.Count - 2).ToString();
            mData = data.ToArray();
            return data.Count;
        }

        private int DoSaveTerminlandSettings(StateChangedArgs e, Connection conn, int connNr, out string[] mData) {
            var data = new List<string>(new string[] {"OK", "0"});
            try {
                TerminlandSettings settings = new TerminlandSettings();
                settings.Download = (string) e.State.ToDo[2];
                settings.Upload = (string) e.State.ToDo[3];
                int timeout;
                if (int.TryParse((string) e.State.ToDo[4], out timeout))
                    settings.TimeoutSeconds = timeout;
                string strlog = (string) e.State.ToDo[5];
                settings.Log = OnlineTerminvergabeSettingsHelper.StringToBool(strlog);
                settings.Praefix = (string) e.State.ToDo[6];
                settings.Ablage = (string) e.State.ToDo[7];
                string strslowSync = (string) e.State.ToDo[8];
                settings.SlowSync = OnlineTerminvergabeSettingsHelper.StringToBool(strslowSync);
                settings.Systemname = (string) e.State.ToDo[9];
                int patIdentKrit;
                if (int.TryParse((string) e.State.ToDo[10], out patIdentKrit))
                    settings.PatientenIdentifikationsKriterium = (TerminlandSettings.PatientenIdentifikationsKriteriumEnum) patIdentKrit;

                using (var sqlConn = new SqlConnection(mProviderString.NonADODBConnectionString)) {
                    sqlConn.Open();
                    TerminlandSettingsHelper.SaveTerminlandSettings(settings, sqlConn);
                }

            } catch (Exception ex) {
                data = CreateErrorResult(ex);
                WatcherInfoOut(ex.Message);
            }

            data[1] = (data.Count - 2).ToString();
            mData = data.ToArray();
            return data.Count;
        }

        #endregion

        #region ServiceSettings


        /// <summary>
        /// Returns a single flag. It is false when the in-memory service settings or their
        /// interface part are not loaded, so the reply does not depend on the database.
        /// </summary>
        private int DoGibServiceSettings(StateChangedArgs e, Connection conn, int connNr, out string[] mData) {
            var data = new List<string>(new string[] {"OK", "0"});
            try {
                bool speziellerKKTextBeiVerlegung = false;
                if (mServiceSettings != null && mServiceSettings.SchnittstelleSettings != null) {
                    speziellerKKTextBeiVerlegung = mServiceSettings.SchnittstelleSettings.SpeziellerKKTextBeiVerlegung;
                }
                string sSpeziellerKKTextBeiVerlegung = GetBoolString(speziellerKKTextBeiVerlegung);
                data.Add(sSpeziellerKKTextBeiVerlegung);
            } catch (Exception ex) {
                data = CreateErrorResult(ex);
                WatcherInfoOut(ex.Message);
            }

            data[1] = (data.Count - 2).ToString();
            mData = data.ToArray();
            return data.Count;
        }

        /// <summary>
        /// The flag is written to the database first and then mirrored into the in-memory settings,
        /// which happens only if they are loaded. If the database save throws, the in-memory value
        /// stays unchanged.
        /// </summary>
        private int DoSaveServiceSettings(StateChangedArgs e, Connection conn, int connNr, out string[] mData) {
            var data = new List<string>(new string[] {"OK", "0"});
            try {
                var sSpeziellerKKTextBeiVerlegung = e.State.ToDo[2].ToString();
                bool speziellerKKTextBeiVerlegung = GetBoolFromString(sSpeziellerKKTextBeiVerlegung);
                SchnittstelleSettings schnittstelleSettings = new SchnittstelleSettings(){ SpeziellerKKTextBeiVerlegung = speziellerKKTextBeiVerlegung };
                using (var sqlConn = new SqlConnection(mProviderString.NonADODBConnectionString)) {
                    sqlConn.Open();
                    SchnittstelleSettingsDbUtil.SaveSchnittstelleSettings(sqlConn, schnittstelleSettings);
                }
                if (mServiceSettings != null && mServiceSettings.SchnittstelleSettings != null) {
                    mServiceSettings.SchnittstelleSettings.SpeziellerKKTextBeiVerlegung = speziellerKKTextBeiVerlegung;
                }
            } catch (Exception ex) {
                data = CreateErrorResult(ex);
                WatcherInfoOut(ex.Message);
            }

            data[1] = (data.Count - 2).ToString();
            mData = data.ToArray();
            return data.Count;
        }
        
        /// <summary>
        /// Reads the interface settings through a connection that is opened and disposed here.
        /// Whatever SchnittstelleSettingsDbUtil.Read returns is passed on unchanged.
        /// </summary>
        private SchnittstelleSettings ReadSchnittstelleSettings() {
            SchnittstelleSettings result = null;
            using (var sqlConn = new SqlConnection(mProviderString.NonADODBConnectionString)) {
                sqlConn.Open();
                result = SchnittstelleSettingsDbUtil.Read(sqlConn);
            }
            return result;
        }

        #endregion

        #region SMS

        /// <summary>
        /// SMS templates are created before the processor and the web client are set up.
        /// </summary>
        private void InitSMS() {
            SMSVorlagenFactory.CreateSMSVorlagenIf();
            InitSMSProcessor();
            InitEsendexWebClient();
        }

        /// <summary>
        /// The processor receives the connection string, the current practice and two callbacks.
        /// RefreshTermineCash and the client notification below are invoked from inside the
        /// processor.
        /// </summary>
        private void InitSMSProcessor() {
            mSMSProcessor = new SMSProcessor();
            mSMSProcessor.Init(mProviderString.NonADODBConnectionString, mMyMasterDatabase.mAktPraxis,
                RefreshTermineCash, ClientsÜberSMSOderEMailVersandInformieren);
        }

        /// <summary>
        /// The send data for every given appointment master id is gathered into one array and sent
        /// to the clients as a single SMS_ReportGeändert message. An empty id list sends an empty
        /// array.
        /// </summary>
        private void ClientsÜberSMSOderEMailVersandInformieren(IEnumerable<int> belTerminMasterIds) {
            List<string> dataToSend = new List<string>();
            foreach (int idBelTerminMaster in belTerminMasterIds) {
                dataToSend.AddRange(GetDataToSend(idBelTerminMaster));
            }

            SendToClient(EnmServerToClientAction.SMS_ReportGeändert, dataToSend.ToArray(), null);
        }

        /// <summary>
        /// Returns which user and machine currently block the SMS settings, followed by the action
        /// as text.
        /// </summary>
        private int DoGibBenutzerBlockiertSMSSettings(StateChangedArgs e, Connection conn, int connNr, out string[] mData) {
            var data = new List<string>(new string[] {"OK", "0"});
            try {
                using (var sqlConn = new SqlConnection(mProviderString.NonADODBConnectionString)) {
                    sqlConn.Open();
                    var settings = SMSSettingsSystemInfo.GibBenutzerBlockiertSMSSettings(sqlConn);
                    data.Add(settings.BenutzerUndRechner.Benutzer);
                    data.Add(settings.BenutzerUndRechner.Rechner);
                    data.Add(settings.Aktion.ToString());
                }
            } catch (Exception ex) {
                data = CreateErrorResult(ex);
                WatcherInfoOut(ex.Message);
            }

            data[1] = (data.Count - 2).ToString();
            mData = data.ToArray();
            return data.Count;
        }

        /// <summary>
        /// The user and machine are read from indices 2 and 3. SendToClient is passed along so that
        /// the block helper can notify clients itself.
        /// </summary>
        private int DoSMSSettingsBlockieren(StateChangedArgs e, Connection conn, int connNr, out string[] mData) {
            var data = new List<string>(new string[] {"OK", "0"});
            try {
                using (var sqlConn = new SqlConnection(mProviderString.NonADODBConnectionString)) {
                    sqlConn.Open();
                    var benutzer = (string) e.State.ToDo[2];
                    var rechner = (string) e.State.ToDo[3];
                    SMSSettingsSystemInfo.Blockieren(sqlConn, new BenutzerUndRechner(benutzer, rechner),
                        SendToClient);
                }
            } catch (Exception ex) {
                data = CreateErrorResult(ex);
                WatcherInfoOut(ex.Message);
            }

            data[1] = (data.Count - 2).ToString();
            mData = data.ToArray();
            return data.Count;
        }

        /// <summary>
        /// Releases the block. As with blocking, client notification goes through the SendToClient
        /// delegate handed to the helper.
        /// </summary>
        private int DoSMSSettingsFreigeben(StateChangedArgs e, Connection conn, int connNr, out string[] mData) {
            var data = new List<string>(new string[] {"OK", "0"});
            try {
                using (var sqlConn = new SqlConnection(mProviderString.NonADODBConnectionString)) {
                    sqlConn.Open();
                    SMSSettingsSystemInfo.Freigeben(sqlConn, SendToClient);
                }
            } catch (Exception ex) {
                data = CreateErrorResult(ex);
                WatcherInfoOut(ex.Message);
            }

            data[1] = (data.Count - 2).ToString();
            mData = data.ToArray();
            return data.Count;
        }


        /// <summary>
        /// The default is used only until the database read replaces it. The settings' own
        /// parameter list becomes the payload, so its length sets the count in slot 1.
        /// </summary>
        private int DoGibSMSSettings(StateChangedArgs e, Connection conn, int connNr, out string[] mData) {
            var data = new List<string>(new string[] {"OK", "0"});
            try {
                SMSSettings settings = SMSSettings.DefaultSettings;
                using (var sqlConn = new SqlConnection(mProviderString.NonADODBConnectionString)) {
                    sqlConn.Open();
                    settings = SMSDBHelper.ReadSMSSettingsOrDefault(sqlConn);
                }

                data.AddRange(settings.GetParametersList());

            } catch (Exception ex) {
                data = CreateErrorResult(ex);
                WatcherInfoOut(ex.Message);
            }

            data[1] = (data.Count - 2).ToString();
            mData = data.ToArray();
            return data.Count;
        }

        private int DoSaveSMSSettings(StateChangedArgs e, Connection conn, int connNr, out string[] mData) {
            var data = new List<string>(new string[] {"OK", "0"});
            try {
                var settings = SMSSettings.FromArrayList(e.State.ToDo, 2);
                SMSAccount.Save(settings.AccountUserEncrypted, settings.AccountPwdEncrypted,
                    settings.AccountRefNumberEncrypted);
                using (var sqlConn = new SqlConnection(mProviderString.NonADODBConnectionString)) {
                    sqlConn.Open();
                    SMSDBHelper.SaveSMSSettings(settings, sqlConn);
                }
            } catch (Exception ex) {
                data = CreateErrorResult(ex);
                WatcherInfoOut(ex.Message);
            }

            data[1] = (data.Count - 2).ToString();
            mData = data.ToArray();
            return data.Count;
        }

        /// <summary>
        /// The first payload row is a tab-joined header. The rows from GibReport follow it, and the
        /// count in slot 1 includes the header row.
        /// </summary>
        private int DoGibSMSReport(StateChangedArgs e, Connection conn, int connNr, out string[] mData) {
            var data = new List<string>(new string[] {"OK", "0"});
            try {
                string[] title = new string[] {
                    "Datum",
                    "Ext. PatID",
                    "Datum/Uhrzeit Termin",
                    "Mobilnummer",
                    "Status",
                    "Bermerkung",
                    "Anzahl Zeichen"
                };

                data.Add(string.Join("\t", title));
                // The day, time filter and status are read from indices 2 to 4. Enum.Parse accepts
                // either a member name or a number, and invalid input throws and yields an error
                // result.
                int tagesdatum = int.Parse(e.State.ToDo[2].ToString());
                int timeFilter = int.Parse(e.State.ToDo[3].ToString());
                SMSReportType smsStatus = (SMSReportType) Enum.Parse(typeof(SMSReportType), e.State.ToDo[4].ToString());
                using (var sqlConn = new SqlConnection(mProviderString.NonADODBConnectionString)) {
                    sqlConn.Open();
                    data.AddRange(SMSDBHelper.GibReport(sqlConn, tagesdatum, timeFilter, smsStatus));
                }
            } catch (Exception ex) {
                data = CreateErrorResult(ex);
                WatcherInfoOut(ex.Message);
            }

            data[1] = (data.Count - 2).ToString();
            mData = data.ToArray();
            return data.Count;
        }

        /// <summary>
        /// Builds the reminder text for one appointment without sending it. Because of the
        /// pre-increments, the recipient data is read from indices 2 to 5 (paramCounter 1 becomes
        /// 2, 3, 4, 5). indexTermintData is then 6, and the offset running from -1 to 7 reads the
        /// appointment data from indices 6 to 13.
        /// </summary>
        private int DoGibSMSMinimalAnschreiben(StateChangedArgs e, Connection conn, int connNr, out string[] mData) {
            var data = new List<string>(new string[] {"OK", "0"});
            try {
                int paramCounter = 1;
                SMSEmpfängerData empfängerData =
                    new SMSEmpfängerData(
                        e.State.ToDo[++paramCounter].ToString(),
                        e.State.ToDo[++paramCounter].ToString(),
                        e.State.ToDo[++paramCounter].ToString(),
                        e.State.ToDo[++paramCounter].ToString());

                // This empty TerminData is overwritten below once all eight values have been
                // parsed.
                TerminData terminData = new TerminData();
                int indexTermintData = ++paramCounter;
                int paramCounterTerminData = -1;
                int terminId = int.Parse(e.State.ToDo[indexTermintData + ++paramCounterTerminData].ToString());
                int patientId = int.Parse(e.State.ToDo[indexTermintData + ++paramCounterTerminData].ToString());
                int vormerkArtId = int.Parse(e.State.ToDo[indexTermintData + ++paramCounterTerminData].ToString());
                int datum = int.Parse(e.State.ToDo[indexTermintData + ++paramCounterTerminData].ToString());
                string beginn = (string) e.State.ToDo[indexTermintData + ++paramCounterTerminData];
                int dauer = int.Parse(e.State.ToDo[indexTermintData + ++paramCounterTerminData].ToString());
                int farbindex = int.Parse(e.State.ToDo[indexTermintData + ++paramCounterTerminData].ToString());
                string artTxt = e.State.ToDo[indexTermintData + ++paramCounterTerminData].ToString();

                terminData = new TerminData(terminId, patientId, vormerkArtId, datum, beginn, dauer, farbindex,
                    artTxt);

                SMSTermin smsTermin = new SMSTermin();
                smsTermin.Empfänger = empfängerData;
                smsTermin.TerminData = terminData;

                string text = "";
                using (var sqlConn = new SqlConnection(mProviderString.NonADODBConnectionString)) {
                    sqlConn.Open();
                    text = SMSMessage.CreateTerminErinnerung(sqlConn, smsTermin, mMyMasterDatabase.mAktPraxis).Text;
                }

                data.Add(text);
            } catch (Exception ex) {
                data = CreateErrorResult(ex);
                WatcherInfoOut(ex.Message);
            }

            data[1] = (data.Count - 2).ToString();
            mData = data.ToArray();
            return data.Count;
        }

        /// <summary>
        /// indexTermintData starts at 1, so the pre-increments read the patient from indices 2 and
        /// 3, the recipient from 4 to 7, the appointment from 8 to 15 and the message text from 16.
        /// </summary>
        private int DoVersendeSMS(StateChangedArgs e, Connection conn, int connNr, out string[] mData) {
            var data = new List<string>(new string[] {"OK", "0"});
            try {
                bool success = false;
                int paramCounter = 2;
                int indexTermintData = -1 + paramCounter;

                SMSTermin smsTermin = new SMSTermin();
                smsTermin.Patient = new PatientData(
                    int.Parse(e.State.ToDo[++indexTermintData].ToString()),
                    int.Parse(e.State.ToDo[++indexTermintData].ToString()));
                smsTermin.Empfänger = new SMSEmpfängerData(
                    e.State.ToDo[++indexTermintData].ToString(),
                    e.State.ToDo[++indexTermintData].ToString(),
                    e.State.ToDo[++indexTermintData].ToString(),
                    e.State.ToDo[++indexTermintData].ToString());


                int terminId = int.Parse(e.State.ToDo[++indexTermintData].ToString());
                int patientId = int.Parse(e.State.ToDo[++indexTermintData].ToString());
                int vormerkArtId = int.Parse(e.State.ToDo[++indexTermintData].ToString());
                int datum = int.Parse(e.State.ToDo[++indexTermintData].ToString());
                string beginn = e.State.ToDo[++indexTermintData].ToString();
                int dauer = int.Parse(e.State.ToDo[++indexTermintData].ToString());
                int farbindex = int.Parse(e.State.ToDo[++indexTermintData].ToString());
                string artTxt = e.State.ToDo[++indexTermintData].ToString();

                TerminData terminData = new TerminData(terminId, patientId, vormerkArtId, datum, beginn, dauer,
                    farbindex, artTxt);
                smsTermin.TerminData = terminData;

                string text = e.State.ToDo[++indexTermintData].ToString();

                string code;
                using (var sqlConn = new SqlConnection(mProviderString.NonADODBConnectionString)) {
                    sqlConn.Open();
                    // A false result does not throw. The reply keeps status "OK" and reports the
                    // outcome in its own payload entry below.
                    success = mSMSProcessor.EinzelneSMSVersenden(sqlConn, smsTermin, text);
                }

                code = "OK";
                if (!success) {
                    code = "ERROR";
                }

                // The payload is a code of "OK" or "ERROR" followed by the report remark, so slot
                // 1 becomes "2" whether the send succeeded or not.
                data.Add(code);
                data.Add(smsTermin.ReportInfo.Bemerkung);
            } catch (Exception ex) {
                data = CreateErrorResult(ex);
                // Unlike the other handlers, the error is written to the SMS folder log with the
                // full exception text, and WatcherInfoOut is not called.
                SMSFolder.Log(ex.ToString());
            }

            data[1] = (data.Count - 2).ToString();
            mData = data.ToArray();
            return data.Count;
        }

        #endregion
        
        #endregion

    }
}
