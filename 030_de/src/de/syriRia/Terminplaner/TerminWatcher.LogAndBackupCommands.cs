using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Text;
using de.syriRia.Diagnostics;
using de.syriRia.Net;
using de.syriRia.Settings;
using de.syriRia.Settings.Interfaces;
using garviLin;
using dalvoTo;
using VBA;
using de.syriRia.ServiceProviderCore;

namespace de.syriRia.Terminplaner
{
    /// <summary>
    /// Methoden-Library des mdTerminservice
    /// </summary>
    public partial class TerminWatcher : IDisposable, IServiceProviderWrapperProperties, ITerminService
    {
        int DoConnectToMvz(StateChangedArgs e, Connection conn, int connNr, out string[] mData)
        {
            // result ok + Anzahl
            var result = new List<string> { "OK", "" };
            string xmlData = e.State.ToDo[2].ToString();
            object obj = new clSystemInfo();

            WandleXML xml = new WandleXML();
            xml.WandleXMLStringInObjectNew(ref xmlData, ref obj);

            clSystemInfo sysInfo = obj as clSystemInfo;

            // The system info is reloaded before the type 50 record is fetched, so the copy below
            // updates the current stored record, or a new one if none exists. There is no catch
            // here, so parse or save errors reach the caller.
            mMyMasterDatabase.LadeSysteminfo();
            mSystemInfo50 = GetSystemInfo(50);
            if (mSystemInfo50 == null)
            {
                mSystemInfo50 = new clSystemInfo();
            }
            mSystemInfo50.SysInfoTyp = 50;
            mSystemInfo50.Liz1 = sysInfo.Liz1;
            mSystemInfo50.Liz2 = sysInfo.Liz2;
            mSystemInfo50.Liz3 = sysInfo.Liz3;
            mSystemInfo50.RechnerIpAdr = sysInfo.RechnerIpAdr;
            mSystemInfo50.RechnerName = sysInfo.RechnerName;
            mSystemInfo50.Rechte = sysInfo.Rechte;
            mSystemInfo50.Username = sysInfo.Username;
            mSystemInfo50.Kennwort = sysInfo.Kennwort;
            mSystemInfo50.Speichere();
            result.Add("OK");

            // The single "OK" payload entry gives a count of "1" (list length 3 minus the two
            // header slots).
            result[1] = (result.Count - 2).ToString();
            mData = result.ToArray();
            return result.Count;
        }

        int DoDeleteLogFile(StateChangedArgs e, Connection conn, int connNr, out string[] mData)
        {
            // result ok + dir + Anzahl
            var result = new List<string> { "OK", "" };
            // daten als Result werden nicht verschlüsselt!
            string outMessage;
            string strError = "";
            int datum = int.Parse(e.State.ToDo[2].ToString());
            try
            {
                bool ok = SearchLogfile(datum, out outMessage);
                if (ok)
                {
                    // The file is deleted only when the search found a path and that file still
                    // exists. The error text below is set only when the search itself fails.
                    if (File.Exists(outMessage))
                    {
                        File.Delete(outMessage);
                        ok = true;
                    }
                }
                if (!ok)
                {
                    strError = "Die Logdatei ist nicht vorhanden! (Evtl. wurde die Datei bereits gelöscht.)";
                }
                result.Add(GetBoolString(ok));
                result.Add(strError);
            }
            catch (Exception ex)
            {
                Verboser.WriteLineError(ex);
                result = CreateErrorResult(ex);
            }
            // A successful run adds the flag and the error text, so the count is "2" (length 4
            // minus 2).
            result[1] = (result.Count - 2).ToString();
            mData = result.ToArray();
            return result.Count;
        }

