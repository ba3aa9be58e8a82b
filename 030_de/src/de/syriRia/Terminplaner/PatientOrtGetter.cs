/*
 * Reads patient and place records from SQL Server for client search and list requests. Each query
 * opens its own connection through Oeffne, using the builder passed to the constructor, and
 * disposes it when done. Private helpers turn the table choice and a column key into the table
 * name, id column, column list, sort suffix and WHERE condition. The queries concatenate these
 * pieces and pass caller values as SQL parameters. The search and list methods catch exceptions,
 * report the message through errMsg and return an empty or partial result, while the single-record
 * and place lookups let exceptions reach the caller.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using de.syriRia.Settings;

namespace de.syriRia.Terminplaner
{
    /// <summary>
    /// Liest Patienten und Orte für die Such- und Listenanfragen der Clients aus der Datenbank.
    /// </summary>
    public class PatientOrtGetter : IPatientLoader
    {
        /// <summary>
        /// Only its NonADODBConnectionString is used, and only in Oeffne, so every query uses the
        /// same database.
        /// </summary>
        private readonly ConnectionStringBuilder mProviderString;

        public PatientOrtGetter(ConnectionStringBuilder providerString)
        {
            mProviderString = providerString;
        }

        private static string Tabelle(SearchDBTable table)
        {
            // Any value other than Patienten selects the places table, and the same two-way choice
            // is repeated in IdSpalte, Spalten and GibXML.
            return table == SearchDBTable.Patienten ? "Patienten" : "Orte";
        }

        private static string IdSpalte(SearchDBTable table)
        {
            return table == SearchDBTable.Patienten ? "PatId" : "OrtId";
        }

        /// <summary>
        /// Only the keys listed for the chosen table map to a column. A key the table lacks, such
        /// as COL_ZIPCODE for patients or COL_GIVENNAME for places, falls out of the switch.
        /// </summary>
        private static string Spalte(SearchDBTable table, ColumnKeys key)
        {
            if (table == SearchDBTable.Patienten)
            {
                switch (key)
                {
                    case ColumnKeys.COL_NAME: return "PatName";
                    case ColumnKeys.COL_GIVENNAME: return "Vorname";
                    case ColumnKeys.COL_BIRTH: return "GeburtsDatumZahl";
                    case ColumnKeys.COL_ID: return "PatId";
                    case ColumnKeys.COL_EXTID: return "IdExtern";
                }
            }
            else
            {
                switch (key)
                {
                    case ColumnKeys.COL_NAME: return "OrtName";
                    case ColumnKeys.COL_ID: return "OrtId";
                    case ColumnKeys.COL_ZIPCODE: return "Postleitzahl";
                    case ColumnKeys.COL_AREACODE: return "Vorwahl";
                    case ColumnKeys.COL_LAND: return "Land";
                }
            }
            // The message names the key and the resolved table. Because Spalte is called while the
            // SQL text is built, the exception comes before any command is executed.
            throw new ArgumentException(string.Format("Die Spalte {0} gibt es in der Tabelle {1} nicht.", key, Tabelle(table)));
        }

        private static string Spalten(SearchDBTable table)
        {
            return table == SearchDBTable.Patienten ? clPatientWrapper.SQLStatmentColumns : clOrtWrapper.SQLStatmentColumns;
        }

        private static string Richtung(SortOrder order)
        {
            // Ascending is the SQL default, so every order other than Descending adds nothing to
            // the ORDER BY.
            return order == SortOrder.Descending ? " desc" : "";
        }

        /// <summary>
        /// Bedingung für einen Suchtext: Zahlenspalten gleich, Textspalten beginnend mit dem Text.
        /// </summary>
        private static string Bedingung(SearchDBTable table, ColumnKeys key)
        {
            // Id, external id and the numeric birth date are compared for equality, and every
            // other column matches as a prefix. For example, searchString "Mü" with COL_NAME on
            // patients gives PatName like @wert + '%', which finds "Müller".
            bool zahl = key == ColumnKeys.COL_ID || key == ColumnKeys.COL_EXTID || key == ColumnKeys.COL_BIRTH;
            return Spalte(table, key) + (zahl ? " = @wert" : " like @wert + '%'");
        }

        private SqlConnection Oeffne()
        {
            // The connection is returned already open, and the caller owns it and disposes it with
            // using.
            var conn = new SqlConnection(mProviderString.NonADODBConnectionString);
            conn.Open();
            return conn;
        }

        private static string GibXML(SearchDBTable table, SqlDataReader reader)
        {
            // The wrapper reads the reader's current row, so the reader must already be positioned
            // by Read.
            return table == SearchDBTable.Patienten ? new clPatientWrapper(reader).GibXML() : new clOrtWrapper(reader).GibXML();
        }

        /// <summary>
        /// Returns null when no patient has this id. Only the first returned row is read.
        /// </summary>
        public clPatientWrapper LoadPatient(int patID)
        {
            using (var conn = Oeffne())
            using (var cmd = new SqlCommand("select " + clPatientWrapper.SQLStatmentColumns + " from Patienten where PatId = @id", conn))
            {
                cmd.Parameters.AddWithValue("@id", patID);
                using (var reader = cmd.ExecuteReader())
                    return reader.Read() ? new clPatientWrapper(reader) : null;
            }
        }

        /// <summary>
        /// Returns an empty string rather than null when the id is not found, so callers test for
        /// "".
        /// </summary>
        public string LoadDBObject(SearchDBTable table, int id)
        {
            using (var conn = Oeffne())
            using (var cmd = new SqlCommand("select " + Spalten(table) + " from " + Tabelle(table) + " where " + IdSpalte(table) + " = @id", conn))
            {
                cmd.Parameters.AddWithValue("@id", id);
                using (var reader = cmd.ExecuteReader())
                    return reader.Read() ? GibXML(table, reader) : "";
            }
        }

        /// <summary>
        /// Returns the first row in the requested order on the searched column that satisfies
        /// Bedingung, as XML. An empty result means either no match or an error, and only errMsg
        /// tells the two apart.
        /// </summary>
        public string SearchDBObject(SearchDBTable table, ColumnKeys key, SortOrder order, string searchString, out string errMsg)
        {
            errMsg = "";
            try
            {
                using (var conn = Oeffne())
                using (var cmd = new SqlCommand("select top 1 " + Spalten(table) + " from " + Tabelle(table) + " where " + Bedingung(table, key)
                    + " order by " + Spalte(table, key) + Richtung(order), conn))
                {
                    // A null searchString becomes "", and in a prefix condition "" + '%' matches
                    // every non-null value, so the first row of the whole table in that order
                    // comes back.
                    cmd.Parameters.AddWithValue("@wert", searchString ?? "");
                    using (var reader = cmd.ExecuteReader())
                        return reader.Read() ? GibXML(table, reader) : "";
                }
            }
            catch (Exception ex)
            {
                // The exception is swallowed here, and the message goes back through errMsg with
                // an empty result.
                errMsg = ex.Message;
                return "";
            }
        }

        /// <summary>
        /// Returns every id of the table as a string, ordered by the chosen column. If a read fails
        /// partway, the ids gathered so far are returned together with errMsg.
        /// </summary>
        public string[] GetObjectIDList(SearchDBTable table, ColumnKeys key, SortOrder order, out string errMsg)
        {
            errMsg = "";
            var ids = new List<string>();
            try
            {
                using (var conn = Oeffne())
                using (var cmd = new SqlCommand("select " + IdSpalte(table) + " from " + Tabelle(table) + " order by " + Spalte(table, key) + Richtung(order), conn))
                using (var reader = cmd.ExecuteReader())
                    while (reader.Read())
                        ids.Add(Convert.ToString(reader.GetValue(0)));
            }
            catch (Exception ex)
            {
                errMsg = ex.Message;
            }
            return ids.ToArray();
        }

        /// <summary>
        /// IDs der Patienten zu "Name, Vorname" (beide Teile als Anfang des Namens).
        /// </summary>
        public string[] GetPatientIDListNamePrename(string namePrename, out string errMsg)
        {
            errMsg = "";
            var ids = new List<string>();
            // "Müller, Ha" gives the name prefix "Müller" and the given-name prefix "Ha". Without
            // a comma the given-name prefix is "", which matches any given name. Parts after a
            // second comma are ignored, and null input matches all patients.
            var teile = (namePrename ?? "").Split(',');
            try
            {
                using (var conn = Oeffne())
                using (var cmd = new SqlCommand("select PatId from Patienten where PatName like @name + '%' and Vorname like @vorname + '%' order by PatName, Vorname", conn))
                {
                    cmd.Parameters.AddWithValue("@name", teile[0].Trim());
                    cmd.Parameters.AddWithValue("@vorname", teile.Length > 1 ? teile[1].Trim() : "");
                    using (var reader = cmd.ExecuteReader())
                        while (reader.Read())
                            ids.Add(Convert.ToString(reader.GetValue(0)));
                }
            }
            catch (Exception ex)
            {
                // Ids read before the failure are still returned alongside the message.
                errMsg = ex.Message;
            }
            return ids.ToArray();
        }

        /// <summary>
        /// Die Objekte der kommagetrennten Id-Liste searchString (so senden sie die Listen-Dialoge), sortiert nach searchColumn.
        /// </summary>
        public List<IObjectListObject> GetDBObjects(SearchDBTable table, string searchString, ColumnKeys searchColumn, SortOrder order, out string errMsg)
        {
            errMsg = "";
            var result = new List<IObjectListObject>();
            try
            {
                // The patient list uses PatlistPatient's column set, not the clPatientWrapper set
                // used by the single-record lookups. Places use the same column set everywhere.
                string spalten = table == SearchDBTable.Patienten ? PatlistPatient.SQLStatmentColumns : clOrtWrapper.SQLStatmentColumns;
                // Every comma-separated part must parse as an int. int.Parse allows surrounding
                // spaces, so "3, 7" works. An empty or null string yields one empty part, and the
                // FormatException ends in errMsg with an empty list.
                int[] ids = Array.ConvertAll((searchString ?? "").Split(','), int.Parse);
                // One parameter per id: "3,7,9" produces "in (@id0, @id1, @id2)". A repeated id
                // such as "3,3" still returns that row only once.
                var platzhalter = new string[ids.Length];
                for (int i = 0; i < ids.Length; i++)
                    platzhalter[i] = "@id" + i;
                using (var conn = Oeffne())
                using (var cmd = new SqlCommand("select " + spalten + " from " + Tabelle(table) + " where " + IdSpalte(table) + " in (" + string.Join(", ", platzhalter) + ")"
                    + " order by " + Spalte(table, searchColumn) + Richtung(order), conn))
                {
                    // Values are bound in the same order as the placeholders, so @idN receives
                    // ids[N].
                    for (int i = 0; i < ids.Length; i++)
                        cmd.Parameters.AddWithValue(platzhalter[i], ids[i]);
                    using (var reader = cmd.ExecuteReader())
                        while (reader.Read())
                            result.Add(table == SearchDBTable.Patienten ? (IObjectListObject)new PatlistPatient(reader) : new OrtListOrt(reader));
                }
            }
            catch (Exception ex)
            {
                errMsg = ex.Message;
            }
            return result;
        }

        /// <summary>
        /// Returns at most anzMax places ascending by the chosen column, using the same equality or
        /// prefix rule as the search. Exceptions, including ArgumentException for a key that places
        /// lack, reach the caller.
        /// </summary>
        public List<clOrtWrapper> GetOrteSearchList(ColumnKeys column, string value, int anzMax)
        {
            var result = new List<clOrtWrapper>();
            using (var conn = Oeffne())
            using (var cmd = new SqlCommand("select top (@anz) " + clOrtWrapper.SQLStatmentColumns + " from Orte where " + Bedingung(SearchDBTable.Orte, column)
                + " order by " + Spalte(SearchDBTable.Orte, column), conn))
            {
                // TOP takes the count as a parameter inside parentheses. An anzMax of 0 returns an
                // empty list.
                cmd.Parameters.AddWithValue("@anz", anzMax);
                cmd.Parameters.AddWithValue("@wert", value ?? "");
                using (var reader = cmd.ExecuteReader())
                    while (reader.Read())
                        result.Add(new clOrtWrapper(reader));
            }
            return result;
        }

        /// <summary>
        /// Der Ort mit genau diesem Namen und dieser Postleitzahl, sonst null.
        /// </summary>
        public clOrtWrapper GetOrtNamePLZ(string ortName, string plz)
        {
            using (var conn = Oeffne())
            using (var cmd = new SqlCommand("select " + clOrtWrapper.SQLStatmentColumns + " from Orte where OrtName = @ort and Postleitzahl = @plz", conn))
            {
                cmd.Parameters.AddWithValue("@ort", ortName ?? "");
                cmd.Parameters.AddWithValue("@plz", plz ?? "");
                using (var reader = cmd.ExecuteReader())
                    return reader.Read() ? new clOrtWrapper(reader) : null;
            }
        }
    }
}
