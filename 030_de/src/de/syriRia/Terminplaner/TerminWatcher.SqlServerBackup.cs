/*
 * Runs SQL Server maintenance for the TerminWatcher: it backs up, restores and drops databases,
 * checks whether they exist, switches them between single-user and multi-user mode, reads the
 * server's backup folder and clears or deletes table rows. The SqlClient methods pass values as
 * parameters, while the ADODB methods open their own connection from the connection string they
 * are given. Database and table names placed inside brackets go through QuoteSqlName. Failures are
 * written to mMyMasterDatabase.SchreibeSystemReport; most methods then rethrow, but BackupDatabase
 * returns a status with a message, and DBExists and DeleteDB can suppress errors. RestoreDB chains
 * DBExists, DeleteDB and SetDBsingleUser, runs the restore, and always switches back to multi-user
 * in its finally block.
 */
using ADODB;
using de.syriRia.Common;
using de.syriRia.Net;
using de.syriRia.Settings.Interfaces;
using de.syriRia.TerminService.SelfHost;
using dalvoTo;
using System;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Timers;
using System.Windows.Forms;
using System.Net.Http;
using Newtonsoft.Json;
using de.syriRia.ServiceProviderCore;




namespace de.syriRia.Terminplaner
{
    public partial class TerminWatcher : IDisposable, IServiceProviderWrapperProperties, ITerminService
    {

