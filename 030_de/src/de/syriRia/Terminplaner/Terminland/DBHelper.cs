/*
 * Stores incoming online appointments in a table, reads them back by status, and books or deletes
 * them through the admin tool. Incoming events (a TLVEvent list or a TerMedCalendar list) are
 * turned into XML and upserted by their external ID: ExistiertTerminlandTerminInDB decides between
 * UpdateTerminlandTermin and InsertTerminlandTermin. A new row starts with StatusMO "Neu", and an
 * update whose external status differs from the stored one resets StatusMO to "Neu".
 * LiesOnlineTermineAusDB reads the rows of one StatusMO and parses their XML according to the feed
 * type. The automatic-save methods match the patient by name and birth date, book or delete
 * through the admin tool, and return TLTerminStatusContainer entries in an out list; UpdateStatus
 * writes one such entry to a row. Every method that takes a SqlConnection runs commands on it
 * without opening it, so the caller must pass an open connection.
 */
using de.syriRia.Net;
using de.syriRia.Settings;
using de.syriRia.Settings.Terminland;
using de.syriRia.Settings.TerMed;
using de.syriRia.Terminplaner.TerMed;
using de.syriRia.Terminplaner.Terminland.Helper;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.IO;
using System.Linq;
using System.Text;
using System.Web;
using System.Xml;
using System.Xml.Serialization;

namespace de.syriRia.Terminplaner.Terminland
{
    public static partial class DBHelper
    {
        /// <summary>
        /// Wraps the arguments in DBHelperThreadParams and runs the save on the calling thread. The
        /// call returns only after every event has been attempted and sendToClient has been called
        /// from the finally block of DoSpeichereOnlineTermineInDB.
        /// </summary>
        public static void SpeichereOnlineTermine(string connStr, List<TLVEvent> termine, SendToClientHandler sendToClient)
        {
            DoSpeichereOnlineTermineInDB(new DBHelperThreadParams(connStr, termine, sendToClient));
        }

        /// <summary>
        /// Convenience overload for the TLVEvent feed: it opens its own connection, reads with
        /// isTerMed false and closes the connection again. The list is fully built before the
        /// connection is disposed, so the returned objects do not depend on it.
        /// </summary>
        public static List<OnlineTerminDBObject> LiesOnlineTermineAusDB(string connStr, TerminlandTerminStatus terminlandStatus)
        {
            List<OnlineTerminDBObject> onlineTermine = new List<OnlineTerminDBObject>();

            using (SqlConnection conn = new SqlConnection(connStr))
            {
                conn.Open();
                onlineTermine = LiesOnlineTermineAusDB(conn, terminlandStatus, false);
            }

            return onlineTermine;
        }

        /// <summary>
        /// Builds one OnlineTerminDBObject per row whose StatusMO equals the enum name of
        /// terminlandStatus. Column indexes follow the order of the select list. StatusTL (index 8)
        /// is selected but never read: dbObj.TLStatus always takes the requested status. A row that
        /// fails anywhere in the try block is logged and skipped, so the list can hold fewer
        /// entries than there are matching rows.
        /// </summary>
        public static List<OnlineTerminDBObject> LiesOnlineTermineAusDB(SqlConnection conn, TerminlandTerminStatus terminlandStatus, bool isTerMed)
        {
            List<OnlineTerminDBObject> onlineTermine = new List<OnlineTerminDBObject>();

            var sql = "select TerminlandID, Data, Datum, OnlineMethodeID, OnlineBehandlerID, MEDorganizerMethodeID, MEDorganizerBehandlerID, MEDorganizerTerminID, StatusTL, Created, LastUpdate from TerminlandTermine where StatusMO=@StatusMO";

            using (SqlCommand cmd = new SqlCommand(sql, conn))
            {
                // The status is stored as the enum member's name, so TerminlandTerminStatus.Neu is
                // compared as the text "Neu".
                cmd.Parameters.AddWithValue("@StatusMO", terminlandStatus.ToString());

                using (SqlDataReader reader = cmd.ExecuteReader())
                {
                    if (reader.HasRows)
                    {
                        while (reader.Read())
                        {
                            // Declared outside the try block so the catch can name the row in the
                            // log. It stays "" if reading column 0 itself fails.
                            string tl_id = "";
                            try
                            {
                                tl_id = reader.GetString(0);

                                // Data is read without a DBNull check. For a NULL value, reading
                                // data.Value further down throws, and the catch skips that row.
                                var data = reader.GetSqlXml(1);

                                // Defaults used when a column is NULL: 0 for the integer IDs and
                                // the date number, "" for the online IDs, and DateTime.MinValue
                                // for both timestamps.
                                var datum = 0;
                                var methodeIdTL = "";
                                var behandlerIdTL = "";
                                var methodeIdMO = 0;
                                var behandlerIdMO= 0;
                                var terminIdMO = 0;
                                var erstelltAm = new DateTime();
                                var geändertAm = new DateTime();

                                if (!reader.IsDBNull(2))
                                    datum = reader.GetInt32(2);
                                if (!reader.IsDBNull(3))
                                    methodeIdTL = reader.GetString(3);
                                if (!reader.IsDBNull(4))
                                    behandlerIdTL = reader.GetString(4);
                                if (!reader.IsDBNull(5))
                                    methodeIdMO = reader.GetInt32(5);
                                if (!reader.IsDBNull(6))
                                    behandlerIdMO = reader.GetInt32(6);
                                if (!reader.IsDBNull(7))
                                    terminIdMO = reader.GetInt32(7);
                                if (!reader.IsDBNull(9))
                                    erstelltAm = reader.GetDateTime(9);
                                if (!reader.IsDBNull(10))
                                    geändertAm = reader.GetDateTime(10);

                                OnlineTerminDBObject dbObj = new OnlineTerminDBObject();
                                dbObj.Datum = datum;
                                dbObj.TerminlandID = tl_id;
                                dbObj.TLStatus = terminlandStatus;
                                dbObj.ErstelltAm = erstelltAm;
                                dbObj.GeändertAm = geändertAm;
                                dbObj.OnlineMethodeID = methodeIdTL;
                                dbObj.OnlineBehandlerID = behandlerIdTL;
                                dbObj.MEDorganizerMethodeID = methodeIdMO;
                                dbObj.MEDorganizerBehandlerID = behandlerIdMO;
                                dbObj.MEDorganizerTerminID = terminIdMO;

                                // Rows from SpeichereTerMedTermine were stored HTML-encoded by
                                // ConvertTerMedString2SqlXml, so they are decoded before parsing.
                                // OnlineBehandlerID holds the DoctorsId text there, which is why
                                // int.Parse can turn it back into a number; a non-numeric value
                                // throws and the row is skipped.
                                if (isTerMed)
                                {
                                    dbObj.XML = HttpUtility.HtmlDecode(data.Value);
                                    var calData = new TerMedCalendarData(int.Parse(behandlerIdTL), dbObj.XML);
                                    dbObj.TerMedCalendar = TerMedCalendar.FromCalendarData(calData, TerMedLog.LogString);
                                }
                                else
                                {
                                    // Rows from DoSpeichereOnlineTermineInDB hold plain
                                    // XmlSerializer output, so the text is deserialized as it is.
                                    dbObj.XML = data.Value;
                                    dbObj.TLVEvent = XMLUtil.TLVEventDeserialisieren(dbObj.XML);
                                }

                                onlineTermine.Add(dbObj);
                            }
                            catch (Exception exc)
                            {
                                TLLog.LogIf(string.Format("Der Online-Termin '{0}' konnte nicht aus der Db gelesen werden:{1}{2}", tl_id, Environment.NewLine, exc));
                            }
                        }
                    }
                }
            }

            return onlineTermine;
        }

