/*
 * Loads and stores the TerminlandSettings row linked to the SettingsArt entry TerminlandSettings.
 * Both paths first call GetTerminlandSettingsIDIf, which creates the SettingsArten row if it is
 * missing, so even a read can insert into the database. Reading maps each DBNull column to a
 * default. Saving updates when a row id was found and otherwise inserts a row tagged with the
 * SettingsArt id, so the next lookup finds it. The enum is stored as an int and the strings as
 * non-null text, so the reader's column types match.
 */
using System;
using System.Linq;
using System.Text;
using System.Data.SqlClient;
using de.syriRia.Diagnostics;

namespace de.syriRia.Settings
{
    public static class TerminlandSettingsHelper
    {
        public const string ONLINE_TERMINE_USER = "Online-Terminvergabe";

        public static TerminlandSettings ReadTerminlandSettingsOrSetDefault(SqlConnection SQLConn)
        {
            // Defaults used when no row exists or a column is DBNull; the prefix defaults to "M"
            // and the timeout to 0.
            string download = "";
            string upload = "";
            int timeoutSeconds = 0;
            bool log = false;
            string praefix = "M";
            string ablage = "";
            bool slowSync = false;
            string systemname = "";
            int kriterium = 0;

            int settingsArtId;
            // settingsArtId comes back through out, but only the row id is needed here.
            int terminlandSettingsId = GetTerminlandSettingsIDIf(SQLConn, out settingsArtId);

            //read settings
            if (terminlandSettingsId > 0)
            {
                // The column order in this select defines the ordinals 0 to 8 read below; adding
                // or moving a column requires changing every index.
                using (SqlCommand reader = new SqlCommand(String.Format("select DownloadPath, UploadPath, TimeOutSeconds, Log, FilePrefix, AblagePath, SlowSync, Systemname, PatIdentKriterium from TerminlandSettings where id={0}", terminlandSettingsId), SQLConn))
                {
                    using (var sqlResult = reader.ExecuteReader())
                    {
                        if (sqlResult.HasRows)
                        {
                            // Only the first row is read.
                            sqlResult.Read();
                            if (!sqlResult.IsDBNull(0))
                            {
                                download = sqlResult.GetString(0);
                            }

                            if (!sqlResult.IsDBNull(1))
                            {
                                upload = sqlResult.GetString(1);
                            }

                            if (!sqlResult.IsDBNull(2))
                            {
                                timeoutSeconds = sqlResult.GetInt32(2);
                            }

                            if (!sqlResult.IsDBNull(3))
                            {
                                log = sqlResult.GetBoolean(3);
                            }

                            if (!sqlResult.IsDBNull(4))
                            {
                                praefix = sqlResult.GetString(4);
                            }

                            if (!sqlResult.IsDBNull(5))
                            {
                                ablage = sqlResult.GetString(5);
                            }

                            if (!sqlResult.IsDBNull(6))
                            {
                                slowSync = sqlResult.GetBoolean(6);
                            }
                            if (!sqlResult.IsDBNull(7))
                            {
                                systemname = sqlResult.GetString(7);
                            }
                            if (!sqlResult.IsDBNull(8))
                            {
                                kriterium = sqlResult.GetInt32(8);
                            }
                        }
                    }
                }
            }

            // The int is cast to the enum without a range check: 0 gives NVG, 1 gives NVGOrt, and
            // any other number stays an unnamed enum value.
            var settings = new TerminlandSettings
            {
                Download = download,
                Upload = upload,
                TimeoutSeconds = timeoutSeconds,
                Log = log,
                Praefix = praefix,
                Ablage = ablage,
                SlowSync = slowSync,
                Systemname = systemname,
                PatientenIdentifikationsKriterium = (TerminlandSettings.PatientenIdentifikationsKriteriumEnum) kriterium
            };

            return settings;
        }

        public static void SaveTerminlandSettings(TerminlandSettings settings, SqlConnection SQLConn)
        {
            int settingsArtId;
            int terminlandSettingsId = GetTerminlandSettingsIDIf(SQLConn, out settingsArtId);

            // An id of -1 from the lookup selects the insert branch.
            if (terminlandSettingsId > 0)
            {
                using (SqlCommand Writer = new SqlCommand("update TerminlandSettings set " +
                                                          "DownloadPath=@DownloadPath, " +
                                                          "UploadPath=@UploadPath, " +
                                                          "TimeOutSeconds=@TimeOutSeconds, " +
                                                          "Log=@Log, " +
                                                          "FilePrefix=@FilePrefix, " +
                                                          "AblagePath=@AblagePath, " +
                                                          "SlowSync=@SlowSync, " +
                                                          "Systemname=@Systemname, " +
                                                          "PatIdentKriterium=@PatIdentKriterium", SQLConn))
                {
                    AddSettingsParameters(Writer, settings);
                    Writer.ExecuteNonQuery();
                }
            }
            else
            {
                using (SqlCommand Writer = new SqlCommand("insert into TerminlandSettings (SettingsArt, " +
                                                          "DownloadPath," +
                                                          "UploadPath," +
                                                          "TimeOutSeconds," +
                                                          "Log," +
                                                          "FilePrefix," +
                                                          "AblagePath," +
                                                          "SlowSync," +
                                                          "Systemname," +
                                                          "PatIdentKriterium)" +
                                                          " Values ( " +
                                                          "@SettingsArt, " +
                                                          "@DownloadPath, " +
                                                          "@UploadPath, " +
                                                          "@TimeOutSeconds, " +
                                                          "@Log, " +
                                                          "@FilePrefix, " +
                                                          "@AblagePath, " +
                                                          "@SlowSync, " +
                                                          "@Systemname, " +
                                                          "@PatIdentKriterium)", SQLConn))
                {
                    Writer.Parameters.AddWithValue("@SettingsArt", settingsArtId);
                    AddSettingsParameters(Writer, settings);
                    Writer.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// Null strings are sent as empty text, so after a save the reader gets "" instead of its
        /// own default; for example, a null Praefix is stored as "" and is not read back as "M".
        /// The enum is sent as its int value, matching GetInt32 on reading.
        /// </summary>
        private static void AddSettingsParameters(SqlCommand command, TerminlandSettings settings)
        {
            command.Parameters.AddWithValue("@DownloadPath", settings.Download ?? "");
            command.Parameters.AddWithValue("@UploadPath", settings.Upload ?? "");
            command.Parameters.AddWithValue("@TimeOutSeconds", settings.TimeoutSeconds);
            command.Parameters.AddWithValue("@Log", settings.Log);
            command.Parameters.AddWithValue("@FilePrefix", settings.Praefix ?? "");
            command.Parameters.AddWithValue("@AblagePath", settings.Ablage ?? "");
            command.Parameters.AddWithValue("@SlowSync", settings.SlowSync);
            command.Parameters.AddWithValue("@Systemname", settings.Systemname ?? "");
            command.Parameters.AddWithValue("@PatIdentKriterium", (int)settings.PatientenIdentifikationsKriterium);
        }

        /// <summary>
        /// The order matters: the art id must exist before the settings row can be searched by it.
        /// Returns -1 when no TerminlandSettings row references that id.
        /// </summary>
        private static int GetTerminlandSettingsIDIf(SqlConnection SQLConn, out int settingsArtID)
        {
            settingsArtID = SettingsUtility.GetOrCreateSettingsArt(SQLConn, SettingsArt.TerminlandSettings, true);
            return SettingsUtility.GetSettingsIDIf(SQLConn, SettingsArt.TerminlandSettings, settingsArtID);
        }
    }
}
