/*
 * Loads appointment days from the SQL database into the per-day cache mDates and answers queries
 * that the cache alone cannot answer. Each method opens its own connection through Oeffne, which
 * uses the non-ADODB connection string of mProviderString. LadeTag reads the non-deleted master
 * rows of one day, ordered by GesamtVon, and builds booked appointments together with their master
 * records. It then replaces that day's cache entry under a lock. The patient and recall queries
 * first ask the database which days hold matching rows, take each such day from mDates when
 * ContainsDate reports it or load it otherwise, and filter that day in memory to collect XML
 * strings. CreateResult runs one of three fixed queries and appends each row as a string.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using de.syriRia.Diagnostics;
using dalvoTo;
using syvaVikKernelV310S;

namespace de.syriRia.Terminplaner
{
    /// <summary>
    /// Laden der Tage in den Termin-Cache und die Abfragen, die nicht aus dem Cache beantwortet werden.
    /// </summary>
    public partial class clDates
    {
        /// <summary>
        /// Returns an already opened connection; the caller owns it and disposes it through using.
        /// </summary>
        private SqlConnection Oeffne()
        {
            var conn = new SqlConnection(mProviderString.NonADODBConnectionString);
            conn.Open();
            return conn;
        }

        /// <summary>
        /// Lädt die belegten Termine des Tages (mit Master und Personal) aus der Datenbank in den Cache.
        /// </summary>
        public clDate LadeTag(int datum)
        {
            var date = new clDate();
            var patLoader = new PatientOrtGetter(mProviderString);
            using (var conn = Oeffne())
            using (var cmd = new SqlCommand("select * from BelTermineMaster where Datum = @datum and isnull(geloescht, 0) = 0 order by GesamtVon", conn))
            {
                cmd.Parameters.AddWithValue("@datum", datum);
                colBelegteTermine col = new colBelegteTermine();
                var master = new List<clBelTermineMaster>();
                using (var reader = cmd.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        int id = Convert.ToInt32(GibReaderInhaltZuFeldName("BelegteTermineID", reader));
                        LadeBelegtenTerminSQL(reader, ref col, id);
                        // Master records are collected in reader order so that each can be matched
                        // by position to the appointment added to col from the same row.
                        LadeBelegtNewMasterTerminSQL(reader, out clBelTermineMaster m);
                        master.Add(m);
                    }
                }
                // Pairs col entries with master by index, which relies on col enumerating in
                // insertion order with exactly one entry per row; a null master is skipped, so
                // that appointment gets no master record.
                int i = 0;
                foreach (clBelegteTermine termin in col)
                {
                    clBelTermineMaster m = master[i++];
                    if (m != null)
                        termin.set_BelNewTerminMaster(ref m);
                    date.RefreshTermin(termin, patLoader);
                }
            }
            // The lock guards mDates against concurrent access, and the new day replaces any older
            // cached version.
            lock (mDates)
                mDates[datum] = date;
            return date;
        }

        public void LadeTagesDatennew(int vonDatum, int bisDatum)
        {
            // Both bounds are inclusive and every day is read from the database again, even if
            // already cached; for example, 3 to 5 calls LadeTag three times.
            for (int tag = vonDatum; tag <= bisDatum; tag++)
                LadeTag(tag);
        }

        private List<int> Tage(string sql, params object[] werte)
        {
            var tage = new List<int>();
            using (var conn = Oeffne())
            using (var cmd = new SqlCommand(sql, conn))
            {
                for (int i = 0; i < werte.Length; i++)
                    cmd.Parameters.AddWithValue("@p" + i, werte[i]);
                using (var reader = cmd.ExecuteReader())
                    while (reader.Read())
                        tage.Add(Convert.ToInt32(reader.GetValue(0)));
            }
            return tage;
        }

        /// <summary>
        /// Die Termine des Patienten (patientId) zwischen von und bis, als XML aus dem Cache.
        /// </summary>
        public List<string> GetPatientenIdAlleTermineXML(int von, int bis, int patientId)
        {
            var result = new List<string>();
            // Only days with at least one matching row are visited, so days without this patient
            // are neither loaded nor scanned.
            foreach (int tag in Tage("select distinct Datum from BelTermineMaster where PatientenId = @p0 and Datum between @p1 and @p2 and isnull(geloescht, 0) = 0", patientId, von, bis))
            {
                // Days that are not cached are loaded by LadeTag, which also stores them in
                // mDates.
                clDate date = ContainsDate(tag) ? mDates[tag] : LadeTag(tag);
                foreach (clTermin t in date.BelegteTermine.Values.Where(t => t.PatientID == patientId))
                    result.AddRange(t.XML);
            }
            return result;
        }

        /// <summary>
        /// Die Recall-Termine (ArtVergabe "R") zwischen von und bis, die noch nicht ausgeführt sind.
        /// </summary>
        public List<string> GetRecallTermineXML(int von, int bis)
        {
            var result = new List<string>();
            // ids holds the matching appointment IDs, while tage holds each affected day once
            // because it is a set.
            var ids = new HashSet<int>();
            using (var conn = Oeffne())
            using (var cmd = new SqlCommand("select BelegteTermineID, Datum from BelTermineMaster where ArtVergabe = 'R' and isnull(RecallAusgefuehrt, 0) = 0 and Datum between @von and @bis", conn))
            {
                cmd.Parameters.AddWithValue("@von", von);
                cmd.Parameters.AddWithValue("@bis", bis);
                var tage = new HashSet<int>();
                using (var reader = cmd.ExecuteReader())
                    while (reader.Read())
                    {
                        ids.Add(Convert.ToInt32(reader.GetValue(0)));
                        tage.Add(Convert.ToInt32(reader.GetValue(1)));
                    }
                foreach (int tag in tage)
                {
                    clDate date = ContainsDate(tag) ? mDates[tag] : LadeTag(tag);
                    // Filters the day's dictionary by key against the collected IDs, so only the
                    // recall appointments of that day add their XML.
                    foreach (var t in date.BelegteTermine.Where(t => ids.Contains(t.Key)))
                        result.AddRange(t.Value.XML);
                }
            }
            return result;
        }

        /// <summary>
        /// Statistik (Termine je Tag: "Datum;Anzahl"), Gelöschte (IDs gelöschter Termine) zwischen parameters[0] und [1];
        /// KombiMasterAbDatum: IDs der Kombi-Termine ab parameters[0].
        /// </summary>
        private void CreateResult(List<string> result, SqlAbfrage abfrage, object[] parameters)
        {
            // The default branch covers KombiMasterAbDatum and any other enum value.
            string sql;
            switch (abfrage)
            {
                case SqlAbfrage.Statistik:
                    sql = "select Datum, count(*) from BelTermineMaster where Datum between @p0 and @p1 and isnull(geloescht, 0) = 0 group by Datum order by Datum";
                    break;
                case SqlAbfrage.Geloeschte:
                    sql = "select BelegteTermineID from BelTermineMaster where Datum between @p0 and @p1 and geloescht = 1 order by Datum";
                    break;
                default:
                    sql = "select BelegteTermineID from BelTermineMaster where Datum >= @p0 and isnull(KombMasterId, '') <> '' and isnull(geloescht, 0) = 0 order by Datum";
                    break;
            }
            using (var conn = Oeffne())
            using (var cmd = new SqlCommand(sql, conn))
            {
                // At most two parameters are bound, each converted through ToString and
                // Int32.Parse, so a non-numeric value throws FormatException; the
                // KombiMasterAbDatum query uses only @p0.
                for (int i = 0; i < parameters.Length && i < 2; i++)
                    cmd.Parameters.AddWithValue("@p" + i, Int32.Parse(parameters[i].ToString()));
                using (var reader = cmd.ExecuteReader())
                    while (reader.Read())
                        result.Add(reader.FieldCount > 1 ? reader.GetValue(0) + ";" + reader.GetValue(1) : Convert.ToString(reader.GetValue(0)));
            }
        }
    }
}
