/*
 * Reads and writes the OnlineTerminvergabeSettings record and converts between its database
 * columns and the mixed string, int and bool fields of OnlineTerminOptions. Both the read path and
 * the save path first get the record ID and a SettingsArt ID through SettingsUtility. An ID above
 * 0 means a record exists, and when saving that chooses update over insert. Flags that the options
 * object holds as text use "1" and "0", converted by BoolToString and StringToBool.
 */
using System.Data.SqlClient;

namespace de.syriRia.Settings
{
    public class OnlineTerminvergabeSettingsHelper
    {
        public static string BoolToString(bool b)
        {
            // Maps false to "0" and true to "1", the form that StringToBool reads back.
            if (!b)
            {
                return "0";
            }

            return "1";
        }



        public static bool StringToBool(string s)
        {
            // Only the exact string "1" is true; null, "0", "true" and any other text give false.
            return s == "1";
        }



        public static OnlineTerminOptions ReadOnlineTerminvergabeSettingsOrSetDefault(SqlConnection SQLConn, bool createIfNotExist = true)
        {
            // Defaults used when no record exists or a column is NULL: the mode is the numeric
            // value of Uebertragen as text, the flags are false and the numbers are 0.
            string vergabeModus = ((int)OnlineTerminvergabeModus.Uebertragen).ToString();   //=0
            bool manuellBelegen = false;
            int zeitDifferenzStunden = 0;
            int belegungWochen = 0;
            bool termineAutomatischBelegen = false;
            int syncIntervallMinuten = 0;

            // Gibt es schon Parameter?
            int settingsArtID;
            int settingsIdIf = GetOnlineTerminvergabeSettingsIDIf(SQLConn, out settingsArtID);

            if (settingsIdIf > 0)
            {
                // Online-Termine Einstellungen über die gefundene ID laden
                using (SqlCommand cmd = new SqlCommand(string.Format("select OnlineTerminModus, OnlineTerminManuell, OnlineTerminZeitDifferenz, OnlineTerminBelegungWochen, OnlineTermineAutomatischBelegen, SynchronisierungsIntervallMinuten from OnlineTerminvergabeSettings where id={0}", settingsIdIf), SQLConn))
                {
                    using (SqlDataReader reader = cmd.ExecuteReader())
                    {
                        // Only the first row is read, and if the ID exists but the query returns
                        // no row, the defaults stay in place.
                        if (reader.HasRows)
                        {
                            reader.Read();

                            // Each column is read only when it is not NULL, so a NULL keeps its
                            // default instead of making the typed getter throw.
                            if (!reader.IsDBNull(0))
                                vergabeModus = reader.GetString(0);

                            if (!reader.IsDBNull(1))
                                manuellBelegen = reader.GetBoolean(1);

                            if (!reader.IsDBNull(2))
                                zeitDifferenzStunden = reader.GetInt32(2);

                            if (!reader.IsDBNull(3))
                                belegungWochen = reader.GetInt32(3);

                            if (!reader.IsDBNull(4))
                                termineAutomatischBelegen = reader.GetBoolean(4);

                            if (!reader.IsDBNull(5))
                                syncIntervallMinuten = reader.GetInt32(5);
                        }
                    }
                }
            }

            OnlineTerminOptions res = null;

            // Returns null only when no record was found and createIfNotExist is false. Otherwise
            // it returns the defaults or the loaded values; e.g. a ZeitDifferenz of 2 becomes "2"
            // and a true manuell flag becomes "1".
            if (settingsIdIf > 0 || createIfNotExist)
            {
                res = new OnlineTerminOptions();
                res.OnlineTerminModus = vergabeModus;
                res.OnlineTerminManuell = BoolToString(manuellBelegen);
                res.OnlineTerminZeitDifferenz = zeitDifferenzStunden.ToString();
                res.OnlineTerminBelegungWochen = belegungWochen;
                res.OnlineTermineAutomatischBelegen = termineAutomatischBelegen;
                res.SynchronisierungsIntervallMinuten = syncIntervallMinuten;
            }
            return res;
        }



