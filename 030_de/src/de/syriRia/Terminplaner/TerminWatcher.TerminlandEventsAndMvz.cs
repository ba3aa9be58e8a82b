/*
 * Extends the appointment watcher with two jobs: syncing online bookings with Terminland, and
 * coordinating a multi-practice MVZ network over a request/response channel. For Terminland, free
 * slots go out per week and mapped practitioner, booked online appointments are saved
 * automatically, confirmations and cancellations go back, and clients receive each changed
 * appointment. For the MVZ network, the central practice is the one with number 0 or database
 * "termine0". The other practices swap connection strings and system info with it, pause or resume
 * online login, and run appointment and deletion syncs. Registered connection strings and sync
 * outcomes per MVZ number live in the shared ProviderfuerServices and ServicesSynchronized
 * dictionaries.
 */
namespace de.syriRia.Terminplaner
{
    using System;
    using System.IO;
    using de.syriRia.Diagnostics;
    using de.syriRia.Net;
    using de.syriRia.Settings;
    using de.syriRia.Settings.Interfaces;
    using de.syriRia.Settings.Terminland;
    using de.syriRia.Terminplaner.Terminland;
    using de.syriRia.Terminplaner.Utilities;
    using dalvoTo;
    using System.Collections.Generic;
    using de.syriRia.ServiceProviderCore;

    public partial class TerminWatcher : IDisposable, de.syriRia.Net.IServiceProviderWrapperProperties, ITerminService
    {
        /// <summary>
        /// Appends to tmpData only the last ten blank-line-separated blocks of the Terminland log,
        /// or the whole log if it has ten blocks or fewer. Lines already in tmpData are kept.
        /// </summary>
        private static void ProtokollZeilenTerminlandErmitteln(List<string> tmpData)
        {

            // The whole log is read into memory at once; an empty file leaves startLine at 0 and
            // adds nothing.
            string[] text = File.ReadAllLines(TLLog.LogPath);
            // Number of trailing blocks to keep, despite the name.
            int ignoreNLines = 10;

            //Anzahl der Blöcke
            int linenumber;

            //Anzahl der Zeilen
            int linesTextFile;

            //Zeile, bei der die N letzten Blöcke beginnen
            int startLine;
            linenumber = 0;
            startLine = 0;
            linesTextFile = 0;
            linesTextFile = text.Length;

            if (text.Length != 0)
            {


                // A non-empty file has at least one block; each blank line then opens one more.
                linenumber = 1;

                //liste mit Zeilenumbrüchen
                List<int> zeilenumbruch = new List<int>();

                for (int i = 0; i < text.Length; i++)
                {

                    //ist eine Leerzeile
                    if (text[i] == "")
                    {
                        // Records the index of every blank line so a block boundary can be looked
                        // up by its ordinal.
                        zeilenumbruch.Add(i);
                        linenumber++;
                    }

                }

                // Example: 15 blank lines give 16 blocks; zeilenumbruch[16 - 10 - 1] is the 6th
                // blank line, and the 9 blank lines after it split the rest into the last 10
                // blocks.
                if (linenumber > ignoreNLines)
                {
                    // Start just after that blank line, so the kept text begins with the first
                    // line of the oldest kept block.
                    startLine = zeilenumbruch[linenumber - ignoreNLines - 1] + 1;

                }

            }

            // Copies from startLine to the end, including the blank separators between the kept
            // blocks.
            for (int i = startLine; i < linesTextFile; i++)
            {

                tmpData.Add(text[i]);

            }



        }

        #region "Eventhandler (Terminland Synchronizer)"
        /// <summary>
        /// Forwards status updates from the Terminland synchronizer to the same database update
        /// used after automatic saving.
        /// </summary>
        private void TLSyncCoordinator_TerminlandTermineStatusAktualisieren(object sender, TerminStatusAktualisierenEventArgs e)
        {
            StatusInDatenbankAktualisierenIfNoConnection(e);
        }