        /// <summary>
        /// Sets both the target status and the booked appointment ID on the row whose TerminlandID
        /// equals IDTL. A null IDTL is sent as "". The affected-row count is not checked, so an
        /// unknown ID leaves the table unchanged without any error.
        /// </summary>
        public static void UpdateStatus(SqlConnection conn, TLTerminStatusContainer statusContainer)
        {
            string sql = "update TerminlandTermine set StatusMO=@StatusMO, MEDorganizerTerminID=@TerminIdMO where TerminlandID=@TerminlandID";

            using (SqlCommand cmd = new SqlCommand(sql, conn))
            {
                cmd.Parameters.AddWithValue("@StatusMO", statusContainer.ZielStatus.ToString());
                cmd.Parameters.AddWithValue("@TerminIdMO", statusContainer.TL_MO_ID.IDMO);
                cmd.Parameters.AddWithValue("@TerminlandID", (object)statusContainer.TL_MO_ID.IDTL ?? "");

                cmd.ExecuteNonQuery();
            }

            TLLog.LogIf("Der Status des Online-Termins {0} wurde aktualisiert: {1}", statusContainer.TL_MO_ID.IDTL, statusContainer.ZielStatus);
        }

        /// <summary>
        /// Changes only MEDorganizerTerminID and leaves StatusMO as it is. It logs to TerMedLog,
        /// whereas UpdateStatus logs to TLLog.
        /// </summary>
        public static void UpdateMOIdBeiVerlegen(SqlConnection conn, TLTerminIDMapping idMapping)
        {
            string sql = "update TerminlandTermine set MEDorganizerTerminID=@TerminIdMO where TerminlandID=@TerminlandID";

            using (SqlCommand cmd = new SqlCommand(sql, conn))
            {
                cmd.Parameters.AddWithValue("@TerminIdMO", idMapping.IDMO);
                cmd.Parameters.AddWithValue("@TerminlandID", (object)idMapping.IDTL ?? "");

                cmd.ExecuteNonQuery();
            }

            TerMedLog.Log("Die MEDorganizerTerminID des Online-Termins {0} wurde aktualisiert: {1}", idMapping.IDTL, idMapping.IDMO);
        }
        
        /// <summary>
        /// Processes the "Neu" rows of the TLVEvent feed. Cancelled statuses delete the booking
        /// named by the event's Target. Unconfirmed and Unavailable are booked, and every other
        /// status is left untouched, so its row stays "Neu". The loop has no try block: an
        /// exception from one appointment leaves the method and stops the remaining ones.
        /// belegteTerminePKs is assigned first, so the caller gets an empty list when nothing is
        /// configured.
        /// </summary>
        public static void OnlineTermineAutomatischSpeichern(string sqlConnectionString, dalvoTo.clAdminTool adminTool, dalvoTo.claaTerminvergabe masterDatabase, out List<TLTerminStatusContainer> belegteTerminePKs, Action<int, string> SpeichereNotiz)
        {
            belegteTerminePKs = new List<TLTerminStatusContainer>();

            TLSettingsPack interfacePack;
            if (TLConfigurationChecker.IsTLConfigured(sqlConnectionString, out interfacePack))
            {
                var onlineTermine = LiesOnlineTermineAusDB(sqlConnectionString, TerminlandTerminStatus.Neu);
                var cfgTLConfig = TerminlandCFG.FromFile();

                foreach (var onlineTermin in onlineTermine)
                {
                    // TLVEvent is filled only by the non-TerMed read, and this method always reads
                    // with isTerMed false.
                    var tlStatus = TerminlandUtility.TerminStatusErmitteln(onlineTermin.TLVEvent.Status);
                    TLLog.LogIf(string.Format("Automatisches Abarbeiten des Online-Termins zur Terminland-ID {0} - Status ist {1}", onlineTermin.TLVEvent.Source, tlStatus));

                    // All three cancel variants take the same path. Target is handed over as the
                    // booked appointment ID in text form and is parsed by the string overload of
                    // OnlineTerminInDBLöschen.
                    if (tlStatus == TLTerminStatus.ClientCanceled || tlStatus == TLTerminStatus.Cancelled || tlStatus == TLTerminStatus.ProviderCanceled)
                        OnlineTerminInDBLöschen(onlineTermin.TLVEvent.Target, onlineTermin.TLVEvent.Source, adminTool, belegteTerminePKs);

                    else if (tlStatus == TLTerminStatus.Unconfirmed || tlStatus == TLTerminStatus.Unavailable)
                    {
                        // Unconfirmed maps to Beantwortet and Unavailable maps to Nichtbestätigt.
                        // This status is only placed in the container list on a successful
                        // booking; nothing is written to the row here.
                        TerminlandTerminStatus zielStatus = (tlStatus == TLTerminStatus.Unconfirmed) ? TerminlandTerminStatus.Beantwortet : TerminlandTerminStatus.Nichtbestätigt;

                        // The read connection is already closed at this point, so each booking
                        // opens a fresh connection for the patient lookup.
                        using (SqlConnection conn = new SqlConnection(sqlConnectionString))
                        {
                            conn.Open();
                            // The TLVEvent path passes cfgTLConfig and a null matching
                            // configuration. The TerMed path passes the reverse, and GetTLTermin
                            // receives whichever one applies.
                            TerminlandTerminInDBSpeichern(conn, adminTool, masterDatabase, belegteTerminePKs, interfacePack.OnlineTerminvergabeSettings, cfgTLConfig, null, onlineTermin, zielStatus, SpeichereNotiz);
                        }
                    }
                }
            }
            else
            {
                TLLog.LogIf("Terminland wurde noch noch nicht für den service-seitigen Betrieb konfiguriert.");
            }
        }

