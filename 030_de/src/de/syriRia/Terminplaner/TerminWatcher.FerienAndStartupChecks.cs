/*
 * Covers several service-side jobs of the appointment watcher. It asks the SMS provider for
 * remaining credits and relays the answer to the client that asked. It checks the last database
 * merge and restores a pre-merge backup if that merge failed. It imports and deletes holiday rows
 * in the Ausnahmen table from text files in the log folder, and records each file version in
 * SystemInfo type 60. It also handles the startup steps: log and backup paths, a named global
 * mutex, version checks and first-install SystemInfo rows. Most methods share mMyMasterDatabase,
 * mProviderString and SQLBackupPfad. These are set by DoSetzeBackupUndLogFile, so it has to run
 * before the holiday, wizard and install checks.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.SqlClient;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.ServiceProcess;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using garviLin;
using dalvoTo;
using VBA;
using static de.syriRia.Net.EnmServerToClientAction;
using System.Runtime.CompilerServices;
using System.Net.Http;
using de.syriRia.Terminplaner.SMS;
using Newtonsoft.Json;
using de.syriRia.Settings.Interfaces;
using static VBA.Conversion;
using de.syriRia.Net;
using de.syriRia.Settings;
using de.syriRia.Diagnostics;
using de.syriRia.Common;
using de.syriRia.ServiceProviderCore;

namespace de.syriRia.Terminplaner
{
    public partial class TerminWatcher : IDisposable, de.syriRia.Net.IServiceProviderWrapperProperties, ITerminService
    {
        #region TerminServices-Funktionen

        /// <summary>
        /// Sends the credit query and returns at once with a two-entry list: status "OK" and the
        /// count of entries after the first two (here "0"). The return value is the list length, so
        /// 2 on success. The real credit figures reach the client later through
        /// EsendexWebClient_PrepayCreditsInfoDownloaded, which needs InitEsendexWebClient to have
        /// run first.
        /// </summary>
        private int DoQueryRemainingSMS(StateChangedArgs e, Connection conn, int connNr, out string[] mData)
        {
            var result = new List<string>(new string[] { "OK", "0" });

            try
            {
                // The event handler replies to whatever connection is stored here, so if a second
                // query arrives before the first answer, the first answer goes to the second
                // connection.
                mSMSConnection = conn;

                var target = e.State.ToDo[2].ToString();
                var password = e.State.ToDo[3].ToString();
                var accountReference = e.State.ToDo[4].ToString();
                var unverschlUsername = Encryptor.Decrypt(target);
                var unverschlPasswort = Encryptor.Decrypt(password);

                // The call's outcome is not checked here; success or failure is reported only
                // through the PrepayCreditsInfoDownloaded event.
                mEsendexWebClient.QueryCreditsWebClientAsync(unverschlUsername, unverschlPasswort, accountReference);
            }
            catch (Exception ex)
            {
                // Index 1 is overwritten below, so the list returned by CreateErrorResult must
                // have at least two entries.
                result = CreateErrorResult(ex);
                SMSFolder.Log(ex.ToString());
            }
            // Recomputes the count field from the final list; for example, a four-entry error list
            // gives "2".
            result[1] = (result.Count - 2).ToString();
            mData = result.ToArray();

            return result.Count;
        }

        /// <summary>
        /// Has to run before the first DoQueryRemainingSMS; otherwise mEsendexWebClient is not set
        /// and no credit event is wired up.
        /// </summary>
        private void InitEsendexWebClient()
        {
            mEsendexWebClient = new EsendexWebClient();
            mEsendexWebClient.PrepayCreditsInfoDownloaded += EsendexWebClient_PrepayCreditsInfoDownloaded;

        }

        /// <summary>
        /// Sends a fixed six-field reply: status "ok"/"err", account reference, total, shared and
        /// private credits, and an error text. Shared credits come before private ones in the
        /// array, which is the reverse of the order they are read. On failure only the first and
        /// last fields are filled; the rest stay empty strings.
        /// </summary>
        private void EsendexWebClient_PrepayCreditsInfoDownloaded(object sender, PrepayCreditsInfoEventArgs e)
        {
            string istOK = "";
            string AccountReference = "";
            string CreditsTotal = "";
            string CreditsPrivate = "";
            string CreditsShared = "";
            string Fehlermeldung = "";

            if (e.Success)
            {
                istOK = "ok";
                AccountReference = e.RemainingCreditsInfo.AccountReference;
                CreditsTotal = e.RemainingCreditsInfo.CreditsTotal.ToString();
                CreditsPrivate = e.RemainingCreditsInfo.CreditsPrivate.ToString();
                CreditsShared = e.RemainingCreditsInfo.CreditsShared.ToString();
            }
            else
            {
                istOK = "err";
                Fehlermeldung = e.Error.Message;
            }

            SendToClient(EnmServerToClientAction.QueryRemainingSMS,
                new[] { istOK, AccountReference, CreditsTotal, CreditsShared, CreditsPrivate, Fehlermeldung },
                mSMSConnection);
        }

        private string SettingsIniPath
        {
            get
            {
                // Resolved next to the running executable; GetSettingsIniData builds the same path
                // on its own.
                return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "GalratroV3Settings.ini");
            }
        }

        /// <summary>
        /// Used unchecked by IsServiceOnline, so it must be assigned before that method runs;
        /// SetStoppedEventIf tolerates null.
        /// </summary>
        private OnStoppedWaitHandle WaitHandler {get; set;}

        public void SetStoppedEventIf()
        {
            if (WaitHandler != null)
            {
                WaitHandler.SetOnStoppedEvent();
            }
        }

        /// <summary>
        /// Returns true straight away when the last merge status has no "TableUpdate" marker.
        /// Otherwise it runs delete database, restore backup, readiness check, each only if the
        /// step before succeeded. The result is true only if all three pass. mStatus ends as
        /// "Restore OK" or "Restore felerhaft"; the per-step values only remain if an exception
        /// stops the sequence.
        /// </summary>
        private bool DoWizardStatus(out String mStatus)
        {
            Boolean SQLDBOk = false;
            mStatus = "OK";
            try
            {
                String InfoDatenbankMerge = GibLetztenMergeStatus();

                if (InfoDatenbankMerge.Contains("TableUpdate"))
                {
                    mStatus = "TableUpdate";
                    // Takes the trimmed text after the first slash as the backup time stamp; for
                    // "TableUpdate / 1200" it is "1200". Without a slash, IndexOf gives -1 and the
                    // whole string is used.
                    String BackupTime = InfoDatenbankMerge.Substring(InfoDatenbankMerge.IndexOf("/")+1).Trim();
                    WatcherInfoOut("Fehler letztes Merge Restore!!");
                    mMyMasterDatabase.SchreibeSystemReport("Letzte Merge fehlerhaft: " + InfoDatenbankMerge, true, true);
                    String ManuelleDatenbank = "";
                    String strAnzeige = "";

                    mStatus = "DeleteDB";
                    SQLDBOk = DeleteDB(mDataBaseName);
                    if (SQLDBOk)
                    {
                        // With the example above this builds
                        // SQLBackupPfad\<database>_vorMerge_1200.bak, so SQLBackupPfad must
                        // already be set by DoSetzeBackupUndLogFile.
                        ManuelleDatenbank = SQLBackupPfad + "\\" + mDataBaseName + "_vorMerge_" + BackupTime + ".bak";
                        mMyMasterDatabase.SchreibeSystemReport("Restore Versuch: " + ManuelleDatenbank, false, false);
                        mStatus = "Restore";
                        SQLDBOk = RestoreDB(ManuelleDatenbank, mDataBaseName, null);
                    }
                    if (SQLDBOk)
                    {
                        mStatus = "Is DB ready";
                        SQLDBOk = IsDBReady(mProviderString);
                    }
                    if (SQLDBOk)
                    {
                        mStatus = "Restore OK";
                        strAnzeige = "Restore war erfolgreich.\r\nWizard überprüfen. Manuell übernehmen!!";
                    }
                    else
                    {
                        strAnzeige = "Restore nicht erfolgreich. Anderes Backup versuchen!!";
                        mStatus = "Restore felerhaft";
                    }
                    mMyMasterDatabase.SchreibeSystemReport(strAnzeige, false, false);
                }
                else
                {
                    return true;
                }
            }
            catch (Exception ex)
            {
                // On an exception mStatus keeps the name of the step reached, which tells the
                // caller where recovery stopped.
                Verboser.WriteLineError(ex);
                ex.ToString();
                SQLDBOk = false;
            }
            return SQLDBOk;
        }

        /// <summary>
        /// Checks the import version column Liz2; the two-argument overload with true checks the
        /// deletion version in Liz3.
        /// </summary>
        private Boolean PruefeFerienVersion(String aktuelleVersion)
        {
            return PruefeFerienVersion(aktuelleVersion, false);
        }

        /// <summary>
        /// Reads only the first SystemInfo row of type 60 and compares the chosen column as text
        /// with the given version. With no such row the result is false, so the import or deletion
        /// runs every time until a version is registered.
        /// </summary>
        private Boolean PruefeFerienVersion(String aktuelleVersion, Boolean pruefeGeloeschteFerien)
        {
            Boolean istAktuell = false;
            using (SqlConnection myConn = new SqlConnection(mProviderString.NonADODBConnectionString))
            {
                myConn.Open();
                using (SqlCommand myComm = new SqlCommand("select * from SystemInfo where SysInfoTyp=60", myConn))
                {
                    using (SqlDataReader myReader = myComm.ExecuteReader())
                    {
                        if (myReader.HasRows)
                        {
                            myReader.Read();
                            var spalte = pruefeGeloeschteFerien ? "Liz3": "Liz2";
                            if (myReader[spalte].ToString() == aktuelleVersion)
                            {
                                istAktuell = true;
                            }
                        }

                    }
                }
            }
            return istAktuell;
        }
        /// <summary>
        /// Processes deletions before imports, both from files in the log folder, so a holiday
        /// listed in both files is removed first and then inserted again. It returns true unless
        /// FerienEinlesen throws. FerienLoeschen catches its own errors, and mError carries the
        /// status text from FerienEinlesen.
        /// </summary>
        private Boolean FerienTest(out String mError)
        {
            Boolean SQLDBOk = false;
            mError = "";
            try
            {
                var logOrdner = mMyMasterDatabase.LogOrdner;
                var ResultFilename = Path.Combine(logOrdner, "Ferien.txt");
                var LoeschenFilenam = Path.Combine(logOrdner, "FerienLoeschen.txt");
                FerienLoeschen(LoeschenFilenam);
                FerienEinlesen(ResultFilename, out mError);

                SQLDBOk = true;
            }
            catch (Exception ex)
            {
                Verboser.WriteLineError(ex);
                mError = ex.ToString();
                SQLDBOk = false;
            }
            return SQLDBOk;
        }

        /// <summary>
        /// Expects a version on the first line, then ';'-separated lines with at least eight
        /// fields. Fields 0, 1, 2, 5 and 7 must all match for a row to be deleted. The file is
        /// deleted in the finally block even if processing failed, after rows may already have been
        /// removed and before the version was registered.
        /// </summary>
        private void FerienLoeschen(String ferienLoeschenFile)
        {
            if (File.Exists(ferienLoeschenFile))
            {
                try
                {
                    var zeilen = File.ReadAllLines(ferienLoeschenFile);
                    if (zeilen.Length > 0)
                    {
                        var erstesZeile = zeilen[0];
                        // Skips all deletions when Liz3 already holds this file's version, so the
                        // same file is never applied twice.
                        if (!PruefeFerienVersion(erstesZeile, true))
                        {
                            using (SqlConnection myConn = new SqlConnection(mProviderString.NonADODBConnectionString))
                            {
                                myConn.Open();

                                for (int i = 1; i < zeilen.Length; i++)
                                {
                                    // A line with fewer than eight fields throws here; the catch
                                    // below logs it and the remaining lines and the version
                                    // registration are skipped.
                                    var zeile = zeilen[i].Split(';');

                                    var vonDatum = zeile[0];
                                    var BisDatum = zeile[1];
                                    var artTabelle = zeile[2];
                                    var grund = zeile[5];
                                    var bundesland = zeile[7];

                                    using (SqlCommand myComm = new SqlCommand("delete from Ausnahmen where vonTag=@vonTag and Bistag=@bisTag and ArtTabelle=@artTabelle and Grund=@grund and Bundesland=@bundesland", myConn))
                                    {
                                        myComm.Parameters.AddWithValue("@vonTag", vonDatum);
                                        myComm.Parameters.AddWithValue("@bisTag", BisDatum);
                                        myComm.Parameters.AddWithValue("@artTabelle", artTabelle);
                                        myComm.Parameters.AddWithValue("@grund", grund);
                                        myComm.Parameters.AddWithValue("@bundesland", bundesland);
                                        myComm.ExecuteNonQuery();

                                    }
                                }

                                // Registers the version in Liz3 only after every line has been
                                // deleted, on the same open connection.
                                RegistriereAktuelleFerienInSystemInfo(erstesZeile, myConn, true);

                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    mMyMasterDatabase.SchreibeSystemReport($"Excption in FerienLoeschen: {ex}", true, false);
                }
                finally
                {
                    try
                    {
                      // A failed file deletion is ignored; the next run skips the file anyway once
                      // its version is in Liz3.
                      File.Delete(ferienLoeschenFile);
                    }
                    catch
                    {
                        // nicht weiter schlimm, wenn es in der DB registriert ist
                        // -> aber mit der nächsten AutoUpdate halt wieder schaun ob es was zu löschen gibt
                    }
                }
            }
        }

        /// <summary>
        /// Reads the import file the same way: a version line, then ';'-separated lines with fields
        /// 0 to 7 (from, to, type, row, time, reason, open flag, state). mError keeps "Keine Ferien
        /// einzulesen." when the file is missing or its version is already registered. An exception
        /// here leaves the file in place, and FerienTest reports it.
        /// </summary>
        private void FerienEinlesen(String ferienFile, out String mError)
        {
            mError = "Keine Ferien einzulesen.";
            if (File.Exists(ferienFile))
            {
                // The encoding is UTF-7, but because byte-order-mark detection is on, a BOM in the
                // file takes precedence.
                var stream = new System.IO.StreamReader(ferienFile, System.Text.Encoding.UTF7, true);
                var erstesZeile = stream.ReadLine();
                // An empty file gives a null first line; it never matches the stored text, so the
                // loop runs with no lines and null is registered as DBNull.
                if (!PruefeFerienVersion(erstesZeile))
                {
                    using (SqlConnection myConn = new SqlConnection(mProviderString.NonADODBConnectionString))
                    {
                        myConn.Open();
                        String s;
                        while ((s = stream.ReadLine()) != null)
                        {
                            char trenner = ';';
                            String[] Zeile;
                            Zeile = s.Split(trenner);

                            // Treats a line as already present when from, to and type match and
                            // the row either has the same state or no state. So a state-less row
                            // also blocks state-specific copies of the same period.
                            using (SqlCommand myCommInsert = new SqlCommand("select * from Ausnahmen where vonTag=@vonTag and Bistag=@bisTag and ArtTabelle=@artTabelle and (Bundesland=@bundesland or bundesland is null)", myConn))
                            {
                                myCommInsert.Parameters.AddWithValue("@vonTag", Zeile[0]);
                                myCommInsert.Parameters.AddWithValue("@bisTag", Zeile[1]);
                                myCommInsert.Parameters.AddWithValue("@artTabelle", Zeile[2]);
                                myCommInsert.Parameters.AddWithValue("@bundesland", Zeile[7]);
                                using (SqlDataReader myReaderExists = myCommInsert.ExecuteReader())
                                {
                                    if (myReaderExists.HasRows)
                                    {
                                        myReaderExists.Read();
                                        // The reader is closed before the insert because the same
                                        // connection is reused for the next command.
                                        myReaderExists.Close();
                                        continue;
                                    }
                                    myReaderExists.Close();
                                    var insertStmt = "INSERT INTO Ausnahmen (vonTag,BisTag,ArtTabelle,Zeile,Uhrzeit,Grund,PraxisOffen,Bundesland)";
                                    insertStmt += " VAlues (@vonTag,@bisTag,@artTabelle,@zeile,@uhrzeit,@grund,";
                                    // The open flag goes into the SQL text as a literal 1 or 0 and
                                    // not as a parameter: "wahr" or "True" gives 1, any other text
                                    // such as "ja" gives 0.
                                    if (Zeile[6].ToUpper() == "WAHR" || Zeile[6].ToUpper() == "TRUE")
                                    {
                                        insertStmt += "1,";
                                    }
                                    else
                                    {
                                        insertStmt += "0,";
                                    }

                                    insertStmt += "@bundesland)";

                                    using (SqlCommand myComm = new SqlCommand(insertStmt, myConn))
                                    {
                                        myComm.Parameters.AddWithValue("@vonTag", Zeile[0]);
                                        myComm.Parameters.AddWithValue("@bisTag", Zeile[1]);
                                        myComm.Parameters.AddWithValue("@artTabelle", Zeile[2]);
                                        myComm.Parameters.AddWithValue("@zeile", Zeile[3]);
                                        myComm.Parameters.AddWithValue("@uhrzeit", Zeile[4]);
                                        myComm.Parameters.AddWithValue("@grund", Zeile[5]);
                                        myComm.Parameters.AddWithValue("@bundesland", Zeile[7]);
                                        myComm.ExecuteNonQuery();
                                    }
                                }
                            }
                        }
                        // Registered only after the whole file is read. If a line throws partway,
                        // the rows already inserted stay, the version stays unregistered, and on
                        // the next run the existence check skips those rows.
                        RegistriereAktuelleFerienInSystemInfo(erstesZeile, myConn);
                        // Reports success with today's date in the library's database date format.
                        mError = "Ferien wurden eingelesen: " + myLib.DB_BEN_Format(TagesDatum, garviLin.dbDatenArt.mdldatum).ToString();
                    }
                }
                stream.Close();
                try
                {
                    File.Delete(ferienFile);
                }
                catch
                {
                    // nicht weiter schlimm, wenn es in der DB registriert ist
                    // -> aber mit der nächsten AutoUpdate halt wieder schaun ob es was neu einzulesen gibt
                }

            }
        }

        private void RegistriereAktuelleFerienInSystemInfo(String version, SqlConnection conn)
        {
            RegistriereAktuelleFerienInSystemInfo(version, conn, false);
        }

        /// <summary>
        /// Writes TagesDatum straight into the SQL text and binds only the version as a parameter;
        /// null becomes DBNull. It updates every type-60 row, and if there is none nothing is
        /// stored.
        /// </summary>
        private void RegistriereAktuelleFerienInSystemInfo(String version, SqlConnection conn, Boolean registriereFerienLoeschen)
        {
            var spalte = registriereFerienLoeschen ? "Liz3" : "Liz2";
            using (SqlCommand myComm = new SqlCommand($"Update SystemInfo set datum={TagesDatum},{spalte}=@version where SysInfoTyp=60", conn))
            {
                myComm.Parameters.AddWithValue("@version", (object)version ?? DBNull.Value);
                myComm.ExecuteNonQuery();
            }
        }


        /// <summary>
        /// Creates a new claaTerminvergabe, loads the connection settings and opens a daily log
        /// file. It then picks a backup folder: the stored path if it exists and is writable,
        /// otherwise the SQL Server default path. The result depends only on the settings and on no
        /// exception; when neither folder works this is logged and true is still returned.
        /// </summary>
        private Boolean DoSetzeBackupUndLogFile()
        {
            Boolean istOk = false;
            try
            {
                // The log name is the day as dd-MM-yyyy, a dash, and the executable name without
                // extension, plus ".log" below.
                string filebez = $"{DateTime.Now:dd-MM-yyyy}-{System.IO.Path.GetFileNameWithoutExtension(AppDomain.CurrentDomain.FriendlyName)}";

                mMyMasterDatabase = null;
                mMyMasterDatabase = new claaTerminvergabe();
                // Fills praxisInfo and the connection details; the log folder and backup checks
                // below only run if this succeeds.
                istOk = SetConnectionSettings(out praxisInfo);

                if (istOk)
                {
                    mMyMasterDatabase.LogOrdner = Common.Utility.GetFolderPath();
                    mMyMasterDatabase.SetLogFileName(filebez + ".log");
                    string LogOrdner = mMyMasterDatabase.LogOrdner.ToString();

                    if (istOk)
                    {
                        string mMeldung = "================== Starte Termin Service ===================";
                        mMyMasterDatabase.SchreibeSystemReport(mMeldung, true, false);
                        // Reads the stored backup path and password; an empty path means none is
                        // configured.
                        GibBackUpInfo(out mStoredBackuppfad, out mBackupKennwort);
                        DefaultSQLBackupPfad = GibSQLServerBackuppath(mProviderString.ADODBDBDatabaselessConnectionString);
                        if (mStoredBackuppfad == "")
                        {
                            mMyMasterDatabase.SchreibeSystemReport("Backup: Keinen gespeicherten Pfad gefunden. Backup-Pfad des SQL-Servers wird genommen!", false, false);
                            istOk = false;
                        }
                        else
                        {
                            istOk = PruefeBackUpPath(mStoredBackuppfad, true);
                            // Assigned even if the check failed, so if the default path also
                            // fails, SQLBackupPfad still holds the stored path.
                            SQLBackupPfad = mStoredBackuppfad;
                        }
                        if (!istOk)
                        {
                            mMyMasterDatabase.SchreibeSystemReport("Backup: Default Pfad des SQL Servers wird genommen.", false, false);
                            istOk = PruefeBackUpPath(DefaultSQLBackupPfad, true);
                            if (istOk)
                            {
                                SQLBackupPfad = DefaultSQLBackupPfad;
                            }

                        }

                        if (!istOk)
                        {
                            mMyMasterDatabase.SchreibeSystemReport("", false, false);
                            mMyMasterDatabase.SchreibeSystemReport("Backup: Kein Backup möglich!! Kein Wizard möglich!!", false, false);
                            mMyMasterDatabase.SchreibeSystemReport("", false, false);
                            // Set back to true so the service still starts; only the backup and
                            // wizard functions are affected, as the log message says.
                            istOk = true;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Verboser.WriteLineError(ex);
                ex.ToString();
                istOk = false;
            }
            return istOk;
        }

        /// <summary>
        /// Checks that the folder exists and is writable. When mitProtokoll is true it writes a
        /// two-line success entry or a failure entry with the reason to the system report.
        /// </summary>
        public bool PruefeBackUpPath(string BackupPfad, Boolean mitProtokoll)
        {
            Boolean istOk = false;
            string ErrText = "";
            string mMeldung = "";

            try
            {
                istOk = ExistsWritableDirectory(BackupPfad, out ErrText);
                if (istOk)
                {
                    if (mitProtokoll)
                    {
                        mMeldung = "Backup: Directory " + BackupPfad;
                        mMyMasterDatabase.SchreibeSystemReport(mMeldung, false, false);
                        mMeldung = "           ist vorhanden und schreibbar";
                        mMyMasterDatabase.SchreibeSystemReport(mMeldung, false, false);
                    }
                }
                else if (mitProtokoll)
                {
                    mMeldung = "Backup: Directory " + BackupPfad;
                    mMyMasterDatabase.SchreibeSystemReport(mMeldung, false, true);
                    mMeldung = ErrText + " ";
                    mMyMasterDatabase.SchreibeSystemReport(mMeldung, false, false);
                    mMeldung = "";
                    mMyMasterDatabase.SchreibeSystemReport(mMeldung, false, false);
                }
            }
            catch (Exception ex)
            {
                Verboser.WriteLineError(ex);
                ErrText = ex.ToString() + " In PruefeBackuppath";
                mMyMasterDatabase.SchreibeSystemReport(ErrText, false, true);
                istOk = false;
            }
            return istOk;
        }

        /// <summary>
        /// Fails when the folder is missing or when its attributes equal ReadOnly exactly. Because
        /// the comparison is an equality and not a flag test, it matches only when ReadOnly is the
        /// only attribute reported.
        /// </summary>
        private bool ExistsWritableDirectory(string directory, out string error)
        {
            Boolean istOk = false;
            error = "";
            try
            {

                if (Directory.Exists(directory))
                {
                    var diDir = new DirectoryInfo(directory);
                    if (diDir.Attributes == FileAttributes.ReadOnly)
                    {
                        error = "Directory ist nicht schreibbar!";
                    }
                    else
                    {
                        istOk = true;
                    }

                }
                else
                {
                    error = "Directory existiert nicht!";
                }
            }
            catch (Exception ex)
            {
                Verboser.WriteLineError(ex);
                error = ex.ToString();
                istOk = false;
            }
            
            return istOk;
        }



        private void mMVZPraxenOnline_Changed(object sender, EvListEventArgs<string> e)
        {
        }




        /// <summary>
        /// First lets SettingsIniHelper check the first server connection from the program folder;
        /// any message it returns ends the method with null and that message. Otherwise it loads
        /// GalratroV3Settings.ini. An exception reported through FromFile's out parameter replaces
        /// the error text, so callers must check error as well as the return value.
        /// </summary>
        private SettingsIni GetSettingsIniData(out string error)
        {
            SettingsIni ret = null;
            error = "";
            Exception ex = null;

            try
            {
                string messageText = "";
                var helper = new SettingsIniHelper();
                var serverIni = new ServerIni();
                helper.CheckFirstConnection(false, AppDomain.CurrentDomain.BaseDirectory, ref serverIni, ref messageText);
                if (!string.IsNullOrEmpty(messageText))
                {
                    error = messageText;
                    return null;
                }
                ret = SettingsIni.FromFile(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "GalratroV3Settings.ini"), out ex);
            
            }
            catch (Exception externe)
            {
                Verboser.WriteLineError(externe);
                error = externe.ToString();
            }
            if (ex != null)
            {
                error = ex.ToString();
            }

            return ret;
        }
        #region Mutex-Steuerung
        /// <summary>
        ///  TCPServer auf dem Server starten?
        /// </summary>
        /// <param name="ServerName"></param>
        /// <param name="Port"></param>
        /// <returns></returns>
        private bool IsServiceOnline(String ServerName, int Port)
        {
            // Returns true when the name is already taken and false when this process has taken
            // the named mutex and set up the network wrapper. For server "SRV" and port 5000 the
            // name is Global\SRV5000, which is shared across sessions on the machine.
            string ipStr = "";
            bool createdNew = false;
            mMutexServer = null;
            string mutexName = "";
            // Passed unchanged as the timeout argument of WaitHandler.Wait.
            int mWartezeitSekunden = 1000;
            try
            {
                Boolean mutexNeuInitialisieren = false;
                mutexName = @"Global\" + ServerName.ToString() + Port.ToString();
                try
                {
                    // If the mutex already exists, createdNew stays false and the method returns
                    // true without waiting.
                    mMutexServer =  Mutex.OpenExisting(mutexName);
                } 
                catch (WaitHandleCannotBeOpenedException ex)
                {
                    Verboser.WriteLineError(ex);
                    Console.WriteLine("Mutex does not exist.");
                    mutexNeuInitialisieren = true;
                } 
                catch (UnauthorizedAccessException ex)
                {
                    Verboser.WriteLineError(ex);
                    Console.WriteLine("Unauthorized access: {0}", ex.Message);
                }

                if (mutexNeuInitialisieren)
                {
                    // createdNew is false here too if another process created the same name in the
                    // meantime, which again leads to true.
                    mMutexServer = new Mutex(false, mutexName, out createdNew);
                }

                if (!createdNew)
                {
                    createdNew = !createdNew;
                }
                else
                {
                    // Waits to own the new mutex; WaitHandler has to be set before this call.
                    createdNew = WaitHandler.Wait(mMutexServer, mWartezeitSekunden, true);
                    if (createdNew)
                    {
                        // Only the process that owns the mutex builds the wrapper and hooks its
                        // disconnect and receive handlers.
                        wrapper = new ServiceProviderWrapper();
                        wrapper.OnDisconnected += new ServiceProviderWrapper.OnDisconnectedHandler(wrapper_OnDisconnected);
                        wrapper.OnReceive += new ServiceProviderWrapper.OnReceiveHandler(wrapper_OnReceive);
                        GetIpFromServerName(ServerName, out ipStr);
                        // false means this process now holds the mutex.
                        createdNew = false;
                    }
                    else
                    {
                        // A timed-out wait turns false into true, so the result says the service
                        // is treated as running elsewhere.
                        createdNew = !createdNew;
                    }
                }
                return createdNew;
            }
            catch (Exception ex)
            {
                Verboser.WriteLineError(ex);
                // Any other exception returns false and puts the message in mReport.
                mReport = "Mutex Fehler\r\n" + ex.Message;
                return false;
            }
        }
        #endregion

        /// <summary>
        /// Exe-Version von der in der Datenbank gewünschten Version prüfen
        /// Ggf. Programmupdate anstoßen
        /// </summary>
        /// <param name="mProgVersion"></param>
        /// <param name="fehlermeldung"></param>
        /// <param name="mResetLizenz"></param>
        /// <returns></returns>
        private bool PruefeVersionundRevision(out short mProgVersion, out string fehlermeldung, out bool mResetLizenz)
        {
            bool success = false;
            fehlermeldung = "";
            string mMajorMinor = "";
            string mRevision = "";
            mProgVersion = 0;
            mResetLizenz = false;
            try
            { 
                string versionZiel = "";
                string revisionZiel = "";
                GibVersion(out versionZiel, out revisionZiel);
                string dllVersion = Assembly.GetExecutingAssembly().FullName;
                string[] result = dllVersion.Split(new char[] { '.', '=', ',' });
                mMajorMinor = result[2] + "." + result[3];
                mRevision = result[5];
                // The revision is returned as the program version and must fit in a short.
                mProgVersion = short.Parse(result[5]);
                if (versionZiel == mMajorMinor && revisionZiel == mRevision)
                {
                    success = true;
                }
                else
                {
                    // On any difference from the target version in the database, AbgleichVersion
                    // decides success and whether the licence must be reset.
                    success = AbgleichVersion(versionZiel, revisionZiel, mMajorMinor, mRevision, out mResetLizenz);
                    if (!success)
                    {
                        fehlermeldung = "Fehler in PruefeVersionunfRevision. " + mMajorMinor + " " + mRevision;
                    }
                }
            }
            catch (Exception ex)
            {
                Verboser.WriteLineError(ex);
                fehlermeldung = mMajorMinor + " " + mRevision + " " + ex.ToString();
            }
            return success;
        }


        /// <summary>
        /// Handler for errors from the main object: writes module, procedure, error number,
        /// description and details as one line to the system report.
        /// </summary>
        private void mclMain_mError(ref ErrObject err, ref string strModul, ref string strProc, ref string strDetails)
        {
            string strErr;
            strErr = $"Fehler - Module: {strModul}, Proc: {strProc}, Err.Number: {err.Number}, Err.Description: {err.Description}, Details: {strDetails}";
            mMyMasterDatabase.SchreibeSystemReport(strErr, true, false);
        }

        /// <summary>
        /// Same text as mclMain_mError, but this handler receives the procedure before the module.
        /// </summary>
        private void mclAdminTool_DoHandleError(ref ErrObject err, ref string strProc, ref string strModule, ref string strDetails, ref string strVersion)
        {
            string strErr = $"Fehler - Module: {strModule}, Proc: {strProc}, Err.Number: {err.Number}, Err.Description: {err.Description}, Details: {strDetails}";
            mMyMasterDatabase.SchreibeSystemReport(strErr, true, false);
        }

        /// <summary>
        /// Shows a version warning when the database's master version is not 3.10 or 3.20, or is
        /// 3.10 with a revision below 70. Both branches set myret to Yes, so the setup below always
        /// runs. The return value is the last GibTypSystemInfoClass result, not a failure flag.
        /// </summary>
        private bool PruefeErstInstallation(out string Fehlermeldung)
        {
            Boolean mFehler = false;
            int i = 41;
            String mNeu = "";
            mSysteminfo41 = new clSystemInfo();
            Fehlermeldung = "";
            try
            {
                string dllVersion = Assembly.GetExecutingAssembly().FullName;

                string[] result = dllVersion.Split(new char[] { '.', '=', ',' });
                string mMajorMinor = result[2] + "." + result[3];
                string mRevision = result[5];

                // The master version is kept in the Username and RechnerIpAdr fields of
                // SystemVersionsInfo.
                string mMasterMajorMinor = mMyMasterDatabase.SystemVersionsInfo.Username;
                string mMasterRevision = mMyMasterDatabase.SystemVersionsInfo.RechnerIpAdr;

                string fehlermeldung = "";
                DialogResult myret;

                // Probleme sind allgemeine Allergie gegen verschiedene Versionen, oder eine Rev. < 70 in Version 3.10
                if ((mMasterMajorMinor != "3.10" && mMasterMajorMinor != "3.20") || (mMasterMajorMinor == "3.10" && Convert.ToInt16(mMasterRevision) < 70))
                {
                    if (!mMyMasterDatabase.IsProfi)
                    {
                        fehlermeldung = "Keine Profiversion\r\n";
                    }
                    fehlermeldung += "Versionsproblem " + $"(Soll: {mMajorMinor} Rev.: {mRevision} Ist: {mMasterMajorMinor} Rev.: {mMasterRevision})";
                    fehlermeldung += "\r\nNormal ist zuerst auf Profi und aktuelle 3.0 Version updaten.\n Sonst wird Service nicht gestartet.";
                    fehlermeldung += "\r\nFalls es eine V3.0 Rev.:> 87 und eine Profiversion ist erfolgt eine temporäre Zulassung.";
                    fehlermeldung += "\r\nLizenzierung kann innerhalb xx Tagen mit dem Admintool nachgeholt werden\r\n\nSoll dennoch eine temporäre Zulassung erfolgen?\r\n";
                    string text = fehlermeldung;
                    // Shown with OK only; the question in the text has no effect on the outcome.
                    mMyMasterDatabase.MsgBoxRedirected(ref text, VbMsgBoxStyle.vbOKOnly);
                    myret = DialogResult.Yes;
                } else
                {
                    myret = DialogResult.Yes;
                }
                if (fehlermeldung != "")
                {
                    Fehlermeldung = fehlermeldung;
                }
                i = 41;
                // The type-41 row stores this server's name, IP and port. "New" marks a newly
                // created row.
                mFehler = GibTypSystemInfoClass(i, out mSysteminfo41, out mNeu);
                if (mFehler == true)
                {
                    if (mNeu == "New")
                    {
                        // A new row gets today's date and a fresh GUID in Liz1, and after saving
                        // the licence is reset.
                        mSysteminfo41.Datum = (int)myLib.Ben_DB_Format("H", garviLin.dbDatenArt.mdldatum);
                        mSysteminfo41.Liz1 = System.Guid.NewGuid().ToString();
                    }
                    else if (string.Compare(mNeu.ToUpper(), "OLD", true) == 0) {
                        mNeu = "";
                    }
                    mSysteminfo41.RechnerName = mServerName;
                    mSysteminfo41.Username = mServerName;
                    mSysteminfo41.RechnerIpAdr = mServerIp;
                    mSysteminfo41.Kennwort = mPort;
                    mSysteminfo41.Speichere();
                    if (mNeu == "New")
                    {
                        ResetLizenz();
                    }
                    if (myret == DialogResult.Yes)
                    {
                        // The type-7 row receives this assembly's major.minor and revision in the
                        // same field pair as the master version, and system info is then reloaded.
                        i = 7;
                        clSystemInfo mSysteminfo7 = new clSystemInfo();
                        mFehler = GibTypSystemInfoClass(i, out mSysteminfo7, out mNeu);
                        if (string.Compare(mNeu.ToUpper(), "OLD", true) == 0)
                        {
                            mNeu = "";
                        }
                        mSysteminfo7.RechnerIpAdr = mRevision;
                        mSysteminfo7.Username = mMajorMinor;
                        mSysteminfo7.Speichere();
                        mMyMasterDatabase.LadeSysteminfo();
                    }
                }
            }
            catch (Exception ex)
            {
                Verboser.WriteLineError(ex);
                mNeu = ex.Message;
            }

            // A value still left in mNeu, such as "New" from the type-7 lookup or an exception
            // message, is written out and added to mReport as an upgrade error.
            if (!string.IsNullOrEmpty(mNeu)) {
                string strText = $"Fehler beim Upgrade der Datenbank: {mNeu}";
                WatcherInfoOut(strText);
                mReport += "\r\n" + strText;
            }
            return mFehler;
        }

        #endregion
    }
}
