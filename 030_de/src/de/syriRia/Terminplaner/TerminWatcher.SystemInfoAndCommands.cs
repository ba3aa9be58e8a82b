/*
 * Holds the shared helpers that the other TerminWatcher parts call, together with the client
 * commands that have no part of their own. Most commands run inside Befehl, which builds the reply
 * as "OK", the number of result lines, then the lines, and turns an exception into an error reply.
 * Database work goes either through the kernel objects behind mMyMasterDatabase or through direct
 * SqlClient commands on the non-ADODB connection string, with values passed as parameters. Changes
 * that clients must see are broadcast through SendToClient after the write. MVZ traffic goes
 * through SendeAnMVZ, which does nothing when no MVZ wrapper exists.
 */
namespace de.syriRia.Terminplaner
{
    using System;
    using System.Collections.Generic;
    using System.Data.SqlClient;
    using System.IO;
    using System.Linq;
    using System.Text;
    using ADODB;
    using dalvoTo;
    using de.syriRia.Diagnostics;
    using de.syriRia.Net;
    using de.syriRia.Settings;
    using syvaVikKernelV310S;
    using de.syriRia.ServiceProviderCore;

    /// <summary>
    /// Die Stücke des TerminWatchers, die die anderen Teile aufrufen: die Client-Befehle ohne eigenen Teil, der Zugriff auf
    /// die SystemInfo, das Speichern von Terminen und Notizen und der Abgleich mit dem MVZ-Server.
    /// </summary>
    public partial class TerminWatcher
    {
        /// <summary>
        /// Prefix of the log line written when Start aborts; the reason follows it.
        /// </summary>
        private const string C_REPORTSTARTABBRUCH = "Terminserver: Start abgebrochen";

        #region Verbindungen

        /// <summary>
        /// Sendet eine der Dateien, die CheckClientUpdate ankündigt (Pfad relativ zum Client-Setup-Ordner), in Stücken an den
        /// Client; wie beim Upload bleibt der Pfad in seinem Ordner.
        /// </summary>
        private void PerformDownloadRequest(RemoteFileReadAsyncRequest request, ServiceProviderCore.Connection conn)
        {
            try
            {
                string folder = GetServiceSideClientSetupFolder();
                // root ends in exactly one separator, so a sibling folder whose name begins with
                // the setup folder's name (Setup versus SetupOld) fails the prefix check.
                string root = Path.GetFullPath(folder).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
                // DateiName wins when it is set; otherwise the client setup file name is used, and
                // a null name becomes an empty one.
                string name = string.IsNullOrEmpty(request.DateiName) ? request.ClientSetupFileName : request.DateiName;
                request.Path = Path.GetFullPath(Path.Combine(folder, name ?? ""));
                // A name such as "..\x.exe" resolves outside root and is refused. The comparison
                // ignores case, in line with Windows paths.
                if (!request.Path.StartsWith(root, StringComparison.OrdinalIgnoreCase))
                    throw new ArgumentException(String.Format("Ungültiger Dateiname für den Download: {0}", name));
                conn.mServiceProvider.ReadFileAsync(request);
            }
            catch (Exception ex)
            {
                // Any error, including a refused name, goes back to the client as a read result
                // that carries the exception, so the request is answered rather than dropped.
                conn.mServiceProvider.SendCommand(new RemoteFileReadAsyncResult(request) { FileReadException = ex });
            }
        }

        #endregion

        #region SystemInfo

        /// <summary>
        /// Die SystemInfo des Typs aus den geladenen Stammdaten, oder null.
        /// </summary>
        private clSystemInfo GetSystemInfo(int typ)
        {
            // The kernel collection is 1-based, hence the loop from 1 to Count; the first entry
            // with the requested type wins.
            colSystemInfo col = mMyMasterDatabase.get_StammSystemInfo();
            for (int i = 1; i <= col.Count; i++)
            {
                clSystemInfo info = col[i];
                if (info.get_SysInfoTyp() == typ)
                    return info;
            }
            return null;
        }

        /// <summary>
        /// Holt die SystemInfo des Typs; gibt es sie noch nicht, wird sie angelegt und neu ist "New".
        /// </summary>
        private bool GibTypSystemInfoClass(int typ, out clSystemInfo info, out string neu)
        {
            neu = "";
            try
            {
                info = GetSystemInfo(typ);
                if (info == null)
                {
                    // A missing type is created only in memory, with its type set, and is not
                    // saved here; neu = "New" lets the caller know that.
                    info = new clSystemInfo();
                    info.set_SysInfoTyp(ref typ);
                    neu = "New";
                }
                return true;
            }
            catch (Exception ex)
            {
                // On failure info is null and the result is false, so callers must check the
                // result before they use info.
                Verboser.WriteLineError(ex);
                info = null;
                return false;
            }
        }

