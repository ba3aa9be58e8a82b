using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using de.syriRia;
using de.syriRia.Net;
using de.syriRia.Settings;
using de.syriRia.Settings.Interfaces;
using de.syriRia.Settings.Terminland;
using de.syriRia.Settings.TerMed;
using de.syriRia.Terminplaner.Terminland;
using de.syriRia.Terminplaner.TerMed;
using syvaVikKernelV310S;
using dalvoTo;
using de.syriRia.ServiceProviderCore;

namespace de.syriRia.Terminplaner
{
    /// <summary>
    /// Entspricht praktisch der angepassten TerminKernel-Klasse "claaTerminService".
    /// D.h. hier befinden sich alle serviceseitig ausführbaren Methoden der Überladung des Enums "enuQueryApp" 
    /// in der Basisklasse 'clsQueryParser'
    /// </summary>
    public partial class TerminWatcher : IDisposable, IServiceProviderWrapperProperties, ITerminService
    {

        #region IDoSomethingInterface Member

        private int DoSaveFlagOnlineTerminSyncServiceSeitig(StateChangedArgs e, Connection conn, int connNr, out string[] mData)
        {
            // The list starts as status "OK" and a payload count of "0", and any payload is
            // appended after these two entries.
            List<string> _da = new List<string>(new string[] { "OK", "0" });
            try
            {
                bool serviceSeitig = OnlineTerminvergabeSettingsHelper.StringToBool((string)e.State.ToDo[2]);
                TerminlandInfo terminlandInfo = new TerminlandInfo() { ServiceSeitig = serviceSeitig };
                terminlandInfo.Speichere(mProviderString.NonADODBConnectionString, mMyMasterDatabase);
                if (!terminlandInfo.ServiceSeitig)
                {
                    DisposeTerminlandSyncObjects();
                }
            }
            catch (Exception ex)
            {
                _da = CreateErrorResult(ex);
                WatcherInfoOut(ex.Message);
            }
            // Recounts from the final list, so the count also fits after CreateErrorResult
            // replaced it. For example, "OK", "0" plus two payload entries gives "2" and a return
            // value of 4. The recount needs at least two entries in the list.
            _da[1] = (_da.Count - 2).ToString();
            mData = _da.ToArray();
            return _da.Count;
        }

        private int DoSpeichereBenutzerBlockiertTLTermineAktion(StateChangedArgs e, Connection conn, int connNr, out string[] mData)
        {
            List<string> _da = new List<string>(new string[] { "OK", "0" });
            try
            {
                string modus = (string)e.State.ToDo[2];
                string benutzer = (string)e.State.ToDo[3];
                string hostname = (string)e.State.ToDo[4];
                string aktionString = (string)e.State.ToDo[5];

                BenutzerUndRechner benutzerUndRechner = new BenutzerUndRechner(benutzer, hostname);
                using (SqlConnection connection = new SqlConnection(mProviderString.NonADODBConnectionString))
                {
                    connection.Open();
                    TerminlandInfo syncInfo = TerminlandInfo.LiesSyncAusloeser(connection, mMyMasterDatabase);
                    syncInfo.BenutzerBlockiertTerminlandAktionen = new BenutzerUndRechner(benutzer, hostname);
                    TerminlandBlockierAktion aktion = default(TerminlandBlockierAktion);
                    // A null or empty action name keeps default(TerminlandBlockierAktion), the
                    // member with value 0. A name that Enum.Parse rejects falls back to InfoDialog
                    // instead of failing the request. Enum.Parse is case sensitive here and also
                    // accepts numeric strings.
                    if (string.IsNullOrEmpty(aktionString) == false)
                    {
                        try
                        {
                            aktion = (TerminlandBlockierAktion)Enum.Parse(typeof(TerminlandBlockierAktion), aktionString);
                        }
                        catch
                        {
                            aktion = TerminlandBlockierAktion.InfoDialog;
                        }
                    }
                    syncInfo.BlockierAktion = aktion;
                    syncInfo.SpeichereMitVorhandenerConn(connection);

                    // The client payload order is mode, host name, user: the host comes before the
                    // user, the same order DoGibBenutzerVerwaltetOnlineTermine returns them in.
                    SendToClient(EnmServerToClientAction.sendTerminSyncEinstellung_aktualisieren, new string[] { modus, hostname, benutzer }, null);
                }
            }
            catch (Exception ex)
            {
                _da = CreateErrorResult(ex);
                WatcherInfoOut(ex.Message);
            }
            _da[1] = (_da.Count - 2).ToString();
            mData = _da.ToArray();
            return _da.Count;
        }