        int DoDeleteMvzPraxis(StateChangedArgs e, Connection conn, int connNr, out string[] mData)
        {
            // result ok + lfd + MVZNummer + Anzahl
            var result = new List<string> { "OK", "2" };
            bool success = false;
            string errorText = "";
            int lfdNummer = -1;
            string sysInfoIndex = null;
            SqlConnection connection = null;
            string liz1 = e.State.ToDo[2].ToString();
            try
            {
                // SysInfo-Eintrag der Praxis löschen
                foreach (clSystemInfo sysInfo in mColSystemInfo)
                {
                    // Only the first system info entry whose Liz1 equals the requested licence is
                    // used. Its Rechte value serves as the practice's MVZ running number, and "SY"
                    // plus its id is its collection key.
                    if (sysInfo.Liz1 == liz1)
                    {
                        lfdNummer = sysInfo.Rechte;
                        sysInfoIndex = "SY" + sysInfo.SysInfoId;
                        break;
                    }
                }
                // When no entry matched, lfdNummer stays -1 and no system info or master practice
                // is removed.
                if (lfdNummer > 0)
                {
                    // The entry is removed from both the database and the collection. The result
                    // is then set to true, so the practice step below runs whenever a match was
                    // found.
                    success = mColSystemInfo.Remove(sysInfoIndex, ItemRemove.RemoveDBAndColl);

                    success = true;
                    if (success)
                    {
                        var praxenNeu = mMyMasterDatabase.StammPraxen;
                        foreach (clPraxisNeu pr in praxenNeu)
                        {
                            // Only the first master practice with the same running number is
                            // removed, keyed as "P" plus its id. The loop ends right after that
                            // removal.
                            if (pr.MvzLfdNummer == lfdNummer)
                            {
                                praxenNeu.Remove("P" + pr.PraxisId, ItemRemove.RemoveDBAndColl);
                                break;
                            }
                        }
                    }
                }

                // Patient rows are deleted only when the service runs on the database named
                // termine0 (case-insensitive). Appointment rows go first, then the
                // patient-practice links, both filtered by the running number.
                if (mDataBaseName.ToLower() == "termine0")
                {
                    // PatientPraxis- und PatientTermine-Einträge löschen
                    connection = new System.Data.SqlClient.SqlConnection();
                    connection.ConnectionString = mProviderString.SQLConnectionString;
                    using (var sqlDataAdapter = new SqlDataAdapter())
                    {
                        SqlCommandBuilder cb = new SqlCommandBuilder(sqlDataAdapter);
                        connection.Open();
                        sqlDataAdapter.DeleteCommand = new SqlCommand($"DELETE from PatientTermine where MVZlfdNummer={lfdNummer}", connection);
                        sqlDataAdapter.DeleteCommand.ExecuteNonQuery();
                        sqlDataAdapter.DeleteCommand = new SqlCommand($"DELETE from PatientPraxis where MVZlfdNummer={lfdNummer}", connection);
                        sqlDataAdapter.DeleteCommand.ExecuteNonQuery();
                    }
                }

                // MVZPraxis-Eintrag in mySQL löschen
                var praxis = mMVZPraxen.Praxis(liz1);

                // The practice is then removed from the MVZ practice store. Its success flag and
                // error text become the first and third payload entries.
                success = mMVZPraxen.DeletePraxis(praxis, out errorText);
                result.Add(success ? "True" : "False");
                result.Add(praxis.MVZNummer.ToString());
                result.Add(errorText);
            }
            catch (Exception ex)
            {
                result = CreateErrorResult(ex);
            }
            finally
            {
                // The connection is only opened on the termine0 path, so it is closed only if it
                // was created and is not already closed.
                if (connection != null && connection.State != System.Data.ConnectionState.Closed)
                {
                    connection.Close();
                }

                // The count and mData are written in finally, so the out parameter is assigned on
                // both the success and the error path.
                result[1] = (result.Count - 2).ToString();
                mData = result.ToArray();
            }
            return result.Count;
        }

        int DoExportPatientenDaten(StateChangedArgs e, Connection conn, int connNr, out string[] mData)
        {
            // result ok + dir + Anzahl
            var result = new List<string> { "OK", "" };
            bool success = false;
            string fileName = "";
            try
            {
                // The export always targets PatDat.txt inside the SQL backup folder.
                fileName = SQLBackupPfad + "\\PatDat.txt";
                success = mMyMasterDatabase.ExPortPatDat(fileName);
            }
            catch (Exception ex)
            {
                // Errors are only logged here. The answer still reports "False" together with the
                // intended file name, and the count is "2".
                Verboser.WriteLineError(ex);
            }
            result.Add(success ? "True" : "False");
            result.Add(fileName);

            result[1] = (result.Count - 2).ToString();
            mData = result.ToArray();
            return result.Count;
        }

        /// <summary>
        /// Sucht nach der Logdatei des angegebenen Datums
        /// </summary>
        /// <param name="datum">`im Format YYYYMMDD`</param>
        /// <param name="outMessage">Pfad und Dateiname, falls gefunden</param>
        /// <returns>false, wenn nicht gefunden</returns>
        bool SearchLogfile(int datum, out string outMessage)
        {
            bool success = false;
            outMessage = "File nicht gefunden ";
            try
            {
                // The date is formatted, characters not allowed in file names are replaced, and
                // the first 10 characters are kept as the file name prefix.
                string year = myLib.DB_BEN_Format(datum, dbDatenArt.mdldatum).ToString();
                year = Utility.ReplaceSpecialCharsInFileName(year);

                year = year.Substring(0, 10);

                DirectoryInfo di = new DirectoryInfo(mMyMasterDatabase.LogOrdner);
                var dir = $"{year}-*.log";
                // Files matching "<prefix>-*.log" in the log folder are searched, and the first
                // whose full path contains the prefix is taken. With no match, the default "not
                // found" text stays in outMessage.
                var fileInfo = di.GetFiles(dir).Where(fi => fi.FullName.Contains(year)).FirstOrDefault();
                if (fileInfo != null)
                {
                    outMessage = fileInfo.FullName;
                    success = true;
                }
            }
            catch (Exception ex)
            {
                // On an exception, outMessage carries the exception text instead of a path, and
                // the method returns false.
                outMessage = ex.Message;
            }
            return success;
        }