        /// <summary>
        /// Liest die Termine für den Client-Import (nur Terminland)
        /// </summary>
        /// <param name="sqlConnectionString"></param>
        /// <param name="masterDatabase"></param>
        /// <returns></returns>
        public static List<TLTerminWrapper> GetVorliegendeTerminlandTermine(string sqlConnectionString, dalvoTo.claaTerminvergabe masterDatabase)
        {
            // Lists the same "Neu" rows that OnlineTermineAutomatischSpeichern would book
            // (Unconfirmed or Unavailable) without booking them; cancelled rows are left out. When
            // the configuration check fails, the list is empty. A failing GetTLTermin is not
            // caught and ends the whole call.
            List<TLTerminWrapper> tlTermine = new List<TLTerminWrapper>();

            TLSettingsPack interfacePack;
            if (TLConfigurationChecker.IsTLConfigured(sqlConnectionString, out interfacePack))
            {
                var onlineTermine = LiesOnlineTermineAusDB(sqlConnectionString, TerminlandTerminStatus.Neu);
                var cfgTLConfig = TerminlandCFG.FromFile();

                foreach (var onlineTermin in onlineTermine)
                {
                    var tlStatus = TerminlandUtility.TerminStatusErmitteln(onlineTermin.TLVEvent.Status);
                    if (tlStatus == TLTerminStatus.Unconfirmed || tlStatus == TLTerminStatus.Unavailable)
                    {
                        var tlTermin = TerminlandUtility.GetTLTermin(onlineTermin, cfgTLConfig, null, null, masterDatabase);
                        tlTermine.Add(tlTermin);
                    }
                }
            }

            return tlTermine;
        }

        /// <summary>
        /// Liest die Termine für den Client-Import (nur TerMed)
        /// </summary>
        /// <param name="conn"></param>
        /// <param name="onlineSettings"></param>
        /// <param name="onlineMatchingTerMed"></param>
        /// <param name="masterDatabase"></param>
        /// <returns></returns>
        public static List<TLTerminWrapper> GetVorliegendeTerMedTermine(SqlConnection conn, OnlineTerminOptions onlineSettings, OnlineMatchingCFG onlineMatchingTerMed, dalvoTo.claaTerminvergabe masterDatabase)
        {
            // Returns an empty list unless the mode is TerMed and automatic booking is switched
            // on. Only parsed calendars with status New are converted. A failure on one calendar
            // is logged and skipped, so the others are still returned.
            List<TLTerminWrapper> tlTermine = new List<TLTerminWrapper>();

            if ((onlineSettings.OnlineTerminModusInt == OnlineTerminModus.TerMed) && onlineSettings.OnlineTermineAutomatischBelegen)
            {
                var onlineTermine = LiesOnlineTermineAusDB(conn, TerminlandTerminStatus.Neu, true);

                foreach (var onlineTermin in onlineTermine.Where(x => x.TerMedCalendar.Status == CalDavStatus.New))
                {
                    try
                    {
                        var tlTermin = TerminlandUtility.GetTLTermin(onlineTermin, null, onlineMatchingTerMed, null, masterDatabase);
                        tlTermine.Add(tlTermin);
                    }
                    catch (Exception exc)
                    {
                        // The log line uses DtStart.Date for both the date and the time.
                        TerMedLog.Log("Das Termin-Objekt konnte nicht verarbeitet werden - Patient: {0}, Datum: {1}, Uhrzeit: {2}", onlineTermin.TerMedCalendar.Surname, onlineTermin.TerMedCalendar.DtStart.Date.ToShortDateString(), onlineTermin.TerMedCalendar.DtStart.Date.ToShortTimeString());
                        TerMedLog.LogException(exc);
                    }
                }
            }

            return tlTermine;
        }