        /// <summary>
        /// Reads the stored blocker and answers with three payload entries in this order: host
        /// name, user name and the enum name of the block action. The payload count becomes "3" and
        /// the return value 5.
        /// </summary>
        private int DoGibBenutzerVerwaltetOnlineTermine(StateChangedArgs e, Connection conn, int connNr, out string[] mData)
        {
            List<string> _da = new List<string>(new string[] { "OK", "0" });
            try
            {
                using (SqlConnection connection = new SqlConnection(mProviderString.NonADODBConnectionString))
                {
                    connection.Open();
                    TerminlandInfo terminlandInfo = TerminlandInfo.LiesSyncAusloeser(connection, mMyMasterDatabase);
                    _da.Add(terminlandInfo.BenutzerBlockiertTerminlandAktionen.Rechner);
                    _da.Add(terminlandInfo.BenutzerBlockiertTerminlandAktionen.Benutzer);
                    _da.Add(terminlandInfo.BlockierAktion.ToString());
                }
            }
            catch (Exception ex)
            {
                _da = CreateErrorResult(ex);
                WatcherInfoOut(ex.Message);
            }
            _da[1] = (_da.Count - 2).ToString();
            mData = _da.ToArray();
            return _da.Count;
        }

        /// <summary>
        /// Answers with the ToString texts of MatchingStatus and ClientInfoStatus from the stored
        /// SyncStatus, so the payload count is "2" and the return value 4.
        /// </summary>
        private int DoGibTerminlandSyncStatus(StateChangedArgs e, Connection conn, int connNr, out string[] mData)
        {
            List<string> _da = new List<string>(new string[] { "OK", "0" });
            try
            {
                using (SqlConnection connection = new SqlConnection(mProviderString.NonADODBConnectionString))
                {
                    connection.Open();
                    SyncStatus syncStatus = SyncStatus.ReadSyncStatus(connection, mMyMasterDatabase);
                    _da.Add(syncStatus.MatchingStatus.ToString());
                    _da.Add(syncStatus.ClientInfoStatus.ToString());
                }
            }
            catch (Exception ex)
            {
                _da = CreateErrorResult(ex);
                WatcherInfoOut(ex.Message);
            }
            _da[1] = (_da.Count - 2).ToString();
            mData = _da.ToArray();
            return _da.Count;
        }

        private int DoUpdateOnlineTermineClientInfo(StateChangedArgs e, Connection conn, int connNr, out string[] mData)
        {
            List<string> _da = new List<string>(new string[] { "OK", "0" });
            try
            {
                // The as cast yields null for an entry that is not a string. Enum.Parse then
                // throws, and like an unknown name this ends in the error result.
                string syncStatusText = e.State.ToDo[2] as string;
                OnlineTermineClientInfoStatus syncStatus = (OnlineTermineClientInfoStatus)(Enum.Parse(typeof(OnlineTermineClientInfoStatus), syncStatusText));
                SyncStatus.UpdateClientInfo(mProviderString.NonADODBConnectionString, mMyMasterDatabase, syncStatus, SendToClient);
            }
            catch (Exception ex)
            {
                _da = CreateErrorResult(ex);
                WatcherInfoOut(ex.Message);
            }
            _da[1] = (_da.Count - 2).ToString();
            mData = _da.ToArray();
            return _da.Count;
        }