        /// <summary>
        /// Lädt die SystemInfo des Typs nach mclSystemInfo.
        /// </summary>
        private bool GibTypSystemInfo(int typ, out string neu)
        {
            bool ok = GibTypSystemInfoClass(typ, out clSystemInfo info, out neu);
            // mclSystemInfo is shared state read later, for example by DoMergeDBInternal; a failed
            // lookup leaves it unchanged.
            if (ok)
                mclSystemInfo = info;
            return ok;
        }

        private bool SaveSystemInfoInternal(clSystemInfo sysinfo)
        {
            try
            {
                // After the save the kernel reloads its system info, so GetSystemInfo, which reads
                // the kernel collection, sees the change.
                sysinfo.Speichere();
                mMyMasterDatabase.LadeSysteminfo();
                return true;
            }
            catch (Exception ex)
            {
                Verboser.WriteLineError(ex);
                return false;
            }
        }

        #endregion

        #region Termine

        /// <summary>
        /// Die Daten eines Termins, wie sie an die Clients gehen (XML aus dem Termin-Cache).
        /// </summary>
        private List<string> GetDataToSend(int belegteTermineID)
        {
            // The cache query by ID returns a list of XML lines, empty when the ID is not in the
            // cache; LadeBelegtenTermin relies on that.
            return mDates.GetXML(SqlAbfrage.ID_istgleich, new object[] { belegteTermineID });
        }

        /// <summary>
        /// Speichert einen Termin (XML des belegten Termins und seines Masters), aktualisiert den Cache und meldet ihn den Clients.
        /// </summary>
        private bool DoUpdateTerminInfoInternal(string sTermin, string sNewKz, ref List<string> tmpData)
        {
            // Both XML strings are read into fresh kernel objects: the first holds the
            // appointment, the second its master.
            object oTermin = new clBelegteTermine();
            mMyMasterDatabase.WandleXMLStringInObject(ref sTermin, ref oTermin);
            object oMaster = new clBelTermineMaster();
            mMyMasterDatabase.WandleXMLStringInObject(ref sNewKz, ref oMaster);
            clBelegteTermine termin = (clBelegteTermine)oTermin;
            clBelTermineMaster master = (clBelTermineMaster)oMaster;

            // The master is saved before it is attached to the appointment. The day's cache is
            // refreshed before GetDataToSend reads from it, so clients receive the new state.
            bool ok = master.Speichere();
            termin.set_BelNewTerminMaster(ref master);
            RefreshTermineCash(termin.Datum, termin);
            // Clients are notified even when Speichere returned false; the caller learns the
            // outcome from the "True" or "False" line added to tmpData.
            SendToClient(EnmServerToClientAction.RefreshTermin, GetDataToSend(termin.BelegteTermineID).ToArray());
            tmpData.Add(ok.ToString());
            return ok;
        }

        private bool UpdateBelegtenTermin(string sTermin, string sNewKz)
        {
            // For callers that need only the save result; the reply line in tmpData is discarded.
            List<string> tmpData = new List<string>();
            return DoUpdateTerminInfoInternal(sTermin, sNewKz, ref tmpData);
        }

        /// <summary>
        /// Schreibt die Notiz (bzw. die Nachricht des eTerminals) an den Master des Termins.
        /// </summary>
        private static void SpeichereNotizInternal(int belegteTerminID, string sComment, bool nachrichtETerminal, bool sofortSpeichern)
        {
            // A fresh master with only the ID and one note is saved. The flag chooses between the
            // eTerminal note field and the normal one.
            clBelTermineMaster master = new clBelTermineMaster();
            master.set_BelegteTermineID(belegteTerminID);
            if (nachrichtETerminal)
                master.set_NotizETerminal(sComment);
            else
                master.set_Notiz(sComment);
            master.Speichere();
        }