        public static void OnlineTermineAutomatischSpeichernTerMedIf(SqlConnection conn, OnlineTerminOptions onlineSettings, OnlineMatchingCFG onlineMatchingTerMed, dalvoTo.clAdminTool adminTool, dalvoTo.claaTerminvergabe masterDatabase, out List<TLTerminStatusContainer> belegteTerminePKs, Action<int, string> SpeichereNotiz)
        {
            // TerMed counterpart of OnlineTermineAutomatischSpeichern on the caller's open
            // connection. Cancelled and CancelInProgress delete by the stored
            // MEDorganizerTerminID, New is booked as Beantwortet, and any other status is not
            // attempted. Each appointment has its own try block, so one failure does not stop the
            // loop.
            belegteTerminePKs = new List<TLTerminStatusContainer>();

            if ((onlineSettings.OnlineTerminModusInt == OnlineTerminModus.TerMed) && onlineSettings.OnlineTermineAutomatischBelegen)
            {
                var onlineTermine = LiesOnlineTermineAusDB(conn, TerminlandTerminStatus.Neu, true);

                // The daily report is written only when at least one "Neu" row was read.
                if (onlineTermine.Count > 0)
                {
                    TerMedLog.TagesReport("Neu hinzugekommene Online-Termine werden automatisch bestätigt...");

                    int cntSuccess = 0;

                    foreach (var onlineTermin in onlineTermine)
                    {
                        // The decision uses the status parsed from the stored calendar XML, not
                        // the StatusTL column.
                        var tlStatus = onlineTermin.TerMedCalendar.Status;

                        TLLog.LogIf(string.Format("Automatisches Abarbeiten des Online-Termins zur TerMed-ID {0} - Status ist {1}", onlineTermin.TerMedCalendar.Uid, tlStatus));

                        var isSuccess = false;

                        try
                        {
                            if (tlStatus == CalDavStatus.Cancelled || tlStatus == CalDavStatus.CancelInProgress)
                            {
                                // The stored ID is already an int, so the int overload is called
                                // directly. A NULL column arrives here as 0.
                                isSuccess = OnlineTerminInDBLöschen(onlineTermin.MEDorganizerTerminID, onlineTermin.TerMedCalendar.Uid, adminTool, belegteTerminePKs);
                            }

                            else if (tlStatus == CalDavStatus.New)
                            {
                                TerminlandTerminStatus zielStatus = TerminlandTerminStatus.Beantwortet;
                                isSuccess = TerminlandTerminInDBSpeichern(conn, adminTool, masterDatabase, belegteTerminePKs, onlineSettings, null, onlineMatchingTerMed, onlineTermin, zielStatus, SpeichereNotiz);
                            }
                        }
                        catch (Exception exc)
                        {
                            TerMedLog.Log("Der Termin konnte nicht gespeichert werden - Patient: {0}, Datum: {1}, Uhrzeit: {2}", onlineTermin.TerMedCalendar.Surname, onlineTermin.TerMedCalendar.DtStart.Date.ToShortDateString(), onlineTermin.TerMedCalendar.DtStart.Date.ToShortTimeString());
                            TerMedLog.LogException(exc);
                        }

                        // Rows with a status other than the handled ones leave isSuccess false.
                        // Example: 5 rows, 3 booked, 1 with another status and 1 that threw give
                        // "3 ... 2" in the report below.
                        if (isSuccess) cntSuccess++;
                    }

                    TerMedLog.TagesReport("Es wurden {0} Online-Termine automatisch bestätigt. {1} Termine konnten nicht automatisch bestätigt werden", cntSuccess, onlineTermine.Count-cntSuccess);
                }
            }
        }

        /// <summary>
        /// Parses the appointment ID from text before deleting. For example, "123" deletes
        /// appointment 123. A null, empty or non-numeric value such as "abc" only logs, adds
        /// nothing to the list and returns false.
        /// </summary>
        private static bool OnlineTerminInDBLöschen(string moIDStr, string tlID, dalvoTo.clAdminTool adminTool, List<TLTerminStatusContainer> belegteTerminePKs)
        {
            bool isSuccess = false;

            TLLog.LogIf(string.Format("Automatisches Löschen eines online stornierten Terminland-Termins: TL-ID={0}", tlID));

            int moID = -1;

            if (string.IsNullOrEmpty(moIDStr) || !int.TryParse(moIDStr, out moID))
            {
                TLLog.LogIf(string.Format("Die MO-ID wurde nicht korrekt übermittelt."));
            }
            else
            {
                isSuccess = OnlineTerminInDBLöschen(moID, tlID, adminTool, belegteTerminePKs);
            }

            return isSuccess;
        }

        /// <summary>
        /// Löscht den Termin moID über das Admin-Tool und merkt ihn als gelöscht für die Statusmeldung an Terminland vor.
        /// </summary>
        private static bool OnlineTerminInDBLöschen(int moID, string tlID, dalvoTo.clAdminTool adminTool, List<TLTerminStatusContainer> belegteTerminePKs)
        {
            // Only BelegteTermineID is set on the object. The other ref locals are passed to
            // ByteLoescheTermin and are not read afterwards.
            dalvoTo.clBelegteTermine termin = new dalvoTo.clBelegteTermine();
            termin.BelegteTermineID = moID;
            string name = "", vorname = "", artBuchung = "Online-Terminvergabe";
            int patId = 0;
            bool nochNichtErschienen = true, fallUnbekannt = false;
            bool isSuccess = adminTool.ByteLoescheTermin(ref termin, ref name, ref vorname, ref patId, ref nochNichtErschienen, ref fallUnbekannt, ref artBuchung);
            // The container is added only on success, so the returned list never names an
            // appointment whose deletion failed.
            if (isSuccess)
                belegteTerminePKs.Add(new TLTerminStatusContainer(new TLTerminIDMapping(tlID, moID), TerminlandTerminStatus.Gelöscht_In_MO));
            TLLog.LogIf(string.Format("Löschen des Termins MO-ID={0}: {1}", moID, isSuccess ? "erfolgreich" : "fehlgeschlagen"));
            return isSuccess;
        }