        /// <summary>
        /// Returns the stored online appointments with status gueltig as serialized TLTerminWrapper
        /// objects. The mode decides both the mitTerMed flag passed to LiesOnlineTermineAusDB and
        /// which conversion each row gets.
        /// </summary>
        private int DoGibTerminlandTermine(StateChangedArgs e, Connection conn, int connNr, out string[] mData)
        {
            List<string> _da = new List<string>(new string[] { "OK", "0" });
            try
            {
                using (SqlConnection connection = new SqlConnection(mProviderString.NonADODBConnectionString))
                {
                    connection.Open();
                    bool mitTerMed = OnlineTerminvergabeSettingsHelper.ReadOnlineTerminvergabeSettingsOrSetDefault(connection).OnlineTerminModusInt == OnlineTerminModus.TerMed;
                    List<OnlineTerminDBObject> termine = DBHelper.LiesOnlineTermineAusDB(connection, TerminlandTerminStatus.gueltig, mitTerMed);
                    List<TLTerminWrapper> response = new List<TLTerminWrapper>();
                    if (mitTerMed)
                    {
                        // In TerMed mode a failing conversion skips only that appointment. It is
                        // logged with surname, date and time, and the remaining appointments are
                        // still returned.
                        OnlineMatchingCFG terMedMatchingCFG = OnlineMatchingCFG.FromFile(TerMedLog.Folder);
                        foreach (OnlineTerminDBObject tl in termine)
                        {
                            try
                            {
                                TLTerminWrapper w = TerminlandUtility.GetTerMedtermin(tl, mDates, mMyMasterDatabase, terMedMatchingCFG);
                                response.Add(w);
                            }
                            catch (Exception exSingle)
                            {
                                TerMedLog.Log("Das Termin-Objekt konnte nicht verarbeitet werden - Patient: {0}, Datum: {1}, Uhrzeit: {2}",
                                    tl.TerMedCalendar.Surname, tl.TerMedCalendar.DtStart.Date.ToShortDateString(), tl.TerMedCalendar.DtStart.Date.ToShortTimeString());
                                TerMedLog.LogException(exSingle);
                            }
                        }
                    }
                    else
                    {
                        // This branch has no per-item catch, so one failing conversion aborts the
                        // whole answer with the error result.
                        TerminlandCFG terminlandCFG = TerminlandCFG.FromFile();
                        foreach (OnlineTerminDBObject tl in termine)
                        {
                            TLTerminWrapper w = TerminlandUtility.GetTLTermin(tl, terminlandCFG, null, mDates, mMyMasterDatabase);
                            response.Add(w);
                        }
                    }
                    // Each string from ListeSerialisieren becomes one Base64 encoded payload
                    // entry, so the payload count equals the number of strings it returns.
                    foreach (string s in XMLUtil.ListeSerialisieren(response))
                    {
                        _da.Add(Base64Utility.Encode(s));
                    }
                }
            }
            catch (Exception ex)
            {
                _da = CreateErrorResult(ex);
                WatcherInfoOut(ex.Message);
            }
            _da[1] = (_da.Count - 2).ToString();
            mData = _da.ToArray();
            return _da.Count;
        }

        /// <summary>
        /// Bestätigt freie Termine und fordert zur Bestätigung an.
        /// Zu verlegende Termine werden verlegt.
        /// 
        /// Interaktionsdiagramm: online-terminvergabe.component.annotated.svg
        /// </summary>
        /// <param name="e"></param>
        /// <param name="conn"></param>
        /// <param name="connNr"></param>
        /// <param name="mData"></param>
        /// <returns></returns>
        private int DoBestaetigeTerminlandTermine(StateChangedArgs e, Connection conn, int connNr, out string[] mData)
        {
            List<string> _da = new List<string>(new string[] { "OK", "0" });
            try
            {
                OnlineTermineAbgleichenContainer termineContainer = GibOnlineTerminIDs(e);
                TLSyncErgebnis syncErgebnis = TerminlandTermineAbgleichen(termineContainer);
                if (syncErgebnis == TLSyncErgebnis.TLSyncBlockiert)
                {
                    CreateBlockiertErrorResultIf(syncErgebnis, _da);
                }
            }
            catch (Exception ex)
            {
                _da = CreateErrorResult(ex);
                WatcherInfoOut(ex.Message);
            }
            _da[1] = (_da.Count - 2).ToString();
            mData = _da.ToArray();
            return _da.Count;
        }

        /// <summary>
        /// Starts a new thread only when TLSyncCoordinator.IstTLSyncVerfügbar is true, and then
        /// returns Ok at once. Otherwise nothing starts and TLSyncBlockiert is returned. Callers
        /// decide whether to report a blocked result; BehandleLöschungOderStornoBeiTerMed does not
        /// check it.
        /// </summary>
        private TLSyncErgebnis TerminlandTermineAbgleichen(OnlineTermineAbgleichenContainer termineContainer)
        {
            TLSyncErgebnis syncErgebnis = TLSyncErgebnis.TLSyncBlockiert;
            if (TLSyncCoordinator.IstTLSyncVerfügbar)
            {
                syncErgebnis = TLSyncErgebnis.Ok;
                // Free times are to be sent afterwards only when appointments are being moved. A
                // null or empty ZuVerlegendeTermine leaves the flag false, and one or more entries
                // make it true.
                termineContainer.FreieZeitenImAnschlussÜbermitteln = (termineContainer.ZuVerlegendeTermine != null && termineContainer.ZuVerlegendeTermine.Count > 0);
                // The container travels as the thread start argument and is cast back in
                // CallTerminlandTermineAbgleichen.
                TerminlandUtility.CreateThread(CallTerminlandTermineAbgleichen, "MEDorganizer Terminland Termine abgleichen").Start(termineContainer);
            }
            return syncErgebnis;
        }

