/*
 * Decides whether the Terminland connection is ready by checking, in a fixed chain, the online
 * appointment settings in the database, the Terminland settings in the database, the Terminland
 * config file and, unless skipped, the online matching file. Each step runs only if the previous
 * one succeeded, and the first failing step writes one log message and ends the chain with false.
 * Both database reads open their own SqlConnection from the same connection string. Along the way
 * it switches TLLog.Enabled, so the check also sets up logging for later code.
 */
using System.Data.SqlClient;
using de.syriRia.Settings;
using de.syriRia.Terminplaner.TerMed;

namespace de.syriRia.Terminplaner.Terminland
{
    public static class TLConfigurationChecker
    {
        /// <summary>
        /// Runs the full check including the online matching file, the same as calling the
        /// three-argument overload with false.
        /// </summary>
        public static bool IsTLConfigured(string sqlConnString, out TLSettingsPack tlSettingsPack)
        {
            return IsTLConfigured(sqlConnString, out tlSettingsPack, false);
        }

        /// <summary>
        /// Returns true only if every step passes. tlSettingsPack stays null unless the config file
        /// step passed. It is filled before the matching check, so with a missing or empty matching
        /// file the pack is set while the result is false.
        /// </summary>
        public static bool IsTLConfigured(string sqlConnString, out TLSettingsPack tlSettingsPack, bool ignoreOnlineMatchinCFG)
        {
            bool value = false;
            tlSettingsPack = null;
            // Logging is switched on before the settings are known, so an Enabled value left over
            // from an earlier call does not hide failures in the first two steps.
            TLLog.Enabled = true;

            OnlineTerminOptions onlineTerminOptions;
            
            if (HasOnlineTerminvergabeSettings(sqlConnString, out onlineTerminOptions))
            {
                TerminlandSettings tlSettings;

                if (HasTLSettings(sqlConnString, out tlSettings))
                {
                    TLLog.LogIf("Die Terminland-Settings wurden eingelesen: Log={0}", tlSettings.Log);
                    // From here on the Log flag from the database decides whether Terminland-mode
                    // file logging continues. The message just above is still written under the
                    // earlier Enabled value.
                    TLLog.Enabled = tlSettings.Log;

                    TerminlandCFG cfg;

                    if (HasTerminlandCFG(out cfg))
                    {
                        tlSettingsPack = new TLSettingsPack(onlineTerminOptions, tlSettings, cfg);

                        TLLog.LogIf("Die Terminland.cfg wurde eingelesen: {0}.", TerminlandCFG.CFGFile);

                        // With the flag set, a readable config file is enough and no matching file
                        // is read.
                        if (ignoreOnlineMatchinCFG)
                        {
                            value = true;
                        }
                        else
                        {
                            OnlineMatchingCFG matchingTerminland;

                            // Ermittle aus welchem Verzeichnis die Config-Datei geladen werden soll.
                            string configDir = TLLog.TerminlandConfigFolder;

                            // In OnlineTerminvergabe mode the matching file is read from the
                            // TerMed log folder instead of the Terminland folder.
                            if (onlineTerminOptions.OnlineTerminModusInt == OnlineTerminModus.OnlineTerminvergabe)
                            {
                                configDir = TerMedLog.Folder;
                            }

                            // The log message below is only written on success. The else branch
                            // reports the folder that was searched, so a wrong mode shows up as a
                            // wrong folder in the log.
                            if (HasMatchingCFG(configDir, out matchingTerminland))
                            {
                                value = true;
                                TLLog.LogIf(string.Format("Die OnlineMatching.cfg wurde eingelesen: {0}", configDir));
                            }

                            else
                            {
                                TLLog.LogIf(string.Format("Die Datei OnlineMatching.cfg existiert nicht oder enthält keine Einträge. Bitte führen Sie zunächst das Online-Matching durch - Verzeichnis {0}", configDir));
                            }
                        }
                    }
                    else
                    {
                        TLLog.LogIf("Die Datei {0} existiert nicht oder enthält ungültige Werte.", TerminlandCFG.CFGFile);
                    }
                }
                else
                {
                    TLLog.LogIf("Die MEDorganizer Terminland-Einstellungen wurden noch nicht konfiguriert.");
                }
            }

            else
            {
                TLLog.LogIf("Die MEDorganizer OnlineTerminvergabe-Einstellungen wurden noch nicht konfiguriert.");
            }

            return value;
        }


