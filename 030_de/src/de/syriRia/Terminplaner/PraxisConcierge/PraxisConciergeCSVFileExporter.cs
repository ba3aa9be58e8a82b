/*
 * Exports booked appointments for a configured number of days ahead into a semicolon-separated
 * file. Export first loads the bookings together with their patient, method and person rows. It
 * then turns them into lines and writes all lines at once to a fixed file name in the configured
 * directory. Plain appointments give one line each. Combined appointments are grouped by their
 * flag and give one line per group, after the plain lines, using the group's earliest start and
 * the master method's name. An item that fails is reported as a warning and left out, so the file
 * is still written.
 */
using de.syriRia.Settings;
using dalvoTo;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Text;

namespace de.syriRia.Terminplaner.PraxisConcierge
{
    public class PraxisConciergeCSVFileExporter : IPraxisConciergeExporter
    {
        private const string CSVFileName = "GebuchteTermine.csv";
        private const string SEPARATOR = ";";
        private const string SEPARATOR_ESCAPE_SEQUENCE = " ";
        private const string KOMBI_INDICATOR = "K";

        /// <summary>
        /// Both database steps use the caller's connection, which must be open. The file is written
        /// only after every line has been built. Exceptions from loading or saving are not caught
        /// here.
        /// </summary>
        public void Export(SqlConnection conn, PraxisConciergeSettings settings, claaTerminvergabe myMasterdatabase)
        {
            var terminItems = LiesTerminItemsAusDB(conn, settings);

            SaveFile(GibTerminZeilen(conn, terminItems, myMasterdatabase), settings.Exportverzeichnis, CSVFileName);
        }

        #region private
        /// <summary>
        /// Builds the lines in two passes. The first pass writes non-combined items directly and
        /// records the smallest DateTime seen for each combination flag. The second pass walks the
        /// flags in ascending order and writes one line for the item holding that minimum. Example:
        /// flag 7 at 09:30 and 09:00 gives one line showing 09:00.
        /// </summary>
        private static IEnumerable<string> GibTerminZeilen(SqlConnection conn, List<PraxisConciergeTerminItem> terminItems, claaTerminvergabe myMasterDatabase)
        {
            // Die folgende Liste nimmt alle Zeilen auf, die sortiert als CSV-Zeilen an PatientenConcier übergeben werden
            var sortedTerminItems = new SortedList<DateTime, PraxisConciergeTerminItem>();

            List<string> allZeilen = new List<string>();
            // Die folgende Hashtable nimmt die Startzeiten der Konzelerfassung der Kombibausteine auf. Als Key dient das KombiFlag, das für jede Kombinierung eindeutig ist
            var kombiStart = new SortedDictionary<int, DateTime>();
            int excpetionCounter = 0;
            int kombiExceptionCounter = 0;

            foreach (PraxisConciergeTerminItem item in terminItems)
            {
                try
                {
                    TEST.PatientConciergeExportLetIfFailSingleIf(excpetionCounter);
                    // Only the exact value "K" counts as combined. Any other method type,
                    // including the empty string that LiesEintrag stores for a NULL column, is
                    // exported as its own line.
                    if (item.MethodeArt == KOMBI_INDICATOR)
                    {
                        int kombiFlag = item.KombiFlag;
                        if (kombiStart.ContainsKey(kombiFlag))
                        {
                            // item.DateTime parses Tag and Uhrzeit. An unparsable value throws
                            // here, and the catch reports it, so the item joins no group.
                            if (item.DateTime < kombiStart[kombiFlag])
                                kombiStart[kombiFlag] = item.DateTime;
                        }
                        else
                            kombiStart.Add(kombiFlag, item.DateTime);
                    }
                    else
                        // ansonsten: Normaler Termin (1 Methode)
                        allZeilen.Add(SetzeZeileZusammen(item.IdExt, item.Tag, item.Uhrzeit, item.Methode, item.Arzt));
                        
                }
                catch (Exception e)
                {
                    // The report carries the booking id and the full exception text. The item
                    // produces no line.
                    string msg = $"Beim PatientConcierge Export des Termins {item.BelegteTermineId} gab es ein Problem: {e}";
                    bool warning = true;
                    bool error = false;
                    myMasterDatabase.SchreibeSystemReport(ref msg, ref warning, ref error);

                    excpetionCounter++; // Machen wir hier hoch, damit natürlich nicht  bei jedem einzelnen Termin ein Log gemacht wird
                }
            }

            // Ergänzung der kombinierten Termine
            foreach (var flagTermin in kombiStart)
            {
                int kombiFlag = 0;
                try
                {
                    kombiFlag = flagTermin.Key;
                    DateTime dt = flagTermin.Value;

                    TEST.PatientConciergeExportLetIfFailSingleKombiIf(kombiExceptionCounter);
                    // The first item in input order with this flag and the stored earliest start
                    // time dt supplies the line.
                    foreach (PraxisConciergeTerminItem item in terminItems)
                    {
                        if (item.KombiFlag == kombiFlag && item.DateTime == dt)
                        {
                            // One extra query runs per combined group. The line shows the master
                            // method's name in place of the item's own method.
                            string masterMethode = GetMethodeMaster(conn, item);
                            allZeilen.Add(SetzeZeileZusammen(item.IdExt, item.Tag, item.Uhrzeit, masterMethode, item.Arzt));
                            break;
                        }
                    }
                }
                catch (Exception e)
                {
                    string errorMsg = $"Beim PatientConcierge Export des Kombi-Termins {kombiFlag} (Flag) gab es ein Problem: {e}";
                    bool warning = true;
                    bool error = false;
                    myMasterDatabase.SchreibeSystemReport(ref errorMsg, ref warning, ref error);

                    kombiExceptionCounter++;  // Machen wir hier hoch, damit natürlich nicht  bei jedem einzelnen Termin ein Log gemacht wird
                }
            }

            // Plain lines keep the order the reader returned them in, and combined lines follow
            // them. Nothing here sorts by date.
            return allZeilen;
        }