        /// <summary>
        /// settings must not be null. Its fields are converted before binding: the text flag
        /// becomes "true" or "false", and the hour difference is parsed to an int.
        /// </summary>
        public static void SaveOnlineTerminvergabeSettings(OnlineTerminOptions settings, SqlConnection SQLConn)
        {
            int settingsArtID;
            int settingsIdIf = GetOnlineTerminvergabeSettingsIDIf(SQLConn, out settingsArtID);

            // An OnlineTerminManuell of "1" is written as "true"; anything else, null included, is
            // written as "false".
            string manuellBelegen = "false";
            if (settings.OnlineTerminManuell == "1")
            {
                manuellBelegen = "true";
            }

            int zeitDifferenzStunden = 0;
            // TryParse sets zeitDifferenzStunden to 0 when the text is null or not a number; e.g.
            // "abc" saves 0.
            int.TryParse(settings.OnlineTerminZeitDifferenz, out zeitDifferenzStunden);

            int belegungWochen = settings.OnlineTerminBelegungWochen;

            // An existing ID chooses the update path; an ID of 0 leads to an insert that also
            // stores the SettingsArt ID.
            if (settingsIdIf > 0)
            {
                // update
                using (SqlCommand cmd = new SqlCommand("update OnlineTerminvergabeSettings set RechnerName=@RechnerName, OnlineTerminModus=@OnlineTerminModus, OnlineTerminManuell=@OnlineTerminManuell, OnlineTerminZeitDifferenz = @OnlineTerminZeitDifferenz, OnlineTerminBelegungWochen=@OnlineTerminBelegungWochen," +
                    "OnlineTermineAutomatischBelegen=@OnlineTermineAutomatischBelegen, SynchronisierungsIntervallMinuten=@SynchronisierungsIntervallMinuten", SQLConn))
                {
                    AddParameters(cmd, settings, manuellBelegen, zeitDifferenzStunden, belegungWochen);
                    cmd.ExecuteNonQuery();
                }
            }
            else
            {
                // insert
                using (SqlCommand cmd = new SqlCommand("insert into OnlineTerminvergabeSettings (RechnerName, SettingsArt, OnlineTerminModus, OnlineTerminManuell, OnlineTerminZeitDifferenz, OnlineTerminBelegungWochen," +
                    "OnlineTermineAutomatischBelegen, SynchronisierungsIntervallMinuten) Values (@RechnerName, @SettingsArt, @OnlineTerminModus, @OnlineTerminManuell, @OnlineTerminZeitDifferenz, @OnlineTerminBelegungWochen, @OnlineTermineAutomatischBelegen, @SynchronisierungsIntervallMinuten)", SQLConn))
                {
                    // Only the insert binds @SettingsArt, because the update statement has no such
                    // parameter.
                    cmd.Parameters.AddWithValue("@SettingsArt", settingsArtID);
                    AddParameters(cmd, settings, manuellBelegen, zeitDifferenzStunden, belegungWochen);
                    cmd.ExecuteNonQuery();
                }
            }
        }



        /// <summary>
        /// Binds the parameters that update and insert share, so both statements must keep these
        /// exact parameter names.
        /// </summary>
        private static void AddParameters(SqlCommand cmd, OnlineTerminOptions settings, string manuellBelegen, int zeitDifferenzStunden, int belegungWochen)
        {
            // The ?? "" keeps a null property from being bound as a parameter without a value.
            cmd.Parameters.AddWithValue("@RechnerName", settings.RechnerName ?? "");
            cmd.Parameters.AddWithValue("@OnlineTerminModus", settings.OnlineTerminModus ?? "");
            cmd.Parameters.AddWithValue("@OnlineTerminManuell", manuellBelegen);
            cmd.Parameters.AddWithValue("@OnlineTerminZeitDifferenz", zeitDifferenzStunden);
            cmd.Parameters.AddWithValue("@OnlineTerminBelegungWochen", belegungWochen);
            cmd.Parameters.AddWithValue("@OnlineTermineAutomatischBelegen", settings.OnlineTermineAutomatischBelegen);
            cmd.Parameters.AddWithValue("@SynchronisierungsIntervallMinuten", settings.SynchronisierungsIntervallMinuten);
        }



        private static int GetOnlineTerminvergabeSettingsIDIf(SqlConnection SQLConn, out int settingsArtID)
        {
            // Gets the SettingsArt ID first because the ID lookup below is keyed by it. It is also
            // handed back through the out parameter so the insert path can store it.
            settingsArtID = SettingsUtility.GetOrCreateSettingsArt(SQLConn, SettingsArt.OnlineTerminvergabeSettings, true);

            // gibt ID > 0 (die ID in OnlineTerminSettings) zurück, falls schon vorhanden, ansonsten 0
            return SettingsUtility.GetSettingsIDIf(SQLConn, SettingsArt.OnlineTerminvergabeSettings, settingsArtID);
        }
    }
}
