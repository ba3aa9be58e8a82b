/*
 * Static read helpers that run SQL on an open SqlConnection supplied by the caller and turn rows
 * into patients, names or room lists. The patient lookups build a query and pass it to
 * GetPatients, which reads PatId, IdExtern, PatName, Vorname, GeburtsdatumZahl, Geschlecht and
 * Handy by position into PatientObject entries keyed by PatId. The other methods each look up a
 * row by id and return a fallback when none is found. No method opens or closes the connection,
 * and each reader is disposed before the next command on the same connection runs.
 */
using de.syriRia.Settings;
using de.syriRia.Settings.Wartezimmer_Models;
using de.syriRia.Terminplaner.Utilities;
using de.syriRia.Terminplaner.WebService;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Security.Cryptography;
using System.Text;

namespace de.syriRia.Terminplaner
{
    public static class DBHelperTerminService
    {
        /// <summary>
        /// Finds patients with an appointment on the given day whose birth number equals birthMO,
        /// optionally narrowed by initials. DB_BEN_Utility.GetDBDate turns the date into the
        /// integer form compared against BelTermineMaster.Datum, and only rows with
        /// geloescht='false' are included.
        /// </summary>
        public static Dictionary<int, PatientObject> GibPatientenFürTag(SqlConnection sqlConn, DateTime date, String initials, int birthMO)
        {
            int dateInt = DB_BEN_Utility.GetDBDate(date.ToShortDateString());
            string secondInitialLike = "";
            var parameters = new List<SqlParameter>();
            // Initials filter only when at least two characters are given: the first must start
            // Vorname and the second must start PatName, so "MS" becomes Vorname like 'M%' and
            // PatName like 'S%'; shorter or empty input returns every match for the day.
            if (!String.IsNullOrEmpty(initials) && initials.Length >= 2)
            {
                secondInitialLike = " And p.Vorname like @vornameInitial and p.PatName like @nameInitial";
                parameters.Add(new SqlParameter("@vornameInitial", initials[0] + "%"));
                parameters.Add(new SqlParameter("@nameInitial", initials[1] + "%"));
            }

            // {2} is either empty or the initials clause, whose values go in as SQL parameters.
            // Datum is selected as an eighth column that GetPatients does not read. A patient with
            // several appointments that day gives several rows, and only the first is kept.
            string query = string.Format(@"SELECT p.PatId,p.IdExtern,p.PatName, p.Vorname, p.GeburtsdatumZahl, p.Geschlecht, p.Handy, Datum
                                                 FROM[BelTermineMaster] bm inner join Patienten p on bm.PatientenId = p.PatId 
                                                 Where bm.Datum = {0} And p.GeburtsdatumZahl={1}{2} And geloescht='false'", 
                                            dateInt, birthMO, secondInitialLike);
            return GetPatients(sqlConn, query, parameters.ToArray());
        }

        /// <summary>
        /// Returns the patient with this PatId, or null when no row exists.
        /// </summary>
        public static PatientObject GetPatientById(SqlConnection sqlConn, int patId)
        {
            string query = string.Format(@"Select PatId, IdExtern, PatName, Vorname, GeburtsdatumZahl, Geschlecht, Handy from Patienten where PatId={0}", patId);
            var dict =  GetPatients(sqlConn, query);
            if (!dict.ContainsKey(patId))
                return null;
            return dict[patId];
        }

        /// <summary>
        /// Reads all waiting rooms through RaumWartezimmerDBUtil.Read and returns the description
        /// of the first one whose raumId matches, or an empty string if none does.
        /// </summary>
        public static string GetWalkingDescriptionOrDefault(SqlConnection sqlConn, int roomId)
        {
            RaumWartezimmer walkingRoom = RaumWartezimmerDBUtil.Read(sqlConn).Where(r => r.raumId == roomId).FirstOrDefault();
            if (walkingRoom != null)
                return walkingRoom.beschreibung;
            return "";
        }

        /// <summary>
        /// Maps each row by position, so the query must select the seven columns in the order
        /// PatId, IdExtern, PatName, Vorname, GeburtsdatumZahl, Geschlecht, Handy. NULL columns
        /// keep their defaults of 0 or an empty string. A PatId already in the dictionary is
        /// skipped, so the first row per patient wins.
        /// </summary>
        private static Dictionary<int, PatientObject> GetPatients(SqlConnection sqlConn, String query, params SqlParameter[] parameters)
        {
            Dictionary<int, PatientObject> result = new Dictionary<int, PatientObject>();
            using(var command = new SqlCommand(query, sqlConn))
            {
                command.Parameters.AddRange(parameters);
                using (var reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        // index starts at -1 and is pre-incremented inside each IsDBNull check, so
                        // the checks walk columns 0 to 6 in order; moving or removing one block
                        // shifts every column after it.
                        int index = -1;
                        int patId = 0;
                        if (!reader.IsDBNull(index += 1))
                            patId = reader.GetInt32(index);
                        int idExtern = 0;
                        if (!reader.IsDBNull(index += 1))
                            idExtern = reader.GetInt32(index);
                        string name = "";
                        if (!reader.IsDBNull(index += 1))
                            name = reader.GetString(index);
                        string firstName = "";
                        if (!reader.IsDBNull(index += 1))
                            firstName = reader.GetString(index);
                        int userDate = 0;
                        if (!reader.IsDBNull(index += 1))
                            userDate = reader.GetInt32(index);
                        DateTime? birthDate = null;
                        // A birth number of 0, whether stored as NULL or as zero, leaves
                        // patientbirth null. Otherwise DB_BEN_Utility.GetUserDate turns it into a
                        // date string, which DateTime.Parse reads with the current culture.
                        if (userDate != 0)
                            birthDate = DateTime.Parse(DB_BEN_Utility.GetUserDate(userDate));
                        String sex = "";
                        if (!reader.IsDBNull(index += 1))
                            sex = reader.GetString(index);
                        // The raw Geschlecht text, which is empty when NULL, is mapped to the
                        // gender value of ETerminalUtility.
                        var gender = ETerminalUtility.GibGeschlechtETerminal(sex);

                        string mobile = "";
                        if (!reader.IsDBNull(index += 1))
                            mobile = reader.GetString(index);

                        if(!result.ContainsKey(patId))
                            result.Add(patId, new PatientObject() { patientid = patId, patientExtId = idExtern, patientname = name, patientfirstname = firstName, patientbirth = birthDate, patientsex = gender, mobile = mobile });
                    }
                }
            }
             return result;
        }