        private int DoOnlineTermineStornieren(StateChangedArgs e, Connection conn, int connNr, out string[] mData)
        {
            List<string> _da = new List<string>(new string[] { "OK", "0" });
            try
            {
                using (SqlConnection connection = new SqlConnection(mProviderString.NonADODBConnectionString))
                {
                    connection.Open();
                    List<string> ids = new List<string>();
                    for (int i = 2; i < (e.State.ToDo.Count - 1); i++)
                    {
                        ids.Add((string)e.State.ToDo[i]);
                    }
                    OnlineTermineAbgleichenContainer termineContainer = new OnlineTermineAbgleichenContainer(mProviderString.NonADODBConnectionString);
                    termineContainer.ZuStornierendeOnlineTermine = ids;
                    OnlineTerminOptions options = OnlineTerminvergabeSettingsHelper.ReadOnlineTerminvergabeSettingsOrSetDefault(connection);
                    // Only OnlineTerminModus.Terminland takes the sync path, and every other mode
                    // value goes to the TerMed branch.
                    if (options.OnlineTerminModusInt == OnlineTerminModus.Terminland)
                    {
                        TLSyncErgebnis syncErgebnis = TerminlandTermineAbgleichen(termineContainer);
                        // A blocked sync is reported through the answer. A started sync means the
                        // cancellations may still be running when the answer is sent.
                        CreateBlockiertErrorResultIf(syncErgebnis, _da);
                    }
                    else
                    {
                        TerMedAccessParams ap = TerMedAccessParams.Decrypt(TerMedAccount.ReadAndApply());
                        TerMedHelper.TermineBeiTerMedStornieren(connection, ap.Pwd, ap.TimeoutInSekunden, termineContainer);
                    }
                    // Runs right after the request on this connection, which can be before an
                    // asynchronous sync started above has finished.
                    ClientInfoAktualisieren(connection);
                }
            }
            catch (Exception ex)
            {
                _da = CreateErrorResult(ex);
                WatcherInfoOut(ex.Message);
            }
            finally
            {
                // Placed in finally so clients get the completion notice even when reading
                // settings or cancelling threw.
                TerMedHelper.ClientÜberAbschlussVonTerMedSyncInformieren(SendToClient);
            }
            _da[1] = (_da.Count - 2).ToString();
            mData = _da.ToArray();
            return _da.Count;
        }

        private OnlineTermineAbgleichenContainer GibOnlineTerminIDs(StateChangedArgs e)
        {
            List<TLTerminIDMapping> buchen = new List<TLTerminIDMapping>();
            List<TLTerminIDMapping> buchenAnfragen = new List<TLTerminIDMapping>();
            List<TLStornoUndLöschungsBestätigung> stornoBestätigungen = new List<TLStornoUndLöschungsBestätigung>();
            List<string> stornos = new List<string>();
            List<TLStornoUndLöschungsBestätigung> löschungsBestätigungen = new List<TLStornoUndLöschungsBestätigung>();
            // Groups start at 2 and advance by 5 while i is below Count - 1. With 13 entries,
            // groups start at 2 and 7 and cover indices 2 to 11; the last entry is never read.
            for (int i = 2; i < (e.State.ToDo.Count - 1); i = (i + 5))
            {
                // Im MEDorganizer zu buchender Termin
                TLTerminIDMapping termin = new TLTerminIDMapping();
                termin.IDTL = e.State.ToDo[i] as string;
                // int.Parse throws on a non-numeric ID or status, which fails the whole request
                // rather than skipping the group.
                termin.IDMO = int.Parse(e.State.ToDo[i + 1] as string);
                TLTerminStatus terminlandStatus = (TLTerminStatus)int.Parse((string)e.State.ToDo[i + 2]);
                TLTerminStatus syriRiaStatus = (TLTerminStatus)int.Parse((string)e.State.ToDo[i + 3]);
                bool durchInternetterminSelberGeloescht = int.Parse((string)e.State.ToDo[i + 4]) == 1;
                // A gueltig remote appointment with the flag set goes to cancellation by its
                // external ID. Otherwise it is booked when the local status is also gueltig, and
                // turned into a booking request when it is not. Storniert and storno_bestaetigt
                // both become cancellation confirmations and Deleted becomes a deletion
                // confirmation. Any other remote status puts the group in no list.
                if (terminlandStatus == TLTerminStatus.gueltig)
                {
                    if (durchInternetterminSelberGeloescht)
                    {
                        stornos.Add(termin.IDTL);
                    }
                    else
                    {
                        if (syriRiaStatus == TLTerminStatus.gueltig)
                        {
                            buchen.Add(termin);
                        }
                        else
                        {
                            buchenAnfragen.Add(termin);
                        }
                    }
                }
                else if (terminlandStatus == TLTerminStatus.Storniert || terminlandStatus == TLTerminStatus.storno_bestaetigt)
                {
                    stornoBestätigungen.Add(new TLStornoUndLöschungsBestätigung(termin));
                }
                else if (terminlandStatus == TLTerminStatus.Deleted)
                {
                    löschungsBestätigungen.Add(new TLStornoUndLöschungsBestätigung(termin));
                }
            }
            // ZuVerlegendeTermine is not set here, so its value is whatever the container's
            // constructor leaves.
            return new OnlineTermineAbgleichenContainer(mProviderString.NonADODBConnectionString)
            {
                ZuBestätigendeOnlineTermine = buchen,
                ZuBestätigendeOnlineTermineAnfragen = buchenAnfragen,
                VonTerminlandStornierteTermine = stornoBestätigungen,
                ZuStornierendeOnlineTermine = stornos,
                VonTerminlandGelöschteTermine = löschungsBestätigungen,
            };
        }

