/*
 * Stores and loads the export settings in the SystemInfo row of type 64. The export directory is
 * split across the columns Liz1 to Liz3 and joined again on load, and maxConErlaubt holds the
 * number of days ahead. Speichere updates that row if a select finds one and inserts it otherwise.
 * Lies returns null when no row exists or the joined directory is empty.
 */
using de.syriRia.Settings;
using System;
using System.Data.SqlClient;

namespace de.syriRia.Terminplaner.PraxisConcierge
{
    /// <summary>
    /// Spezifische Einstellungen für PraxisConcierge in den SystemInfo-Tabelle vornehmen.
    /// Hier wird das SysInfoTyp (64) gesetzt und Einstellungen wie <para/>
    /// - das Exportverzeichnis (bis zu 150 Zeichen in 3 Teilen zu je 50 Zeichen)<para/>
    /// - AnzahlTageVoraus
    /// </summary>
    public static class PraxisConciergeSettingsSystemInfo
    {
        /// <summary>
        /// Speichere and Lies both use this select, so they address the same rows. Lies reads the
        /// columns by the positions given here.
        /// </summary>
        private static string SelectStatement { get { return String.Format("select Liz1, Liz2, Liz3, maxConErlaubt from SystemInfo where SysInfoTyp={0}", SysInfoTyp_PraxisConciergeSettings); } }
        const int SysInfoTyp_PraxisConciergeSettings = 64;
        const string TypeDescription = "PraxisConcierge Einstellungen";
        const int MaxExportDirLength = 150;

        public static void Speichere(SqlConnection conn, PraxisConciergeSettings settings)
        {
            // Ist schon ein Eintrag mit dem SysInfoTyp vorhanden?
            bool update = false;
            using (SqlCommand comm = new SqlCommand(SelectStatement, conn))
            using (SqlDataReader reader = comm.ExecuteReader())
            {
                // Only whether a row exists is checked. If several rows of this type exist, the
                // update changes all of them.
                if (reader.HasRows)
                    update = true;
            }

            // The length check runs before the split, so a directory longer than 150 characters
            // throws and nothing is written. A null Exportverzeichnis throws at this point.
            if (settings.Exportverzeichnis.Length > MaxExportDirLength)
                throw new InvalidOperationException("Das Exportverzeichnis ist zu lang - es darf maximal " + MaxExportDirLength + " Zeichen lang sein.");

            string[] fields = DBUtility.SplitDirectoryForLizFields(settings.Exportverzeichnis);

            string sql;
            if (update)
                sql = String.Format("update systeminfo set Liz1=@liz1, Liz2=@liz2, Liz3=@liz3, maxConErlaubt={0} where SysInfoTyp = {1}",
                    settings.AnzahlTageVoraus, SysInfoTyp_PraxisConciergeSettings);
            else
                sql = String.Format("insert into systeminfo (SysInfoTyp, Liz1, Liz2, Liz3, maxConErlaubt) values({0}, @liz1, @liz2, @liz3, {1})",
                    SysInfoTyp_PraxisConciergeSettings, settings.AnzahlTageVoraus);

            using (SqlCommand comm = new SqlCommand(sql, conn))
            {
                // Null parts are stored as empty strings, which Lies treats the same way as NULL
                // columns.
                comm.Parameters.AddWithValue("@liz1", fields[0] ?? "");
                comm.Parameters.AddWithValue("@liz2", fields[1] ?? "");
                comm.Parameters.AddWithValue("@liz3", fields[2] ?? "");
                comm.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Reads only the first row. The day count is read with GetInt32 without a NULL check, so
        /// that column must hold a value.
        /// </summary>
        public static PraxisConciergeSettings Lies(SqlConnection conn)
        {
            PraxisConciergeSettings result = null;
            using (SqlCommand comm = new SqlCommand(SelectStatement, conn))
            using (SqlDataReader reader = comm.ExecuteReader())
            {
                if (reader.HasRows)
                {
                    string liz1 = "";
                    string liz2 = "";
                    string liz3 = "";
                    int maxConvErlaubt = 0;
                    reader.Read();
                    if (!reader.IsDBNull(0))
                        liz1 = reader.GetString(0);
                    if (!reader.IsDBNull(1))
                        liz2 = reader.GetString(1);
                    if (!reader.IsDBNull(2))
                        liz3 = reader.GetString(2);
                    maxConvErlaubt = reader.GetInt32(3);

                    string exportVerzeichnis = DBUtility.JoinDirectoryFromLizFields(new[] { liz1, liz2, liz3 });
                    // An empty joined directory counts as no settings, so the caller gets null
                    // even though a row exists.
                    if (!String.IsNullOrEmpty(exportVerzeichnis))
                        result = new PraxisConciergeSettings() { Exportverzeichnis = exportVerzeichnis, AnzahlTageVoraus = maxConvErlaubt };
                }
            }

            return result;
        }
    }
}
