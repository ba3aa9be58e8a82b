/*
 * Keeps a lock record for the SMS settings in the SystemInfo row with SysInfoTyp 63: Username
 * holds the user, Liz1 the computer name and Liz2 the SettingsAktion name. Blockieren writes
 * In_Bearbeitung with user and computer, and Freigeben writes Keine with empty values; both then
 * send a titelbarsettings message to the clients. GibBenutzerBlockiertSMSSettings reads the row
 * back and clears user and computer whenever the action is Keine or cannot be parsed.
 */
using System;
using System.Data.SqlClient;
using System.Text;
using de.syriRia.Net;
using de.syriRia.Settings;

namespace de.syriRia.Terminplaner
{
    public class SMSSettingsSystemInfo
    {
        private const int SysInfoTyp_SMSSettings = 63;
        private const string TypeDescription = "SMS-Settings blockiert durch";

        private static string SelectStatement
        {
            get
            {
                // Shared by the read and the write, so both address the same row.
                return string.Format("select Username, Liz1, Liz2 from SystemInfo where SysInfoTyp={0}", SysInfoTyp_SMSSettings);
            }
        }

        public static BenutzerSettingsAktion GibBenutzerBlockiertSMSSettings(SqlConnection conn)
        {
            return Lies(conn);
        }

        public static void Blockieren(SqlConnection conn, BenutzerUndRechner benutzerUndRechner, SendToClientHandler sendToClient)
        {
            Speichere(conn, benutzerUndRechner, SettingsAktion.In_Bearbeitung);
            // Client arguments are the state word, then the user, then the computer.
            sendToClient(EnmServerToClientAction.titelbarsettings, new string[] { "blockiert", benutzerUndRechner.Benutzer, benutzerUndRechner.Rechner }, null);
        }

        public static void Freigeben(SqlConnection conn, SendToClientHandler sendToClient)
        {
            Speichere(conn, new BenutzerUndRechner(), SettingsAktion.Keine);
            sendToClient(EnmServerToClientAction.titelbarsettings, new string[] { "frei", "", "" }, null);
        }

        private static BenutzerSettingsAktion Lies(SqlConnection conn)
        {
            string Username = "";
            string RechnerName = "";
            string StrSettingsAktion = "";
            using (SqlCommand cmd = new SqlCommand(SelectStatement, conn))
            {
                using (SqlDataReader rdr = cmd.ExecuteReader())
                {
                    // With no row every value stays empty, which yields Keine.
                    if (rdr.HasRows)
                    {
                        rdr.Read();
                        // Column indexes follow the select order: Username, Liz1, Liz2.
                        if (!rdr.IsDBNull(0))
                        {
                            Username = rdr.GetString(0);
                        }
                        if (!rdr.IsDBNull(1))
                        {
                            RechnerName = rdr.GetString(1);
                        }
                        if (!rdr.IsDBNull(2))
                        {
                            StrSettingsAktion = rdr.GetString(2);
                        }
                    }
                }
            }
            SettingsAktion aktion = SettingsAktion.Keine;
            if (!String.IsNullOrEmpty(StrSettingsAktion))
            {
                try
                {
                    // Enum.Parse is case-sensitive here; unknown text throws, is swallowed, and
                    // leaves Keine.
                    aktion = (SettingsAktion)Enum.Parse(typeof(SettingsAktion), StrSettingsAktion);
                }
                catch { }
            }
            // Keine means not blocked, so any stored names are dropped.
            if (aktion == SettingsAktion.Keine)
            {
                Username = "";
                RechnerName = "";
            }
            return new BenutzerSettingsAktion(new BenutzerUndRechner(Username, RechnerName), aktion);
        }

        private static void Speichere(SqlConnection conn, BenutzerUndRechner benutzerUndRechner, SettingsAktion aktion)
        {
            bool insert = false;
            // Reads before writing to choose between insert and update.
            using (SqlCommand cmd = new SqlCommand(SelectStatement, conn))
            {
                using (SqlDataReader rdr = cmd.ExecuteReader())
                {
                    if (rdr.HasRows)
                    {
                        // insert is true when a row already exists, and that selects the update
                        // branch below.
                        insert = true;
                    }
                }
            }
            string updateStatement = string.Format(
                                        "insert into systeminfo (SysInfoTyp, RechnerName, Username, Liz1, Liz2) values({0}, '{1}', @Username, @Liz1, @Liz2)",
                                        SysInfoTyp_SMSSettings,
                                        TypeDescription);
            if (insert)
            {
                updateStatement = string.Format("update systeminfo set Username=@Username, Liz1=@Liz1, Liz2=@Liz2 where SysInfoTyp = {0}",
                                                 SysInfoTyp_SMSSettings);
            }
            using (SqlCommand cmd = new SqlCommand(updateStatement, conn))
            {
                // Null names are stored as empty strings so every parameter has a value.
                cmd.Parameters.AddWithValue("@Username", benutzerUndRechner.Benutzer ?? "");
                cmd.Parameters.AddWithValue("@Liz1", benutzerUndRechner.Rechner ?? "");
                // Stores the enum name, which Lies parses back.
                cmd.Parameters.AddWithValue("@Liz2", aktion.ToString());
                cmd.ExecuteNonQuery();
            }
        }
    }
}
