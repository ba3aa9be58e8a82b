/*
 * Reads and writes per-doctor TerMed sync state in the TerMedSyncSettings table and looks up
 * stored TerMed appointments, all through a caller-supplied open SqlConnection. The sync row holds
 * two tokens plus a transmitted-until date and a last-transmitted date. The row is created only by
 * UpdateSyncTokenVorFreieZeiten; the other updates change an existing row and do nothing if it is
 * absent.
 */
using de.syriRia.Settings.TerMed;
using de.syriRia.Terminplaner.Terminland;
using System.Data.SqlClient;

namespace de.syriRia.Terminplaner.TerMed
{
    public static class TerMedDBHelper
    {
        public static TerMedSyncSettings ReadSyncSettings(SqlConnection conn, int arztIdTerMed)
        {
            string syncToken = "";
            string syncTokenVorFreieZeiten = "";
            int übermitteltAm = 0;
            int übermitteltBis = 0;
            using (var cmd = new SqlCommand(string.Format("select SyncToken, SyncTokenVorFreieZeiten, FreiezeitenUebermitteltBis, FreieZeitenZuletztUebermitteltAm from TerMedSyncSettings where ArztIdTerMed={0}", arztIdTerMed), conn))
            {
                using (var reader = cmd.ExecuteReader())
                {
                    // With no row for the doctor, the method still returns settings, holding empty
                    // tokens and both dates 0.
                    if (reader.HasRows)
                    {
                        reader.Read();
                        // The index is pre-incremented before each read, so the reads must stay in
                        // the same order as the select list.
                        int columnCount = -1;
                        // The two token columns are read without a null check, so a NULL there
                        // throws.
                        syncToken = reader.GetString(++columnCount);
                        syncTokenVorFreieZeiten = reader.GetString(++columnCount);
                        if (!reader.IsDBNull(++columnCount))
                        {
                            übermitteltBis = reader.GetInt32(columnCount);
                        }
                        if (!reader.IsDBNull(++columnCount))
                        {
                            übermitteltAm = reader.GetInt32(columnCount);
                        }
                    }
                }
            }

            return new TerMedSyncSettings(arztIdTerMed, syncToken, syncTokenVorFreieZeiten) { FreiezeitenÜbermitteltBis = übermitteltBis, FreieZeitenZuletztÜbermittelt = übermitteltAm };
        }

        public static void UpdateSyncToken(SqlConnection conn, int arztIdTerMed, string syncToken)
        {
            using (var cmd = new SqlCommand("update TerMedSyncSettings set SyncToken=@syncToken where ArztIdTerMed=@arztIdTerMed", conn))
            {
                // A null token is stored as an empty string.
                cmd.Parameters.AddWithValue("@syncToken", syncToken ?? "");
                cmd.Parameters.AddWithValue("@arztIdTerMed", arztIdTerMed);
                cmd.ExecuteNonQuery();
            }
        }

        public static void UpdateSyncTokenVorFreieZeiten(SqlConnection conn, int arztIdTerMed, string syncTokenVorFreieZeiten)
        {
            bool vorhanden = false;
            // An existence check decides between update and insert; without it the first call for
            // a doctor would update nothing.
            using (var cmd = new SqlCommand(string.Format("select * from TerMedSyncSettings where ArztIdTerMed={0}", arztIdTerMed), conn))
            {
                using (var reader = cmd.ExecuteReader())
                {
                    vorhanden = reader.HasRows;
                }
            }

            if (vorhanden)
            {
                using (var cmd = new SqlCommand("update TerMedSyncSettings set SyncTokenVorFreieZeiten=@syncTokenVorFreieZeiten where ArztIdTerMed=@arztIdTerMed", conn))
                {
                    cmd.Parameters.AddWithValue("@syncTokenVorFreieZeiten", syncTokenVorFreieZeiten ?? "");
                    cmd.Parameters.AddWithValue("@arztIdTerMed", arztIdTerMed);
                    cmd.ExecuteNonQuery();
                }
            }
            else
            {
                // On insert, the same value fills both SyncToken and SyncTokenVorFreieZeiten, and
                // the date columns are left out.
                using (var cmd = new SqlCommand("insert into TerMedSyncSettings (ArztIdTerMed,SyncToken,SyncTokenVorFreieZeiten) values (@arztIdTerMed, @syncTokenVorFreieZeiten, @syncTokenVorFreieZeiten)", conn))
                {
                    cmd.Parameters.AddWithValue("@arztIdTerMed", arztIdTerMed);
                    cmd.Parameters.AddWithValue("@syncTokenVorFreieZeiten", syncTokenVorFreieZeiten ?? "");
                    cmd.ExecuteNonQuery();
                }
            }
        }

        public static void UpdateÜbermitteltBis(SqlConnection conn, int arztIdTerMed, int übermitteltBis, int übermitteltAm)
        {
            // The values are formatted into the SQL as integers. Like UpdateSyncToken, this
            // changes nothing if the doctor has no row yet.
            using (var cmd = new SqlCommand(string.Format("update TerMedSyncSettings set FreiezeitenUebermitteltBis={0},FreieZeitenZuletztUebermitteltAm={1} where ArztIdTerMed={2}", übermitteltBis, übermitteltAm, arztIdTerMed), conn))
            {
                cmd.ExecuteNonQuery();
            }
        }

        public static bool WurdeTerMedTerminInDBAbgespeichert(SqlConnection conn, string terminIdTerMed)
        {
            string dummy;
            // The check delegates to the Terminland helper, because TerMed appointments share its
            // table, and the out value is discarded.
            return DBHelper.ExistiertTerminlandTerminInDB(conn, terminIdTerMed, out dummy);
        }

        public static TerMedCalendar GibEinzelnenTerMedCalendar(SqlConnection conn, string terminIdTerMed)
        {
            string sqlCommand =
                "select Data, OnlineBehandlerID from TerminlandTermine where TerminlandID=@terminIdTerMed";

            int onlineBehandlerId = 0;
            string xml = "";

            using (var cmd = new SqlCommand(sqlCommand, conn))
            {
                cmd.Parameters.AddWithValue("@terminIdTerMed", terminIdTerMed ?? "");
                using (var reader = cmd.ExecuteReader())
                {
                    // If no row matches, an empty xml and behandler id 0 are passed on to
                    // FromCalendarData.
                    if (reader.HasRows)
                    {
                        reader.Read();
                        xml = reader.GetSqlXml(0).Value;
                        // OnlineBehandlerID is read as a string and parsed, so a non-numeric value
                        // throws FormatException.
                        onlineBehandlerId = int.Parse(reader.GetString(1));
                    }
                }
            }

            return TerMedCalendar.FromCalendarData(new TerMedCalendarData(onlineBehandlerId, xml), TerMedLog.LogString);
        }

        public static int GibLetzteBelTerminMasterId(SqlConnection sqlConn)
        {
            int result = 0;

            const string sqlCommand = "select TOP (1) BelegteTermineId from BelTermineMaster order by BelegteTermineId desc";

            using (var cmd = new SqlCommand(sqlCommand, sqlConn))
            {
                using (var reader = cmd.ExecuteReader())
                {
                    // On an empty table Read returns false and HasRows is false, so the method
                    // returns 0.
                    reader.Read();

                    if (reader.HasRows)
                    {
                        result = reader.GetInt32(0);
                    }
                }
            }

            return result;
        }
    }
}
