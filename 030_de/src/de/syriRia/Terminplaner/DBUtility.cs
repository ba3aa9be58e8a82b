/*
 * Reads the staff absences for one calendar quarter from the Ausnahmen table and gives each one
 * the person's display name. The quarter becomes its first and last day, both turned into database
 * date numbers. The query keeps every person-type exception whose range overlaps that window,
 * ordered by person row and start day.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using de.syriRia.Settings;

namespace de.syriRia.Terminplaner
{
    public static partial class DBUtility
    {
        /// <summary>
        /// Die Ausnahmen (Abwesenheiten) des Personals, die in das Quartal (1-4) des Jahres fallen, mit dem Namen der Person.
        /// </summary>
        public static List<PersonalAusnahme> PersonalAusnahmenAusDBLesen(short jahr, int quartal, SqlConnection conn, dalvoTo.colPersonenStamm personen)
        {
            // Quarter 1 starts in month 1 and quarter 3 in month 7, i.e. on 1 July; a quarter
            // outside 1-4 gives an invalid month, and DateTime throws.
            var anfang = new DateTime(jahr, (quartal - 1) * 3 + 1, 1);
            int von = DB_BEN_Utility.GetDBDate(anfang.ToShortDateString());
            // Three months later minus one day is the quarter's last day, e.g. 30 September for
            // quarter 3.
            int bis = DB_BEN_Utility.GetDBDate(anfang.AddMonths(3).AddDays(-1).ToShortDateString());

            var namen = new Dictionary<int, string>();
            // A later person with the same id overwrites an earlier one; Trim removes the space
            // when a surname or first name is empty.
            foreach (dalvoTo.clPerson person in personen)
                namen[person.PersonenId] = (person.PersonenName + " " + person.Vorname).Trim();

            var result = new List<PersonalAusnahme>();
            // The overlap test also catches absences that start before the quarter or end after
            // it.
            using (var cmd = new SqlCommand("select AusnahmeId, vonTag, bisTag, Zeile, Uhrzeit, Grund from Ausnahmen "
                + "where ArtTabelle = @art and vonTag <= @bis and bisTag >= @von order by Zeile, vonTag", conn))
            {
                cmd.Parameters.AddWithValue("@art", (int)dalvoTo.ArtTabelle.Person);
                cmd.Parameters.AddWithValue("@von", von);
                cmd.Parameters.AddWithValue("@bis", bis);
                using (var reader = cmd.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        // The Zeile column holds the person id; an id missing from the collection
                        // gets an empty name.
                        short personId = Convert.ToInt16(reader.GetValue(3));
                        result.Add(new PersonalAusnahme
                        {
                            ID = Convert.ToInt32(reader.GetValue(0)),
                            Von = Convert.ToInt32(reader.GetValue(1)),
                            Bis = Convert.ToInt32(reader.GetValue(2)),
                            PersonID = personId,
                            PersonName = namen.TryGetValue(personId, out string name) ? name : "",
                            Zeiten = Convert.ToString(reader.GetValue(4)),
                            Grund = Convert.ToString(reader.GetValue(5))
                        });
                    }
                }
            }
            return result;
        }
    }
}
