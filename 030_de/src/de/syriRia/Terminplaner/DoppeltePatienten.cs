/*
 * Merges duplicate patient records. Patients sharing PatName, Vorname, GeburtsdatumZahl and a
 * non-negative IdExtern form a group, and the member with the highest PatId is kept. Each other
 * member's booked appointments are moved to the kept patient through delegates supplied by the
 * caller, and once all of them have moved, that member is marked deleted by making its IdExtern
 * negative. Zusammenführen wraps the work with timing and error logging; DoZusammenführen opens
 * its own connection and walks groups, members and appointments; LogAbschlussbericht then recounts
 * duplicates and patients to check the result. All progress goes to a daily log file in a
 * DoppeltePatienten folder.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Data.SqlClient;
using dalvoTo;
using System.IO;
using de.syriRia.Common;
using de.syriRia.Settings;

namespace de.syriRia.Terminplaner
{
    public static class DoppeltePatienten
    {
        /// <summary>
        /// Cached log folder path, filled on the first access of LogFolder.
        /// </summary>
        private static string mLogFolder;

        /// <summary>
        /// The delegates provide access to appointment storage: query booked appointments, turn the
        /// XML result into objects, load a patient and write an updated appointment. Any exception
        /// is logged in full and rethrown. The finally block logs the elapsed time between blank
        /// lines, even after a failure.
        /// </summary>
        public static void Zusammenführen(string connStr, claaTerminvergabe terminVergabe, Action<List<string>, Object[], SqlAbfrage> GibBelegteTermine, Func<List<string>, List<clBelegteTermine>> GibBelegteTermineVonXml,
            Func<int, clPatient> LadePatient, Func<string, string, bool> UpdateBelegtenTermin)
        {
            var sw = new Stopwatch();
            sw.Start();
            try
            {
                DoZusammenführen(connStr, terminVergabe, GibBelegteTermine, GibBelegteTermineVonXml, LadePatient, UpdateBelegtenTermin);
            }
            catch (Exception ex)
            {
                Log(ex.ToString());
                throw;
            }
            finally
            {
                sw.Stop();
                Log(null);
                // Minutes are the floored total minutes, and seconds are the floored total seconds
                // modulo 60: 125.7 s gives 2 Min., 5 Sek.
                Log(string.Format("Benötigte Zeit: {0} Min., {1} Sek.", Math.Round(Math.Floor(sw.Elapsed.TotalMinutes)), Math.Floor(sw.Elapsed.TotalSeconds) % 60));
                Log(null);
            }
        }

        private static void DoZusammenführen(string connStr, claaTerminvergabe terminVergabe, Action<List<string>, Object[], SqlAbfrage> GibBelegteTermine, Func<List<string>, List<clBelegteTermine>> GibBelegteTermineVonXml,
            Func<int, clPatient> LadePatient, Func<string, string, bool> UpdateBelegtenTermin)
        {
            int indent = 0;
            Log(null);
            Log("Zusammenführung doppelter Patienten in der Datenbank", indent);
            Log(null, indent);

            // conn serves only the direct SQL reads here. Appointments and patients are loaded and
            // written through the delegates and clPatient.Speichere.
            using (var conn = new SqlConnection(connStr))
            {
                conn.Open();
                Log("Datenbank '" + conn.DataSource + "/" + conn.Database + "' wurde geöffnet.", indent);

                var duplicateGroups = GetDuplicatePatientGroups(conn);
                Log(string.Format("Es gibt {0} externe Patienten-Ids mit Doppelungen.", duplicateGroups.Count), indent);

                // Counted before any change so the final report can compare it with the count
                // afterwards.
                var patientCountBefore = GetPatientCount(conn);

                // PatientsAffected comes from a window sum that is the same in every row, so the
                // first group is enough; with no groups it is 0.
                var patientsAffected = duplicateGroups.Count > 0 ? duplicateGroups[0].PatientsAffected: 0;
                Log(string.Format("Von Doppelungen betroffene Patienten insgesamt: {0}.", patientsAffected));

                var ctrPatientGroups = 0;

                indent += 2;

                foreach (var pat in duplicateGroups)
                {
                    // The group's highest PatId is the target. It is loaded once, and every
                    // appointment of the group is attached to this object.
                    var patToKeep = LadePatient(pat.PatIdMax);
                    Log(string.Format("Patienten-Gruppe extId {0}: {1} identische Patienten. Ziel-PatientId: {2}...", pat.ExtId, pat.Count, pat.PatIdMax), indent);
                    // The members are queried again. Since the target is excluded, the list
                    // normally has Count - 1 entries, and the log shows both numbers.
                    List<int> patIdsToMerge = GetPatIdsToMerge(conn, pat);

                    Log(string.Format("Es gibt {0} Patienten mit extId {1}.", patIdsToMerge.Count, pat.ExtId), indent);

                    var ctrPatIdsToMerge = patIdsToMerge.Count;
                    int ctrMergedPatIds = 0;

                    indent += 2;

                    foreach (var patIdToMerge in patIdsToMerge)
                    {
                        Log(string.Format("Zusammenführung Patient Id {0} nach Id {1}...", patIdToMerge, pat.PatIdMax), indent);

                        var belegtTermine = GibBelegteTermineRürPatient(GibBelegteTermine, GibBelegteTermineVonXml, patIdToMerge);
                        indent += 2;
                        var ctrTermine = belegtTermine.Count;
                        if (ctrTermine > 0)
                            Log(string.Format("Insgesamt {0} Termine werden vom Patienten {1} zum Patienten {2} umgehängt...", ctrTermine, patIdToMerge, pat.PatIdMax), indent);
                        else
                            Log(string.Format("Keine Termine werden vom Patienten {0} umzuhängen.", patIdToMerge), indent);

                        // Counts appointments the update delegate accepted; a rejected one is
                        // logged with its master id and the loop goes on.
                        int ctrSuccess = 0;
                        foreach (var bel in belegtTermine)
                        {
                            if(HängeTerminZuPatient(bel, patToKeep, terminVergabe, UpdateBelegtenTermin))
                                ctrSuccess++;
                            else
                                Log(string.Format("Der Termin für das Update wurde nicht gefunden (BelTermineMaster-Id {0}).", bel.get_BelNewTerminMaster().get_BelegteTermineID()), indent);
                        }

                        indent -= 2;

                        // A member is marked deleted only when every appointment was moved. A
                        // member without appointments (0 == 0) is deleted at once; otherwise it
                        // stays and its group counts as incomplete.
                        if (ctrSuccess == ctrTermine)
                        {
                            LöschePatient(patIdToMerge, LadePatient, indent);
                            ctrMergedPatIds += 1;
                        }
                        else
                        {
                            Log(string.Format("Es konnten nicht alle Termine vom Patienten {0} zum Patienten {1} umgehängt werden.", patIdToMerge, pat.PatIdMax), indent);
                        }
                    }

                    indent -= 2;

                    // A group counts as merged only if every member was marked deleted.
                    if (ctrMergedPatIds == ctrPatIdsToMerge)
                    {
                        ctrPatientGroups += 1;
                        Log(string.Format("Es wurden alle Patienten mit ext Id {0} zusammengeführt.", pat.ExtId), indent);
                    }
                    else
                    {
                        Log(string.Format("Es konnten nicht alle Patienten mit ext Id {0} zusammengeführt werden.", pat.ExtId), indent);
                    }
                }

                indent -= 2;
                LogAbschlussbericht(indent, conn, duplicateGroups, patientCountBefore, patientsAffected, ctrPatientGroups);
            }
        }

        /// <summary>
        /// Reports whether every group was merged, then reads the duplicate groups and the patient
        /// count again. The new count is checked against patientCountBefore minus the affected
        /// patients plus one kept patient per group.
        /// </summary>
        private static void LogAbschlussbericht(int indent, SqlConnection conn, List<DuplicatePatientGroup> duplicateGroups, int patientCountBefore, int patientsAffected, int ctrPatientGroups)
        {
            if (ctrPatientGroups < duplicateGroups.Count)
                Log("Es wurden nicht alle Patienten mit identischer Ext-Id zusammengeführt.", indent);
            else
                Log("Es wurden alle Patienten mit identischer Ext-Id zusammengeführt.", indent);

            Log(null, indent);

            Log("Abschließend wird geprüft, ob und wieviele Doppelungen es noch gibt.", indent);

            var duplicateGroupsAfter = GetDuplicatePatientGroups(conn);
            Log(string.Format("Anzahl Doppelungen: {0}.", duplicateGroupsAfter.Count), indent);
            
            var patientCountAfter = GetPatientCount(conn);
            // Each group should shrink to its one kept patient, and deleted members drop out of
            // GetPatientCount through their negative IdExtern. For example, 1000 patients with
            // groups of 3 and 2 (5 affected) should leave 1000 - 5 + 2 = 997.
            var diff = patientCountBefore - patientsAffected + duplicateGroups.Count;
            Log("Prüfung der Anzahl Patienten nachher:");
            Log(string.Format("Anzahl Doppelungen vorher: {0}", duplicateGroups.Count), indent + 2);
            Log(string.Format("Anzahl betroffener Patienten: {0}", patientsAffected), indent + 2);
            Log(string.Format("Patienten vorher: {0}", patientCountBefore), indent + 2);
            Log(string.Format("Anzahl Doppelungen nachher: {0}", duplicateGroupsAfter.Count), indent + 2);
            Log(string.Format("Patienten nachher: {0}", patientCountAfter), indent + 2);
            Log(string.Format("Differenz: {0}", diff), indent + 2);
            if (patientCountAfter == diff)
            {
                Log("Die Anzahl Patienten nachher ist wie erwartet.");
            }
            else
            {
                Log("Unstimmigkeit: Anzahl Patienten nachher ist nicht wie erwartet.");
            }
            Log(null, indent);
            Log("Ergebnis:", indent);
            if (duplicateGroupsAfter.Count == 0)
            {
                Log("Alle doppelten Patienten wurden zusammengeführt.", indent);
            }
            else
            {
                Log(string.Format("Es gibt weiterhin {0} externe Patienten-Ids mit Doppelungen.", duplicateGroupsAfter.Count), indent);
            }
        }

        /// <summary>
        /// Marks a merged patient deleted through IdExtern: a positive id changes sign (4711
        /// becomes -4711), and 0 becomes -1. A negative value falls outside the IdExtern &gt;= 0
        /// filters of GetDuplicatePatientGroups and GetPatientCount, so the patient drops out of
        /// both.
        /// </summary>
        private static void LöschePatient(int patIdToMerge, Func<int, clPatient> LadePatient, int logIndent)
        {
            var pat = LadePatient(patIdToMerge);
            if (pat.IdExtern > 0)
                pat.IdExtern = -pat.IdExtern;
            else
                pat.IdExtern = -1;
            pat.Speichere();
            Log(String.Format("Patient {0} wurde als gelöscht markiert.", patIdToMerge), logIndent);
        }

        /// <summary>
        /// Points both the appointment and its master record at the target patient, setting its
        /// PatId and the name "PatName Vorname" on each. Both objects are then turned into XML by
        /// WandleObjectInXMLString and passed to UpdateBelegtenTermin, whose result is returned;
        /// the caller logs false as an appointment not found.
        /// </summary>
        private static bool HängeTerminZuPatient(clBelegteTermine bel, clPatient patient, claaTerminvergabe terminVergabe, Func<string, string, bool> UpdateBelegtenTermin)
        {
            var patName = patient.PatName + " " + patient.Vorname;
            bel.set_PatName(ref patName);
            var patId = patient.PatId;
            // The setters take their values by ref, which is why each value goes through a local
            // variable.
            bel.set_PatientenId(ref patId);
            patId = patient.PatId;
            bel.get_BelNewTerminMaster().set_PatientenId(ref patId);
            patName = patient.PatName + " " + patient.Vorname;
            bel.get_BelNewTerminMaster().set_PatName(ref patName);

            object belObject = bel;
            var bool1 = true;
            var query1 = terminVergabe.WandleObjectInXMLString(ref belObject, ref bool1);
            object masterObject = bel.get_BelNewTerminMaster();
            var bool2 = true;
            var query2 = terminVergabe.WandleObjectInXMLString(ref masterObject, ref bool2);
            return UpdateBelegtenTermin(query1, query2);
        }

        /// <summary>
        /// Passes the patient id and the value of DB_BEN_Utility.GetDBDate("H") as query values
        /// with the PatientenId query kind. GibBelegteTermine fills the parameters list, and
        /// GibBelegteTermineVonXml then turns that list into appointment objects.
        /// </summary>
        private static List<clBelegteTermine> GibBelegteTermineRürPatient(Action<List<string>, Object[], SqlAbfrage> GibBelegteTermine, Func<List<string>, List<clBelegteTermine>> GibBelegteTermineVonXml, int patIdToMerge)
        {
            var parameters = new List<string>();
            var dbDate = DB_BEN_Utility.GetDBDate("H");
            Object[] objErg = { patIdToMerge, dbDate };
            GibBelegteTermine(parameters, objErg, SqlAbfrage.PatientenId);
            return GibBelegteTermineVonXml(parameters);
        }

        /// <summary>
        /// Selects every PatId of the group except the target by matching name, first name, birth
        /// number and external id. The names go in as parameters, and the numbers are formatted
        /// into the text.
        /// </summary>
        private static List<int> GetPatIdsToMerge(SqlConnection conn, DuplicatePatientGroup pat)
        {
            List<int> patIdsToMerge = new List<int>();
            using (var command = new SqlCommand(string.Format("Select PatId from Patienten where patId <> {0}" +
                " And PatName = @name And Vorname = @vorname And GeburtsdatumZahl = {1} And IdExtern = {2}",
                pat.PatIdMax, pat.Geburtsdatum, pat.ExtId), conn))
            {
                command.Parameters.AddWithValue("@name", pat.Name);
                command.Parameters.AddWithValue("@vorname", pat.Vorname);
                using (var reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        patIdsToMerge.Add(reader.GetInt32(0));
                    }
                }
            }
            return patIdsToMerge;
        }

        /// <summary>
        /// One duplicate group as read by GetDuplicatePatientGroups.
        /// </summary>
        private struct DuplicatePatientGroup
        {
            public string Name { get; private set; }
            public string Vorname { get; private set; }
            public int Geburtsdatum { get; private set; }
            public int PatIdMax { get; private set; }
            public int ExtId { get; private set; }
            public int Count { get; private set; }
            /// <summary>
            /// Carries the same value in every group: the total number of patients across all
            /// duplicate groups.
            /// </summary>
            public int PatientsAffected { get; set; }
            /// <param name="numberAffectedPatients">Gesamtzahl der betroffenen Patienten. 
            /// Zur Prüfung nach der Zusammenführung.</param>
            public DuplicatePatientGroup(string name, string vorname, int geburtsdatum, int patIdMax, int extId, int count, 
                int numberAffectedPatients)
            {
                Name = name;
                Vorname = vorname;
                Geburtsdatum = geburtsdatum;
                PatIdMax = patIdMax;
                ExtId = extId;
                Count = count;
                PatientsAffected = numberAffectedPatients;
            }
        }

        /// <summary>
        /// Groups non-deleted patients (IdExtern not NULL and &gt;= 0) by name, first name, birth
        /// number and external id, and keeps groups with more than one row, largest first. cnt is
        /// the group size and patId the highest PatId. SUM(COUNT(*)) OVER () adds the sizes of all
        /// remaining groups, so groups of 3 and 2 give 5 in every row.
        /// </summary>
        private static List<DuplicatePatientGroup> GetDuplicatePatientGroups(SqlConnection conn)
        {
            var duplicateGroups = new List<DuplicatePatientGroup>();
            using (var command = new SqlCommand("Select PatName, Vorname, GeburtsdatumZahl, IdExtern, Count(*) as cnt, max(patid) as patId, SUM(COUNT(*)) OVER () as numberaffectePatients" +
                " from Patienten where IdExtern IS NOT NULL And IdExtern >= 0" +
                " Group by PatName, Vorname, GeburtsdatumZahl, IdExtern having count(*) > 1 order by cnt desc", conn))
            {
                using (var reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        var name = reader.GetString(0);
                        var vorname = reader.GetString(1);
                        var gebDat = reader.GetInt32(2);
                        var extId = reader.GetInt32(3);
                        var cnt = reader.GetInt32(4);
                        var patId = reader.GetInt32(5);
                        var numberAffectedPatients = reader.GetInt32(6);
                        duplicateGroups.Add(new DuplicatePatientGroup(name, vorname, gebDat, patId, extId, cnt, numberAffectedPatients));
                    }
                }
            }
            return duplicateGroups;
        }

        /// <summary>
        /// Counts non-deleted patients, those with IdExtern &gt;= 0. The value stays -1 only if no
        /// row is read.
        /// </summary>
        private static int GetPatientCount(SqlConnection conn)
        {
            var patientCount = -1;
            using (var command = new SqlCommand("Select Count(*) from Patienten where IdExtern >= 0", conn))
            {
                using (var reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        patientCount = reader.GetInt32(0);
                        break;
                    }
                }
            }
            return patientCount;
        }

        private static void Log(string msg)
        {
            Log(msg, 0);
        }

        /// <summary>
        /// Appends one line per call to a file named year-month-day plus
        /// "_DoppeltePatientenZusammenführen.log". The name is rebuilt on every call from
        /// DateTime.Today, so a run that crosses midnight writes to two files.
        /// </summary>
        private static void Log(string msg, int indent)
        {
            var logFilename = string.Format("{0:0000}-{1:00}-{2:00}_{3}.log", DateTime.Today.Year, DateTime.Today.Month, DateTime.Today.Day, "DoppeltePatientenZusammenführen");
            var p = Path.Combine(LogFolder, logFilename);

            string indentStr = new String(' ', indent);
            var today = DateTime.Today.ToShortDateString() + ", " + DateTime.Now.ToShortTimeString();
            // A null or empty message writes a blank line. Otherwise the indent spaces come first,
            // then today's date with the current time, then the message.
            var logStr = string.IsNullOrEmpty(msg) ? null : indentStr + today + ": " + msg;

            File.AppendAllLines(p, new string[] { logStr });
        }

        /// <summary>
        /// On first use, builds the folder under Common.Utility.GetFolderPath() and creates it if
        /// it is missing; later calls return the cached path.
        /// </summary>
        private static string LogFolder
        {
            get
            {
                if (string.IsNullOrEmpty(mLogFolder))
                {
                    mLogFolder = Path.Combine(Common.Utility.GetFolderPath(), "DoppeltePatienten");
                    if (!Directory.Exists(mLogFolder))
                    {
                        Directory.CreateDirectory(mLogFolder);
                    }
                }
                return mLogFolder;
            }
        }
    }
}