        int DoGetLogFileText(StateChangedArgs e, Connection conn, int connNr, out string[] mData)
        {
            // result ok + Text + Anzahl
            var result = new List<string> { "OK", "" };
            string path;
            bool ok = false;
            try
            {
                int datum = int.Parse(e.State.ToDo[2].ToString());
                // Every line of the found log file becomes its own payload entry, so the count
                // equals the number of lines read.
                ok = SearchLogfile(datum, out path);
                if (ok && File.Exists(path))
                {
                    string line;
                    using (StreamReader file = new StreamReader(path, Encoding.UTF7))
                    {
                        while ((line = file.ReadLine()) != null)
                        {
                            result.Add(line);
                        }
                    }
                }
                else
                {
                    // When the search fails, path holds either the "not found" text or an
                    // exception message, and the fixed hint is appended to it.
                    result.Add(path + "Fehler oder Logdatei existiert nicht.");
                }
            }
            catch (Exception ex)
            {
                Verboser.WriteLineError(ex);
                result = CreateErrorResult(ex);
            }

            result[1] = (result.Count - 2).ToString();
            mData = result.ToArray();
            return result.Count;
        }

        int DoGibAlleTermine(StateChangedArgs e, Connection conn, int connNr, out string[] mData)
        {
            // result ok + result + Anzahl
            var result = new List<string> { "OK", "" };
            Exception ex;
            string datenBank = "";
            try
            {
                datenBank = e.State.ToDo[2].ToString();
                string[] response;

                // With an active MVZ connection, the request is forwarded as ALLETERMINEMASTER
                // with the database name, and its items are appended when the reply status is not
                // Error. An Error status leaves only the header, giving count "0".
                if (mMVZConnected)
                {
                    ServerResponse serverResponse = mMVZCommunicationWrapper.SendAndReceive(out ex, "ALLETERMINEMASTER", datenBank);
                    if (serverResponse.Status != ResponseStatus.Error)
                    {
                        result.AddRange(serverResponse.Items);
                    }
                }
                else if (mDataBaseName.ToLower() == "termine0")
                {
                    // Without an MVZ connection, only the termine0 database answers locally. The
                    // list is replaced by the local response as a whole, and its slot 1 is then
                    // overwritten with the count.
                    DoAlleTermineMaster(datenBank, out response);
                    result = new List<string>(response);
                }
            }
            catch (Exception ex1)
            {
                result = CreateErrorResult(ex1);
            }

            result[1] = (result.Count - 2).ToString();
            mData = result.ToArray();
            return result.Count;
        }

        int DoGibBackupFilesNew(StateChangedArgs e, Connection conn, int connNr, out string[] mData)
        {
            // result ok + dir + Anzahl
            var result = new List<string> { "OK", "" };
            DirectoryInfo di = new DirectoryInfo(SQLBackupPfad);
            // Only .bak files whose names start with the current database name are listed.
            FileInfo[] fileInfos = di.GetFiles(mDataBaseName + "*.bak");
            // The comparison is negated, which sorts the names in descending order,
            // case-insensitively.
            Array.Sort(fileInfos, (x, y) => -StringComparer.OrdinalIgnoreCase.Compare(x.Name, y.Name));

            try
            {
                foreach (var fileInfo in fileInfos)
                {
                    // Each entry has the form "name |date: time ", using the file's last write
                    // time.
                    result.Add($"{fileInfo.Name.ToString()} |{fileInfo.LastWriteTime.ToShortDateString() + ": " + fileInfo.LastWriteTime.ToShortTimeString()} ");
                }
            }
            catch (Exception ex)
            {
                mMyMasterDatabase.SchreibeSystemReport($"Terminserver: DogibBackupFiles - FEHLER {ex.Message}", true, true);
                result = CreateErrorResult(ex);
            }

            result[1] = (result.Count - 2).ToString();
            mData = result.ToArray();
            return result.Count;
        }