        /// <summary>
        /// Fills e.FreieZeiten with free slots for every practitioner in the online matching
        /// config, starting at this week and covering the configured number of weeks ahead.
        /// </summary>
        private void TLSyncCoordinator_AnfrageFreieZeiten(object sender, TLFreieZeitenEventArgs e)
        {
            string configFolder = TLLog.TerminlandConfigFolder;
            // Without a matching config nothing is collected and only a log line is written, so
            // e.FreieZeiten stays as it came in.
            var onlineMatchingCFG = OnlineMatchingCFG.FromFile(configFolder);
            if (onlineMatchingCFG == null)
                TLLog.LogIf("Das Online Matching wurde noch nicht festgelegt: Verzeichnis {0}", configFolder);
            else
            {
                var gemappteInstitutionenKalender = onlineMatchingCFG.MatchingCalendar;
                // MatchingCalendar is used to resolve capacity IDs to matched entries, while
                // Matching drives the outer loop over practitioners.
                var gemappteBehandler = onlineMatchingCFG.Matching;

                //Die freien Zeiten werden für jeden gemappten Behandler hinzugefügt
                this.mclAdminTool.SwitchTerminvergabe(ref this.mMyMasterDatabase);
                // The same SwitchTerminvergabe call is made before and after this loop, so all
                // free-time queries run between the two switches.
                foreach (var gemappterBehandler in gemappteBehandler)
                {
                    // Every practitioner starts again at the Monday-based week start of today, so
                    // each one covers the same range of weeks.
                    var dateNow = DateTimeUtility.WochenAnfang(DateTime.Today);
                    
                    // The + 1 counts the current week as well: with OnlineTerminBelegungWochen =
                    // 3, four weeks are queried, from this week to three weeks ahead.
                    for (int i = 0; i < e.TLSettings.OnlineTerminvergabeSettings.OnlineTerminBelegungWochen + 1; i++)
                    {
                        GibOnlineBelegungFuerWoche(gemappterBehandler.Value.ID, gemappterBehandler.Value.IDExt, dateNow, gemappteInstitutionenKalender, e.FreieZeiten);
                        dateNow = dateNow.AddDays(7);
                    }
                }
                this.mclAdminTool.SwitchTerminvergabe(ref this.mMyMasterDatabase);
                int tagesDatum = this.TagesDatum;
                int ausnahmenTage = 600;
                // Reloads the exception days for 600 days from the current day once the second
                // switch has run; both values go by ref because the method takes them that way.
                this.mMyMasterDatabase.LadeAusnahmen_240 (ref tagesDatum, ref ausnahmenTage);

            }
        }

