/*
 * Connects the scheduler's appointments with TerMed's CalDAV calendars. Free times are sent per
 * treating person and day through FreieZeitenUtility and TerMedEventUpdater. They are removed by
 * querying a period and deleting each event whose status counts as free. Moving and cancelling
 * appointments change single events through TerMedSyncronisation. OnlineMatchingCFG maps scheduler
 * person ids to TerMed doctor ids, and any result of 0 or below makes the code skip that person.
 * Further helpers translate title, insurance and status values, keep the highest processed
 * BelegteTermineID in SyncStatus and write progress to the TerMed log.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Net.Http;
using de.syriRia.Net;
using de.syriRia.Settings;
using de.syriRia.Settings.TerMed;
using de.syriRia.Settings.TerMed.MOTerminBereiche;
using de.syriRia.Settings.Terminland;
using de.syriRia.Terminplaner.TerMed;
using de.syriRia.Terminplaner.Terminland;

namespace de.syriRia.Terminplaner
{
    /// <summary>
    /// Abgleich mit TerMed: freie Zeiten übermitteln und löschen, Termine verlegen und stornieren, und die Umrechnung
    /// der Patientenangaben und Status zwischen TerMed und MEDorganizer.
    /// </summary>
    public static class TerMedHelper
    {
        private static bool IstFreieZeit(TerMedCalendar cal)
        {
            // Only events with one of these three statuses are deleted by the cleanup methods, so
            // booked and cancelled events stay.
            return cal.Status == CalDavStatus.Frei || cal.Status == CalDavStatus.TransparentAuf_FreieZeit || cal.Status == CalDavStatus.Open;
        }

        /// <summary>
        /// CalDAV-Zeitangabe in UTC, z.B. 20240305T143000Z.
        /// </summary>
        public static string GetSTimeString(DateTime zeit)
        {
            // ToUniversalTime treats an Unspecified value as local, so 15:30 local at UTC+1 gives
            // 143000Z in the time part.
            return zeit.ToUniversalTime().ToString("yyyyMMdd'T'HHmmss'Z'");
        }

        /// <summary>
        /// Eindeutige Event-Uid aus Zeitstempel und Zufallsteil.
        /// </summary>
        public static string GetTimeStampUid()
        {
            // A 17-digit UTC timestamp to the millisecond plus the first 8 hex digits of a new
            // Guid. Two uids made in the same millisecond still differ through the Guid part.
            return DateTime.UtcNow.ToString("yyyyMMddHHmmssfff") + "-" + Guid.NewGuid().ToString("N").Substring(0, 8);
        }

        /// <summary>
        /// Letzter Tag (DB-Datum), bis zu dem freie Zeiten an TerMed gehen: heute plus die Belegungswochen.
        /// </summary>
        public static int GibDatumSynchronisiertBis(int belegungWochen)
        {
            // For example, 4 booking weeks give today's day number plus 28.
            return DB_BEN_Utility.Today + belegungWochen * 7;
        }

        public static string GetMOGeschlechtFromTitle(string title)
        {
            // Matching ignores case. Any other title, including null, gives "".
            if (string.Equals(title, "Herr", StringComparison.OrdinalIgnoreCase)) return "M";
            if (string.Equals(title, "Frau", StringComparison.OrdinalIgnoreCase)) return "W";
            return "";
        }

        public static bool GetMOPrivatFromVersicherung(string versicherung)
        {
            // True when "privat" appears anywhere in the text, in any case. Null gives false.
            return versicherung != null && versicherung.IndexOf("privat", StringComparison.OrdinalIgnoreCase) >= 0;
        }

        public static string GetMOTitleFromTerMed(string gender)
        {
            // Input is trimmed and lowercased, so " Male " and "M" give Herr and "W" gives Frau.
            // Anything else, including null, gives "".
            switch ((gender ?? "").Trim().ToLowerInvariant())
            {
                case "m": case "male": return "Herr";
                case "f": case "w": case "female": return "Frau";
                default: return "";
            }
        }

        public static string GetMOVersicherungFromTerMed(string ins)
        {
            // Checks the shorter substring "priv", so "PRIV" and "Privatkasse" become Privat. Null
            // and every other text become Gesetzlich.
            return (ins ?? "").IndexOf("priv", StringComparison.OrdinalIgnoreCase) >= 0 ? "Privat" : "Gesetzlich";
        }

        /// <summary>
        /// Several CalDAV statuses collapse onto one Terminland status. The free-time statuses and
        /// every unlisted status give Unknown.
        /// </summary>
        public static TLTerminStatus WandleInTerminlandStatus(CalDavStatus tmStatus)
        {
            switch (tmStatus)
            {
                case CalDavStatus.Booked:
                case CalDavStatus.Bestaetigt: return TLTerminStatus.Booked;
                case CalDavStatus.Angefragt:
                case CalDavStatus.AngefragtGesehen: return TLTerminStatus.Requested;
                case CalDavStatus.CanceledByPatient: return TLTerminStatus.ClientCanceled;
                case CalDavStatus.CanceledByDoctor:
                case CalDavStatus.Cancelled:
                case CalDavStatus.CancelInProgress: return TLTerminStatus.ProviderCanceled;
                default: return TLTerminStatus.Unknown;
            }
        }

        public static void ClientÜberAbschlussVonTerMedSyncInformieren(SendToClientHandler sendToClient)
        {
            // Always reports OK. Nothing is sent when the handler is null.
            sendToClient?.Invoke(EnmServerToClientAction.TerMedStatus, new[] { TerMedStatusFürClients.OK.ToString() });
        }

        /// <summary>
        /// Die Zeilen des heutigen TerMed-Tagesreports.
        /// </summary>
        public static void ProtokollZeielenTerMedErmitteln(List<string> zeilen)
        {
            // When no report file exists, the list stays unchanged.
            if (File.Exists(TerMedLog.TagesReportPath))
                zeilen.AddRange(File.ReadAllLines(TerMedLog.TagesReportPath));
        }

        /// <summary>
        /// Liest das Matching des Ordners und schreibt es in der aktuellen Form zurück.
        /// </summary>
        public static void GetTerMedMatchingAndAdaptFile(string folder)
        {
            // The round trip rewrites the file in the format that ToFile produces.
            OnlineMatchingCFG.FromFile(folder).ToFile(folder);
        }

        public static void LetzteBelTerminMasterIdAktualisierenIf(SqlConnection sqlConn, int letzteBelTerminMasterId, dalvoTo.claaTerminvergabe masterDatabase)
        {
            // Only a larger id is written, so the stored mark never decreases, and an equal or
            // smaller id leaves the file untouched.
            if (letzteBelTerminMasterId > SyncStatus.ReadSyncStatus(sqlConn, masterDatabase).LetzteBelTermineMasterId)
                SyncStatus.LetzteBelTerminMasterIdEintragen(sqlConn, letzteBelTerminMasterId);
        }

        /// <summary>
        /// Die nach letzteBelTermineMasterId angelegten Termine der Behandler, die mit TerMed gematcht sind, nach Doktor und Datum.
        /// </summary>
        public static MOTerminbereicheFürTerMedNachDoktoren NeuHinzugekommeneStdTermineVonOnlineBehandlernErmitteln(SqlConnection sqlConn, int letzteBelTermineMasterId,
            OnlineMatchingCFG onlineMatching, dalvoTo.claaTerminvergabe masterDatabase)
        {
            // Picks up rows with an id above the mark, dated today or later and not deleted. Each
            // row's PersonID is mapped to a TerMed doctor, and rows of unmatched persons are
            // dropped.
            var result = new MOTerminbereicheFürTerMedNachDoktoren();
            using (var cmd = new SqlCommand("select BelegteTermineID, Datum, GesamtVon, GesamtBis, PersonID from BelTermineMaster "
                + "where BelegteTermineID > @id and Datum >= @heute and isnull(geloescht, 0) = 0", sqlConn))
            {
                cmd.Parameters.AddWithValue("@id", letzteBelTermineMasterId);
                cmd.Parameters.AddWithValue("@heute", DB_BEN_Utility.Today);
                using (var reader = cmd.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        int doktor = onlineMatching.GibTerMedBehandlerIdIf(Convert.ToInt32(reader[4]));
                        if (doktor > 0)
                            result.InsertItem(doktor, new MOTerminbereichFürTerMed(Convert.ToInt32(reader[0]), Convert.ToInt32(reader[1]), Convert.ToInt32(reader[2]), Convert.ToInt32(reader[3])));
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Löscht bei TerMed die freien Zeiten der gematchten Behandler zwischen datumVon und datumBis.
        /// </summary>
        private static void FreieZeitenLöschen(OnlineMatchingCFG cfg, string pwd, int timeoutInSekunden, int datumVon, int datumBis)
        {
            // The end is pushed one day past datumBis, so the query reaches beyond the start of
            // that last day.
            var abschnitt = new Zeitabschnitt(DB_BEN_Utility.GetDateTime(datumVon), DB_BEN_Utility.GetDateTime(datumBis).AddDays(1));
            foreach (int moId in cfg.GibGemappteMOBehandlerIds())
            {
                int doktor = cfg.GibTerMedBehandlerIdIf(moId);
                if (doktor <= 0) continue;
                // One HttpClient per matched doctor, disposed after that doctor's deletions.
                using (var client = TerMedSyncronisation.GetHttpClient(doktor, pwd, timeoutInSekunden))
                    foreach (var cal in TerMedSyncronisation.Query(client, doktor, pwd, abschnitt).Where(IstFreieZeit))
                        TerMedSyncronisation.LöscheFreieZeit(client, cal.Uid, doktor, pwd);
            }
        }

        public static void AlleFreienZeitenBeiTerMedNachWizardLöschen(SqlConnection conn, int onlineTerminBelegungWochen, OnlineMatchingCFG onlineMatchingCFG, string pwd, int timeoutInSekunden)
        {
            // Covers today through the last synchronized day, the whole window that free times are
            // sent for.
            FreieZeitenLöschen(onlineMatchingCFG, pwd, timeoutInSekunden, DB_BEN_Utility.Today, GibDatumSynchronisiertBis(onlineTerminBelegungWochen));
        }

        public static void FreieZeitenBeiTerMedLöschen(SqlConnection conn, OnlineMatchingCFG mocfg, string pwd, int timeoutInSekunden, int datumSyncAlt, int datumSyncBis)
        {
            // The period starts at datumSyncBis and ends at datumSyncAlt.
            FreieZeitenLöschen(mocfg, pwd, timeoutInSekunden, datumSyncBis, datumSyncAlt);
        }

        /// <summary>
        /// Übermittelt für jeden Tag zwischen den Daten die freien Zeiten des Behandlers als freie Events.
        /// </summary>
        public static void ÜbermittleFreieZeitenVonBisDatum(HttpClient client, int firstDateToAsk, int lastDateInTerMed, int terMedProviderID, int doktorId,
            dalvoTo.claaTerminvergabe masterDatabase, dalvoTo.clAdminTool adminTool, string pwd, OnlineMatchingCFG onlineMatching)
        {
            // doktorId is the TerMed id. It is mapped back to the scheduler person whose times are
            // read.
            int moBehandler = onlineMatching.GibMOBehandlerId(doktorId);
            var zeiten = Utilities.FreieZeitenUtility.GibBehandlerZeiten(masterDatabase, adminTool, moBehandler, onlineMatching, firstDateToAsk, lastDateInTerMed);
            foreach (var tag in zeiten)
            {
                // tag.Key is a day number. It is turned back into a DateTime for the event
                // updater, giving one update per returned day.
                var freieZeiten = Utilities.FreieZeitenUtility.GibFreieZeitenListe(tag.Key, tag.Value).FreieZeiten;
                TerMedEventUpdater.ZeitenBeiTerMedFreibegenFürDatum(client, pwd, doktorId, DB_BEN_Utility.GetDateTime(tag.Key), freieZeiten);
            }
            TerMedLog.TLSyncReport("Freie Zeiten für Doktor {0} (Anbieter {1}) von {2} bis {3} übermittelt", doktorId, terMedProviderID, firstDateToAsk, lastDateInTerMed);
        }

        public static void ÜbermittleFreieZeitenVonBisDatumIf(int datumVon, int datumBis, int behandlerIdMO, OnlineTerminOptions settings, SqlConnection conn,
            dalvoTo.claaTerminvergabe masterDatabase, dalvoTo.clAdminTool adminTool)
        {
            // Does nothing outside TerMed mode or for an unmatched person.
            if (settings.OnlineTerminModusInt != OnlineTerminModus.TerMed) return;
            var cfg = OnlineMatchingCFG.FromFile(TerMedLog.Folder);
            int doktor = cfg.GibTerMedBehandlerIdIf(behandlerIdMO);
            if (doktor <= 0) return;
            // Access data is read and decrypted again on each call.
            var ap = TerMedAccessParams.Decrypt(TerMedAccount.ReadAndApply());
            using (var client = TerMedSyncronisation.GetHttpClient(doktor, ap.Pwd, ap.TimeoutInSekunden))
                ÜbermittleFreieZeitenVonBisDatum(client, datumVon, Math.Min(datumBis, GibDatumSynchronisiertBis(settings.OnlineTerminBelegungWochen)), 0, doktor, masterDatabase, adminTool, ap.Pwd, cfg);
        }

        /// <summary>
        /// Eine Ausnahme (z.B. Urlaub) des Behandlers: die freien Zeiten der betroffenen Tage werden bei TerMed entfernt.
        /// </summary>
        public static void AusnahmeAnTerMedÜbermittelnIf(HttpClient client, int datumVon, int datumBis, char[] belegung, TerMedSyncSettings tmSettings, int terMedBehandlerId, string pwd)
        {
            if (terMedBehandlerId <= 0) return;
            // All free events from datumVon through the day after datumBis are removed for this
            // doctor.
            var abschnitt = new Zeitabschnitt(DB_BEN_Utility.GetDateTime(datumVon), DB_BEN_Utility.GetDateTime(datumBis).AddDays(1));
            foreach (var cal in TerMedSyncronisation.Query(client, terMedBehandlerId, pwd, abschnitt).Where(IstFreieZeit))
                TerMedSyncronisation.LöscheFreieZeit(client, cal.Uid, terMedBehandlerId, pwd);
        }

        /// <summary>
        /// Löscht das Event des Termins bei TerMed und meldet die Zeit wieder als frei.
        /// </summary>
        public static void LöscheTerMedEventUndGibZeitFrei(HttpClient client, int datum, short gesamtVon, int gesamtBis, int belegteTermineID, string terminIDTL, int terMedBehandlerID, string pwd)
        {
            // The booked event is deleted under the appointment's id, and then a new free event is
            // created over the same slot.
            TerMedSyncronisation.LöscheFreieZeit(client, terminIDTL, terMedBehandlerID, pwd);
            TerMedSyncronisation.SetzeFreieZeit(client, new Zeitabschnitt(datum, gesamtVon, gesamtBis), terMedBehandlerID, pwd);
            TerMedLog.TLSyncReport("Termin {0} ({1}) bei TerMed gelöscht und Zeit freigegeben", belegteTermineID, terminIDTL);
        }

        public static void TerminBeiTerMedVerlegen(HttpClient client, int newDate, int newVon, int newBis, int altDatum, int altVon, int altBis,
            int belterminIdNachUmlegung, string terminIDTL, int terMedBehandlerID, string pwd, SqlConnection conn)
        {
            // The event at the new slot is set to Booked under the appointment's id, and then the
            // old slot is published as free again.
            TerMedSyncronisation.AktualisiereFreieZeit(client, new Zeitabschnitt(newDate, newVon, newBis), CalDavStatus.Booked, terMedBehandlerID, pwd, terminIDTL);
            TerMedSyncronisation.SetzeFreieZeit(client, new Zeitabschnitt(altDatum, altVon, altBis), terMedBehandlerID, pwd);
            TerMedLog.TLSyncReport("Termin {0} ({1}) bei TerMed verlegt", belterminIdNachUmlegung, terminIDTL);
        }

        public static void StorniereTerMedTermin(string uuidTermin, int behandlerId, int terminRevision, int flagsMO, int all)
        {
            // Credentials are read per call, and each cancellation uses its own client.
            var ap = TerMedAccessParams.Decrypt(TerMedAccount.ReadAndApply());
            using (var client = TerMedSyncronisation.GetHttpClient(behandlerId, ap.Pwd, ap.TimeoutInSekunden))
                TerMedSyncronisation.LöscheFreieZeit(client, uuidTermin, behandlerId, ap.Pwd);
            // Revision, flags and the last argument only appear in the log line.
            TerMedLog.TLSyncReport("Termin {0} bei TerMed storniert (Revision {1}, Flags {2}, alle {3})", uuidTermin, terminRevision, flagsMO, all);
        }

        public static void TermineBeiTerMedStornieren(SqlConnection connection, string pwd, int timeoutInSekunden, OnlineTermineAbgleichenContainer termineContainer)
        {
            foreach (string uid in termineContainer.ZuStornierendeOnlineTermine)
            {
                // Uids unknown to the database are skipped. The doctor id comes from the stored
                // calendar.
                var cal = TerMedDBHelper.GibEinzelnenTerMedCalendar(connection, uid);
                if (cal == null) continue;
                StorniereTerMedTermin(uid, cal.DoctorsId, 0, 0, 0);
            }
        }

        /// <summary>
        /// True, wenn der Termin bei TerMed storniert wurde; dann ist er in der Datenbank als gelöscht vermerkt.
        /// </summary>
        public static bool ÜberprüfeTerMedStatusUndBehandleStornos(SqlConnection sqlConn, TerMedCalendar tmCalendar)
        {
            // Three cancellation statuses count here. CancelInProgress is not one of them,
            // although WandleInTerminlandStatus maps it to ProviderCanceled.
            bool storniert = tmCalendar.Status == CalDavStatus.CanceledByPatient || tmCalendar.Status == CalDavStatus.CanceledByDoctor || tmCalendar.Status == CalDavStatus.Cancelled;
            if (storniert)
            {
                // Every TerminlandTermine row with this uid is set to Storniert. When there is
                // none, nothing changes, but true is still returned.
                using (var cmd = new SqlCommand("update TerminlandTermine set Status = @status where TerminIdTL = @uid", sqlConn))
                {
                    cmd.Parameters.AddWithValue("@status", (int)TerminlandTerminStatus.Storniert);
                    cmd.Parameters.AddWithValue("@uid", tmCalendar.Uid);
                    cmd.ExecuteNonQuery();
                }
            }
            return storniert;
        }

        public static void UpdateSyncTokenVorFreieZeitenIf(HttpClient client, SqlConnection sqlConn, int doktorId, TerMedSyncSettings syncSettings)
        {
            // A token is fetched and stored only when no settings or no token exist, and an
            // existing token is kept.
            if (syncSettings == null || string.IsNullOrEmpty(syncSettings.SyncTokenVorFreieZeiten))
                TerMedDBHelper.UpdateSyncTokenVorFreieZeiten(sqlConn, doktorId, TerMedSyncronisation.GetSyncToken(client, doktorId));
        }

        /// <summary>
        /// Wird ein Standardtermin eines gematchten Behandlers gelöscht, geht seine Zeit wieder als frei an TerMed.
        /// </summary>
        public static void UpdateTerMedZeitenBeiLöschenEinesStdTerminsIf(dalvoTo.clBelegteTermine belTermin, OnlineTerminOptions options, SqlConnection conn,
            dalvoTo.claaTerminvergabe masterDatabase, dalvoTo.clAdminTool adminTool)
        {
            // The appointment's day is both start and end, and its PersonID is the scheduler
            // person. Only that day's free times are sent again, in TerMed mode and for a matched
            // person.
            ÜbermittleFreieZeitenVonBisDatumIf(belTermin.Datum, belTermin.Datum, belTermin.PersonID, options, conn, masterDatabase, adminTool);
        }
    }
}