        /// <summary>
        /// Legt einen Patienten aus XML an oder aktualisiert ihn (Tabelle Patienten, Werte als Parameter) und gibt seine ID zurück.
        /// </summary>
        private string SpeichereXmlPatient(ADODB.Connection adodbConnection, ref Recordset alteTermine, ref string xmlPatient)
        {
            // One batch updates the row by PatId; if no row matched (@@ROWCOUNT = 0), it inserts
            // the patient and replaces @id with the new identity. The closing select therefore
            // returns the existing or the new ID.
            clPatientWrapper patient = clPatientWrapper.FromXml(xmlPatient);
            using (var conn = new SqlConnection(mProviderString.NonADODBConnectionString))
            using (var cmd = new SqlCommand("update Patienten set PatName = @name, Vorname = @vorname, GeburtsDatumZahl = @geb, IdExtern = @ext where PatId = @id; "
                + "if @@ROWCOUNT = 0 begin insert into Patienten (PatName, Vorname, GeburtsDatumZahl, IdExtern) values (@name, @vorname, @geb, @ext); "
                + "set @id = SCOPE_IDENTITY() end; select @id", conn))
            {
                cmd.Parameters.AddWithValue("@id", patient.PatId);
                // Null names are passed as DBNull, because SqlClient rejects a parameter whose
                // value is null.
                cmd.Parameters.AddWithValue("@name", (object)patient.PatName ?? DBNull.Value);
                cmd.Parameters.AddWithValue("@vorname", (object)patient.Vorname ?? DBNull.Value);
                cmd.Parameters.AddWithValue("@geb", patient.GeburtsdatumZahl);
                cmd.Parameters.AddWithValue("@ext", patient.IdExtern);
                conn.Open();
                // Convert.ToString turns the scalar, such as the identity after an insert, into
                // the ID text returned to the caller.
                return Convert.ToString(cmd.ExecuteScalar());
            }
        }

        /// <summary>
        /// Lädt die Termine der Patientenanfrage neu; die Antwort geht an alle Clients.
        /// </summary>
        private int DoNeueroderUpDatePatientMasterDB(StateChangedArgs e, int connNr, PatientOrtGetter patientLoader)
        {
            int patId = int.Parse(e.State.ToDo[2].ToString());
            clPatientWrapper patient = patientLoader.LoadPatient(patId);
            if (patient == null)
                return 0;
            SendToClient(EnmServerToClientAction.RefreshPatient, new[] { patient.GibXML() });
            return 1;
        }

        /// <summary>
        /// Überträgt die Termine eines Praxisservers in die MVZ-Datenbank (Teil eines SYNCHRONIZEAPPOINTMENTS-Aufrufs):
        /// bData = Kommandonummer, Verbindung zur Praxisdatenbank, MVZ-Nummer, frei.
        /// </summary>
        private void DoNeuerTerminMaster(string[] bData, string connNr)
        {
            // SynchronizeAppointments sends these fields in this order ("0", connection string,
            // MVZ number, empty). The fourth field is not read here, and connNr appears only in
            // the log line.
            DoSynchronizeNew(int.Parse(bData[0]), bData[1], int.Parse(bData[2]), out int gesendetePatienten);
            WriteLogEntry(string.Format("Abgleich mit Verbindung {0}: {1} Patienten", connNr, gesendetePatienten));
        }

        /// <summary>
        /// Alle Termine der Datenbank als XML (für die Übernahme in eine andere Datenbank).
        /// </summary>
        private void DoAlleTermineMaster(string datenBank, out string[] response)
        {
            var result = new List<string>();
            // Only the catalog is swapped for datenBank; server and credentials stay those of the
            // practice's own connection string.
            var builder = new SqlConnectionStringBuilder(mProviderString.NonADODBConnectionString) { InitialCatalog = datenBank };
            using (var conn = new SqlConnection(builder.ConnectionString))
            using (var cmd = new SqlCommand("select BelegteTermineID from BelTermineMaster order by Datum, GesamtVon", conn))
            {
                conn.Open();
                using (var reader = cmd.ExecuteReader())
                    while (reader.Read())
                        result.AddRange(GetDataToSend(reader.GetInt32(0)));
            }
            response = result.ToArray();
        }

        private int GibColPersonen(string sqlString, out colPersonenStamm colPersonen)
        {
            colPersonen = new colPersonenStamm();
            // The admin tool is pointed at the current kernel database before the collection runs
            // the SQL; the return value is the number of persons found.
            mclAdminTool.SwitchTerminvergabe(ref mMyMasterDatabase);
            colPersonen.ColFuelleSQL(ref sqlString);
            return colPersonen.Count;
        }

        #endregion

        /// <summary>
        /// Übernimmt die Stammdaten des Terminkernels (Personen, SystemInfo, Bundesland, Tagesdatum); neu leert den Termin-Cache.
        /// </summary>
        public bool LadeAlleDaten(bool neu)
        {
            try
            {
                // The fields take over the kernel's current objects. If a getter throws, the
                // fields set before it keep their new values and the method returns false.
                mcolPersonen = mMyMasterDatabase.get_StammPersonen();
                mColSystemInfo = mMyMasterDatabase.get_StammSystemInfo();
                mBundesLandKuerzel = Convert.ToString(mMyMasterDatabase.get_Bundeslandkuerzel());
                TagesDatum = mMyMasterDatabase.get_Tagesdatum();
                // Only neu = true replaces the appointment cache; Start and the merge pass true
                // right after the kernel has reloaded.
                if (neu)
                    mDates = new clDates(mProviderString);
                return true;
            }
            catch (Exception ex)
            {
                Verboser.WriteLineError(ex);
                return false;
            }
        }

