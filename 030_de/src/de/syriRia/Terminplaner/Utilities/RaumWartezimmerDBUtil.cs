/*
 * Reads and writes rows of the RaumWartezimmer table, each linking one room to one waiting room,
 * over a caller-supplied SqlConnection that must already be open. Create and Update first run
 * CheckWartezimmerAndThrowIf, which checks through DBHelperTerminService and WartezimmerDBUtil
 * that both ids exist and that the room has no assignment yet, throwing InvalidOperationException
 * otherwise. After writing, they read the row back so the caller gets the stored values, including
 * the generated id. Each query's reader is disposed before the next command runs, and all rows are
 * mapped through ReadRaumWartezimmer.
 */
namespace de.syriRia.Terminplaner.Utilities
{
    using System.Collections.Generic;
    using System.Data.SqlClient;

    using de.syriRia.Settings.Wartezimmer_Models;

    public static class RaumWartezimmerDBUtil
    {
        public static RaumWartezimmer Create(SqlConnection conn, RaumWartezimmer raumWartezimmer)
        {
            // The mapping check is always on here, so Create can give a room only one waiting
            // room.
            CheckWartezimmerAndThrowIf(conn, raumWartezimmer, true);
            
            using (var sqlCmd = new SqlCommand($"insert into RaumWartezimmer (RaumId,WartezimmerId,Beschreibung) values ('{raumWartezimmer.raumId}','{raumWartezimmer.wartezimmerId}',@Beschreibung)", conn))
            {
                // A null description is stored as an empty string.
                sqlCmd.Parameters.AddWithValue("@Beschreibung", raumWartezimmer.beschreibung ?? "");
                sqlCmd.ExecuteNonQuery();
            }

            // Reads back by the room and waiting-room pair because the new row's id is not known
            // here; returns null if no row matches.
            return ReadSingle(conn, raumWartezimmer.raumId, raumWartezimmer.wartezimmerId);
        }

        public static List<RaumWartezimmer> Read(SqlConnection conn)
        {
            var returnValues = new List<RaumWartezimmer>();

            using (var sqlCmd = new SqlCommand("select RaumWartezimmerId,RaumId,WartezimmerId,Beschreibung from RaumWartezimmer", conn))
            using (var rdr = sqlCmd.ExecuteReader())
            {
                if (rdr.HasRows)
                {
                    while (rdr.Read())
                    {
                        returnValues.Add(ReadRaumWartezimmer(rdr));
                    }
                }
            }

            return returnValues;
        }

        /// <summary>
        /// Returns only the first row for the room, or null when it has none.
        /// </summary>
        public static RaumWartezimmer Read(SqlConnection conn, int raumId)
        {
            RaumWartezimmer returnValue = null;

            using (var sqlCmd = new SqlCommand($"select RaumWartezimmerId,RaumId,WartezimmerId,Beschreibung from RaumWartezimmer where RaumId={raumId}", conn))
            using (var rdr = sqlCmd.ExecuteReader())
            {
                if (rdr.HasRows)
                {
                    rdr.Read();
                    returnValue = ReadRaumWartezimmer(rdr);
                }
            }

            return returnValue;
        }

        /// <summary>
        /// Returns an empty list, not null, when no room is assigned to the waiting room.
        /// </summary>
        public static List<RaumWartezimmer> ReadAssignments(SqlConnection conn, int waitingroomId)
        {
            var returnValues = new List<RaumWartezimmer>();

            using (var sqlCmd = new SqlCommand($"select RaumWartezimmerId,RaumId,WartezimmerId,Beschreibung from RaumWartezimmer where WartezimmerId={waitingroomId}", conn))
            using (var rdr = sqlCmd.ExecuteReader())
            {
                if (rdr.HasRows)
                {
                    while (rdr.Read())
                    {
                        returnValues.Add(ReadRaumWartezimmer(rdr));
                    }
                }
            }

            return returnValues;
        }

        public static RaumWartezimmer Update(SqlConnection conn, RaumWartezimmer rwz)
        {
            // The row must exist under its id; its stored raumId decides whether the mapping check
            // is needed.
            RaumWartezimmer existingRwz = ReadSingle(conn, rwz.id);
            if (existingRwz == null)
                throw new System.InvalidOperationException($"Entry doesn't exist - id='{rwz.id}'");

            // Only if changed
            var checkRoomMapping = rwz.raumId != existingRwz.raumId;

            // Keeping the same room skips the mapping check, which would otherwise find this very
            // row and throw; moving to another room requires that room to be free.
            CheckWartezimmerAndThrowIf(conn, rwz, checkRoomMapping);

            using (var sqlCmd = new SqlCommand($"update RaumWartezimmer set RaumId='{rwz.raumId}',WartezimmerId='{rwz.wartezimmerId}',Beschreibung=@Beschreibung where RaumWartezimmerId={rwz.id}", conn))
            {
                sqlCmd.Parameters.AddWithValue("@Beschreibung", rwz.beschreibung ?? "");
                sqlCmd.ExecuteNonQuery();
            }

            return ReadSingle(conn, rwz.id);
        }