        /// <summary>
        /// Worker thread entry for TerminlandTermineAbgleichen. It runs the coordinator's sync with
        /// SendToClient for notifications, then refreshes client info with the argument true.
        /// </summary>
        private void CallTerminlandTermineAbgleichen(object parameter)
        {
            try
            {
                OnlineTermineAbgleichenContainer termineContainer = (OnlineTermineAbgleichenContainer)parameter;
                TLSyncCoordinator.OnlineTermineAbgleichen(termineContainer, SendToClient);
                OnlineTermineClientInfoAktualisieren(true);
            }
            catch (Exception exFatal)
            {
                // Every exception ends here because an unhandled exception on a worker thread
                // would terminate the process. The requesting client does not see it.
                TLLog.LogIf(exFatal.ToString());
            }
        }

        /// <summary>
        /// Behandelt die Löschung oder den Storno eines Arzttermins.
        /// Kommt von mdMongerV3 oder von MEDorganizer Rechner
        /// Prüft ob es sich um einen Online-Termin oder um einen MEDneo-ARzt-Termin handelt und prüft
        /// im Falle eines Storno ob es sich um einen Storno der vom Internetter kommt oder um eine MEDneo-ARzt-Storno handelt 
        /// </summary>
        /// <param name="belTermin"></param>
        /// <param name="umgelegt"></param>
        /// <param name="belterminIdNachUmlegung"></param>
        /// <param name="istStornoVonTerminland"></param>
        private void DoBehandleLöschungOderStornoBeiTerMed(clBelegteTermine belTermin, bool umgelegt, int belterminIdNachUmlegung, bool istStornoVonTerminland)
        {
            // Packs the arguments into one object because a parameterized thread start takes a
            // single object. The method returns without waiting for the work.
            BehandleLöschungOderStornoParams parameters = new BehandleLöschungOderStornoParams(belTermin, umgelegt, belterminIdNachUmlegung, istStornoVonTerminland);
            Thread t = TerminlandUtility.CreateThread(BehandleLöschungOderStornoBeiTerMed, "DoBehandleLöschungOderStornoBeiTerMed");
            t.Start(parameters);
        }