        #region Backup, Restore, Merge

        private bool PerformBackupLastClient(out string meldung, bool freieNeuBerechnen, bool forceLater)
        {
            if (forceLater)
            {
                // Der Backup-Timer holt die Sicherung nach, sobald keine Verbindung mehr offen ist.
                meldung = "Das Backup wird später ausgeführt.";
                // If there is no backup timer, only the message is set, and the result is still
                // true.
                mBackupJobTimer?.Start();
                return true;
            }
            // Without forceLater the backup runs at once, as triggered by the last client, and its
            // result and message are returned.
            return Backup(dalvoTo.enmBackupAusgeloestVon.ebackup_vonLastClient, out meldung, freieNeuBerechnen);
        }

        /// <summary>
        /// Übernimmt die Stammdaten der Wizard-Datenbank in die Praxisdatenbank (MERGEDB, oder der geplante Job mit e = null);
        /// der Wizard-Besitzer steht in der SystemInfo 31. Während des Tabellenabgleichs steht dort "TableUpdate / Nummer des
        /// Backups vor dem Merge": scheitert er, stellt DoWizardStatus dieses Backup wieder her (auch beim nächsten Start).
        /// errMessage ist die Antwort an den Client: "OK", Anzahl, Ergebnis und Meldung des Backups danach, sonst der Fehler.
        /// </summary>
        private bool DoMergeDBInternal(StateChangedArgs e, ServiceProviderCore.Connection conn, int connNr, out string[] errMessage)
        {
            // Clients cannot log in while the merge runs. Befehl catches errors of the body, so
            // the block is lifted again below after a failed merge as well.
            SetzeBlockierePraxisLogin(NoLoginReason.MergeDB);
            Befehl(e, out errMessage, (ev, r) =>
            {
                // The GUID check runs first, and the pre-merge backup is taken only when it
                // passes; either failure ends the merge with its message.
                if (!VergleicheGuidzumMerge(out string meldung) || !Backup(dalvoTo.enmBackupAusgeloestVon.eBackup_vorMerge, out meldung))
                    throw new InvalidOperationException(meldung);
                GibTypSystemInfo(31, out string neu);
                // Computer, user and system user are read once from system info 31 and written
                // back unchanged with each new status.
                string rechner = mclSystemInfo.RechnerName, benutzer = mclSystemInfo.Username, systemBenutzer = mclSystemInfo.Liz1;
                var wizardDB = new ADODB.Connection();
                var praxisDB = new ADODB.Connection();
                wizardDB.Open(mWizardProviderString.ADODBConnectionString, "", "", -1);
                praxisDB.Open(mProviderString.ADODBConnectionString, "", "", -1);
                // The marker is written before TableUpdate, so an interrupted update leaves it
                // behind; with last backup number 17 the stored status reads "TableUpdate / 17".
                SpeichereWizardSysInfo(rechner, benutzer, systemBenutzer, "TableUpdate / " + GibLetzteSicherungsNummer(), false);
                string tabelle = TableUpdate(wizardDB, praxisDB);
                wizardDB.Close();
                praxisDB.Close();
                // Any result other than "OK" from TableUpdate counts as a failure; DoWizardStatus
                // then restores, and its status text goes into the error reply.
                if (tabelle != "OK")
                {
                    DoWizardStatus(out string status);
                    throw new InvalidOperationException(string.Format("Merge fehlerhaft ({0}), Wiederherstellung: {1}", tabelle, status));
                }
                // A failed pointer test is only written to the system report; the merge still
                // counts as done.
                if (!TablePointerTest(out meldung))
                    mMyMasterDatabase.SchreibeSystemReport("Merge Pointer-Test: " + meldung, true, false);
                SpeichereWizardSysInfo(rechner, benutzer, systemBenutzer, "übernommen", false);
                // The kernel reloads first, then the watcher copy with a new cache, so both see
                // the merged data before the closing backup.
                mMyMasterDatabase.LadeAlleDaten(false, false);
                LadeAlleDaten(true);
                // The closing backup recomputes free slots. Its result and message become the two
                // reply lines, so a full reply reads "OK", "2", result, message.
                r.Add(Backup(dalvoTo.enmBackupAusgeloestVon.eBackupMitFreieNeuBerechnen, out meldung).ToString());
                r.Add(meldung);
            });
            SetzeBlockierePraxisLogin(NoLoginReason.None);
            // Success is judged by the first reply entry; when the body throws, Befehl fills the
            // reply from the error result instead.
            return errMessage[0] == "OK";
        }