        /// <summary>
        /// Returns an empty string when Name is NULL. If no row matches, reading column 0 after a
        /// false Read throws, and the caller's catch reports that group.
        /// </summary>
        private static string GetMethodeMaster(SqlConnection conn, PraxisConciergeTerminItem kombiItem)
        {
            string sql = String.Format("select Name from Methoden where MethodenId={0}", kombiItem.KombiMasterMethodeId);

            string masterMethode = "";
            using (var cmd = new SqlCommand(sql, conn))
            using (SqlDataReader reader = cmd.ExecuteReader())
            {
                reader.Read();
                if (!reader.IsDBNull(0))
                    masterMethode = reader.GetString(0);
            }

            return masterMethode;
        }

        /// <summary>
        /// Reads bookings whose day number lies in the half-open range from today to today plus
        /// AnzahlTageVoraus. Example: with 14 days and today's number d, Datum runs from d through
        /// d+13. Only rows with geloescht = 0 and a person row of type 'B' qualify. Each such
        /// person row yields its own item.
        /// </summary>
        private static List<PraxisConciergeTerminItem> LiesTerminItemsAusDB(SqlConnection conn, PraxisConciergeSettings settings)
        {
            var result = new List<PraxisConciergeTerminItem>();

            // Dates are stored as integers, so today is turned into that number through its short
            // date string.
            int start = de.syriRia.Settings.DB_BEN_Utility.GetDBDate(DateTime.Today.ToShortDateString());
            int end = start + settings.AnzahlTageVoraus;
            string sqlBelegteTermineMaster = "select BelTermineMaster.BelegteTermineId, Patienten.IdExtern, BelTermineMaster.Datum, BelTermineMaster.GesamtVon, Methoden.Name, Personen.PersonenName, BelTermineMaster.MethodeArt, BelTermineMaster.Flag, BelTermineMaster.MethodeMaster from BelTermineMaster " +
                                             "inner join Patienten on BelTermineMaster.PatientenId=Patienten.PatId " +
                                             "inner join Methoden on BelTermineMaster.MethodeID=Methoden.MethodenId " +
                                             "inner join BelTerminePersonal on BelTermineMaster.BelegteTermineID=BelTerminePersonal.BTID " +
                                             "inner join Personen on BelTerminePersonal.PersonId=Personen.PersonenId " +
                                            string.Format("where BelTermineMaster.Datum>={0} And BelTermineMaster.Datum<{1} And BelTermineMaster.geloescht=0 And BelTerminePersonal.Art='B'", start, end);
            using (SqlCommand comm = new SqlCommand(sqlBelegteTermineMaster, conn))
            using (SqlDataReader reader = comm.ExecuteReader())
            {
                if (reader.HasRows)
                {
                    while (reader.Read())
                    {
                        var terminItem = new PraxisConciergeTerminItem();
                        terminItem.LiesEintrag(reader);
                        result.Add(terminItem);
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Joins the values with semicolons. In strings, every semicolon becomes a space so that a
        /// value cannot add a column: "A;B" turns into "A B". Other values, such as the int id, are
        /// written through ToString. No quoting is applied.
        /// </summary>
        private static string SetzeZeileZusammen(params object[] elements)
        {
            List<string> texte = new List<string>();
            foreach (object obj in elements)
            {
                string text = obj.ToString();

                if (obj is String)
                {
                    string objString = (string)obj;
                    // Das Trennzeichen unterdrücken wir hier mit Hilfe einer Escape-Sequenz
                    text = objString.Replace(SEPARATOR, SEPARATOR_ESCAPE_SEQUENCE);
                }
                texte.Add(text);
            }
            return string.Join(SEPARATOR, texte);
        }

        /// <summary>
        /// Creates the directory if it is missing, then replaces any existing file of that name.
        /// Encoding.UTF8 writes a byte order mark first.
        /// </summary>
        private static void SaveFile(IEnumerable<string> zeilen, string dir, string fileName)
        {
            String file = Path.Combine(dir, fileName);
            if (!Directory.Exists(dir))
                Directory.CreateDirectory(dir);

            File.WriteAllLines(file, zeilen, Encoding.UTF8);
        }
        #endregion
    }
}