        /// <summary>
        /// Runs only when Terminland is configured and automatic booking is turned on. Any
        /// exception is written to the system report and the Terminland log rather than thrown.
        /// </summary>
        private void OnlineTermineAutomatischSpeichernIf()
        {
            try
            {
                TLSettingsPack tlSettingsPack;
                if (TLConfigurationChecker.IsTLConfigured(this.mProviderString.NonADODBConnectionString, out tlSettingsPack)
                    && tlSettingsPack.OnlineTerminvergabeSettings.OnlineTermineAutomatischBelegen)
                {

                    // Patients and places for waiting Terminland appointments are created first,
                    // so the save step below can link appointments to existing patients.
                    this.TerminlandPatientenAnlegenOderAktualisieren();
                    List<TLTerminStatusContainer> belegteTerminePKs;
                    // Saves the online appointments and returns, through belegteTerminePKs, a
                    // status container for each one it handled; the same list then drives the
                    // status update and the client refresh.
                    DBHelper.OnlineTermineAutomatischSpeichern(this.mProviderString.NonADODBConnectionString, this.mclAdminTool, this.mMyMasterDatabase, out belegteTerminePKs, SpeichereNotiz);
                    this.StatusInDatenbankAktualisierenIfNoConnection(new TerminStatusAktualisierenEventArgs(belegteTerminePKs));
                    TermineAnDenClientsAktualisieren(belegteTerminePKs);

                }
            }
            catch (Exception ex)
            {
                this.mMyMasterDatabase.SchreibeSystemReport(ex.ToString(), true, false);
                TLLog.LogIf("Beim automatischen Speichern der Online-Termine ist ein Fehler aufgetreten: {0}", ex.ToString());
            }
        }
        /// <summary>
        /// Creates or updates the patient and place for each Terminland appointment the database
        /// helper reports as waiting, using one shared SQL connection for all of them.
        /// </summary>
        private void TerminlandPatientenAnlegenOderAktualisieren()
        {
            ADODB.Connection conn = null;
            ADODB.Recordset rd = null;
            try
            {
                var unzugeordneteTLTermine = DBHelper.GetVorliegendeTerminlandTermine(this.mProviderString.NonADODBConnectionString, this.mMyMasterDatabase);
                // The SQL connection is opened once and disposed by using, even if a patient fails
                // midway.
                using(System.Data.SqlClient.SqlConnection medOrganizerDatenbankConnection = new System.Data.SqlClient.SqlConnection(this.mProviderString.NonADODBConnectionString))
                {
                    medOrganizerDatenbankConnection.Open();
                    foreach (var aktuellerPatient in unzugeordneteTLTermine)
                        this.SpeichereOrtUndPatientTLTermin(medOrganizerDatenbankConnection, conn, ref rd, aktuellerPatient);
                }
                
            }
            finally
            {
                // Closes whatever ADODB recordset and connection are left, whether or not the loop
                // finished.
                if (rd != null)
                    rd.Close();
                rd = null;

                if (conn != null)
                {
                    if (conn.State != (int)ADODB.ObjectStateEnum.adStateClosed)
                        conn.Close();
                    conn = null;
                }
            }
        }
        /// <summary>
        /// Sends one client message per status container; refused appointments are removed locally
        /// and sent as their stored deletion XML, all others are resent with current data.
        /// </summary>
        private void TermineAnDenClientsAktualisieren(List<TLTerminStatusContainer> belegteTerminePKs)
        {
            foreach (var tsc in belegteTerminePKs)
            {
                List<string> arrToSend = new List<string>();
                if (tsc.ZielStatus == TerminlandTerminStatus.Verweigert)
                {
                    // Deletes the local copy by its own appointment ID before telling clients, so
                    // the payload comes from the container and not from the deleted entry.
                    this.mDates.DeleteTermin(tsc.TL_MO_ID.IDMO);
                    arrToSend.Add(tsc.BelTerminXML_FürGelöschteTermine);
                }
                else
                {
                    // Replaces the empty list with the current appointment data for the given ID.
                    arrToSend = this.GetDataToSend(tsc.TL_MO_ID.IDMO);

                }
                this.SendToClient(EnmServerToClientAction.Aktualisiere_Terminlandtermine_JSON, arrToSend.ToArray());
            }
        }
        /// <summary>
        /// Collects online appointments waiting for transfer, Doctolib requests and refusals from
        /// the database and hands them to the synchronizer in one container to be confirmed or
        /// cancelled.
        /// </summary>
        private void OnlineTermineBeiTerminlandBestätigenIf()
        {
            string providerString = this.mProviderString.NonADODBConnectionString;

            List<OnlineTerminDBObject> angelegteTermine = DBHelper.LiesOnlineTermineAusDB(providerString, TerminlandTerminStatus.ToTerminlandÜbertragen);
            List<OnlineTerminDBObject> angefragteTermine = DBHelper.LiesOnlineTermineAusDB(providerString, TerminlandTerminStatus.AngefragtVonDoctolib);
            List<OnlineTerminDBObject> verweigerteTermine = DBHelper.LiesOnlineTermineAusDB(providerString, TerminlandTerminStatus.Verweigert);
            
            List<TLTerminIDMapping> zuMappendeTermine = new List<TLTerminIDMapping>();
            List<TLTerminIDMapping> zuMappendeTermineAnfrage = new List<TLTerminIDMapping>();
            List<TLStornoUndLöschungsBestätigung> stornierteTermineDatenbankIDMapping = new List<TLStornoUndLöschungsBestätigung>();
            
            foreach (OnlineTerminDBObject w in angelegteTermine)
                zuMappendeTermine.Add(new TLTerminIDMapping(w.TLVEvent.Source, w.MEDorganizerTerminID));

            foreach (OnlineTerminDBObject w in angefragteTermine)
                zuMappendeTermineAnfrage.Add(new TLTerminIDMapping(w.TLVEvent.Source, w.MEDorganizerTerminID));

            foreach (OnlineTerminDBObject w in verweigerteTermine)
                stornierteTermineDatenbankIDMapping.Add(new TLStornoUndLöschungsBestätigung (new TLTerminIDMapping(w.TerminlandID, w.MEDorganizerTerminID)));


            // Each status list has exactly as many entries as its mapping list, so this skips the
            // call only when all three lists are empty.
            if (zuMappendeTermine.Count > 0 || angefragteTermine.Count > 0 || verweigerteTermine.Count > 0)
            {
                OnlineTermineAbgleichenContainer otac = new OnlineTermineAbgleichenContainer(providerString);
                otac.ZuBestätigendeOnlineTermine = zuMappendeTermine;
                otac.ZuBestätigendeOnlineTermineAnfragen = zuMappendeTermineAnfrage;
                otac.VonTerminlandStornierteTermine = stornierteTermineDatenbankIDMapping;

                // SendToClient is passed along so the synchronizer can notify clients itself.
                this.TLSyncCoordinator.OnlineTermineAbgleichen(otac, this.SendToClient);
            }
        }
        /// <summary>
        /// Works out the Terminland status shown on clients and pushes it from the finally block,
        /// so it runs after the early return as well as after an exception.
        /// </summary>
        private void OnlineTermineClientInfoAktualisieren(bool nurRunterSetzen)
        {
            OnlineTermineClientInfoStatus info = OnlineTermineClientInfoStatus.KeineTerminlandTermine;
            string providerString = this.mProviderString.NonADODBConnectionString;
            // Starts true, so an unconfigured system or a failed query still pushes the status set
            // so far.
            bool refreshClients = true;
            try
            {
                TLSettingsPack tlSettingsPack;
                if (TLConfigurationChecker.IsTLConfigured(providerString, out tlSettingsPack))
                {
                    if (DBHelper.LiesOnlineTermineAusDB(providerString, TerminlandTerminStatus.ImDokMSynchronisiert).Count > 0)
                    {
                        // With nurRunterSetzen, a status that would rise to the reminder state is
                        // not sent; only the "no Terminland appointments" state is pushed.
                        if (nurRunterSetzen)
                            refreshClients = false;
                        info = OnlineTermineClientInfoStatus.TerminlandTermineAnwendenAlsConfRemind;
                    }
                    else if (nurRunterSetzen)
                        refreshClients = true;
                }
                // Leaves the try, but finally still runs and decides on the update.
                return;
            }
            catch (Exception ex)
            {
                mMyMasterDatabase.SchreibeSystemReport(ex.ToString(), true, false);
                TLLog.LogIf("Beim Versuch, den OnlineTermineClientInfoStatus zu aktualisieren ist ein Fehler aufgetreten: {0}", ex.Message);
            }
            finally
            {
                if (refreshClients)
                    SyncStatus.UpdateClientInfo(this.mProviderString.NonADODBConnectionString, this.mMyMasterDatabase, info, this.SendToClient);
            }
        }
        /// <summary>
        /// Adds one TLBelegung per mapped capacity and day of the week starting at dateVon, with
        /// the free time runs taken from the slot strings that GibFreieZeiten returns.
        /// </summary>
        private void GibOnlineBelegungFuerWoche(int methodeID, string methodeIDext, DateTime dateVon, Dictionary<string, OnlineMatchingItem> gemappteBehandler, List<TLBelegung> belegungen)
        {
            int dateVonDB = DB_BEN_Utility.GetDBDate(dateVon.ToShortDateString());
            // DB dates count whole days, so adding 7 gives the end of the week.
            int dateBisDB = dateVonDB + 7;

            VBA.Collection kapazitaeten;

            // The returned array has one row per capacity and one column per weekday; kapazitaeten
            // lists the capacity IDs in matching row order.
            Array array = FreieZeitenUtility.GibFreieZeiten(this.mclAdminTool, methodeID, dateVonDB, dateBisDB, out kapazitaeten);

            for (int i = 0; i < kapazitaeten.Count(); i++)
            {
                bool parsed = false;
                var behandlerningruppe = default(OnlineMatchingItem);
                // The VBA collection is 1-based, so item i + 1 belongs to array row i + 1.
                int methodenID = (int)kapazitaeten.Item(i + 1);
                // Linear search for the matched entry with this capacity ID; capacities with no
                // match add nothing.
                foreach (var keyvalue in gemappteBehandler)
                {
                    if (keyvalue.Value.ID == methodenID)
                    {
                        parsed = true;
                        behandlerningruppe = keyvalue.Value;
                        break;
                    }
                }

                if (parsed == true)
                {
                    for (int j = 0; j < 7; j++)
                    {
                        var freizeitenDBDate = dateVon.AddDays(j);

                        // Rows are read 1-based and columns 0-based, j being the day offset from
                        // dateVon.
                        string array_value = ((string)(array.GetValue(i + 1, j)));

                        // Days with a null or empty slot string get no entry at all.
                        if (!string.IsNullOrEmpty(array_value))
                        {
                            int integerTemp = 0;
                            int integerTempAdresse = 0;

                            var belegung = new TLBelegung();
                            belegung.MethodeID = methodeID;
                            belegung.BehandlerID = behandlerningruppe.ID;
                            belegung.Datum = freizeitenDBDate;
                            belegung.BehandlerIDext = behandlerningruppe.IDExt;
                            belegung.MethodeIDext = methodeIDext;

                            //Richtung der Differenz abfangen
                            if ((DateTime.Today - freizeitenDBDate).Days <= 0)
                            {
                                bool contInner = false;
                                

                                do
                                {
                                    contInner = false;

                                    // Searches for the next 1 from the end of the last run; the
                                    // string index is read as minutes since midnight.
                                    integerTemp = array_value.IndexOf("1", integerTempAdresse);


                                    //In String eine brauchbare Zeit gefunden
                                    if (integerTemp > 0)
                                    {
                                        int integerTempAdresseNeu;

                                        // The first 0 after the run marks its end.
                                        integerTempAdresseNeu = array_value.IndexOf("0", integerTemp);

                                        if (integerTempAdresseNeu > integerTemp)
                                        {

                                            //'Weiter für evtl. Weiterlaufen der Schleife, falls dim String noch Zeiten enthält
                                            integerTempAdresse = integerTempAdresseNeu;
                                            // Loops again only after a complete run; a run with no
                                            // following 0 ends the scan without adding a time.
                                            contInner = true;

                                            int stunde = integerTemp / 60;
                                            int Minute = integerTemp % 60;
                                            // Example: a run of 1s from index 510 to 569 gives
                                            // 08:30 (510 / 60 = 8, 510 % 60 = 30) with a length of
                                            // 570 - 510 = 60 minutes.
                                            DateTime belegungszeit = new DateTime(1, 1, 1, stunde, Minute, 0);

                                            belegung.Zeiten.Add(new TLBelegungsZeit(integerTempAdresseNeu - integerTemp, belegungszeit));
                                        }
                                        else
                                        {
                                            integerTempAdresseNeu = (array_value.Length - integerTemp);
                                        }
                                    }

                                } while (contInner);
                            }

                            // Added even if no time run was found.
                            belegungen.Add(belegung);
                        }
                    }

                }


            }
        }
        #endregion
        /// <summary>
        /// Pauses online login for this practice at the central MVZ server when a reason is given,
        /// resumes it for NoLoginReason.None, then stores the reason.
        /// </summary>
        private void SetzeBlockierePraxisLogin(NoLoginReason Grund)
        {
            try
            {
                if (Grund == NoLoginReason.None)
                {
                    this.UndoPausePraxisOnline();
                }
                else
                {
                    this.PausePraxisOnline();
                }
                // The pause methods catch their own errors, so the reason is stored even if the
                // remote call failed.
                this.mNoLoginReason = Grund;
            }
            catch (Exception exc)
            {
                Verboser.WriteLineError(exc);
                this.WriteLogEntry("SynchronizeMvz " + exc.Message);
            }
        }
        /// <summary>
        /// Sends PAUSEPRAXISONLINE with this practice's remote details only if connected and not
        /// already paused, so repeated calls send nothing.
        /// </summary>
        private bool PausePraxisOnline()
        {
            bool Erfolg = false;
            try
            {
                if (this.mMVZConnected && ! mPraxisPaused)
                {
                    Exception ex;
                    this.mMVZCommunicationWrapper.SendAndReceive(out ex, new string[] { "PAUSEPRAXISONLINE" , this.RemoteHostName, this.RemoteIpAddress, this.RemotePort, this.RemoteServiceName, this.RemoteUserName, this.RemoteMvzNummer, this.RemotePraxisGuid });
                    // The flag is set once SendAndReceive returns, whatever it reports in ex.
                    this.mPraxisPaused = true;
                }
            }
            catch (Exception exc)
            {
                Verboser.WriteLineError(exc);
                this.WriteLogEntry("SynchronizeMvz " + exc.Message);
            }
            return Erfolg;
        }
        /// <summary>
        /// Mirror of PausePraxisOnline: sends UNDOPAUSEPRAXISONLINE only while paused and
        /// connected, then clears the flag.
        /// </summary>
        private bool UndoPausePraxisOnline()
        {
            bool Erfolg = false;
            try
            {
                if (this.mMVZConnected && this.mPraxisPaused)
                {
                    Exception ex;
                    this.mMVZCommunicationWrapper.SendAndReceive(out ex, new string[] { "UNDOPAUSEPRAXISONLINE", this.RemoteHostName, this.RemoteIpAddress, this.RemotePort, this.RemoteServiceName, this.RemoteUserName, this.RemoteMvzNummer, this.RemotePraxisGuid });
                    this.mPraxisPaused = false;
                }
            }
            catch (Exception exc)
            {
                Verboser.WriteLineError(exc);
                this.WriteLogEntry("SynchronizeMvz " + exc.Message);
            }
            return Erfolg;
        }
        private int DoUndoPausePraxisOnline(StateChangedArgs e, Connection conn, int connNr, out string[] mData)
        {
            // Default reply is OK with a payload count of 0; a failure replaces it with
            // CreateErrorResult's list.
            List<string> dataToSend = new List<string>(new string[] { "OK", "0" });
            try
            {
                conn.RemoteHostName = e.State.ToDo[2].ToString();
                conn.RemoteIpAddress = e.State.ToDo[3].ToString();
                conn.RemotePort = e.State.ToDo[4].ToString();
                conn.RemoteServiceName = e.State.ToDo[5].ToString();
                conn.RemoteUserName = e.State.ToDo[6].ToString();
                conn.RemoteMVzNummer = e.State.ToDo[7].ToString();
                conn.RemotePraxisGuid = e.State.ToDo[8].ToString();

                if (conn.RemotePraxisGuid != null)
                {
                    // A number that is not a valid short throws here and turns the reply into an
                    // error result.
                    short MVZnummer = short.Parse(conn.RemoteMVzNummer.ToString());

                    if (PausedMVZpraxis.ContainsKey(MVZnummer))
                    {
                        PausedMVZpraxis.Remove(MVZnummer);
                    }
                }

            }
            catch (Exception exc)
            {
                dataToSend = CreateErrorResult(exc);
                this.WatcherInfoOut(exc.Message);
            }
            mData = dataToSend.ToArray();
            return dataToSend.Count;
        }
        /// <summary>
        /// Handles the pause request: stores the sender's details on the connection and records its
        /// MVZ number with the Praxis GUID in PausedMVZpraxis.
        /// </summary>
        private int DoPausePraxisOnline(StateChangedArgs e, Connection conn, int connNr, out string[] mData)
        {
            List<string> dataToSend = new List<string>(new string[] { "OK", "0" });
            try
            {
                conn.RemoteHostName = e.State.ToDo[2].ToString();
                conn.RemoteIpAddress = e.State.ToDo[3].ToString();
                conn.RemotePort = e.State.ToDo[4].ToString();
                conn.RemoteServiceName = e.State.ToDo[5].ToString();
                conn.RemoteUserName = e.State.ToDo[6].ToString();
                conn.RemoteMVzNummer = e.State.ToDo[7].ToString();
                conn.RemotePraxisGuid = e.State.ToDo[8].ToString();

                if (conn.RemotePraxisGuid != null)
                {
                    short MVZnummer = short.Parse(conn.RemoteMVzNummer.ToString());

                    // A second pause for the same MVZ number keeps the first GUID.
                    if (! PausedMVZpraxis.ContainsKey(MVZnummer))
                    {
                        PausedMVZpraxis.Add(MVZnummer, conn.RemotePraxisGuid);
                    }
                }

            }
            catch (Exception exc)
            {
                dataToSend = CreateErrorResult(exc);
                this.WatcherInfoOut(exc.Message);
            }
            mData = dataToSend.ToArray();
            return dataToSend.Count;
        }
        private int DoPatientMasterNew(StateChangedArgs e, Connection conn, int connNr, out string[] data)
        {
            List<string> dataToSend = new List<string>();
            try
            {
                dataToSend.Add("OK");
                dataToSend.Add("");

                int refId = 0;

                string mLoginName = "";

                int incomingMvzNummer = 0;

                bool patientnummernKonflikt = true;
                refId = int.Parse((string)e.State.ToDo[2]);
                incomingMvzNummer = int.Parse((string)e.State.ToDo[3]);

                string myConnectionString = "";
                ProviderfuerServices.TryGetValue(((short)incomingMvzNummer), out myConnectionString);

                IPatientLoader patLoader = new PatientOrtGetter(this.mProviderString);

                if (myConnectionString != "")
                {
                    mLoginName = myConnectionString;
                    // The patient number conflict flag is always passed as true from here.
                    int newID = StellePatientfuerMVZbereitundSync(refId, mLoginName, incomingMvzNummer, patientnummernKonflikt);
                    if (newID != 0)
                    {
                        patLoader.LoadPatient(newID).ToClPatient ();
                    }
                }
            }
            catch (Exception exc)
            {
                dataToSend = CreateErrorResult(exc);
            }
            // Item 1 holds the count of payload items after the two header items; for a plain
            // success this is 0.
            dataToSend[1] = (dataToSend.Count - 2).ToString();
            data = dataToSend.ToArray();
            return dataToSend.Count;
        }
        /// <summary>
        /// Returns the connection string the central MVZ server hands out, or "" if no central
        /// practice can be reached or an error occurs.
        /// </summary>
        private string DoGibMvzConnectionString()
        {
            string connectionString = "";
            string errMsg = "";
            try
            {
                this.mMVZPraxen.LoadPraxen(out errMsg);
                Exception exc;
                foreach (MVZPraxis mvzPraxis in this.mMVZPraxen.GetPraxen())          // Verbindungsdaten der Zielpraxis holen
                {
                    // The central practice is number 0 or one whose connection string contains
                    // "termine0"; the lookup runs only for non-zero numbers.
                    if (mvzPraxis.MVZNummer == 0 || mLadeStammdaten.dirMVZPraxen.Items[mvzPraxis.MVZNummer].SQLConnectionString.ToLower().Contains("termine0" ))
                    {
                        CommunicationWrapper DesSerconn = new CommunicationWrapper(this);
                        // A practice that cannot be reached is skipped and the next candidate
                        // tried.
                        if (DesSerconn.Connect(mvzPraxis.Servername, mvzPraxis.IpAdresse, int.Parse(mvzPraxis.Port)))
                        {
                            ServerResponse sr = DesSerconn.SendAndReceive(out exc, new string[] { "GIBMVZCONNECTION" });
                            DesSerconn.Disconnect();
                            connectionString = sr.Items[1];
                            // Stops after the first central practice that answered.
                            break;
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                Verboser.WriteLineError(exc);
                string s = exc.ToString();
            }
            return connectionString;
        }
        private int DoConnectToMvzNew(StateChangedArgs e, Connection conn, int connNr, out string[] mData)
        {
            var datassend = new List<string>(new string[] { "OK", "" });
            string mSysinfos = e.State.ToDo[2].ToString();
            string myMVZConnectionString = e.State.ToDo[3].ToString();
            short mvznummer = 0;
            int dieMVZnummer = mLadeStammdaten.GibIdfuerTermine0();
            mLadeStammdaten.dirMVZPraxen.Items[dieMVZnummer].SQLConnectionString = myMVZConnectionString;
            int iSucce = 1;

            // Removing key 0 first means the new string always replaces an older one.
            if (ProviderfuerServices.ContainsKey(mvznummer))
            {
                ProviderfuerServices.Remove(mvznummer);
            }
            if (iSucce != 0)
            {
                if (!ProviderfuerServices.ContainsKey(mvznummer))
                {
                    ProviderfuerServices.Add(mvznummer, myMVZConnectionString);
                }
            }
            else
            {
                ProviderfuerServices.Add(mvznummer, "");
            }

            clSystemInfo mysysInfo = new clSystemInfo();

            object ot = mysysInfo;

            WandleXML myMVZSysInfo = new WandleXML();


            // Turns the XML into a clSystemInfo; the object goes by ref and is read back through
            // ot.
            myMVZSysInfo.WandleXMLStringInObjectNew(ref mSysinfos, ref ot);

            mysysInfo = ot as clSystemInfo;

            this.mMyMasterDatabase.LadeSysteminfo();
            // Type 50 system info is reused if present, or created new.
            this.mSystemInfo50 = GetSystemInfo(50);

            if (mSystemInfo50 == null)
            {
                mSystemInfo50 = new clSystemInfo();
            }

            int zahlWert = 50;
            // The setters take their values by ref, so each value passes through a local first.
            mSystemInfo50.set_SysInfoTyp(ref zahlWert);
            string textWert = mysysInfo.get_Liz1();
            mSystemInfo50.set_Liz1(ref textWert);
            textWert = mysysInfo.get_Liz2();
            mSystemInfo50.set_Liz2(ref textWert);
            textWert = mysysInfo.get_Liz3();
            mSystemInfo50.set_Liz3(ref textWert);
            textWert = mysysInfo.get_RechnerIpAdr();
            mSystemInfo50.set_RechnerIpAdr(ref textWert);
            textWert = mysysInfo.get_RechnerName();
            mSystemInfo50.set_RechnerName(ref textWert);
            zahlWert = mysysInfo.get_Rechte();
            mSystemInfo50.set_Rechte(ref zahlWert);
            textWert = mysysInfo.get_Username();
            mSystemInfo50.set_Username(ref textWert);
            textWert = mysysInfo.get_Kennwort();
            mSystemInfo50.set_Kennwort(ref textWert);
            // Saves the type-50 record with license, host, rights and login data copied from the
            // sender.
            mSystemInfo50.Speichere();

            datassend.Add("OK");
            datassend.Add(this.mProviderString.SQLConnectionString);
            datassend.Add(this.mDataBaseName);
            datassend.Add(this.mServerName);
            datassend.Add(this.mServerIp);
            datassend.Add(this.mPort);
            // Reply: OK, the count 6, then OK, connection string, database name, server name, IP
            // and port.
            datassend[1] = (datassend.Count - 2).ToString();

            mData = datassend.ToArray();
            return datassend.Count;
        }
        /// <summary>
        /// Asks the central practice to run an MVZ sync for this practice, sending the local
        /// practice number found by this server's IP and port plus its connection string.
        /// </summary>
        private bool DoMvzSynchronization()
        {
            bool Erfolg = false;
            string errMsg = "";
            try
            {
                this.mMVZPraxen.LoadPraxen(out errMsg);
                Exception exc;
                foreach (MVZPraxis mvzPraxis in this.mMVZPraxen.GetPraxen())          // Verbindungsdaten der Zielpraxis holen
                {
                    // Selects the central practice by database name "termine0" here, where
                    // DoGibMvzConnectionString tests the connection string.
                    if (mvzPraxis.MVZNummer == 0 || mLadeStammdaten.dirMVZPraxen.Items[mvzPraxis.MVZNummer].DatenbankName.ToLower() == "termine0")
                    {
                        CommunicationWrapper DesSerconn = new CommunicationWrapper(this);
                        if (DesSerconn.Connect(mvzPraxis.Servername, mvzPraxis.IpAdresse, int.Parse(mvzPraxis.Port)))
                        {
                            int myLokalPraxisnummer = this.mMVZPraxen.GetPraxisNumber(this.mServerIp,  this.mPort);
                            ServerResponse sr = DesSerconn.SendAndReceive(out exc, new string[] { "DOMVZSYNCHRONIZATION" , myLokalPraxisnummer.ToString(), this.mProviderString.SQLConnectionString });
                            // Counts as success only when the reply's first item is OK.
                            if (sr.Items[0] == "OK") { Erfolg = true;}
                            DesSerconn.Disconnect();
                            break;
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                Verboser.WriteLineError(exc);
                string s = exc.ToString();
            }
            return Erfolg;
        }
        private int DoNeuerTerminMasterNew(StateChangedArgs e, Connection conn, int connNr, out string[] data)
        {
            List<string> arrTmp = new List<string>();
            string myConnectionString = e.State.ToDo[3].ToString();
            // These conversions run outside the try, so bad input throws to the caller, not into
            // an error reply.
            int refId = Convert.ToInt32(e.State.ToDo[2].ToString());// das ist die Nr des Kommandos, da Kommunikation ja gemäß TCP blockierend abläuft
            int mvzNummer = Convert.ToInt32(e.State.ToDo[4].ToString());
            int sendPatNummer = 0;
            try
            {
                arrTmp.Add("OK");
                arrTmp.Add("");
                // The sync result and patient number are not added to the reply, so success
                // returns OK with a count of 0.
                this.DoSynchronizeNew(refId, myConnectionString, mvzNummer, out sendPatNummer);
            }
            catch (Exception exc)
            {
                arrTmp = CreateErrorResult(exc);
            }
            arrTmp[1] = (arrTmp.Count - 2).ToString();
            data = arrTmp.ToArray();
            return arrTmp.Count;
        }
        private int DoMvzSynchronizationMitService(StateChangedArgs e, Connection conn, int connNr, out string[] mData)
        {
            List<string> dataToSend = new List<string>(new string[] { "OK", "" });
            string myConnectionString = e.State.ToDo[3].ToString();
            int mvzNummer = Convert.ToInt32(e.State.ToDo[2].ToString());
             this.mTryToSynchronizeAufSqlServer (mvzNummer, myConnectionString);
            
            dataToSend.Add("OK");
            // Reply is OK, 1, OK whatever the sync returned; no exception handling is done here.
            dataToSend[1] = (dataToSend.Count - 2).ToString();
            mData = dataToSend.ToArray();
            return dataToSend.Count;
        }
        /// <summary>
        /// Connects from the central side to every non-central practice, gets its connection
        /// string, syncs it and tells it the result.
        /// </summary>
        private bool DoVerbindeundSynchonisieremitService()
        {
            bool Erfolg = false;
            string errMsg = "";
            try
            {
                this.mMVZPraxen.LoadPraxen(out errMsg);
                WandleXML myXml = new WandleXML();
                Exception exc;
                object mysys = this.mSystemInfo50;             // Sender informieren
                string mStrings;
                bool dolocal = true;
                // The type-50 system info is sent as XML to each practice.
                mStrings = myXml.WandleObjectInXMLStringNew(ref mysys , ref dolocal);
                // Starts a fresh registry, so only practices reached in this pass end up in
                // ProviderfuerServices.
                this.ProviderfuerServices = new Dictionary<short, string>();
                foreach (MVZPraxis mvzPraxis in this.mMVZPraxen.GetPraxen())          // Verbindungsdaten der Zielpraxis holen
                {
                    // Exactly the complement of the central test used in DoMvzSynchronization.
                    if (mvzPraxis.MVZNummer > 0 && mLadeStammdaten.dirMVZPraxen.Items[mvzPraxis.MVZNummer].DatenbankName.ToLower() != "termine0")
                    {
                        CommunicationWrapper DesSerconn = new CommunicationWrapper(this);
                        if (DesSerconn.Connect(mvzPraxis.Servername, mvzPraxis.IpAdresse, int.Parse(mvzPraxis.Port)))
                        {
                            ServerResponse sr = DesSerconn.SendAndReceive(out exc, new string[] { "GIBDATENBANKCONNECTION" , mStrings, this.mProviderString.SQLConnectionString });
                            // Stores the practice's returned string first, since
                            // mTryToSynchronizeAufSqlServer syncs only when it is non-empty.
                            mLadeStammdaten.dirMVZPraxen.Items[mvzPraxis.MVZNummer].SQLConnectionString = sr.Items[1];
                            bool synchronisiert = this.mTryToSynchronizeAufSqlServer (mvzPraxis.MVZNummer, sr.Items[1]);
                            // CONNECTTOMVZ carries the sync result as "True" or "False".
                            sr = DesSerconn.SendAndReceive(out exc, new string[] { "CONNECTTOMVZ", mStrings, synchronisiert.ToString() });
                            DesSerconn.Disconnect();
                            // Counts practices that were reached and handled.
                            this.pCount++;
                        }
                        DesSerconn = null;
                    }
                }

            }
            catch (Exception exc)
            {
                Verboser.WriteLineError(exc);
                string s = exc.ToString();
            }
            return Erfolg;
        }
        /// <summary>
        /// Syncs appointments and then deletions for one MVZ practice using the given connection
        /// string, recording the outcome in ServicesSynchronized and the system report.
        /// </summary>
        private bool mTryToSynchronizeAufSqlServer(int MvzNummer, string mServiceProvider)
        {
            bool Erfolg = false;
            int begin = 0;
            int begindel = 0;
            string myPraxisName = "";
            try
            {
                // A number outside the short range throws, which the catch below turns into a
                // false result.
                short mvzNummer = short.Parse(MvzNummer.ToString ());
                bool doSync = false;

                // Practices with an empty stored connection string are skipped and return false.
                if (mLadeStammdaten.dirMVZPraxen.Items[MvzNummer].SQLConnectionString != "")
                {
                    doSync = true;
                    myPraxisName = mLadeStammdaten.dirMVZPraxen.Items[MvzNummer].PraxisName;
                }

                if (doSync)
                {
                    // An existing registration for the number is kept, not overwritten.
                    if (!ProviderfuerServices.ContainsKey(mvzNummer))
                    {
                        ProviderfuerServices.Add(mvzNummer, mServiceProvider);
                    }
                    // begin receives the number of synced records, used in the report below.
                    if (DoSynchronizeNew(MvzNummer, mServiceProvider, -1,  out begin))
                    {
                        // Only the first outcome per number is stored, so an earlier false stays
                        // even after a later success.
                        if (!ServicesSynchronized.ContainsKey(mvzNummer))
                        {
                            ServicesSynchronized.Add(mvzNummer, true);
                        }
                        Erfolg = true;
                        this.mMyMasterDatabase.SchreibeSystemReport("MVZ " + begin.ToString() + " Records synchronisiert mit Praxis: " + myPraxisName , false, false);
                        // Deletions are synced only after the appointment sync succeeded.
                        if (DoSynchronizeDeletedAppointmentsNew(MvzNummer, mServiceProvider,  out begindel))
                        {
                            this.mMyMasterDatabase.SchreibeSystemReport("MVZ " + begindel.ToString() + " Records geloescht für Praxis: " + myPraxisName, false, false);
                        }
                    }
                    else
                    {
                        // Failure is recorded and reported only the first time for a given number.
                        if (!ServicesSynchronized.ContainsKey(mvzNummer))
                        {
                            ServicesSynchronized.Add(mvzNummer, false);
                            this.mMyMasterDatabase.SchreibeSystemReport("MVZ mtrytosynchronize Probleme  mit Praxis: " + myPraxisName, true, true);
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                Verboser.WriteLineError(exc);
                string s = exc.ToString();
            }
            return Erfolg;
        }

    }
}