        /// <summary>
        /// Stellt die Datenbank aus einer Sicherung her; der Client kann vorher ein Backup verlangen.
        /// </summary>
        private bool DoDBRestore(string backupName, ServiceProviderCore.Connection conn, AuslöserClientMitBackupWunsch auslöserClient, out string message, out bool hasException)
        {
            message = "";
            hasException = false;
            try
            {
                // The optional backup and the log entry run before the restore. An exception in
                // any of these steps sets hasException and returns its message.
                BakupDBBeforeRestoreIf(auslöserClient);
                LogUserRestoreDBIf(auslöserClient);
                // A rooted name is used as it is. A bare name such as "Praxis.bak" is looked up in
                // the current backup path, and a null path counts as empty.
                string datei = Path.IsPathRooted(backupName) ? backupName : Path.Combine(mMyMasterDatabase.AktBackUpPath ?? "", backupName);
                bool ok = RestoreDB(datei, mDataBaseName, auslöserClient);
                message = ok ? "Die Datenbank wurde wiederhergestellt." : "Die Datenbank konnte nicht wiederhergestellt werden.";
                return ok;
            }
            catch (Exception ex)
            {
                hasException = true;
                message = ex.Message;
                return false;
            }
        }

        public bool RestoreDB(string backUpFile, string databaseName)
        {
            // This overload restores with no triggering client by passing null.
            return RestoreDB(backUpFile, databaseName, null);
        }

        #endregion

        #region MVZ

        private string[] SendeAnMVZ(params string[] befehl)
        {
            // Without an MVZ connection nothing is sent and the caller gets an empty reply.
            if (mMVZCommunicationWrapper == null)
                return new string[0];
            ServerResponse response = mMVZCommunicationWrapper.SendAndReceive(out Exception ex, befehl);
            // A transport error is logged under the command name, as in "SPEICHEREPRAXIS an MVZ:
            // <message>"; the reply items are still returned if a response exists.
            if (ex != null)
                WriteLogEntry(string.Format("{0} an MVZ: {1}", befehl[0], ex.Message));
            // A missing response or item list also yields an empty array, so this method never
            // returns null.
            return response?.Items?.ToArray() ?? new string[0];
        }

        private void SynchronizeMvzPraxen()
        {
            object praxis = mMyMasterDatabase.mAktPraxis;
            bool ascii = true;
            // The current practice is serialized to XML and sent as the only argument.
            SendeAnMVZ("SPEICHEREPRAXIS", mMyMasterDatabase.WandleObjectInXMLString(ref praxis, ref ascii));
        }

        private void SynchronizeAppointments(PatientOrtGetter patientOrtGetter)
        {
            // The field order matches the bData layout that DoNeuerTerminMaster reads: command
            // number "0", connection string, MVZ number, then an empty spare field.
            SendeAnMVZ("SYNCHRONIZEAPPOINTMENTS", "0", mProviderString.SQLConnectionString, mMyMasterDatabase.mAktPraxis.MvzLfdNummer.ToString(), "");
        }

        private void SynchronizeDeletedAppointments()
        {
            SendeAnMVZ("SYNCHRONIZEDELETEDAPPOINTMENTS", mMyMasterDatabase.mAktPraxis.MvzLfdNummer.ToString(), mProviderString.SQLConnectionString);
        }

        private void ValidateBelegteTermineInMVZ()
        {
            SendeAnMVZ("VALIDATEBELEGTETERMINEINMVZ", mMyMasterDatabase.mAktPraxis.MvzLfdNummer.ToString(), mProviderString.SQLConnectionString);
        }

        #endregion

        #region Client-Befehle

        /// <summary>
        /// Body of a client command: it reads its arguments from the event and appends its reply
        /// lines to the list.
        /// </summary>
        private delegate void BefehlsRumpf(StateChangedArgs e, List<string> result);

        /// <summary>
        /// Rahmen der Befehle: "OK", Anzahl, Ergebniszeilen; ein Fehler wird zum Fehlerergebnis.
        /// </summary>
        private static int Befehl(StateChangedArgs e, out string[] data, BefehlsRumpf rumpf)
        {
            // The second slot holds the count, which is filled in after the body has run.
            List<string> result = new List<string> { "OK", "" };
            try
            {
                rumpf(e, result);
            }
            catch (Exception ex)
            {
                // Lines the body added before it failed are dropped, because the error result
                // replaces the whole list.
                result = CreateErrorResult(ex);
            }
            // A body that adds two lines gives {"OK", "2", a, b} and returns 4. The count is also
            // written into an error result.
            result[1] = (result.Count - 2).ToString();
            data = result.ToArray();
            return result.Count;
        }