        /// <summary>
        /// Throws when the row is missing; otherwise returns the same id that was passed in.
        /// </summary>
        public static int Delete(SqlConnection conn, int id)
        {
            var waitingRoom = ReadSingle(conn, id);
            if (waitingRoom == null)
                throw new System.InvalidOperationException($"Entry doesn't exist - id='{id}'");

            using (var sqlCmd = new SqlCommand($"delete from RaumWartezimmer where RaumWartezimmerId={id}", conn))
            {
                sqlCmd.ExecuteNonQuery();
            }

            return id;
        }

        private static void CheckWartezimmerAndThrowIf(SqlConnection conn, RaumWartezimmer raumWartezimmer, bool checkRoomMapping)
        {
            if (!DBHelperTerminService.ExistsRaum(conn, raumWartezimmer.raumId))
                throw new System.InvalidOperationException($"Room doesn't exist - id='{raumWartezimmer.raumId}'");

            if (!WartezimmerDBUtil.ExistsWartezimmer(conn, raumWartezimmer.wartezimmerId))
                throw new System.InvalidOperationException($"Waitingroom doesn't exist - id='{raumWartezimmer.wartezimmerId}'");

            // The checks run in the order room, waiting room, mapping, so the first failing one
            // decides the message.
            if (checkRoomMapping && RoomAlreadyMapped(conn, raumWartezimmer.raumId))
                throw new System.InvalidOperationException($"Room already has Waitingroom - id='{raumWartezimmer.raumId}'");
        }

        private static RaumWartezimmer ReadSingle(SqlConnection conn, int id)
        {
            RaumWartezimmer returnValue = null;

            using (var sqlCmd = new SqlCommand($"select RaumWartezimmerId,RaumId,WartezimmerId,Beschreibung from RaumWartezimmer where RaumWartezimmerId={id}", conn))
            using (var rdr = sqlCmd.ExecuteReader())
            {
                if (rdr.HasRows)
                {
                    rdr.Read();
                    returnValue = ReadRaumWartezimmer(rdr);
                }
            }

            return returnValue;
        }

        private static RaumWartezimmer ReadSingle(SqlConnection conn, int raumId, int wartezimmerId)
        {
            RaumWartezimmer returnValue = null;

            using (var sqlCmd = new SqlCommand($"select RaumWartezimmerId,RaumId,WartezimmerId,Beschreibung from RaumWartezimmer where RaumId={raumId} and WartezimmerId={wartezimmerId}", conn))
            using (var rdr = sqlCmd.ExecuteReader())
            {
                if (rdr.HasRows)
                {
                    rdr.Read();
                    returnValue = ReadRaumWartezimmer(rdr);
                }
            }

            return returnValue;
        }

        /// <summary>
        /// Checks only whether any row exists; no row is read.
        /// </summary>
        private static bool RoomAlreadyMapped(SqlConnection conn, int raumId)
        {
            var found = false;

            using (var sqlCmd = new SqlCommand($"select RaumWartezimmerId from RaumWartezimmer where RaumId={raumId}", conn))
            using (var rdr = sqlCmd.ExecuteReader())
            {
                found = rdr.HasRows;
            }

            return found;
        }

        /// <summary>
        /// Columns are read by position 0 to 3 through the pre-incremented ci, so every select must
        /// list RaumWartezimmerId, RaumId, WartezimmerId and Beschreibung in that order; a NULL
        /// leaves -1 for the ids and an empty string for the text.
        /// </summary>
        private static RaumWartezimmer ReadRaumWartezimmer(SqlDataReader r)
        {
            var id = -1;
            var raumId = -1;
            var wartezimmerId = -1;
            var beschreibung = "";
            var ci = -1;

            if (!r.IsDBNull(++ci))
                id = r.GetInt32(ci);

            if (!r.IsDBNull(++ci))
                raumId = r.GetInt32(ci);

            if (!r.IsDBNull(++ci))
                wartezimmerId = r.GetInt32(ci);

            if (!r.IsDBNull(++ci))
                beschreibung = r.GetString(ci);

            return new RaumWartezimmer(id, raumId, wartezimmerId, beschreibung);
        }
    }
}
