/*
 * Sends appointment e-mails to patients and keeps what goes with them: settings stored as XML in
 * the program folder, the practice address read from the database, sending through SMTP with
 * calendar attachments, and a report of the sent mails. SendEMailAndDoStuff sends first and only
 * then marks the appointments and notifies the cache and the clients. If sending throws, no
 * database row is changed. GibReport reads back the flag that sending sets.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Mail;
using System.Text;
using System.Xml.Serialization;
using de.syriRia.Settings;

namespace de.syriRia.Terminplaner
{
    /// <summary>
    /// Versand der Termin-E-Mails: Einstellungen (EMailSettings.xml im Programmordner), Praxisangaben, Versand über SMTP,
    /// Vermerk des Versands an den Terminen und der Report darüber.
    /// </summary>
    public static class EMailHelper
    {
        private const string SettingsFile = "EMailSettings.xml";

        internal static T LadeXml<T>(string fileName) where T : class
        {
            // A missing file returns null instead of throwing; ReadEMailSettingsOrSetDefault uses
            // that null to write the defaults.
            string path = Path.Combine(Common.Utility.GetFolderPath(), fileName);
            if (!File.Exists(path))
                return null;
            using (var stream = File.OpenRead(path))
                return (T)new XmlSerializer(typeof(T)).Deserialize(stream);
        }

        internal static void SpeichereXml<T>(string fileName, T value)
        {
            string path = Path.Combine(Common.Utility.GetFolderPath(), fileName);
            // File.Create replaces any existing file completely.
            using (var stream = File.Create(path))
                new XmlSerializer(typeof(T)).Serialize(stream, value);
        }

        public static EMailSettings ReadEMailSettingsOrSetDefault(SqlConnection sqlConn)
        {
            var settings = LadeXml<EMailSettings>(SettingsFile);
            if (settings == null)
            {
                // Only the port and a 30 second timeout are preset; the host and the address stay
                // unset. Saving at once means the next read finds the file.
                settings = new EMailSettings { SMTPHostPort = 25, TimeoutSedconds = 30 };
                SpeichereXml(SettingsFile, settings);
            }
            return settings;
        }

        public static void SaveEMailSettings(EMailSettings settings, SqlConnection sqlConn)
        {
            SpeichereXml(SettingsFile, settings);
        }

        /// <summary>
        /// Name und Anschrift der aktuellen Praxis aus der Tabelle Praxis.
        /// </summary>
        public static MyPraxisInfo GetPracticeInfo(SqlConnection sqlConnection, dalvoTo.clPraxisNeu aktPraxis)
        {
            // Starts with the in-memory practice name, so that name is kept when there is no row
            // or no name column; a null aktPraxis queries id 0.
            var info = new MyPraxisInfo { Name = aktPraxis?.PraxisName ?? "" };
            using (var cmd = new SqlCommand("select * from Praxis where PraxisId = @id", sqlConnection))
            {
                cmd.Parameters.AddWithValue("@id", aktPraxis?.PraxisId ?? 0);
                using (var reader = cmd.ExecuteReader())
                {
                    if (reader.Read())
                    {
                        // Columns are looked up by name, ignoring case, so the same field can be
                        // found under different column names.
                        var spalten = Enumerable.Range(0, reader.FieldCount).ToDictionary(i => reader.GetName(i), i => i, StringComparer.OrdinalIgnoreCase);
                        // Returns the first name that exists and is not NULL, otherwise ""; e.g.
                        // when only "Straße" exists, Feld("Strasse", "Straße") reads that column.
                        string Feld(params string[] namen)
                        {
                            foreach (var n in namen)
                                if (spalten.TryGetValue(n, out int i) && !reader.IsDBNull(i))
                                    return Convert.ToString(reader.GetValue(i));
                            return "";
                        }
                        // A non-empty name from the table replaces the preset one; an empty one
                        // keeps it.
                        info.Name = Feld("PraxisName", "Name") is string n2 && n2 != "" ? n2 : info.Name;
                        info.Street = Feld("Strasse", "Straße");
                        info.ZIPCode = Feld("PLZ", "Postleitzahl");
                        info.City = Feld("Ort", "Stadt");
                    }
                }
            }
            return info;
        }

        private static SmtpClient NeuerClient(EMailSettings settings)
        {
            // The timeout is stored in seconds and SmtpClient takes milliseconds, so 30 becomes
            // 30000.
            return new SmtpClient(settings.SMTPHost, settings.SMTPHostPort)
            {
                EnableSsl = settings.UseSSL,
                Timeout = settings.TimeoutSedconds * 1000,
                Credentials = new NetworkCredential(settings.Address, settings.Password)
            };
        }

        /// <summary>
        /// Sendet die E-Mail mit ihren iCal-Anhängen, vermerkt den Versand an den Terminen (BelTermineMaster.EMailVersendet)
        /// und informiert Termin-Cache und Clients.
        /// </summary>
        public static void SendEMailAndDoStuff(dalvoTo.claaTerminvergabe masterDatabase, SqlConnection sqlConnection, EMail email, EMailSettings settings,
            string address, RefreshTermineCashDelegate refreshTermineCash, ClientsÜberSMSOderEMailVersandInformieren informieren)
        {
            using (var message = new MailMessage(settings.Address, address, email.About, email.Body))
            {
                for (int i = 0; i < email.ICalendarString.Count; i++)
                {
                    var bytes = Encoding.UTF8.GetBytes(email.ICalendarString[i]);
                    // The first calendar keeps the plain attachment name and later ones get an
                    // index prefix, e.g. three calendars with name N become N, 1_N and 2_N.
                    message.Attachments.Add(new Attachment(new MemoryStream(bytes), (i == 0 ? "" : i + "_") + email.ICSAttachmentName, "text/calendar"));
                }
                using (var client = NeuerClient(settings))
                    client.Send(message);
            }

            var ids = email.Appointments.Select(t => t.BelegteTermineID).ToList();
            foreach (int id in ids)
            {
                // Sets the sent flag for each appointment with its own update; GibReport lists
                // only rows with this flag.
                using (var cmd = new SqlCommand("update BelTermineMaster set EMailVersendet = 1 where BelegteTermineID = @id", sqlConnection))
                {
                    cmd.Parameters.AddWithValue("@id", id);
                    cmd.ExecuteNonQuery();
                }
            }
            foreach (var termin in email.Appointments)
            {
                dalvoTo.clBelegteTermine belTermin = new dalvoTo.clBelegteTermine();
                belTermin.BelegteTermineID = termin.BelegteTermineID;
                // The cache refresh receives the appointment date as a database date number and an
                // object that carries only the id.
                refreshTermineCash?.Invoke(DB_BEN_Utility.GetDBDate(termin.DateBegin.ToShortDateString()), belTermin);
            }
            // Clients receive the ids in the same order as the appointments.
            informieren?.Invoke(ids);
        }

        /// <summary>
        /// Schickt der Praxis eine Probe-E-Mail an die eigene Adresse, um die Einstellungen zu prüfen.
        /// </summary>
        public static void SendTestMailMessageToPractice(EMailSettings settings)
        {
            using (var client = NeuerClient(settings))
                client.Send(settings.Address, settings.Address, "Test der E-Mail-Einstellungen", "Diese E-Mail bestätigt, dass der Terminserver E-Mails versenden kann.");
        }

        /// <summary>
        /// Termine mit versendeter E-Mail zwischen von und bis (DB-Datum): Datum;Uhrzeit;Name;Vorname;erschienen.
        /// </summary>
        public static string[] GibReport(SqlConnection connection, int von, int bis, EMailReportType type)
        {
            var result = new List<string>();
            // For missed appointments a further condition keeps only rows whose arrival is NULL or
            // 0; between makes both von and bis inclusive.
            string sql = "select m.Datum, m.GesamtVon, p.PatName, p.Vorname, m.Ankunft from BelTermineMaster m join Patienten p on p.PatId = m.PatientenId "
                + "where m.EMailVersendet > 0 and m.Datum between @von and @bis"
                + (type == EMailReportType.VersaeumteTermine ? " and isnull(m.Ankunft, 0) = 0" : "")
                + " order by m.Datum, m.GesamtVon";
            using (var cmd = new SqlCommand(sql, connection))
            {
                cmd.Parameters.AddWithValue("@von", von);
                cmd.Parameters.AddWithValue("@bis", bis);
                // Each row becomes date and time as user text, then surname, first name and True
                // or False for arrival > 0, joined by semicolons; a NULL arrival counts as False.
                using (var reader = cmd.ExecuteReader())
                    while (reader.Read())
                        result.Add(string.Join(";", DB_BEN_Utility.GetUserDate(Convert.ToInt32(reader[0])), DB_BEN_Utility.GetUserUhrzeit(Convert.ToInt32(reader[1])).ToShortTimeString(),
                            reader[2], reader[3], Convert.ToInt32(reader[4] is DBNull ? 0 : reader[4]) > 0));
            }
            return result.ToArray();
        }
    }
}
