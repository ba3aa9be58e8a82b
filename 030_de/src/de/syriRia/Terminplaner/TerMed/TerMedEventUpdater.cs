/*
 * For each TerMed doctor, walks that doctor's booking-affected ranges, grouped by day and then by
 * sort key, and shrinks or deletes the TerMed free-time events each range overlaps. It uses one
 * HttpClient per doctor, shared by all of that doctor's ranges. While walking, it tracks the
 * highest booking id seen and stores it through SyncStatus only when every range was handled.
 * ZeitenBeiTerMedFreibegenFürDatum works the other way round: it queries a day once and posts new
 * free time into the gaps that no event covers.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Net.Http;
using de.syriRia.Settings.TerMed;
using de.syriRia.Settings.TerMed.MOTerminBereiche;

namespace de.syriRia.Terminplaner.TerMed
{
    public static class TerMedEventUpdater
    {

        /// <summary>
        /// The highest booking id handled is written to the database only when all calls succeed,
        /// so a restart after a failure handles the bookings again.
        /// </summary>
        public static void TermineBeiTerMedBlockierenUndDBAktualisieren(SqlConnection sqlConn, string pwd, int cmdTimeoutInSeconds, MOTerminbereicheFürTerMedNachDoktoren moTermine)
        {
            // Zero means nothing to record; the finally block skips the database write in that
            // case.
            var maxBelTermineId = 0;
            var erfolgreich = false;
            try
            {
                foreach (var doctor in moTermine)
                {
                    var kvpBereicheDoctorTag = doctor.Value;
                    var behandlerIdTerMed = doctor.Key;
                    // The client is disposed once this doctor's ranges are done, so it must not be
                    // kept beyond this block.
                    using (var client = TerMedSyncronisation.GetHttpClient(behandlerIdTerMed, pwd, cmdTimeoutInSeconds))
                    {
                        var counter = 0;
                        foreach (var doctorTag in kvpBereicheDoctorTag)
                        {
                            var kvpMOTerminbereicheFürTerMedSortKey = doctorTag.Value;
                            foreach (var doctorSortKey in kvpMOTerminbereicheFürTerMedSortKey)
                            {
                                var zielBereich = doctorSortKey.Value;
                                // Each range triggers its own query of the day's events, so two
                                // ranges on the same day each see the events as changed by the
                                // ones before.
                                LückeIndenTerMedEventsSchaffen(client, behandlerIdTerMed, pwd, zielBereich);
                                counter++;
                                // Running maximum over all doctors: ranges with ids 17, 42 and 30
                                // leave 42.
                                if (zielBereich.MaxBetroffeneBelTermineId > maxBelTermineId) maxBelTermineId = zielBereich.MaxBetroffeneBelTermineId;
                            }
                        }
                        // The counter holds this doctor's handled ranges, not changed events;
                        // TagesReport writes it to both the log and the day report.
                        TerMedLog.TagesReport("Aktualisieren der freien Zeiten bei TerMed für den Online-Behandler {0}: {1} Std-Termine betroffen.", behandlerIdTerMed, counter);
                    }
                }
                // This is reached only after every doctor's loop ends without an exception; that
                // is what the finally block checks.
                erfolgreich = true;
            }
            catch
            {
                throw;
            }
            finally
            {
                // Records the id only when every booking was handled, so none with a lower id is
                // skipped after a failure.
                if (erfolgreich && maxBelTermineId != 0)
                {
                    SyncStatus.LetzteBelTerminMasterIdEintragen(sqlConn, maxBelTermineId);
                }
            }
        }



        public static void ZeitenBeiTerMedFreibegenFürDatum(HttpClient client, string pwd, int behandlerIdTerMed, DateTime datum, List<Zeitabschnitt> inFrageKommendeBereiche)
        {
            // The events are queried once and reused for every candidate range, so all gaps are
            // computed against the day as it was before this call added free time.
            var eventsAmTag = TerMedSyncronisation.QueryFürTag(client, behandlerIdTerMed, pwd, datum);
            foreach (var inFrageKommenderBereich in inFrageKommendeBereiche)
            {
                FülleLückenMitFreierZeit(client, pwd, behandlerIdTerMed, inFrageKommenderBereich, datum, eventsAmTag);
            }
        }

        private static void FülleLückenMitFreierZeit(HttpClient client, string pwd, int behandlerIdTerMed, Zeitabschnitt inFrageKommenderBereich, DateTime datumVon, List<TerMedCalendar> eventsAmTag)
        {
            // Orders the day's events and takes the spans inside the candidate range that no event
            // covers; each span becomes a new free-time event.
            var lücken = AngeordneteZeitabschnitteFürEinenTag.GibAngeordneteTerMedEventsFürEinenTag(datumVon, eventsAmTag).GibLücken(inFrageKommenderBereich);
            foreach (var lücke in lücken)
            {
                TerMedSyncronisation.SetzeFreieZeit(client, lücke, behandlerIdTerMed, pwd);
            }
        }

        public static void LückeIndenTerMedEventsSchaffen(HttpClient client, int doctorIdTerMed, string pwd, MOTerminbereichFürTerMed zielBereich)
        {
            // Wrapping the single range under key 0 makes Fill match the day's events against this
            // one range only.
            var termineAmTag = new MOTerminbereichListeFürTerMed { { 0, zielBereich } };
            var datumVon = de.syriRia.Settings.DB_BEN_Utility.GetDateTime(zielBereich.Datum);
            var terMedEventListe = GibTerMedEventListeMitMOZeitenFürTag(client, pwd, doctorIdTerMed, termineAmTag, datumVon);
            foreach (var terMedEventMitZeiten in terMedEventListe)
            {
                EinzelnesTerMedEventVerkleinernOderLöschenIf(client, doctorIdTerMed, pwd, terMedEventMitZeiten);
            }
        }

        private static TerMedEventListeMitZugehörigenMOZeitabschnitten GibTerMedEventListeMitMOZeitenFürTag(HttpClient client, string pwd, int doctorIdTerMed, MOTerminbereichListeFürTerMed termineAmTag, DateTime from)
        {
            var eventListe = TerMedSyncronisation.QueryFürTag(client, doctorIdTerMed, pwd, from);
            var retVal = new TerMedEventListeMitZugehörigenMOZeitabschnitten(from);
            retVal.Fill(eventListe, termineAmTag);
            return retVal;
        }

        /// <summary>
        /// Sorts the event's matched sections into slots. The first always goes to z1. With two
        /// sections, the second goes to z3. With three, the second goes to z and the third to z3.
        /// Any further sections are ignored. Only events with Status 0 are changed.
        /// </summary>
        private static void EinzelnesTerMedEventVerkleinernOderLöschenIf(HttpClient client, int doctorIdTerMed, string pwd, TerMedEventMitZugehörigenMOZeitabschnitten terMedEventMitZeiten)
        {
            var anz = terMedEventMitZeiten.MOZeitabschnitte.Count;
            ZeitabschnittMitTerMedStatus z1 = null;
            ZeitabschnittMitTerMedStatus z = null;
            ZeitabschnittMitTerMedStatus z3 = null;
            var counter = 0;
            foreach (var kvpMOZeitBereich in terMedEventMitZeiten.MOZeitabschnitte)
            {
                if (counter == 0) z1 = kvpMOZeitBereich.Value;
                else if (anz == 2) z3 = kvpMOZeitBereich.Value;
                else if (counter == 1) z = kvpMOZeitBereich.Value;
                else if (counter == 2) z3 = kvpMOZeitBereich.Value;
                counter++;
            }

            var terMedEvent = terMedEventMitZeiten.TerMedEvent;
            if (terMedEvent.Status == 0)
            {
                if (anz == 1)
                {
                    // A single section whose target is Frei covers the whole event, so the event
                    // is deleted.
                    if (z1.ZielStatus == CalDavStatus.Frei)
                    {
                        TerMedSyncronisation.LöscheFreieZeit(client, terMedEvent.Uid, doctorIdTerMed, pwd);
                    }
                }
                else if (anz == 2)
                {
                    Zeitabschnitt zielMOZeit = null;
                    // With two sections, the event keeps the span of the section opposite the one
                    // whose target is Frei. For example, 8:00–10:00 split at 9:00 with the first
                    // part Frei is updated to 9:00–10:00.
                    if (z1.ZielStatus == CalDavStatus.Frei) zielMOZeit = z3.Zeitabschnitt;
                    else if (z3.ZielStatus == CalDavStatus.Frei) zielMOZeit = z1.Zeitabschnitt;

                    TerMedSyncronisation.AktualisiereFreieZeit(client, zielMOZeit, 0, doctorIdTerMed, pwd, terMedEvent.Uid);
                }
                else if (anz == 3 && z.ZielStatus == CalDavStatus.Frei)
                {
                    TerMedSyncronisation.AktualisiereFreieZeit(client, z1.Zeitabschnitt, 0, doctorIdTerMed, pwd, terMedEvent.Uid);
                    TerMedSyncronisation.SetzeFreieZeit(client, z3.Zeitabschnitt, doctorIdTerMed, pwd);
                }
            }
        }
    }
}