        /// <summary>
        /// Worker that aligns a deleted, cancelled or moved appointment with the online side. When
        /// the master's ArtVergabe is not "I" (compared ignoring case), only free times are
        /// updated. For "I" the method does nothing further in three cases: IstStornoVonTerminland
        /// is set, ServiceSeitig is off, or no external ID is stored. Otherwise the mode chooses
        /// between the background sync and direct HTTP calls.
        /// </summary>
        private void BehandleLöschungOderStornoBeiTerMed(object parameters)
        {
            try
            {
                BehandleLöschungOderStornoParams p = (BehandleLöschungOderStornoParams)parameters;
                using (SqlConnection conn = new SqlConnection(mProviderString.NonADODBConnectionString))
                {
                    conn.Open();
                    OnlineTerminOptions options = OnlineTerminvergabeSettingsHelper.ReadOnlineTerminvergabeSettingsOrSetDefault(conn);
                    // The PersonID of the booked appointment serves both as the internal ID in the
                    // ID mapping and as the key for GibTerMedBehandlerIdIf.
                    int terminIDMO = p.BelTermin.PersonID;
                    clBelTermineMaster master = p.BelTermin.BelNewTerminMaster;
                    if (string.Compare(master.ArtVergabe, "I", true) != 0) //Gibt beim Löschen eines stundentermins automatisch Zeiten frei.
                    {
                        TerMedHelper.UpdateTerMedZeitenBeiLöschenEinesStdTerminsIf(p.BelTermin, options, conn, mMyMasterDatabase, mclAdminTool);
                    }
                    else
                    {
                        if (p.IstStornoVonTerminland == false)
                        {
                            //Wenn der mdMongerV3.exe den Termin wieder storniert hat ist es unsinnig automatsich Zeiten
                            //in der PVS-Software freizugeben oder zu verlegen oder zu löschen
                            int umzulegenDateTerMed = 0, umzulegenVonTerMed = 0, umzulegenBisTerMed = 0;
                            int belegteTermineID = master.BelegteTermineID;
                            TLLog.LogIf(string.Format("Der Online-Termin mit ID {0} wird in Terminland angeglichen.", belegteTermineID));
                            string sql;
                            string terminIDTL = "";
                            // The trigger record is read on each call, so the current
                            // ServiceSeitig value decides every deletion.
                            if (TerminlandInfo.LiesSyncAusloeser(conn, mMyMasterDatabase).ServiceSeitig == false)
                            {
                                return;
                            }
                            sql = "select TerminlandID from TerminlandTermine where MEDorganizerTerminID = @MEDorganizerTerminID";
                            using (SqlCommand cmd = new SqlCommand(sql, conn))
                            {
                                cmd.Parameters.AddWithValue("@MEDorganizerTerminID", belegteTermineID);
                                using (SqlDataReader dr = cmd.ExecuteReader())
                                {
                                    // Only the first matching row is used. With no row, terminIDTL
                                    // stays empty and the method returns below.
                                    if (dr.HasRows)
                                    {
                                        dr.Read();
                                        terminIDTL = dr.GetString(0);
                                    }
                                }
                            }
                            if (string.IsNullOrEmpty(terminIDTL))
                            {
                                TLLog.LogIf(string.Format("Zum Online-Termin mit ID {0} wurde keine Terminland-ID gefunden.", belegteTermineID));
                                return;
                            }
                            TLLog.LogIf(string.Format("Die Terminland-ID zum Online-Termin mit ID {0} lautet {1}.", belegteTermineID, terminIDTL));
                            // When Umgelegt is set, this fills the three umzulegen values from the
                            // record BelterminIdNachUmlegung points to. Otherwise they stay 0 and
                            // the container carries a cancellation instead. The callee overwrites
                            // sql, and sql is not used afterwards.
                            OnlineTermineAbgleichenContainer termineContainer = GibTermineAbgleichenContainer(p, ref umzulegenDateTerMed, ref umzulegenVonTerMed, ref umzulegenBisTerMed, terminIDMO, terminIDTL, conn, ref sql);
                            if (options.OnlineTerminModusInt == OnlineTerminModus.Terminland)
                            {
                                // The Ok or TLSyncBlockiert result is not checked here.
                                TerminlandTermineAbgleichen(termineContainer);
                            }
                            else if (options.OnlineTerminModusInt == OnlineTerminModus.TerMed)
                            {
                                OnlineMatchingCFG matchingCFG = OnlineMatchingCFG.FromFile(TerMedLog.Folder);
                                int terMedBehandlerID = matchingCFG.GibTerMedBehandlerIdIf(terminIDMO);
                                // When GibTerMedBehandlerIdIf returns 0 or less, no HTTP call is
                                // made.
                                if (terMedBehandlerID > 0)
                                {
                                    TerMedAccessParams ap = TerMedAccessParams.Decrypt(TerMedAccount.ReadAndApply());
                                    int belterminId = master.BelegteTermineID;
                                    // The client is created for this one move or delete request
                                    // and disposed after it.
                                    using (HttpClient client = TerMedSyncronisation.GetHttpClient(terMedBehandlerID, ap.Pwd, ap.TimeoutInSekunden))
                                    {
                                        if (p.Umgelegt)
                                        {
                                            // The current master's Datum, GesamtVon and GesamtBis
                                            // go in as the new values. The values read for
                                            // BelterminIdNachUmlegung in
                                            // GibTermineAbgleichenContainer go in as the umzulegen
                                            // values.
                                            int newDate = master.Datum;
                                            int newVon = master.GesamtVon;
                                            int newBis = master.GesamtBis;
                                            TerMedHelper.TerminBeiTerMedVerlegen(client, newDate, newVon, newBis, umzulegenDateTerMed, umzulegenVonTerMed, umzulegenBisTerMed, p.BelterminIdNachUmlegung, terminIDTL, terMedBehandlerID, ap.Pwd, conn);
                                        }
                                        else
                                        {
                                            // The date and start come from the master record,
                                            // while the end passed is the booked appointment's
                                            // GesamtBis plus one.
                                            TerMedHelper.LöscheTerMedEventUndGibZeitFrei(client, master.Datum, master.GesamtVon, p.BelTermin.GesamtBis + 1, p.BelTermin.BelegteTermineID, terminIDTL, terMedBehandlerID, ap.Pwd);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Logs the full exception text and does not rethrow, since this code runs on its
                // own thread.
                TLLog.LogIf(string.Format("Beim Abgleich der Online-Termine mit Terminland ist ein Fehler aufgetreten: {0}", ex));
            }
        }

        /// <summary>
        /// Builds a container for one appointment. When Umgelegt is set, it holds a move with times
        /// read from BelTermineMaster for BelterminIdNachUmlegung; otherwise it holds a
        /// cancellation of terminIDTL. The times that were read are also handed back through the
        /// ref parameters for the TerMed path.
        /// </summary>
        private OnlineTermineAbgleichenContainer GibTermineAbgleichenContainer(BehandleLöschungOderStornoParams p, ref int umzulegenDateTerMed, ref int umzulegenVonTerMed, ref int umzulegenBisTerMed, int terminIDMO, string terminIDTL, SqlConnection conn, ref string sql)
        {
            List<string> stornos = new List<string>();
            List<OnlineTerminVerlegenContainer> verlegen = new List<OnlineTerminVerlegenContainer>();
            if (p.Umgelegt)
            {
                int todo2 = 0;
                short todo2a = 0, todo3 = 0;
                // The reader expects Datum as int and GesamtVon and GesamtBis as smallint, and
                // other column types make GetInt32 or GetInt16 throw InvalidCastException. When no
                // row exists, all three stay 0 and the move is still added with zeros.
                sql = "select Datum, GesamtVon, GesamtBis from BelTermineMaster where BelegteTermineID = @BelegteTermineID";
                using (SqlCommand cmd = new SqlCommand(sql, conn))
                {
                    cmd.Parameters.AddWithValue("@BelegteTermineID", p.BelterminIdNachUmlegung);
                    using (SqlDataReader dr = cmd.ExecuteReader())
                    {
                        if (dr.HasRows)
                        {
                            dr.Read();
                            todo2 = dr.GetInt32(0);
                            todo2a = dr.GetInt16(1);
                            todo3 = dr.GetInt16(2);
                        }
                    }
                }
                // Only one of the two lists gets an entry. The other is left empty, not null.
                OnlineTerminVerlegenContainer container = new OnlineTerminVerlegenContainer(
                    new TLTerminIDMapping(terminIDTL, terminIDMO), todo2, todo2a, todo3);
                umzulegenDateTerMed = todo2;
                umzulegenVonTerMed = todo2a;
                umzulegenBisTerMed = todo3;
                verlegen.Add(container);
            }
            else
            {
                stornos.Add(terminIDTL);
            }
            return new OnlineTermineAbgleichenContainer(mProviderString.NonADODBConnectionString)
            {
                ZuStornierendeOnlineTermine = stornos,
                ZuVerlegendeTermine = verlegen,
            };
        }

        /// <summary>
        /// Answers with the rows of the matching file in the folder of the current mode, each row
        /// Base64 encoded. The settings read here can yield null, and in that case the payload
        /// stays empty.
        /// </summary>
        private int DoGibOnlineMatching(StateChangedArgs e, Connection conn, int connNr, out string[] mData)
        {
            List<string> _da = new List<string>(new string[] { "OK", "0" });
            try
            {
                using (SqlConnection connection = new SqlConnection(mProviderString.NonADODBConnectionString))
                {
                    connection.Open();
                    OnlineTerminOptions options = OnlineTerminvergabeSettingsHelper.ReadOnlineTerminvergabeSettingsOrSetDefault(connection, false);
                    if (options != null)
                    {
                        string folder = TLLog.TerminlandConfigFolder;
                        // In TerMed mode, GetTerMedMatchingAndAdaptFile runs on that folder before
                        // the file is read. Other modes read the file in TerminlandConfigFolder as
                        // it is.
                        if (options.OnlineTerminModusInt == OnlineTerminModus.TerMed)
                        {
                            folder = TerMedLog.Folder;
                            TerMedHelper.GetTerMedMatchingAndAdaptFile(folder);
                        }
                        // A missing folder setting or a missing file gives status "OK" with an
                        // empty payload, not an error.
                        if (!string.IsNullOrEmpty(folder) && File.Exists(OnlineMatchingCFG.GetCFGFile(folder)))
                        {
                            foreach (string z in OnlineMatchingCFG.FromFile(folder).GibZeilen())
                            {
                                _da.Add(Base64Utility.Encode(z));
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                _da = CreateErrorResult(ex);
                WatcherInfoOut(ex.Message);
            }
            _da[1] = (_da.Count - 2).ToString();
            mData = _da.ToArray();
            return _da.Count;
        }

        private int DoSpeichereOnlineMatching(StateChangedArgs e, Connection conn, int connNr, out string[] mData)
        {
            List<string> _da = new List<string>(new string[] { "OK", "0" });
            try
            {
                using (SqlConnection connection = new SqlConnection(mProviderString.NonADODBConnectionString))
                {
                    connection.Open();
                    OnlineTerminOptions options = OnlineTerminvergabeSettingsHelper.ReadOnlineTerminvergabeSettingsOrSetDefault(connection);
                    string folder = TLLog.TerminlandConfigFolder;
                    if (options.OnlineTerminModusInt == OnlineTerminModus.TerMed)
                    {
                        folder = TerMedLog.Folder;
                    }
                    List<string> list = new List<string>();
                    for (int i = 2; i < (e.State.ToDo.Count - 1); i++)
                    {
                        string s = Base64Utility.Decode((string)e.State.ToDo[i]);
                        list.Add(s);
                    }
                    OnlineMatchingCFG.ToFileAusZeilen(folder, list.ToArray());
                }
            }
            catch (Exception ex)
            {
                _da = CreateErrorResult(ex);
                WatcherInfoOut(ex.Message);
            }
            _da[1] = (_da.Count - 2).ToString();
            mData = _da.ToArray();
            return _da.Count;
        }

        private int DoSpeichereTerminlandCFG(StateChangedArgs e, Connection conn, int connNr, out string[] mData)
        {
            List<string> _da = new List<string>(new string[] { "OK", "0" });
            try
            {
                List<string> list = new List<string>();
                for (int i = 2; i < (e.State.ToDo.Count - 1); i++)
                {
                    string s = Base64Utility.Decode((string)e.State.ToDo[i]);
                    list.Add(s);
                }
                TerminlandCFG.ToFileAusZeilen(list.ToArray());
            }
            catch (Exception ex)
            {
                _da = CreateErrorResult(ex);
                WatcherInfoOut(ex.Message);
            }
            _da[1] = (_da.Count - 2).ToString();
            mData = _da.ToArray();
            return _da.Count;
        }

        private int DoTerminlandEinstellungenValidieren(StateChangedArgs e, Connection conn, int connNr, out string[] mData)
        {
            List<string> _da = new List<string>(new string[] { "OK", "0" });
            try
            {
                string konfigFiledir = (string)e.State.ToDo[2];
                string protokollDir = (string)e.State.ToDo[3];
                string backupDir = (string)e.State.ToDo[4];
                string[] msgs = new string[3];
                TerminlandUtility.TryCreateDirIfNot(konfigFiledir, ref msgs[0]);
                TerminlandUtility.TryCreateDirIfNot(protokollDir, ref msgs[1]);
                TerminlandUtility.TryCreateDirIfNot(backupDir, ref msgs[2]);
                _da.Add(msgs[0]);
                _da.Add(msgs[1]);
                _da.Add(msgs[2]);
            }
            catch (Exception ex)
            {
                _da = CreateErrorResult(ex);
                WatcherInfoOut(ex.Message);
            }
            _da[1] = (_da.Count - 2).ToString();
            mData = _da.ToArray();
            return _da.Count;
        }

        /// <summary>
        /// Answers with the last successful sync text, then the number of online appointments
        /// waiting for confirmation, then the protocol lines of the active mode. The helpers append
        /// straight into the result list, so the final recount includes their lines. A mode other
        /// than the two handled sends only the first two entries.
        /// </summary>
        private int DoTerminlandSyncStatusUndProtokollSenden(StateChangedArgs e, Connection conn, int connNr, out string[] mData)
        {
            List<string> _da = new List<string>(new string[] { "OK", "0" });
            try
            {
                using (SqlConnection connection = new SqlConnection(mProviderString.NonADODBConnectionString))
                {
                    connection.Open();
                    SyncStatus syncStatus = SyncStatus.ReadSyncStatus(connection, mMyMasterDatabase);
                    _da.Add(syncStatus.LetzterErfolgreicherSync);
                    int anzahlZuBestätigenderOnlineTermine = AnzahlZuBestätigenderOnlineTermineBestimmen();
                    _da.Add(anzahlZuBestätigenderOnlineTermine.ToString());
                    OnlineTerminOptions options = OnlineTerminvergabeSettingsHelper.ReadOnlineTerminvergabeSettingsOrSetDefault(connection);
                    if (options.OnlineTerminModusInt == OnlineTerminModus.Terminland)
                    {
                        ProtokollZeilenTerminlandErmitteln(_da);
                    }
                    else if (options.OnlineTerminModusInt == OnlineTerminModus.TerMed)
                    {
                        TerMedHelper.ProtokollZeielenTerMedErmitteln(_da);
                    }
                }
            }
            catch (Exception ex)
            {
                _da = CreateErrorResult(ex);
                WatcherInfoOut(ex.Message);
            }
            _da[1] = (_da.Count - 2).ToString();
            mData = _da.ToArray();
            return _da.Count;
        }

        #endregion

    }


}