        /// <summary>
        /// Returns true whenever the helper hands back a non-null object. con.Open throws on a bad
        /// connection string or an unreachable server, and that exception is not caught here but
        /// reaches the caller of IsTLConfigured.
        /// </summary>
        private static bool HasOnlineTerminvergabeSettings(string sqlConnString, out OnlineTerminOptions settings)
        {
            bool value = false;
            settings = null;

            using (SqlConnection con = new SqlConnection(sqlConnString))
            {
                con.Open();
                settings = OnlineTerminvergabeSettingsHelper.ReadOnlineTerminvergabeSettingsOrSetDefault(con, false);
                
                if (settings != null)
                {
                    value = true;
                }
            }

            return value;
        }

        /// <summary>
        /// Accepts the Terminland settings only if Upload, Download, Ablage, Systemname and Praefix
        /// are all non-empty. They are checked in that order and only the first empty one is
        /// logged, so filling it in may reveal the next missing value on the following run.
        /// </summary>
        private static bool HasTLSettings(string sqlConnString, out TerminlandSettings settings)
        {
            bool value = false;
            settings = null;

            using (SqlConnection con = new SqlConnection(sqlConnString))
            {
                con.Open();
                settings = TerminlandSettingsHelper.ReadTerminlandSettingsOrSetDefault(con);
                
                if (settings != null)
                {
                    if (string.IsNullOrEmpty(settings.Upload))
                    {
                        TLLog.LogIf("MEDorganizer Terminland-Einstellungen: Das Upload-Verzeichnis wurde nicht gesetzt.");
                    }

                    else if (string.IsNullOrEmpty(settings.Download))
                    {
                        TLLog.LogIf("MEDorganizer Terminland-Einstellungen: Das Download-Verzeichnis wurde nicht gesetzt.");
                    }

                    else if (string.IsNullOrEmpty(settings.Ablage))
                    {
                        TLLog.LogIf("MEDorganizer Terminland-Einstellungen: Das Ablage-Verzeichnis wurde nicht gesetzt.");
                    }

                    else if (string.IsNullOrEmpty(settings.Systemname))
                    {
                        TLLog.LogIf("MEDorganizer Terminland-Einstellungen: Der Systemname wurde nicht gesetzt.");
                    }

                    else if (string.IsNullOrEmpty(settings.Praefix))
                    {
                        TLLog.LogIf("MEDorganizer Terminland-Einstellungen: Das Präfix wurde nicht gesetzt.");
                    }

                    else
                    {
                        value = true;
                    }
                }
            }

            return value;
        }

        /// <summary>
        /// Returns true whenever FromFile returns an object. Where the file is read from is decided
        /// inside TerminlandCFG.
        /// </summary>
        private static bool HasTerminlandCFG(out TerminlandCFG cfg)
        {
            cfg = TerminlandCFG.FromFile();

            return cfg != null;
        }

        private static bool HasMatchingCFG(string dir, out OnlineMatchingCFG cfg)
        {
            cfg = OnlineMatchingCFG.FromFile(dir);

            // A matching file counts only if it has at least one method entry in Matching and at
            // least one calendar entry in MatchingCalendar. A file with only one of the two filled
            // is rejected like a missing file.
            return (cfg != null && cfg.Matching.Count > 0 && cfg.MatchingCalendar.Count > 0);
        }
    }
}