        private int DoAusnahmeLoeschen(StateChangedArgs e, ServiceProviderCore.Connection conn, int connNr, out string[] data)
        {
            return Befehl(e, out data, (ev, r) =>
            {
                using (var sql = new SqlConnection(mProviderString.NonADODBConnectionString))
                using (var cmd = new SqlCommand("delete from Ausnahmen where AusnahmeId = @id", sql))
                {
                    sql.Open();
                    cmd.Parameters.AddWithValue("@id", int.Parse(ev.State.ToDo[2].ToString()));
                    r.Add(cmd.ExecuteNonQuery().ToString());
                }
                SendToClient(EnmServerToClientAction.RefreshAusnahmen, new[] { ev.State.ToDo[2].ToString() });
            });
        }

        private int DoBackup(StateChangedArgs e, ServiceProviderCore.Connection conn, int connNr, out string[] data)
        {
            return Befehl(e, out data, (ev, r) =>
            {
                // Two reply lines: the backup result as "True" or "False", then its message.
                r.Add(Backup(dalvoTo.enmBackupAusgeloestVon.ebackup_vonClient, out string meldung).ToString());
                r.Add(meldung);
            });
        }

        /// <summary>
        /// Schreibt die Termine vor dem Datum (ToDo[2]) als CSV in den Programmordner und gibt Datei und Anzahl zurück.
        /// </summary>
        private int DoExportAlteTermine(StateChangedArgs e, ServiceProviderCore.Connection conn, int connNr, out string[] data)
        {
            return Befehl(e, out data, (ev, r) =>
            {
                // The limit uses the same integer format as the Datum column and is also part of
                // the file name, so 45000 gives AlteTermine_45000.csv; an existing file with that
                // name is overwritten.
                int bis = int.Parse(ev.State.ToDo[2].ToString());
                string datei = Path.Combine(Common.Utility.GetFolderPath(), string.Format("AlteTermine_{0}.csv", bis));
                int anzahl = 0;
                using (var sql = new SqlConnection(mProviderString.NonADODBConnectionString))
                using (var cmd = new SqlCommand("select BelegteTermineID, Datum, GesamtVon, GesamtBis, PatientenId, MethodeID, PersonID from BelTermineMaster where Datum < @bis order by Datum, GesamtVon", sql))
                {
                    sql.Open();
                    cmd.Parameters.AddWithValue("@bis", bis);
                    using (var reader = cmd.ExecuteReader())
                    using (var writer = new StreamWriter(datei, false, Encoding.UTF8))
                    {
                        writer.WriteLine("BelegteTermineID;Datum;GesamtVon;GesamtBis;PatientenId;MethodeID;PersonID");
                        while (reader.Read())
                        {
                            // Each row follows the header's column order, and Convert.ToString
                            // turns DBNull into an empty field.
                            writer.WriteLine(string.Join(";", Enumerable.Range(0, reader.FieldCount).Select(i => Convert.ToString(reader.GetValue(i)))));
                            anzahl++;
                        }
                    }
                }
                r.Add(datei);
                r.Add(anzahl.ToString());
            });
        }

        private int DoFreieTermineNeuBerechnen(StateChangedArgs e, ServiceProviderCore.Connection conn, int connNr, out string[] data)
        {
            return Befehl(e, out data, (ev, r) =>
            {
                int von = GetTagesDatum();
                // Dates are handled as day numbers here, so the range spans the weeks ahead times
                // seven; 12 weeks gives bis = von + 84.
                int bis = von + mMyMasterDatabase.get_AnzWochenVoraus() * 7;
                // These values are locals because the kernel call takes every argument by
                // reference.
                bool allesNeu = true, lieblingsBehandler = false;
                var ausgeloestVon = dalvoTo.enmBackupAusgeloestVon.ebackup_vonClient;
                mclAdminTool.SwitchTerminvergabe(ref mMyMasterDatabase);
                r.Add(mclAdminTool.BerechneAlleFreie(ref mBundesLandKuerzel, ref von, ref bis, ref allesNeu, ref lieblingsBehandler, ref ausgeloestVon).ToString());
            });
        }