        /// <summary>
        /// Books one online appointment for an existing patient. A patient is accepted only when
        /// exactly one match is found. The fixed booking is tried first. If it returns 0 or less
        /// and OnlineTerminManuell is "1", the manual booking is tried next. A positive return
        /// value is the new appointment ID. Exceptions from GetTLTermin, GetPatientID or
        /// short.Parse are not caught here and go to the caller.
        /// </summary>
        private static bool TerminlandTerminInDBSpeichern(SqlConnection conn, dalvoTo.clAdminTool adminTool, dalvoTo.claaTerminvergabe masterDatabase, List<TLTerminStatusContainer> belegteTerminePKs, OnlineTerminOptions onlineSettings, TerminlandCFG cfg, OnlineMatchingCFG onlineMatchingTerMed, OnlineTerminDBObject onlineTermin, TerminlandTerminStatus zielStatus, Action<int, string> SpeichereNotiz)
        {
            bool isSuccess = false;

            var tlTermin = TerminlandUtility.GetTLTermin(onlineTermin, cfg, onlineMatchingTerMed, null, masterDatabase);

            // ID des Patienten bestimmen
            int extId = 0;
            PatIdentificationResult idResult;
            // Both DoesntExist and ExistsMany return 0, so a missing patient and an ambiguous
            // patient each end in the manual-confirmation log entry below.
            var idPatient = GetPatientID(conn, tlTermin, ref extId, out idResult);

            if (idPatient > 0)
            {
                int methodeIdMO = tlTermin.MethodeID_MO;

                // The date is formatted with the current culture's short date pattern before
                // GetDBDate converts it into the integer date stored in the database.
                int terminDatum = DB_BEN_Utility.GetDBDate(tlTermin.TerminStart.ToShortDateString());
                string bundesland = masterDatabase.get_BundesLand();
                dalvoTo.colAusnahmenStamm col = new dalvoTo.colAusnahmenStamm();
                int feiertagsDatum = 0;
                bool einenTag = false;
                bool feiertagAkzeptieren = false;
                // True only when the master interval setting is Fest.
                bool intervallFestNeuBerechnen = masterDatabase.get_Intervall() == dalvoTo.enmIntervall.Fest;
                int idBehandler = tlTermin.BehandlerID_MO;

                // The time is converted with the mdlUhrzeit data type and then narrowed to short,
                // as the booking call expects.
                short timerZeit = (short)DB_BEN_Utility.GetDBDate(tlTermin.TerminStart.ToShortTimeString(), garviLin.dbDatenArt.mdlUhrzeit);
                int neuAnzZeit = 0;
                string bemerkung = "Online-Terminvergabe";

                // OnlineTerminZeitDifferenz must be a numeric text value within the short range.
                // Otherwise short.Parse throws before any booking is attempted.
                short vormerkZeit = short.Parse(onlineSettings.OnlineTerminZeitDifferenz);

                var ret = adminTool.ByteBelegeEinenFixenTermin(ref methodeIdMO, ref terminDatum, ref bundesland, ref col, ref feiertagsDatum, ref einenTag, ref feiertagAkzeptieren, ref intervallFestNeuBerechnen, ref idPatient, ref idBehandler, ref timerZeit, ref neuAnzZeit, ref vormerkZeit, ref bemerkung);

                // The manual fallback reuses the same ref variables. These may already have been
                // changed by the failed fixed booking.
                if ((ret <= 0) && (onlineSettings.OnlineTerminManuell == "1"))
                    ret = adminTool.BelegeEinenFixenTerminManuell(ref terminDatum, ref timerZeit, ref idPatient, ref methodeIdMO, ref idBehandler, ref bemerkung);

                if (ret > 0)
                {
                    isSuccess = true;

                    // The booked ID is written into the wrapper's ID mapping, so the container
                    // holds both the external ID and the new internal ID.
                    tlTermin.TerminID.IDMO = ret;
                    belegteTerminePKs.Add(new TLTerminStatusContainer(tlTermin.TerminID, zielStatus));

                    // The note is attached under the new appointment ID only after a successful
                    // booking.
                    SpeichereNotiz(ret, tlTermin.Comment);

                    TLLog.LogIf(string.Format("Der Online-Termin {0} wurde erfogreich abgespeichert: ID={1}", tlTermin.TerminID.IDTL, tlTermin.TerminID.IDMO));
                }
                else
                {
                    TLLog.LogIf(string.Format("Der Online-Termin {0} konnte nicht abgespeichert werden. Bitte versuchen Sie, den Termin manuell zu bestätigen.", tlTermin.TerminID.IDTL, ret));
                }
            }
            else
            {
                TLLog.LogIf(string.Format("Der Online Patient {0} {1} konnte nicht eindeutig identifiziert werden. Der Online-Termin {2} muss manuell bestätigt werden.", tlTermin.PatientVorname, tlTermin.PatientName, tlTermin.TerminID.IDTL));
            }

            return isSuccess;
        }

        /// <summary>
        /// Looks up patients by exact surname, first name and integer birth date. Rows with a
        /// negative IdExtern are excluded, and rows where it is NULL count. It returns PatId only
        /// when exactly one row matches; otherwise it returns 0, with identificationResult telling
        /// whether there were none or several. For example, two matching rows give ExistsMany and
        /// 0.
        /// </summary>
        public static int GetPatientID(SqlConnection sqlConn, TLTerminWrapper tlTermin, ref int extId, out PatIdentificationResult identificationResult)
        {
            int patID = 0;
            // extId is reset first and then overwritten for each row read, so it ends with the
            // IdExtern of the last row (0 if NULL). With one match, that is the matched patient's
            // value.
            extId = 0;
            string tlPatNn = tlTermin.PatientName;
            string tlPatVornane = tlTermin.PatientVorname;
            string tlPatGebDat = tlTermin.PatientGebDat.ToShortDateString();
            // The birth date goes through the same culture-formatted string and GetDBDate
            // conversion as the appointment date, so it can match GeburtsdatumZahl.
            int tlPatGebDatDB = DB_BEN_Utility.GetDBDate(tlPatGebDat);
            string patStr = string.Format("{0} {1} (* {2})", tlPatVornane, tlPatNn, tlPatGebDat);

            var sql = "Select PatId, IdExtern from Patienten where (IdExtern IS NULL OR IdExtern >= 0) and PatName=@PatName and Vorname=@Vorname and GeburtsdatumZahl=@GeburtsdatumZahl";

            using (SqlCommand cmd = new SqlCommand(sql, sqlConn))
            {
                // Null names are sent as "", so they match only patients stored with an empty
                // name.
                cmd.Parameters.AddWithValue("@PatName", (object)tlPatNn ?? "");
                cmd.Parameters.AddWithValue("@Vorname", (object)tlPatVornane ?? "");
                cmd.Parameters.AddWithValue("@GeburtsdatumZahl", tlPatGebDatDB);

                using (SqlDataReader reader = cmd.ExecuteReader())
                {
                    List<int> foundPatIds = new List<int>();

                    if (reader.HasRows)
                    {
                        while (reader.Read())
                        {
                            foundPatIds.Add(reader.GetInt32(0));
                            extId = reader.IsDBNull(1) ? 0 : reader.GetInt32(1);
                        }
                    }

                    if (foundPatIds.Count == 1)
                    {
                        patID = foundPatIds[0];
                        identificationResult = PatIdentificationResult.ExistsUnique;

                        TLLog.LogIf(string.Format("Der Patient {0} konnte eindeutig identifiziert werden: ID={1}.", patStr, patID));
                    }
                    else if (foundPatIds.Count <= 0)
                    {
                        identificationResult = PatIdentificationResult.DoesntExist;

                        TLLog.LogIf(string.Format("Der Patient {0} ist noch nicht vorhanden.", patStr, patID));
                    }
                    else
                    {
                        identificationResult = PatIdentificationResult.ExistsMany;

                        TLLog.LogIf(string.Format("Der Patient {0} mehrmals vorhanden.", patStr, patID));
                    }
                }
            }

            return patID;
        }