        int DoGibBackupPath(StateChangedArgs e, Connection conn, int connNr, out string[] mData)
        {
            // result ok + ok + path + Kennwort
            var result = new List<string> { "OK", "" };
            // The answer holds the check result, the backup path and the master password, so a
            // normal run gives count "3".
            bool ok = false;
            string path = "";
            try
            {
                path = SQLBackupPfad;
                // The current backup path on the master database is set before the path check
                // runs.
                mMyMasterDatabase.AktBackUpPath = path;
                ok = PruefeBackUpPath(path, false);
            }
            catch (Exception ex)
            {
                result = CreateErrorResult(ex);
            }
            result.Add(ok.ToString());
            result.Add(path);

            string masterKennwort = mMyMasterDatabase.SystemBackupBereich.MasterKennwort;
            result.Add(masterKennwort);
            result[1] = (result.Count - 2).ToString();
            mData = result.ToArray();
            return result.Count;
        }

        /// <summary>
        /// Gibt das Initialer-Backup-Ergebnis
        /// </summary>
        int DoGibInitialBackupResult(StateChangedArgs e, Connection conn, int connNr, out string[] mData)
        {
            // result ok + result + Anzahl
            var result = new List<string> { "OK", "" };
            try
            {
                string initialResult = InitialDBBackupResultFile.Read();
                // An empty or missing result file is reported as "SUCCESS".
                if (string.IsNullOrEmpty(initialResult))
                    initialResult = "SUCCESS";
                result.Add(initialResult);
            }
            catch (Exception ex)
            {
                result = CreateErrorResult(ex);
            }

            result[1] = (result.Count - 2).ToString();
            mData = result.ToArray();
            return result.Count;
        }

        int DoMakroJoinKorrektur(StateChangedArgs e, Connection conn, int connNr, out string[] mData)
        {
            // result ok + result + Anzahl
            var result = new List<string> { "OK", "" };
            try
            {
                int datum1 = int.Parse(e.State.ToDo[2].ToString());
                int datum2 = int.Parse(e.State.ToDo[3].ToString());
                string outMessage = "";
                result.Add((string)mMyMasterDatabase.DoMakroJoinKorrektur(ref datum1, ref datum2, ref outMessage));
            }
            catch (Exception ex)
            {
                result = CreateErrorResult(ex);
            }
            result[1] = (result.Count - 2).ToString();
            mData = result.ToArray();
            return result.Count;
        }

        int DoGibFreieTermineFuerMethodePersonenFuerDatum(StateChangedArgs e, Connection conn, int connNr, out string[] mData)
        {
            // result ok + result + Anzahl
            var result = new List<string> { "OK", "" };
            try
            {
                // The three arguments go through Convert.ToInt16, so values outside -32768 to
                // 32767 throw and produce an error result.
                int start = Convert.ToInt16(e.State.ToDo[2]);
                int anzahl = Convert.ToInt16(e.State.ToDo[3]);
                int eintraege = Convert.ToInt16(e.State.ToDo[4]);

                string res = "";
                Collection tagItems = mclAdminTool.CreateVBACollection();
                Array personenArray = new string[1, 1];
                Array termineArray = new object[1];

                // The admin tool is switched to the master database before the free appointments
                // are computed into the three reference arguments.
                mclAdminTool.SwitchTerminvergabe(ref mMyMasterDatabase);
                mclAdminTool.GibFreieTermineFuerMethodePersonenFuerDatum(start, ref tagItems, ref termineArray, ref personenArray, anzahl, eintraege);

                // The day collection is serialised as "count/item/item/…/", using the 1-based
                // indices of the VBA collection.
                res = $"{tagItems.Count().ToString()}/";
                for (int i = 1; i <= tagItems.Count(); i++)
                {
                    res += $"{tagItems.Item(i).ToString()}/";
                }
                result.Add(res);

                // The first entry is the array length. The loop then starts at index 1, so each
                // element from index 1 on becomes one "count/items/" entry of its own collection.
                res = $"{termineArray.Length.ToString()}";
                result.Add(res);
                for (int i = 1; i < termineArray.Length; i++)
                {
                    var tage = (Collection)termineArray.GetValue(i);
                    int anzahlTage = tage.Count();
                    res = $"{anzahlTage}/";
                    for (int j = 1; j <= anzahlTage; j++)
                    {
                        res += $"{tage.Item(j)}/";
                    }
                    result.Add(res);
                }

                // The 2D person array is written as "rows/columns/" followed by all values row by
                // row. A 2×3 array gives "2/3/" plus six values.
                res = $"{personenArray.GetUpperBound(0) + 1}/{personenArray.GetUpperBound(1) + 1}/";
                for (int i = 0; i < personenArray.GetUpperBound(0) + 1; i++)
                {
                    for (int j = 0; j < personenArray.GetUpperBound(1) + 1; j++)
                    {
                        res += $"{personenArray.GetValue(i, j)}/";
                    }
                }
                result.Add(res);
            }
            catch (Exception ex)
            {
                result = CreateErrorResult(ex);
            }
            // On success, the count is 3 plus the number of termineArray elements from index 1 on.
            result[1] = (result.Count - 2).ToString();
            mData = result.ToArray();
            return result.Count;
        }
    }
}
