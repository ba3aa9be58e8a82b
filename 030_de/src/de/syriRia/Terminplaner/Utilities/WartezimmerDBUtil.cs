/*
 * Reads and writes the Wartezimmer table over an open SqlConnection, keeping waiting room names
 * unique by checking for an existing name before Add and before a rename. All single-row lookups
 * go through ReadSingleInternal, which returns the first matching row or null, and ReadWartezimmer
 * maps rows by column position. Add and Update read the row back so callers get the stored values,
 * including the generated id after an insert. ExistsWartezimmer is what RaumWartezimmerDBUtil uses
 * to validate waiting room ids.
 */
using System.Collections.Generic;
using System.Data.SqlClient;

using de.syriRia.Settings.Wartezimmer_Models;

namespace de.syriRia.Terminplaner.Utilities
{
    public class WartezimmerDBUtil
    {
        public static List<Wartezimmer> Read(SqlConnection conn)
        {
            var returnValues = new List<Wartezimmer>();

            using (var sqlCmd = new SqlCommand("select WartezimmerId,Name,Beschreibung from Wartezimmer", conn))
            using (var rdr = sqlCmd.ExecuteReader())
            {
                if (rdr.HasRows)
                {
                    while (rdr.Read())
                    {
                        returnValues.Add(ReadWartezimmer(rdr));
                    }
                }
            }

            return returnValues;
        }

        public static Wartezimmer Add(SqlConnection conn, Wartezimmer wartezimmer)
        {
            // Throws InvalidOperationException if the name is taken, before anything is written.
            CheckExistanceByNameAndThrowIf(conn, wartezimmer);

            using (var sqlCmd = new SqlCommand("insert into Wartezimmer (Name,Beschreibung) values (@Name,@Beschreibung)", conn))
            {
                sqlCmd.Parameters.AddWithValue("@Name", wartezimmer.name ?? "");
                sqlCmd.Parameters.AddWithValue("@Beschreibung", wartezimmer.description ?? "");
                sqlCmd.ExecuteNonQuery();
            }

            // Looked up by name, which the check above keeps unique.
            return ReadSingle(conn, wartezimmer.name);
        }

        public static Wartezimmer Update(SqlConnection conn, Wartezimmer wartezimmer)
        {
            var w = ReadSingle(conn, wartezimmer.id);
            if (w == null)
                throw new System.InvalidOperationException($"Entry doesn't exist - id='{wartezimmer.id}'");

            // The comparison ignores case: when the name differs only in letter case, Compare
            // returns 0 and the uniqueness check is skipped; any other new name must not match an
            // existing one.
            if (string.Compare(wartezimmer.name, w.name, true) != 0)
            {
                CheckExistanceByNameAndThrowIf(conn, wartezimmer);
            }

            using (var sqlCmd = new SqlCommand($"update Wartezimmer set Name=@Name,Beschreibung=@Beschreibung where WartezimmerId={wartezimmer.id}", conn))
            {
                sqlCmd.Parameters.AddWithValue("@Name", wartezimmer.name ?? "");
                sqlCmd.Parameters.AddWithValue("@Beschreibung", wartezimmer.description ?? "");
                sqlCmd.ExecuteNonQuery();
            }

            return ReadSingle(conn, wartezimmer.id);
        }

        /// <summary>
        /// Removes only the Wartezimmer row and returns the id passed in; throws when the row is
        /// missing.
        /// </summary>
        public static int Delete(SqlConnection conn, int id)
        {
            var waitingRoom = ReadSingle(conn, id);
            if (waitingRoom == null)
                throw new System.InvalidOperationException($"Entry doesn't exist - id='{id}'");

            using (var sqlCmd = new SqlCommand($"delete from Wartezimmer where WartezimmerId={id}", conn))
            {
                sqlCmd.ExecuteNonQuery();
            }

            return id;
        }

        public static bool ExistsWartezimmer(SqlConnection conn, int id)
        {
            return ReadSingle(conn, id) != null;
        }

        private static void CheckExistanceByNameAndThrowIf(SqlConnection conn, Wartezimmer wartezimmer)
        {
            if (ReadSingle(conn, wartezimmer.name) != null)
                throw new System.InvalidOperationException("Entry already exists - name='" + wartezimmer.name + "'");
        }

        public static Wartezimmer ReadSingle(SqlConnection conn, int id)
        {
            return ReadSingleInternal(conn, $"select WartezimmerId,Name,Beschreibung from Wartezimmer where WartezimmerId={id}");
        }

        /// <summary>
        /// A null name is searched as an empty string.
        /// </summary>
        public static Wartezimmer ReadSingle(SqlConnection conn, string name)
        {
            return ReadSingleInternal(conn, "select WartezimmerId,Name,Beschreibung from Wartezimmer where Name=@Name", new SqlParameter("@Name", name ?? ""));
        }

        private static Wartezimmer ReadSingleInternal(SqlConnection conn, string sql, params SqlParameter[] parameters)
        {
            Wartezimmer returnValue = null;

            using (var sqlCmd = new SqlCommand(sql, conn))
            {
                // The id lookup passes no parameters, so AddRange receives an empty array.
                sqlCmd.Parameters.AddRange(parameters);

                using (var rdr = sqlCmd.ExecuteReader())
                {
                    if (rdr.HasRows)
                    {
                        rdr.Read();
                        returnValue = ReadWartezimmer(rdr);
                    }
                }
            }

            return returnValue;
        }

        /// <summary>
        /// Positions 0 to 2 must be WartezimmerId, Name and Beschreibung; NULLs give -1 and empty
        /// strings.
        /// </summary>
        private static Wartezimmer ReadWartezimmer(SqlDataReader r)
        {
            var id = -1;
            var name = "";
            var description = "";
            var ci = -1;

            if (!r.IsDBNull(++ci))
                id = r.GetInt32(ci);

            if (!r.IsDBNull(++ci))
                name = r.GetString(ci);

            if (!r.IsDBNull(++ci))
                description = r.GetString(ci);

            return new Wartezimmer(id, name, description);
        }
    }
}
