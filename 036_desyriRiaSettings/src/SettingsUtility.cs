/*
 * Looks up a SettingsArten row for a SettingsArt, creating it when missing, and finds the settings
 * row that belongs to it in the table named after that kind. TerminlandSettingsHelper calls the
 * two methods in sequence: first GetOrCreateSettingsArt for the id, then GetSettingsIDIf with that
 * id. Both run SQL on the passed connection, which must already be open. GetSettingsIDIf, and the
 * lookup step of GetOrCreateSettingsArt, yield -1 when no row with a non-null id is found.
 */
using System;
using System.Linq;
using System.Data.SqlClient;

namespace de.syriRia.Settings
{
    /// <summary>
    /// mit diesem Modul werden globale Settings-Artikel bereitgestellt
    /// und auch gelesen
    /// </summary>
    public static class SettingsUtility
    {
        /// <summary>
        /// The stored name is the enum member's name produced by string.Format, e.g.
        /// SettingsArt.TerminlandSettings is stored as "TerminlandSettings".
        /// </summary>
        public static int GetOrCreateSettingsArt(SqlConnection SQLConn, SettingsArt art, bool global)
        {
            int val = -1;
            using (SqlCommand Checker = new SqlCommand(string.Format("select id from SettingsArten where SettingsName='{0}'", art), SQLConn))
            {
                using (var reader = Checker.ExecuteReader())
                {
                    if (reader.HasRows)
                    {
                        // Only the first matching row is read.
                        reader.Read();
                        if (!reader.IsDBNull(0))
                        {
                            val = reader.GetInt32(0);
                        }
                    }
                }
            }

            // This branch is also taken for a null id, since val then stays -1.
            if (val <= 0)
            {
                //nichts gefunden also erstellen
                using (SqlCommand cmd = new SqlCommand(string.Format("insert into SettingsArten (SettingsName, " +
                                                                                "IstGlobal)" +
                                                                                " values ('{0}', '{1}' )", art, global), SQLConn))
                {
                    // The insert writes the global flag as the text of bool.ToString, 'True' or
                    // 'False', inside quotes.
                    cmd.ExecuteScalar();
                    cmd.Parameters.Clear();

                    // Reuses the command on the same connection, so @@IDENTITY returns the
                    // identity value just created by the insert in this session.
                    cmd.CommandText = "SELECT @@IDENTITY";
                    val = Int32.Parse(cmd.ExecuteScalar().ToString());
                }
            }

            return val;
        }

        /// <summary>
        /// Selects from the table named by the enum member, e.g. SettingsArt.SMSSettings queries
        /// SMSSettings. It returns the first id whose SettingsArt column equals settingsArtID, or
        /// -1 if there is none.
        /// </summary>
        public static int GetSettingsIDIf(SqlConnection SQLConn, SettingsArt art, int settingsArtID)
        {
            int val = -1;
            var tablename = art.ToString();
            switch (art)
            {
                case SettingsArt.EMailSettings:
                    tablename = "EMailSettings";
                    break;
                case SettingsArt.SMSSettings:
                    tablename = "SMSSettings";
                    break;
            }

            using (SqlCommand cmd = new SqlCommand(string.Format("select id from {0} where SettingsArt='{1}'",
    tablename, settingsArtID), SQLConn))
            {
                using (var reader = cmd.ExecuteReader())
                {
                    if (reader.HasRows)
                    {
                        reader.Read();
                        if (!reader.IsDBNull(0))
                        {
                            val = reader.GetInt32(0);
                        }
                    }
                }
            }

            return val;

        }

    }
}