        /// <summary>
        /// Anzahl der Termine je Tag zwischen ToDo[2] und ToDo[3]: "Datum;Anzahl".
        /// </summary>
        private int DoGibDatesStatistik(StateChangedArgs e, ServiceProviderCore.Connection conn, int connNr, out string[] data)
        {
            return Befehl(e, out data, (ev, r) =>
            {
                using (var sql = new SqlConnection(mProviderString.NonADODBConnectionString))
                using (var cmd = new SqlCommand("select Datum, count(*) from BelTermineMaster where Datum between @von and @bis and isnull(geloescht, 0) = 0 group by Datum order by Datum", sql))
                {
                    sql.Open();
                    cmd.Parameters.AddWithValue("@von", int.Parse(ev.State.ToDo[2].ToString()));
                    cmd.Parameters.AddWithValue("@bis", int.Parse(ev.State.ToDo[3].ToString()));
                    using (var reader = cmd.ExecuteReader())
                        while (reader.Read())
                            r.Add(reader.GetValue(0) + ";" + reader.GetValue(1));
                }
            });
        }

        /// <summary>
        /// Der zuletzt übertragene Termin der Praxis (MVZ-Nummer in ToDo[2]) in dieser Datenbank.
        /// </summary>
        private int DoGibLastKnowAppointment(StateChangedArgs e, ServiceProviderCore.Connection conn, int connNr, out string[] data)
        {
            return Befehl(e, out data, (ev, r) =>
            {
                using (var sql = new SqlConnection(mProviderString.NonADODBConnectionString))
                using (var cmd = new SqlCommand("select isnull(max(BelegteTermineID), 0) from BelTermineMaster where MVZIdent like @ident + '%'", sql))
                {
                    sql.Open();
                    // The pattern is "PR", then the MVZ number, then "#"; number 7 matches
                    // "PR7#..." but not "PR70#...". The reply is 0 when no row matches.
                    cmd.Parameters.AddWithValue("@ident", "PR" + ev.State.ToDo[2] + "#");
                    r.Add(Convert.ToString(cmd.ExecuteScalar()));
                }
            });
        }

        private int DoGibPraxisEinrichtung(StateChangedArgs e, ServiceProviderCore.Connection conn, int connNr, out string[] data)
        {
            return Befehl(e, out data, (ev, r) =>
            {
                // Six lines in fixed order, read by position: practice name, database, server,
                // port, web service IP and web service port.
                r.Add(mPraxisName);
                r.Add(mDataBaseName);
                r.Add(mServerName);
                r.Add(mPort);
                r.Add(mWebServiceIp);
                r.Add(mWebServicePort.ToString());
            });
        }

        private int DoGibSysInfoTyp(StateChangedArgs e, ServiceProviderCore.Connection conn, int connNr, out string[] data)
        {
            // A second name that forwards unchanged to DoGibSystemInfoTyp.
            return DoGibSystemInfoTyp(e, conn, connNr, out data);
        }

        private int DoLadeColAusfuehrungen(StateChangedArgs e, ServiceProviderCore.Connection conn, int connNr, out string[] data)
        {
            return Befehl(e, out data, (ev, r) =>
            {
                foreach (clAusfuehrung a in GetAusfuehrungen(enmAusfuehrungTyp.eAusfuehrungen))
                {
                    // Each entry is held in an object variable because the kernel's XML conversion
                    // takes its argument by reference as object.
                    object o = a;
                    bool ascii = true;
                    r.Add(mMyMasterDatabase.WandleObjectInXMLString(ref o, ref ascii));
                }
            });
        }

        private int DoLadeStammMethodenPersonen(StateChangedArgs e, ServiceProviderCore.Connection conn, int connNr, out string[] data)
        {
            return Befehl(e, out data, (ev, r) =>
            {
                r.Add(JsonConvertMethodenPersonen());
            });
        }

        private string JsonConvertMethodenPersonen()
        {
            // A two-element JSON array with methods first and persons second, so readers must take
            // the parts by position.
            return Newtonsoft.Json.JsonConvert.SerializeObject(new object[]
            {
                ModelClassesFactory.Create_colMethodenStammModel(mcolMethoden),
                ModelClassesFactory.Create_colPersonenStammModel(mcolPersonen)
            });
        }

        /// <summary>
        /// Nimmt einen Laufzettel (XML in ToDo[2]) in die Stammdaten auf und meldet ihn den Clients.
        /// </summary>
        private int DoLaufzettelSpeichern(StateChangedArgs e, ServiceProviderCore.Connection conn, int connNr, out string[] data)
        {
            return Befehl(e, out data, (ev, r) =>
            {
                string xml = ev.State.ToDo[2].ToString();
                object laufzettel = null;
                mMyMasterDatabase.WandleXMLStringInObject(ref xml, ref laufzettel);
                SendToClient(EnmServerToClientAction.LaufzettelSpeichern, new[] { xml });
                r.Add((laufzettel != null).ToString());
            });
        }