        /// <summary>
        /// Die SQL Server Datenbank Backup
        /// </summary>
        /// <param name="connString"></param>
        /// <param name="dbName"></param>
        /// <param name="backupDir"></param>
        /// <param name="backupName"></param>
        /// <param name="backupvon"></param>
        /// <param name="schreibeReport"></param>
        /// <param name="sErrMsg"></param>
        /// <returns></returns>
        public enmBackupStatus BackupDatabase(string connString, string dbName, string backupDir, string backupName, enmBackupAusgeloestVon backupvon, bool schreibeReport, out string sErrMsg)
        {
            // The status starts as BS_ERROR and becomes BS_SUCCESS only when SQL Server returns an
            // @@Error of "0" after the backup. Any exception or missing result therefore leaves
            // the error status. On success sErrMsg holds the backup file name; otherwise it holds
            // an error text.
            enmBackupStatus ergebnis = enmBackupStatus.BS_ERROR;
             string backupvonT = "";
            int letztSicherungsNummer = 0;
            string awDateinamenhinzu = "";

            string SQLreturnErrFehler = "";

            try
            {
                // The result file is cleared at the start and written with ex.Message only in the
                // catch block, so after the call it reflects this run alone.
                InitialDBBackupResultFile.DeleteIf();

                // Besides the report text, this yields a backup number and a suffix for the file
                // name. The number is saved only after a successful backup.
                backupvonT = TextAusgeloestvon(backupvon, out  letztSicherungsNummer ,out awDateinamenhinzu);

                // With an empty suffix, a backupName of "Termin" becomes "Termin.bak".
                backupName = backupName + awDateinamenhinzu + ".bak";
                sErrMsg = "";
                if (schreibeReport)
                {
                    mMyMasterDatabase.SchreibeSystemReport("Backup: Database gestartet; " + backupvonT, true, false);
                    mMyMasterDatabase.SchreibeSystemReport("auf " + backupDir + @"\" + backupName, false, false);
                }

                // Throws when the trigger file exists, which sends the run through the catch path
                // below before any SQL is sent.
                TEST_InitalDBBackupCrashIf();

                // The connection is built from mProviderString.SQLConnectionString.
                using (var sqlConn = new SqlConnection(mProviderString.SQLConnectionString))
                {
                    var cmd = sqlConn.CreateCommand();

                    // WITH INIT overwrites existing backup sets in the target file, NOFORMAT keeps
                    // its media header, and STATS = 10 reports progress in 10 percent steps. Only
                    // the bracketed name is built into the text; the file path goes in as a
                    // parameter.
                    cmd.CommandText = "BACKUP DATABASE [" + QuoteSqlName(dbName) + "] TO  DISK =  @backupFile WITH  INIT ,  NOUNLOAD ,  NOSKIP ,  STATS = 10,  NOFORMAT";
                    cmd.Parameters.AddWithValue("@backupFile", backupDir + @"\" + backupName);
                    // Timeout in seconds; a backup that runs longer than 300 s ends in the catch
                    // block.
                    cmd.CommandTimeout = 300;
                    sqlConn.Open();
                    cmd.ExecuteNonQuery();
                    // Reusing the same command on the same open connection keeps the query in the
                    // same session, so @@Error refers to the BACKUP statement.
                    cmd.CommandText = "Select @@Error";

                    using (var rowReader = cmd.ExecuteReader())
                    {
                        if (rowReader.HasRows)
                        {
                            rowReader.Read();
                            SQLreturnErrFehler = rowReader[0].ToString();
                        }
                    }
                        // If no row comes back, the value stays "" and the status stays BS_ERROR.
                        if (SQLreturnErrFehler == "0")
                        {
                            ergebnis = enmBackupStatus.BS_SUCCESS;
                        }

                }

                if (ergebnis == enmBackupStatus.BS_SUCCESS)
                {
                    if (schreibeReport)
                    {
                        mMyMasterDatabase.SchreibeSystemReport("beendet: " + DateTime.Now.ToString("HH:mm:ss tt"), false, false);
                    }
                    sErrMsg = backupName;

                    // Zero means there is no number to store. If storing fails, this is only
                    // reported and the result stays BS_SUCCESS.
                    if (letztSicherungsNummer != 0)
                    {
                        if (SpeichereLetzteSicherungsNummer(letztSicherungsNummer) == false)
                        {
                            mMyMasterDatabase.SchreibeSystemReport("BackupDatabase letzte Sicherungsnummer nicht gespeichert ", false, false);
                        }
                    }
                }
                else
                {
                    if (schreibeReport)
                    {
                        mMyMasterDatabase.SchreibeSystemReport(string.Format("Backup:  BackupDatabase - FEHLER \r\n {0}", SQLreturnErrFehler), true, true);
                    }
                    // The SQL Server error number is appended directly after the text.
                    sErrMsg = " FEHLER von SQLSERVER" + SQLreturnErrFehler;
                }

               

            }
            catch (Exception ex)
            {
                // Exceptions are not rethrown here; the caller learns of the failure only through
                // BS_ERROR and sErrMsg.
                InitialDBBackupResultFile.Create(ex.Message);
                if (schreibeReport)
                {
                    mMyMasterDatabase.SchreibeSystemReport(string.Format("Backup:  BackupDatabase - FEHLER \r\n {0}", ex.Message), true, true);
                }
                sErrMsg = ex.Message;
            }
          
            return  ergebnis;
        }

        private static string QuoteSqlName(string name)
        {
            // Doubles each closing bracket so the name stays inside [ ]: "a]b" becomes "a]]b",
            // which is used as [a]]b]. A null name becomes an empty string.
            return (name ?? "").Replace("]", "]]");
        }

        private static void TEST_InitalDBBackupCrashIf()
        {
            // The mere presence of InitialDBBackupCrash.yes in the folder from
            // Utility.GetFolderPath makes the backup fail with an InvalidOperationException naming
            // the file.
            string trigger = Path.Combine(de.syriRia.Common.Utility.GetFolderPath(), "InitialDBBackupCrash.yes");
            if (File.Exists(trigger))
            {
                throw new InvalidOperationException($"Datei: {trigger}");
            }
        }

        /// <summary>
        /// Überprüfungszwecke
        /// </summary>
        /// <param name="pError"></param>
        /// <param name="adStatus"></param>
        /// <param name="pConnection"></param>
        private void myConn_InfoMessage(ADODB.Error pError, ref ADODB.EventStatusEnum adStatus, ADODB.Connection pConnection)
        {

        }

        private void myConn_ExecuteComplete(int RecordsAffected, ADODB.Error pError, ref ADODB.EventStatusEnum adStatus, ADODB.Command pCommand, ADODB.Recordset pRecordset, ADODB.Connection pConnection)
        {
        }

        /// <summary>
        /// lese den Backup ordner im sql server 
        /// </summary>
        /// <param name="connString"></param>
        /// <returns></returns>
        public string GibSQLServerBackuppath(string connString)
        {
            ADODB.Connection myConn;
            
            ADODB.Recordset myRecordSet;
            string sqlServerBackuppath = "";

            try
            {
                myConn = new ADODB.Connection();
                // Opens an ADODB connection with the caller's connString and empty user and
                // password.
                myConn.Open(connString,"","",-1);
                myRecordSet = new ADODB.Recordset();
                ADODB.Command myCommand = new ADODB.Command();
                myCommand.ActiveConnection = myConn;
                myCommand.CommandType = ADODB.CommandTypeEnum.adCmdText;
                myCommand.CommandTimeout = 300;
                // xp_instance_regread maps the given key to the registry hive of the connected
                // instance and returns the BackupDirectory value as a row.
                myCommand.CommandText = @"EXECUTE [master].dbo.xp_instance_regread N'HKEY_LOCAL_MACHINE', N'SOFTWARE\Microsoft\MSSQLServer\MSSQLServer', N'BackupDirectory'";

             object  RecordsAffected;
               object connect = Type.Missing;
                myRecordSet = myCommand.Execute(out RecordsAffected, ref connect, -1);

                // The path is taken from the second column of the returned row.
                sqlServerBackuppath = (myRecordSet.Fields[1].Value).ToString ();

                myRecordSet.Close();
                myRecordSet = null;

                myConn.Close();
                myConn = null;

            }
            catch (Exception ex)
            {
                // The error is reported and then rethrown, so a returned string always comes from
                // a successful read.
                mMyMasterDatabase.SchreibeSystemReport(string.Format("Terminserver: ClearDatabaseTable - FEHLER {0}", ex.Message), true, false);
                throw;
            }
          return sqlServerBackuppath;
        }

        public bool ClearDatabaseTable(string connString, string Tabelle)
        {
            ADODB.Connection myConn;
            ADODB.Recordset myRecordSet;
            // The value is set to true after the TRUNCATE, and every exception is rethrown, so the
            // method returns true or throws.
            bool ergebnis = false;
            try
            {
                myConn = new ADODB.Connection();
                myConn.Open(connString,"","",-1);

                myRecordSet = new ADODB.Recordset();
                ADODB.Command myCommand = new ADODB.Command();
                myCommand.ActiveConnection = myConn;
                myCommand.CommandType = ADODB.CommandTypeEnum.adCmdText;
                myCommand.CommandTimeout = 300;
                // TRUNCATE removes all rows of the table, not just selected ones.
                myCommand.CommandText = "Truncate Table [" + QuoteSqlName(Tabelle) + "]";

              object  RecordsAffected;
               object connect = Type.Missing;
                myCommand.Execute(out RecordsAffected, ref connect, -1);

                myConn.Close();
                myConn = null;
                ergebnis = true;
            }
            catch (Exception ex)
            {
                mMyMasterDatabase.SchreibeSystemReport(string.Format("Terminserver: ClearDatabaseTable - FEHLER {0}", ex.Message), true, false);
                throw;
            }
            return ergebnis;
        }

        public bool DeleteFromTable(string connString, string Tabelle, string whereBedingung, out string resultDelete)
        {
            ADODB.Connection myConn;
            ADODB.Recordset myRecordSet;
            bool ergebnis = false;
            resultDelete = "";
            try
            {
                myConn = new ADODB.Connection();
                myConn.Open(connString,"","",-1);

                myRecordSet = new ADODB.Recordset();
                ADODB.Command myCommand = new ADODB.Command();
                myCommand.ActiveConnection = myConn;
                myCommand.CommandType = ADODB.CommandTypeEnum.adCmdText;
                myCommand.CommandTimeout = 300;
                // whereBedingung is appended unchanged, so it must be empty or a complete clause
                // such as "WHERE x = 1"; an empty string deletes every row.
                myCommand.CommandText = "Delete  from   [" + QuoteSqlName(Tabelle) + "] " + whereBedingung;

                object RecordsAffected;
                object connect = Type.Missing;
                myCommand.Execute(out RecordsAffected, ref connect, -1);
                // ADODB fills RecordsAffected with the number of deleted rows, which is returned
                // as text.
                resultDelete = RecordsAffected.ToString();
                myConn.Close();
                myConn = null;
                ergebnis = true;
            }
            catch (Exception ex)
            {
                mMyMasterDatabase.SchreibeSystemReport(string.Format("Terminserver: ClearDatabaseTable - FEHLER {0}", ex.Message), true, false);
                throw;
            }
            return ergebnis;
        }
       

        public bool SetDBsingleUser(string databaseName)
        {
            // Passing false selects SINGLE_USER.
            return SetDBsingleMultiUser(databaseName, false);
        }
        public bool SetDBmultiUser(string databaseName)
        {
            return SetDBsingleMultiUser(databaseName, true);
        }
        /// <summary>
        /// 
        /// </summary>
        /// <param name="databaseName"></param>
        /// <param name="resetToMultiUser">
        /// Single user defines this connection as a single-user database connection. This means that while this database connection is established, no one else can access the database.
        /// By default, databases are set to multi user.
        /// 
        /// </param>
        /// <returns></returns>
        public bool SetDBsingleMultiUser(string databaseName, bool resetToMultiUser)
        {
            bool ergebnis = false;
            // The flag picks the SQL keyword: true gives MULTI_USER, false gives SINGLE_USER.
            string auswahlSingleMulti = resetToMultiUser? "Multi_USER" : "SINGLE_USER";
            try
            {
                // If EXISTS kann sogar nicht existent Datenbanken gesetzt werden = member DBsingleUser.
                string sqlSingle = $"If EXISTS (SELECT name FROM sys.databases WHERE name = @databaseName) ALTER DATABASE [{QuoteSqlName(databaseName)}] SET {auswahlSingleMulti} WITH ROLLBACK IMMEDIATE";
                // Uses mProviderString.NonADODBDatabaseLessConnectionString rather than
                // SQLConnectionString.
                using (var sqlConn = new SqlConnection(mProviderString.NonADODBDatabaseLessConnectionString))
                {
                    sqlConn.Open();
                    using (var cmd = new SqlCommand(sqlSingle, sqlConn))
                    {
                        // A null name is sent as "", which matches no database, so the ALTER is
                        // skipped.
                        cmd.Parameters.AddWithValue("@databaseName", databaseName ?? "");
                        cmd.ExecuteNonQuery();
                        // True means only that the batch ran; the IF EXISTS guard also makes it
                        // true for a database that does not exist.
                        ergebnis = true;
                    }
                    
                }
            }
            catch (Exception ex)
            {
                // The report names the mode that was being set, and the error is then rethrown to
                // the caller.
                mMyMasterDatabase.SchreibeSystemReport(string.Format("Terminserver: Set{0} - FEHLER {1}", auswahlSingleMulti, ex.Message), true, true);
                throw;
            }
            return ergebnis;
        }
      
        public bool DBExists(string databaseName)
        {
            return DBExists(databaseName, true);
        }

        public bool DBExists(string databaseName, bool throwExeptionOnError)
        {
            bool exists = false;
            try
            {
                string sqlExists = "select database_id from sys.databases  where name=@databaseName";
                using (var sqlConn = new SqlConnection(mProviderString.NonADODBDatabaseLessConnectionString))
                {
                    sqlConn.Open();
                    using (var cmd = new SqlCommand(sqlExists, sqlConn))
                    {
                        cmd.Parameters.AddWithValue("@databaseName", databaseName ?? "");
                        var objdbid = cmd.ExecuteScalar();
                        // ExecuteScalar returns null when no row matches, and existing databases
                        // have a positive database_id, so a missing name yields false.
                        exists = objdbid != null && (int)objdbid > 0;
                    }
                }
            }
            catch (Exception ex)
            {
                mMyMasterDatabase.SchreibeSystemReport(string.Format("Terminserver: DBExists - FEHLER {0}", ex.Message), true, false);
                // With false, an error is only reported and the method returns false.
                if (throwExeptionOnError)
                {
                    throw;
                }
            }
            return exists;
        }

        public bool DeleteDB(string databaseName)
        {
            return DeleteDB(databaseName, true);
        }
        public bool DeleteDB(string databaseName, bool throwExeptionOnError)
        {
            bool ergebnis = false;
            try
            {
                try
                {
                    // Exceptions from switching to single-user are swallowed; a false result stops
                    // the method before DROP is attempted.
                    ergebnis = SetDBsingleUser(databaseName);
                }
                catch { }

                if (!ergebnis)
                {
                    WatcherInfoOut("Single User set failed");
                    return ergebnis;
                }

                // DROP runs only after single-user mode was set, because ROLLBACK IMMEDIATE has
                // already disconnected other sessions.
                string sqlDelete = "Drop DATABASE ["+ QuoteSqlName(databaseName) + "]";
                using (var sqlConn = new SqlConnection(mProviderString.NonADODBDatabaseLessConnectionString))
                {
                    sqlConn.Open();
                    using (var cmd = new SqlCommand(sqlDelete, sqlConn))
                    {
                        cmd.ExecuteNonQuery();
                        ergebnis = true;
                    }
                }
            }
            catch (Exception ex)
            {
                mMyMasterDatabase.SchreibeSystemReport(string.Format("Terminserver: DeleteDB - FEHLER {0}", ex.Message), true, false);
                if (throwExeptionOnError)
                {
                    // Without rethrow, a failed DROP returns false. If single-user mode had
                    // already been set, the database stays in that mode.
                    throw;
                }
            }
            return ergebnis;
        }

        public bool RestoreDB(string backUpFile, string databaseName, AuslöserClientMitBackupWunsch auslöserClient)
        {
            // A plain restore is treated as not coming from the wizard.
            return RestoreDB(backUpFile, databaseName, false, auslöserClient);
        }
        public bool RestoreDB(string backUpFile, string databaseName, bool fromWizard, AuslöserClientMitBackupWunsch auslöserClient)
        {
            bool ergebnis = false;
            string strErrNr = "";

            try
            {
                // vom wizard kommt der Restore wenn eine existierenden db einlesen werden soll, wenn die db downgeladen wurde. 
                bool downloadebackup = IsRestoreFromClient( auslöserClient);

                // For a wizard or client download, an existing database of that name is dropped
                // first with errors suppressed, so the restore creates it fresh.
                if (fromWizard | downloadebackup)
                {
                    if (DBExists(databaseName, false))
                    {
                        DeleteDB(databaseName, false);
                    }
                }

                // For a database that does not exist, the IF EXISTS guard skips the ALTER and this
                // still returns true, so the restore goes on.
                bool DBsingleuser =  SetDBsingleUser(databaseName);
                // The start is reported before the single-user result is checked.
                mMyMasterDatabase.SchreibeSystemReport("Restore gestartet: " + databaseName + DateTime.Now.ToString("HH:mm:ss tt"), false, false);
                if (DBsingleuser)
                {

               
                    using (var sqlConn = new SqlConnection(mProviderString.NonADODBDatabaseLessConnectionString))
                {
                    sqlConn.Open();

                        
                        string logFile = "";
                        string dataFile = "";
                    // RESTORE FILELISTONLY lists one row per file contained in the backup, with
                    // the logical name in the first column.
                    string sqlLesenlogicalFileNames = "restore filelistonly from disk=@backupFile";
                        var lesenlogicalFileNames = new SqlCommand(sqlLesenlogicalFileNames, sqlConn);
                        lesenlogicalFileNames.Parameters.AddWithValue("@backupFile", backUpFile ?? "");
                        lesenlogicalFileNames.CommandTimeout = 300;
                        
                        bool lesenlogicalFileNamesExists = false;

                        using (var rowReader = lesenlogicalFileNames.ExecuteReader())
                        {
                            if (rowReader.HasRows)
                            {
                                // The first row's logical name is used as the data file and the
                                // second row's as the log file, so the code reads exactly two rows
                                // in that order.
                                rowReader.Read();

                                dataFile = rowReader.GetString(0);
                                rowReader.Read();
                                logFile = rowReader.GetString(0);

                                lesenlogicalFileNamesExists = true;
                            }

                        }

                        // If the backup lists no files, nothing is restored and the result is
                        // false.
                        if (lesenlogicalFileNamesExists)
                        {


                            // data directory
                            string DataDir = Path.Combine(Path.GetDirectoryName(backUpFile), "DATA");
                            // The files go to a DATA folder beside the backup. For example,
                            // D:\Sich\kunde.bak and database Termin give D:\Sich\DATA\Termin.mdf
                            // and D:\Sich\DATA\Termin.ldf.
                            if (!Directory.Exists(DataDir))
                            {
                                Directory.CreateDirectory(DataDir);
                            }

                           // log directory
                            string LogDir = DataDir;

                            LogUserRestoreDBIf( auslöserClient);

                            // MOVE places each logical file at the new path, and WITH RECOVERY
                            // brings the database online once the restore finishes.
                            sqlLesenlogicalFileNames = "RESTORE DATABASE [" + QuoteSqlName(databaseName) + "] FROM DISK= @backupFile WITH RECOVERY, ";
                            sqlLesenlogicalFileNames = sqlLesenlogicalFileNames + " MOVE @dataFile TO @dataPath,";
                        
                            sqlLesenlogicalFileNames = sqlLesenlogicalFileNames + "MOVE @logFile TO @logPath";
                            
                            SqlCommand restoredb = new SqlCommand(sqlLesenlogicalFileNames, sqlConn);
                            restoredb.Parameters.AddWithValue("@backupFile", backUpFile);
                            restoredb.Parameters.AddWithValue("@dataFile", dataFile);
                            restoredb.Parameters.AddWithValue("@dataPath", DataDir + @"\" + databaseName + ".mdf");
                            restoredb.Parameters.AddWithValue("@logFile", logFile);
                            restoredb.Parameters.AddWithValue("@logPath", LogDir + @"\" + databaseName + ".ldf");
                            // Restores get a 600 s timeout, twice that of the other commands.
                            restoredb.CommandTimeout = 600;
                            restoredb.ExecuteNonQuery();

                           // ClearPool drops pooled connections that use SQLConnectionString, so
                           // they are not reused after the restore.
                           SqlConnection.ClearPool(new SqlConnection(mProviderString.SQLConnectionString));
                            // This runs on the same connection right after the restore, so @@Error
                            // refers to the RESTORE statement.
                            restoredb.CommandText = "Select @@Error";

                            using (var restoreRowReader = restoredb.ExecuteReader())
                            {
                                if (restoreRowReader.HasRows)
                                {
                                        restoreRowReader.Read();
                                        strErrNr = restoreRowReader[0].ToString();
                                        
                                }

                            }

                            // Only "0" counts as success; an empty value from a missing row counts
                            // as failure.
                            if (strErrNr == "0")
                            {
                                ergebnis = true;
                            }
                            else
                            {
                                ergebnis = false;
                            }

                        }
                    
                    else
                    {
                        ergebnis = false;
                    }
                    }
                }
            }
            catch (Exception ex)
            {
                ergebnis = false;
                strErrNr = ex.Message;
                // The exception is rethrown, but the finally block still runs first.
                throw;
            }
            finally
            {
                // Multi-user mode is reset on every path, including early failure. For a database
                // that is absent, the IF EXISTS guard turns this into a no-op.
                SetDBmultiUser(databaseName);
                if (ergebnis)
                {
                    mMyMasterDatabase.SchreibeSystemReport("Restore beendet: " + DateTime.Now.ToString("HH:mm:ss tt"), false, false);
                }

                else
                {
                    // strErrNr holds either the @@Error number or the exception message, and is
                    // empty when the backup listed no files or single-user mode failed.
                    mMyMasterDatabase.SchreibeSystemReport(string.Format("Terminserver: " + databaseName + "  RestoreDB - FEHLER {0}", strErrNr), true, true);

                }

            }
            return ergebnis;
        }


        public bool loescheAktiveBenutzer(string DatenBankProvider)
        {
            ADODB.Connection myConn;
            ADODB.Recordset myRecordSet;

            bool ergebnis;
            try
            {
                myConn = new ADODB.Connection();
                myConn.Open(DatenBankProvider, "", "", -1);
                myRecordSet = new ADODB.Recordset();
                // A dynamic, optimistically locked recordset allows each row to be changed and
                // written back as the loop goes.
                myRecordSet.Open("SELECT * FROM SystemInfo WHERE sysinfotyp=1", myConn, ADODB.CursorTypeEnum.adOpenDynamic, ADODB.LockTypeEnum.adLockOptimistic, -1);

                while (!myRecordSet.EOF)
                {
                    // Each row with sysinfotyp=1 gets connected set to false and is written
                    // immediately with Update before moving on.
                    myRecordSet.Fields["connected"].Value = false;
                    myRecordSet.Update(System.Type.Missing, System.Type.Missing);
                    myRecordSet.MoveNext();
                }
                myRecordSet.Close();
                // An empty result set skips the loop and still returns true.
                ergebnis= true;
            }
            catch (Exception ex)
            {
                ergebnis = false;
                mMyMasterDatabase.SchreibeSystemReport(string.Format("Terminserver: Lösche aktive Benutzer- FEHLER {0}", ex.Message), true, false);
                throw;
            }
            
            // This line is reached only on success, since the catch block rethrows.
            myConn.Close();
            return ergebnis;
        }
    }


}