        private static void DoSpeichereOnlineTermineInDB(DBHelperThreadParams pmtr)
        {
            try
            {
                using (SqlConnection conn = new SqlConnection(pmtr.ConnectionString))
                {
                    // A new row always starts with StatusMO "Neu". The event's own status goes to
                    // the StatusTL column.
                    TerminlandTerminStatus status = TerminlandTerminStatus.Neu;

                    conn.Open();

                    foreach (var termin in pmtr.OnlineTermine)
                    {
                        string tlTermID = termin.Source;

                        try
                        {
                        // Each event gets a fresh stream for its serialized XML. The stream has to
                        // stay open until the insert or update below has run, which the using
                        // block ensures.
                        using (MemoryStream stream = new MemoryStream())
                        {
                            // Both configuration files are reloaded for every event, so a change
                            // to them during a long batch is picked up by the later events.
                            var cfgTLConfig = TerminlandCFG.FromFile();
                            var cfgTLMatching = OnlineMatchingCFG.FromFile(TLLog.TerminlandConfigFolder);

                            int datum = 0;
                            string methodeIdTL = "";
                            string calendarSourceID = "";
                            int methodeIdMO = 0;
                            int behandlerIdMO = 0;

                            // Enum.Parse throws on an unknown status string. The catch around this
                            // event then logs it and skips only this event; the rest are still
                            // processed.
                            TLTerminStatus statusTL = (TLTerminStatus)Enum.Parse(typeof(TLTerminStatus), termin.Status);

                            // Only Cancelled skips the date and the matching, so a cancelled event
                            // is still stored even when its method or calendar has no match; it
                            // gets datum 0, empty online IDs and 0 for the internal IDs.
                            // ClientCanceled and ProviderCanceled still go through the matching.
                            if (statusTL != TLTerminStatus.Cancelled)
                            {
                                datum = DB_BEN_Utility.GetDBDate(TerminlandUtility.TerminlandDatumsStringUmwandeln(termin.DTStart).ToShortDateString());
                                methodeIdTL = TerminlandAttributeHelper.GetMethodeAttributeValue(termin, cfgTLConfig).SourceID;
                                calendarSourceID = termin.Calendar.Source;
                                // The dictionary indexers throw when the method or calendar has no
                                // match. That also skips only this event.
                                methodeIdMO = cfgTLMatching.Matching[methodeIdTL].ID;
                                behandlerIdMO = cfgTLMatching.MatchingCalendar[calendarSourceID].ID;
                            }

                            // Although named statusMOStr, this enum name is passed as the statusTL
                            // argument and stored in StatusTL. UpdateTerminlandTermin compares it
                            // with the previous value.
                            string statusMOStr = statusTL.ToString();

                            SqlXml sqlXMLData = Serialize(termin, stream);
                            // Local time. For a new row, the same value becomes both Created and
                            // LastUpdate.
                            DateTime updateTime = DateTime.Now;

                            string bisherigerTLStatus;
                            // Upsert keyed by the event's Source. An existing row keeps its
                            // StatusMO unless the stored StatusTL differs from the new one.
                            if (ExistiertTerminlandTerminInDB(conn, tlTermID, out bisherigerTLStatus))
                            {
                                UpdateTerminlandTermin(conn, tlTermID, sqlXMLData, datum, methodeIdTL, calendarSourceID, methodeIdMO, behandlerIdMO, statusMOStr, updateTime, bisherigerTLStatus);
                            }
                            else
                            {
                                InsertTerminlandTermin(conn, tlTermID, sqlXMLData, datum, methodeIdTL, calendarSourceID, methodeIdMO, behandlerIdMO, statusMOStr, status, updateTime);
                            }
                        }
                        }
                        catch (Exception exc)
                        {
                            TLLog.LogIf(string.Format("Der Online-Termin '{0}' konnte nicht gespeichert werden:{1}{2}", tlTermID, Environment.NewLine, exc));
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                TLLog.LogIf(exc.ToString());
            }
            finally
            {
                // No arguments are sent with the notification; the empty array avoids a null.
                pmtr.SendToClient(EnmServerToClientAction.TerminlandTermineWurdenGespeichert, new string[0], null);
            }
        }

        /// <summary>
        /// Stores parsed TerMed calendars on the caller's open connection with the same upsert as
        /// the TLVEvent path. Reason and DoctorsId, in text form, are the keys into the matching
        /// tables. DoctorsId is stored as OnlineBehandlerID, and the raw calendar text is stored
        /// HTML-encoded. Each calendar has its own try block, so one failure is logged and the loop
        /// continues.
        /// </summary>
        public static void SpeichereTerMedTermine(SqlConnection sqlConn, List<TerMedCalendar> calendars, OnlineMatchingCFG matchingCFG)
        {
            foreach (var calendar in calendars)
            {
                try
                {
                    TerminlandTerminStatus status = TerminlandTerminStatus.Neu;

                    string eventId = calendar.Uid;
                    string methodeIdTLStr = calendar.Reason.ToString();

                    string behandlerIdTLStr = calendar.DoctorsId.ToString();

                    // The check runs inside each calendar's try block. If the method matching is
                    // incomplete, every calendar throws, is logged by the catch below, and none is
                    // saved.
                    if (!matchingCFG.IstMethodenMatchingVollständig)
                        throw new InvalidOperationException("Es wurden nicht alle Online-Methoden gematcht.");

                    // An unmatched method or practitioner is logged and skipped. The continue is
                    // inside the try block, so the catch is not involved.
                    if (!matchingCFG.CheckMatching(methodeIdTLStr, behandlerIdTLStr))
                    { 
                        TerMedLog.Log("TerMed übermittelte einen Termin mit nicht gematchtem Behandler oder nicht gematchter Methode - Online-Methode-Id: {0}, Online-Behandler-Id: {1} - Der Online-Termin wird ignoriert.", methodeIdTLStr, behandlerIdTLStr);
                        continue;
                    }
                   
                    int methodeIdMO = matchingCFG.Matching[methodeIdTLStr].ID;
                    int behandlerIdMO = matchingCFG.MatchingCalendar[behandlerIdTLStr].ID;
                    string calendarSourceID = behandlerIdTLStr;

                    int datum = DB_BEN_Utility.GetDBDate(calendar.DtStart.Date.ToShortDateString());

                    // The CalDavStatus name becomes StatusTL. A change such as New to Cancelled
                    // makes UpdateTerminlandTermin reset StatusMO to "Neu".
                    string statusMOStr = calendar.Status.ToString();

                    SqlXml sqlXMLData = ConvertTerMedString2SqlXml(calendar.OriginalData);
                    DateTime updateTime = DateTime.Now;

                    // The log text is prefixed with "Aktualisierung" or "Anlegen" once the upsert
                    // branch is known, and is reported only after the write succeeds.
                    string logStr = string.Format("des Online-Termins ({0}) für {1}, {2} am {3} bei Behandler {4} ({5}), Methode {6} ({7})", calendar.DtStamp, calendar.Surname, calendar.Name, calendar.DtStart.Date, calendar.DoctorsId, behandlerIdMO, calendar.Reason, methodeIdMO);

                    string bisherigerTLStatus;
                    if (ExistiertTerminlandTerminInDB(sqlConn, eventId, out bisherigerTLStatus))
                    {
                        logStr = "Aktualisierung " + logStr;
                        UpdateTerminlandTermin(sqlConn, eventId, sqlXMLData, datum, methodeIdTLStr, calendarSourceID, methodeIdMO, behandlerIdMO, statusMOStr, updateTime, bisherigerTLStatus);
                    }
                    else
                    {
                        logStr = "Anlegen " + logStr;
                        InsertTerminlandTermin(sqlConn, eventId, sqlXMLData, datum, methodeIdTLStr, calendarSourceID, methodeIdMO, behandlerIdMO, statusMOStr, status, updateTime);
                    }

                    TerMedLog.Report("{0}", logStr);
                }
                catch (Exception exc)
                {
                    TerMedLog.Log("Der Termin konnte nicht verarbeitet werden - Patient: {0}, Datum: {1}, Uhrzeit: {2}", calendar.Surname, calendar.DtStart.Date.ToShortDateString(), calendar.DtStart.Date.ToShortTimeString());
                    TerMedLog.LogException(exc);
                }
            }
        }

        public static List<OnlineTerminDBObject> LiesTerMedTermineAusDB(SqlConnection conn)
        {
            var res = new List<OnlineTerminDBObject>();

            return res;
        }

        /// <summary>
        /// True only when a row exists and its MEDorganizerTerminID is greater than 0. A missing
        /// row, a NULL value, 0 or a negative value all give false. If the ID matched several rows,
        /// only the first one read would count.
        /// </summary>
        public static bool WurdeOnlineTerminInMOBestätigt(SqlConnection conn, string tlID)
        {
            bool istBestätigt = false;

            var sql = "select MEDorganizerTerminID from TerminlandTermine where TerminlandID=@TerminlandID";

            using (SqlCommand cmd = new SqlCommand(sql, conn))
            {
                cmd.Parameters.AddWithValue("@TerminlandID", (object)tlID ?? "");

                using (SqlDataReader reader = cmd.ExecuteReader())
                {
                    if (reader.HasRows)
                    {
                        reader.Read();
                        if (!reader.IsDBNull(0))
                        {
                            int terminIdMO = reader.GetInt32(0);
                            istBestätigt = (terminIdMO > 0);
                        }
                    }
                }
            }

            return istBestätigt;
        }

        private static SqlXml ConvertTerMedString2SqlXml(string xmlData)
        {
            // XML kann HTML-Codierungen wie zum Beispiel "&" oder ">" enthalten => muss codiert werden, damit die Sonderzeichen nicht vom .NET XML-Deserialisierer entfernt werden.
            var codiertesXmlData = HttpUtility.HtmlEncode(xmlData);
            // The encoded text is wrapped as UTF-8 bytes in a stream for SqlXml. When reading,
            // LiesOnlineTermineAusDB undoes the encoding with HtmlDecode in its isTerMed branch.
            return new SqlXml(new MemoryStream(new UTF8Encoding().GetBytes(codiertesXmlData)));
        }

        /// <summary>
        /// Overwrites the XML, the date, the online and internal IDs, StatusTL and LastUpdate for
        /// one external ID. StatusMO changes only when the status text differs, compared
        /// case-insensitively: stored "Unconfirmed" with incoming "Cancelled" resets StatusMO to
        /// "Neu" so the row is processed again, while "new" against "New" counts as unchanged.
        /// Created and MEDorganizerTerminID are never touched.
        /// </summary>
        private static void UpdateTerminlandTermin(SqlConnection conn, string tlID, SqlXml xml, int terminDatum, string onlineMethodeID, string onlineBehandlerID, int MEDorganizerMethodeID, int MEDorganizerBehandlerID, string statusTL, DateTime lastUpd, string bisherigerTLStatus)
        {
            // The XML and timestamp parameter names are inserted into the SQL through format
            // placeholders and then bound under the same names below.
            string cmd_Data = "@Xml";
            string cmd_Date = "@Date";

            bool statusHatSichGeändert = false;
            if (string.Compare(statusTL, bisherigerTLStatus, ignoreCase: true) != 0)
                statusHatSichGeändert = true;

            string sql = "";
            string statusMO = null;
            if (statusHatSichGeändert)
            {
                // Status wird auf "neu" zurückgesetzt, wenn sich der Status in Terminland geändert hat
                TerminlandTerminStatus newStatus = TerminlandTerminStatus.Neu;
                statusMO = newStatus.ToString();

                sql = string.Format("update TerminlandTermine set Data={0}, Datum=@Datum, OnlineMethodeID=@OnlineMethodeID, OnlineBehandlerID=@OnlineBehandlerID, MEDorganizerMethodeID=@MOMethodeID, MEDorganizerBehandlerID=@MOBehandlerID, StatusTL=@StatusTL, StatusMO=@StatusMO, LastUpdate={1} where TerminlandID=@TerminlandID",
                    cmd_Data, cmd_Date);
            }
            else
            {
                sql = string.Format("update TerminlandTermine set Data={0}, Datum=@Datum, OnlineMethodeID=@OnlineMethodeID, OnlineBehandlerID=@OnlineBehandlerID, MEDorganizerMethodeID=@MOMethodeID, MEDorganizerBehandlerID=@MOBehandlerID, StatusTL=@StatusTL, LastUpdate={1} where TerminlandID=@TerminlandID",
                    cmd_Data, cmd_Date);
            }

            using (SqlCommand cmd = new SqlCommand(sql, conn))
            {
                cmd.Parameters.AddWithValue(cmd_Data, xml);
                cmd.Parameters.AddWithValue(cmd_Date, lastUpd);
                cmd.Parameters.AddWithValue("@Datum", terminDatum);
                cmd.Parameters.AddWithValue("@OnlineMethodeID", (object)onlineMethodeID ?? "");
                cmd.Parameters.AddWithValue("@OnlineBehandlerID", (object)onlineBehandlerID ?? "");
                cmd.Parameters.AddWithValue("@MOMethodeID", MEDorganizerMethodeID);
                cmd.Parameters.AddWithValue("@MOBehandlerID", MEDorganizerBehandlerID);
                cmd.Parameters.AddWithValue("@StatusTL", (object)statusTL ?? "");
                cmd.Parameters.AddWithValue("@TerminlandID", (object)tlID ?? "");
                // @StatusMO is bound only in the branch whose SQL contains it.
                if (statusMO != null)
                    cmd.Parameters.AddWithValue("@StatusMO", statusMO);

                cmd.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Inserts a row with both Created and LastUpdate set to the same timestamp.
        /// MEDorganizerTerminID is not in the column list, so a new row has no booked appointment
        /// until UpdateStatus or UpdateMOIdBeiVerlegen sets one. Every caller shown passes "Neu" as
        /// statusMO.
        /// </summary>
        private static void InsertTerminlandTermin(SqlConnection conn, string tlID, SqlXml xml, int terminDatum, string onlineMethodeID, string onlineBehandlerID, int MEDorganizerMethodeID, int MEDorganizerBehandlerID, string statusTL, TerminlandTerminStatus statusMO, DateTime created)
        {
            string cmd_Data = "@Xml";
            string cmd_Date1 = "@Date1";
            
            string cmd_Date2 = "@Date2";

            var sql = string.Format("insert into TerminlandTermine (TerminlandID, StatusTL, StatusMO, Data, Datum, OnlineMethodeID, OnlineBehandlerID, MEDorganizerMethodeID, MEDorganizerBehandlerID, Created, LastUpdate) values (@TerminlandID, @StatusTL, @StatusMO, {0}, @Datum, @OnlineMethodeID, @OnlineBehandlerID, @MOMethodeID, @MOBehandlerID, {1}, {2})",
                cmd_Data, cmd_Date1, cmd_Date2);

            using (SqlCommand cmd = new SqlCommand(sql, conn))
            {
                cmd.Parameters.AddWithValue(cmd_Data, xml);
                cmd.Parameters.AddWithValue(cmd_Date1, created);
                cmd.Parameters.AddWithValue(cmd_Date2, created);
                cmd.Parameters.AddWithValue("@TerminlandID", (object)tlID ?? "");
                cmd.Parameters.AddWithValue("@StatusTL", (object)statusTL ?? "");
                cmd.Parameters.AddWithValue("@StatusMO", statusMO.ToString());
                cmd.Parameters.AddWithValue("@Datum", terminDatum);
                cmd.Parameters.AddWithValue("@OnlineMethodeID", (object)onlineMethodeID ?? "");
                cmd.Parameters.AddWithValue("@OnlineBehandlerID", (object)onlineBehandlerID ?? "");
                cmd.Parameters.AddWithValue("@MOMethodeID", MEDorganizerMethodeID);
                cmd.Parameters.AddWithValue("@MOBehandlerID", MEDorganizerBehandlerID);

                cmd.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Returns true when a row with this ID exists and its TerminlandID is non-null and
        /// non-empty. bisherigerTLStatus returns the stored StatusTL, or "" if there is no row or
        /// the value is NULL. Only the first row read is looked at.
        /// </summary>
        public static bool ExistiertTerminlandTerminInDB(SqlConnection conn, string tlID, out string bisherigerTLStatus)
        {
            bool istVorhanden = false;

            var sql = "select TerminlandID, StatusTL from TerminlandTermine where TerminlandID=@TerminlandID";

            bisherigerTLStatus = "";

            using (SqlCommand cmd = new SqlCommand(sql, conn))
            {
                // A null ID is sent as "". The result then depends on whether a row with an empty
                // ID exists, and the IsNullOrEmpty check still reports it as not present.
                cmd.Parameters.AddWithValue("@TerminlandID", (object)tlID ?? "");

                using (SqlDataReader reader = cmd.ExecuteReader())
                {
                    if (reader.HasRows)
                    {
                        reader.Read();
                        if (!reader.IsDBNull(0))
                        {
                            string str = reader.GetString(0);

                            istVorhanden = !string.IsNullOrEmpty(str);
                        }
                        if (!reader.IsDBNull(1))
                        {
                            bisherigerTLStatus = reader.GetString(1);
                        }
                    }
                }
            }

            return istVorhanden;
        }

        /// <summary>
        /// Serializes the event with XmlSerializer for its runtime type into the caller's stream
        /// and wraps that stream in SqlXml. The stream belongs to the caller and must remain open
        /// until the command using the SqlXml has run.
        /// </summary>
        private static SqlXml Serialize(TLVEvent termin, Stream stream)
        {
            XmlSerializer xmlSerializer = new XmlSerializer(termin.GetType());
            xmlSerializer.Serialize(stream, termin);
            return new SqlXml(stream);
        }

        /// <summary>
        /// Reverse of Serialize: reads the XML through SqlXml.CreateReader, which the using block
        /// disposes, and casts the result to TLVEvent.
        /// </summary>
        static TLVEvent Deserialize(SqlXml xml)
        {
            TLVEvent termin = null;

            using (XmlReader xmlReader = xml.CreateReader())
            {
                XmlSerializer xmlSerializer = new XmlSerializer(typeof(TLVEvent));
                termin = (TLVEvent)xmlSerializer.Deserialize(xmlReader);
            }

            return termin;
        }
    }
}