        private int DoReconnectUser(StateChangedArgs e, ServiceProviderCore.Connection conn, int connNr, out string[] data)
        {
            return Befehl(e, out data, (ev, r) =>
            {
                // Two lines: the open status from Start as its integer value, then the current
                // login block reason.
                r.Add(((int)mOpenStatus).ToString());
                r.Add(mNoLoginReason.ToString());
            });
        }

        /// <summary>
        /// Nimmt die Angaben einer Praxis (XML in ToDo[2]) an und gibt sie an die Clients weiter.
        /// </summary>
        private int DoSpeicherePraxis(StateChangedArgs e, ServiceProviderCore.Connection conn, int connNr, out string[] data)
        {
            return Befehl(e, out data, (ev, r) =>
            {
                string xml = ev.State.ToDo[2].ToString();
                object praxis = new clPraxisNeu();
                mMyMasterDatabase.WandleXMLStringInObject(ref xml, ref praxis);
                SendToClient(EnmServerToClientAction.SpeichereMvzPraxis, new[] { xml });
                // The reply is the practice's MVZ number, read from the converted object.
                r.Add(((clPraxisNeu)praxis).MvzLfdNummer.ToString());
            });
        }

        private int DoSynchronizeDeletedAppointments(StateChangedArgs e, ServiceProviderCore.Connection conn, int connNr, out string[] data)
        {
            return Befehl(e, out data, (ev, r) =>
            {
                bool ok = DoSynchronizeDeletedAppointmentsNew(int.Parse(ev.State.ToDo[2].ToString()), ev.State.ToDo[3].ToString(), out int anzahl);
                r.Add(ok.ToString());
                r.Add(anzahl.ToString());
            });
        }

        /// <summary>
        /// Anzahl der Termine der Praxis (MVZ-Nummer in ToDo[2]) in der MVZ-Datenbank.
        /// </summary>
        private int DoValidateBelegteTermineInMVZ(StateChangedArgs e, ServiceProviderCore.Connection conn, int connNr, out string[] data)
        {
            return Befehl(e, out data, (ev, r) =>
            {
                using (var sql = new SqlConnection(mProviderString.NonADODBConnectionString))
                using (var cmd = new SqlCommand("select count(*) from BelTermineMaster where MVZIdent like @ident + '%' and isnull(geloescht, 0) = 0", sql))
                {
                    sql.Open();
                    // Uses the same "PR" + number + "#" prefix as DoGibLastKnowAppointment, but
                    // counts only rows not marked as deleted.
                    cmd.Parameters.AddWithValue("@ident", "PR" + ev.State.ToDo[2] + "#");
                    r.Add(Convert.ToString(cmd.ExecuteScalar()));
                }
            });
        }

        private clBelegteTermine LadeBelegtenTermin(int belegteTermineID)
        {
            // Only the first XML line is used. An unknown ID throws, which inside Befehl becomes
            // an error reply.
            string xml = GetDataToSend(belegteTermineID).FirstOrDefault();
            if (xml == null)
                throw new InvalidOperationException(string.Format("Termin {0} nicht gefunden", belegteTermineID));
            object termin = new clBelegteTermine();
            mMyMasterDatabase.WandleXMLStringInObject(ref xml, ref termin);
            return (clBelegteTermine)termin;
        }

        private int GetColBelNewTermineMaster(StateChangedArgs e, ServiceProviderCore.Connection conn, int connNr, out string[] data)
        {
            return Befehl(e, out data, (ev, r) =>
            {
                object master = LadeBelegtenTermin(int.Parse(ev.State.ToDo[2].ToString())).get_BelNewTerminMaster();
                bool ascii = true;
                r.Add(mMyMasterDatabase.WandleObjectInXMLString(ref master, ref ascii));
            });
        }

        private int GetColBelNewPersonal(StateChangedArgs e, ServiceProviderCore.Connection conn, int connNr, out string[] data)
        {
            return Befehl(e, out data, (ev, r) =>
            {
                // One XML line per staff entry of the appointment, so the count in the reply
                // equals the number of entries.
                foreach (clBelTerminePersonal personal in LadeBelegtenTermin(int.Parse(ev.State.ToDo[2].ToString())).BelNewPersonal)
                {
                    object o = personal;
                    bool ascii = true;
                    r.Add(mMyMasterDatabase.WandleObjectInXMLString(ref o, ref ascii));
                }
            });
        }

        #endregion
    }
}