        /// <summary>
        /// Returns the Name of the matching Methoden row, or "[unbekannt]" when there is no row or
        /// the Name is NULL.
        /// </summary>
        public static string GetMethodenName(int methodeId, SqlConnection sqlConn)
        {
            string methodenName = "[unbekannt]";
            using (var command = new SqlCommand(String.Format("select Name from Methoden where MethodenId = {0}", methodeId), sqlConn))
            {
                using (var reader = command.ExecuteReader())
                {
                    if (reader.HasRows)
                    {
                        reader.Read();
                        if (!reader.IsDBNull(0))
                        {
                            methodenName = reader.GetString(0);
                        }
                    }
                }
            }
            return methodenName;
        }

        /// <summary>
        /// Looks up the practitioner of an appointment in two steps. First it reads the PersonId
        /// from BelTerminePersonal by appointment id into behandlerId, then PersonenName and Titel
        /// from Personen. Without a personnel row, behandlerId stays -1 and the name stays empty,
        /// because only an id greater than 0 triggers the second query.
        /// </summary>
        public static string GetBehandlerName(SqlConnection sqlConn, int terminId, ref int behandlerId)
        {
            String behandlerName = "";
            behandlerId = -1;

            using (var command = new SqlCommand(String.Format("Select PersonId from BelTerminePersonal where BTID={0}", terminId), sqlConn))
            {
                using (var reader = command.ExecuteReader())
                {
                    if (reader.Read())
                    {
                        // Only the first personnel row is read, so when several persons are
                        // assigned, the one the database returns first is used.
                        behandlerId = reader.GetInt32(0);
                    }
                }
            }

            if (behandlerId > 0)
            {
                using (var command = new SqlCommand(String.Format("Select PersonenName, Titel from Personen where PersonenId={0}", behandlerId), sqlConn))
                {
                    using (var reader = command.ExecuteReader())
                    {
                        if (reader.Read())
                        {
                            var name = reader.GetString(0);
                            var title = reader.IsDBNull(1) ? "" : reader.GetString(1);
                            // A non-empty title goes before the name, separated by a space, giving
                            // "title name"; a NULL or empty title gives just the name.
                            behandlerName = (String.IsNullOrEmpty(title) ? "" : title + " ") + name;
                        }
                    }
                }
            }

            return behandlerName;
        }

        /// <summary>
        /// Returns the Name of the room with this id, or an empty string if no row matches.
        /// </summary>
        public static string GetRaumName(SqlConnection sqlConn, int raumId)
        {
            string raumName = "";
            using (var command = new SqlCommand(String.Format("Select Name from Raeume where RaumId={0}", raumId), sqlConn))
            {
                using (var reader = command.ExecuteReader())
                {
                    if (reader.Read())
                    {
                        raumName = reader.GetString(0); 
                    }
                }
            }
            return raumName;
        }

        /// <summary>
        /// Works like GetRaumName for Geraete, but returns null rather than an empty string when
        /// the device does not exist.
        /// </summary>
        public static string GetGearetName(SqlConnection sqlConn, int geraetId)
        {
            string geraetName = null;
            using (var command = new SqlCommand(String.Format("Select GeraetName from Geraete where GeraetId={0}", geraetId), sqlConn))
            {
                using (var reader = command.ExecuteReader())
                {
                    if (reader.Read())
                    {
                        geraetName = reader.GetString(0);
                    }
                }
            }
            return geraetName;
        }

        /// <summary>
        /// Returns all rooms ordered by RaumId, leaving out those whose name
        /// BaseUtility.IsVirtualRoomOrPerson flags.
        /// </summary>
        public static Dictionary<int, String> GetRaeume(SqlConnection sqlConn)
        {
            var raeume = new Dictionary<int, string>();
            using (var command = new SqlCommand("Select RaumId, Name from Raeume order by raumId", sqlConn))
            {
                using (var reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        var roomId = reader.GetInt32(0);
                        var name = reader.GetString(1);
                        if (!BaseUtility.IsVirtualRoomOrPerson(name))
                            raeume.Add(roomId, name);
                    }
                }
            }
            return raeume;
        }

        /// <summary>
        /// Reports through HasRows whether a Raeume row with this RaumId exists, without reading
        /// it.
        /// </summary>
        public static bool ExistsRaum(SqlConnection conn, int raumId)
        {
            bool exists = false;
            using (var command = new SqlCommand(String.Format("Select RaumId from Raeume where RaumId={0}", raumId), conn))
            {
                using(var reader = command.ExecuteReader())
                {
                    exists = reader.HasRows;
                }
            }
            return exists;
        }
    }
}
