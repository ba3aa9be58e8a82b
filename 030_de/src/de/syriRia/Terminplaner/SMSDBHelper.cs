/*
 * Database and file access for the SMS appointment reminders. GibTermineInXTagen reads the
 * appointments of one target day together with the patient fields an SMS needs. After sending,
 * BelTermineMasterUndCashUndHistorieAktualisieren writes each flagged appointment's sent value
 * back, hands its booked rows to the cache callback and appends an SMSHistory row. GibReport reads
 * those rows back as semicolon-separated lines. Settings are an XML file handled by EMailHelper,
 * and the database methods run on a connection the caller has opened. Dates are the integer day
 * numbers of DB_BEN_Utility.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using de.syriRia.Settings;

namespace de.syriRia.Terminplaner
{
    /// <summary>
    /// Datenbankzugriffe des SMS-Versands: Einstellungen (SMSSettings.xml im Programmordner), die zu erinnernden Termine,
    /// der Vermerk des Versands an den Terminen und die Historie (Tabelle SMSHistory), aus der der Report gelesen wird.
    /// </summary>
    public static class SMSDBHelper
    {
        private const string SettingsFile = "SMSSettings.xml";

        /// <summary>
        /// LiesBelegtenTermin and LiesTermin read these columns by ordinal: 0 to 6 come from
        /// BelTermineMaster and 7 to 13 from Patienten, so reordering the list breaks both readers.
        /// isnull turns a never-set SMSVersendet into 0.
        /// </summary>
        private const string TerminSpalten = "m.BelegteTermineID, m.Datum, m.GesamtVon, m.GesamtBis, m.MethodeID, m.PatientenId, isnull(m.SMSVersendet, 0), "
            + "p.PatName, p.Vorname, p.Geschlecht, p.Handy, p.IdExtern, p.Privat, p.KeineSMSVersenden";

        public static SMSSettings ReadSMSSettingsOrDefault(SqlConnection sqlConn)
        {
            // When LadeXml returns null, the built-in defaults are used.
            return EMailHelper.LadeXml<SMSSettings>(SettingsFile) ?? SMSSettings.DefaultSettings;
        }

        public static void SaveSMSSettings(SMSSettings settings, SqlConnection sqlConn)
        {
            EMailHelper.SpeichereXml(SettingsFile, settings);
        }

        private static dalvoTo.clBelegteTermine LiesBelegtenTermin(SqlDataReader r)
        {
            dalvoTo.clBelegteTermine t = new dalvoTo.clBelegteTermine();
            t.BelegteTermineID = r.GetInt32(0);
            t.Datum = r.GetInt32(1);
            // Convert.ToInt16 accepts any numeric column type but throws OverflowException for
            // values above 32767.
            t.GesamtVon = Convert.ToInt16(r.GetValue(2));
            t.GesamtBis = Convert.ToInt16(r.GetValue(3));
            t.MethodeID = r.GetInt32(4);
            t.PatientenId = r.GetInt32(5);
            return t;
        }

        private static SMSTermin LiesTermin(SqlDataReader r)
        {
            var t = new SMSTermin();
            // The list starts with the single row just read, and BelegteTermineNachladen may
            // replace it later.
            t.BelegteTermine = new List<dalvoTo.clBelegteTermine> { LiesBelegtenTermin(r) };
            // Uhrzeit is the start time GesamtVon, and the master id is the row's
            // BelegteTermineID.
            t.TerminData = new TerminData { BelTermineMasterID = r.GetInt32(0), Datum = r.GetInt32(1), Uhrzeit = Convert.ToInt32(r.GetValue(2)), MethodeID = r.GetInt32(4) };
            t.SMSVersendetDBFeld = Convert.ToInt32(r.GetValue(6));
            t.Empfänger = new SMSEmpfängerData(Convert.ToString(r.GetValue(7)), Convert.ToString(r.GetValue(8)), Convert.ToString(r.GetValue(9)), Convert.ToString(r.GetValue(10)));
            // A NULL external id becomes 0. The patient id is read without a null check.
            t.Patient = new PatientData(r.GetInt32(5), r.IsDBNull(11) ? 0 : Convert.ToInt32(r.GetValue(11)));
            // NULL in Privat or KeineSMSVersenden counts as false.
            t.PrivatPatient = !r.IsDBNull(12) && Convert.ToBoolean(r.GetValue(12));
            t.KeineSMSVersenden = !r.IsDBNull(13) && Convert.ToBoolean(r.GetValue(13));
            // The report date is the day of reading, not the appointment day.
            t.ReportInfo = new SMSReportInfo { Datum = DB_BEN_Utility.Today };
            return t;
        }

        /// <summary>
        /// Die nicht gelöschten Termine in genau tageVorTermin Tagen, mit den Angaben des Patienten.
        /// </summary>
        public static IEnumerable<SMSTermin> GibTermineInXTagen(SqlConnection conn, int tageVorTermin)
        {
            var result = new List<SMSTermin>();
            using (var cmd = new SqlCommand("select " + TerminSpalten + " from BelTermineMaster m join Patienten p on p.PatId = m.PatientenId "
                + "where m.Datum = @datum and isnull(m.geloescht, 0) = 0 order by m.GesamtVon", conn))
            {
                // Target day = today's day number plus tageVorTermin, so 2 selects appointments
                // two days ahead and 0 selects today's. Rows come sorted by start time.
                cmd.Parameters.AddWithValue("@datum", DB_BEN_Utility.Today + tageVorTermin);
                using (var reader = cmd.ExecuteReader())
                    while (reader.Read())
                        result.Add(LiesTermin(reader));
            }
            return result;
        }

        /// <summary>
        /// Liest den belegten Termin der SMS neu, damit der aktuelle Stand an Cache und Clients geht.
        /// </summary>
        public static void BelegteTermineNachladen(SMSTermin termin, SqlConnection conn)
        {
            var liste = new List<dalvoTo.clBelegteTermine>();
            // Reuses TerminSpalten but reads only ordinals 0 to 5. The list is replaced even when
            // empty, so an appointment no longer in the table leaves no rows for the cache
            // refresh.
            using (var cmd = new SqlCommand("select " + TerminSpalten + " from BelTermineMaster m join Patienten p on p.PatId = m.PatientenId where m.BelegteTermineID = @id", conn))
            {
                cmd.Parameters.AddWithValue("@id", termin.TerminData.BelTermineMasterID);
                using (var reader = cmd.ExecuteReader())
                    while (reader.Read())
                        liste.Add(LiesBelegtenTermin(reader));
            }
            termin.BelegteTermine = liste;
        }

        public static void HistorieErgänzen(SqlConnection conn, SMSTermin termin)
        {
            using (var cmd = new SqlCommand("insert into SMSHistory (BelTermineMasterID, PatId, Datum, Status, Bemerkung, AnzahlZeichen, Mobilnummer) "
                + "values (@id, @pat, @datum, @status, @bemerkung, @zeichen, @mobil)", conn))
            {
                // Each missing part falls back to a default (id and patient 0, today, OK, empty
                // remark, 0 characters, empty number), so a row is inserted even for a partly
                // filled termin.
                cmd.Parameters.AddWithValue("@id", termin.TerminData?.BelTermineMasterID ?? 0);
                cmd.Parameters.AddWithValue("@pat", termin.Patient?.ID ?? 0);
                cmd.Parameters.AddWithValue("@datum", termin.ReportInfo?.Datum ?? DB_BEN_Utility.Today);
                cmd.Parameters.AddWithValue("@status", (int)(termin.ReportInfo?.Status ?? SMSVersendeStatus.OK));
                cmd.Parameters.AddWithValue("@bemerkung", termin.ReportInfo?.Bemerkung ?? "");
                cmd.Parameters.AddWithValue("@zeichen", termin.ReportInfo?.AnzahlZeichen ?? 0);
                cmd.Parameters.AddWithValue("@mobil", termin.Empfänger?.Mobilnummer ?? "");
                cmd.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Vermerkt den Versand an den Terminen, meldet sie dem Termin-Cache und schreibt die Historie der versendeten SMS.
        /// </summary>
        public static void BelTermineMasterUndCashUndHistorieAktualisieren(SqlConnection conn, List<SMSTermin> termine, RefreshTermineCashDelegate refreshTermineCash)
        {
            foreach (var termin in termine)
            {
                // Appointments not flagged for an update get no database write, no cache refresh
                // and no history row.
                if (!termin.BelTerminMasterMussAktualisiertWerden)
                    continue;
                using (var cmd = new SqlCommand("update BelTermineMaster set SMSVersendet = @wert where BelegteTermineID = @id", conn))
                {
                    cmd.Parameters.AddWithValue("@wert", termin.SMSVersendetDBFeld);
                    cmd.Parameters.AddWithValue("@id", termin.TerminData.BelTermineMasterID);
                    // The sent value is written before the cache callback and the history insert,
                    // so both of those see a stored flag.
                    cmd.ExecuteNonQuery();
                }
                // Each booked row goes to the callback with its own date. A null list or a null
                // callback skips this step.
                foreach (var belTermin in termin.BelegteTermine ?? new List<dalvoTo.clBelegteTermine>())
                    refreshTermineCash?.Invoke(belTermin.Datum, belTermin);
                HistorieErgänzen(conn, termin);
            }
        }

        /// <summary>
        /// Die SMS des Tages (timeFilter 0) bzw. der letzten timeFilter Tage: Datum;Mobilnummer;Status;Zeichen;Bemerkung.
        /// </summary>
        public static IEnumerable<string> GibReport(SqlConnection sqlConn, int tagesdatum, int timeFilter, SMSReportType smsStatus)
        {
            var result = new List<string>();
            // A successful report keeps Status 0 and a failed report keeps every other status. Any
            // other report type keeps all rows.
            string sql = "select Datum, Mobilnummer, Status, AnzahlZeichen, Bemerkung from SMSHistory where Datum between @von and @bis"
                + (smsStatus == SMSReportType.ErfolgreichVersendet ? " and Status = 0" : smsStatus == SMSReportType.Fehlgeschlagen ? " and Status <> 0" : "")
                + " order by Datum";
            using (var cmd = new SqlCommand(sql, sqlConn))
            {
                // The range is inclusive: tagesdatum 1000 with timeFilter 7 covers days 993 to
                // 1000, eight days. A negative filter counts as 0, so only that day is returned.
                cmd.Parameters.AddWithValue("@von", tagesdatum - Math.Max(0, timeFilter));
                cmd.Parameters.AddWithValue("@bis", tagesdatum);
                using (var reader = cmd.ExecuteReader())
                    while (reader.Read())
                        result.Add(string.Join(";", DB_BEN_Utility.GetUserDate(Convert.ToInt32(reader[0])), reader[1], (SMSVersendeStatus)Convert.ToInt32(reader[2]), reader[3], reader[4]));
            }
            return result;
        }
    }
}
