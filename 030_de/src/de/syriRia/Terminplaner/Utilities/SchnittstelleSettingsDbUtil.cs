/*
 * Loads and saves the SpeziellerKKTextBeiVerlegung flag of the SchnittstelleSettings table,
 * treating the table as holding one settings row.
 */
using System.Data.SqlClient;
using de.syriRia.Settings;

namespace de.syriRia.Terminplaner.Utilities
{
    public static class SchnittstelleSettingsDbUtil
    {
        public static SchnittstelleSettings Read(SqlConnection conn)
        {
            var speziellerKKTextBeiVerlegung = false;
            using (var sqlCmd = new SqlCommand("select Id,SpeziellerKKTextBeiVerlegung from SchnittstelleSettings", conn))
            using (var rdr = sqlCmd.ExecuteReader())
            {
                // Only the first row is used; with no row or a NULL value, the flag stays false.
                if (rdr.HasRows && rdr.Read())
                {
                    var ci = -1;

                    // The Id column is read only to step past it, and its value is discarded.
                    if (!rdr.IsDBNull(++ci))
                        rdr.GetInt32(ci);

                    if (!rdr.IsDBNull(++ci))
                        speziellerKKTextBeiVerlegung = rdr.GetBoolean(ci);
                }
            }

            return new SchnittstelleSettings() { SpeziellerKKTextBeiVerlegung = speziellerKKTextBeiVerlegung };
        }

        public static void SaveSchnittstelleSettings(SqlConnection conn, SchnittstelleSettings settings)
        {
            var sql = "select Id from SchnittstelleSettings";

            bool udpate = false;

            using (var sqlCmd = new SqlCommand(sql, conn))
            using (var rdr = sqlCmd.ExecuteReader())
            {
                // Any existing row switches to an update, which has no where clause and so sets
                // every row; otherwise one row is inserted.
                udpate = rdr.HasRows;
            }

            if (udpate)
                sql = "update SchnittstelleSettings set SpeziellerKKTextBeiVerlegung = '" + settings.SpeziellerKKTextBeiVerlegung.ToString() + "'";
            else
                sql = "insert into SchnittstelleSettings (SpeziellerKKTextBeiVerlegung) values ('" + settings.SpeziellerKKTextBeiVerlegung.ToString() + "')";

            using (var sqlCmd = new SqlCommand(sql, conn))
                sqlCmd.ExecuteNonQuery();
        }
    }
}
