/*
 * Keeps the SystemInfo table consistent for a service that manages client connections. It
 * registers the current computer as a service row, registers client logins against a connection
 * limit, prunes duplicate and stale rows, and removes old backup files on the SQL Server host.
 * Each database method opens its own SqlConnection from mProviderString, or mWizardProviderString
 * for the wizard check. Each one catches exceptions, logs them through Verboser and returns the
 * error text in an out parameter instead of throwing. Clean-up enters through DoCleanSystemTable
 * or CallCleanSystemTabelleNeu, which run CleanSystemTabelleNeu; that method keys rows with
 * GibCleanInfo and removes them one by one with DoSqlDelete. The two request handlers at the end
 * build string arrays whose first entry is a status and whose second is the count of entries after
 * those two.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Concurrent;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using System.Security.Principal;
using System.ServiceProcess;
using System.Diagnostics;
using garviLin;
using de.syriRia.Settings.Interfaces;
using System.Timers;
using de.syriRia.TerminService.SelfHost;
using de.syriRia.Diagnostics;
using System.Net.Http;
using Newtonsoft.Json.Linq;
using de.syriRia.Net;
using System.Diagnostics.Eventing.Reader;
using de.syriRia.Terminplaner.SMS;
using System.Runtime.CompilerServices;
using Microsoft.CSharp.RuntimeBinder;
using dalvoTo;
using de.syriRia.ServiceProviderCore;

namespace de.syriRia.Terminplaner
{
    public partial class TerminWatcher : IDisposable, IServiceProviderWrapperProperties, ITerminService
    {
        /// <summary>
        /// Holds the login name, person name and IP text of an administrator login as plain
        /// settable strings.
        /// </summary>
        public class AdministratorLogin
        {
            public string loginname { get; set; }

            public string Personenname { get; set; }

            public string AdministratorIP { get; set; }

            /// <summary>
            /// Resets all three values to empty strings rather than null, so later string
            /// comparisons on them do not need a null check.
            /// </summary>
            public void Clear()
            {
                this.loginname = "";
                this.Personenname = "";
                this.AdministratorIP = "";
            }
        }
        Queue<string> mFilesQueue = new Queue<string>();
        AutoResetEvent mWoker = new AutoResetEvent(false);

        public string mDataBaseName = "";
        public string mWizardDatabaseName = "";
        List<Connection> mConnections = new List<Connection>();
        /// <summary>
        /// Starts with the same two leading entries, "OK" and an empty count slot, that the request
        /// handlers below put at the front of their result lists.
        /// </summary>
        List<string> mColStammAusfuehrungenXML = new List<string> { "OK", "" };

        string LastBackup = "";

        /// <summary>
        /// Read once when the instance is created; it is the Rechnername used to find this
        /// machine's service row and to spare that row during clean-up.
        /// </summary>
        public string Computername = System.Windows.Forms.SystemInformation.ComputerName.ToString();

        public string mServerName = "";
        public string mServerIp = "";
        public string mAuthentificationMode = "";

        string mPort = "";
        string mWebServiceIp = "";
        int mWebServiceTimeoutInSeconds = 30;

        public string mReport = "";
        public string mPraxisName = "";
        private string mBundesLandKuerzel = "";

        private Mutex mMutexAufagbe = new Mutex();
        private Mutex mMutexServer = new Mutex();
        public string serverMessage = "";

        System.Diagnostics.Stopwatch w = new System.Diagnostics.Stopwatch();
        public string mStoredBackuppfad = "";
        public string DefaultSQLBackupPfad = "";
        public string SQLBackupPfad = "";
        private string mLastelapsed = "";
        Hashtable mMVZDatenbanken = new Hashtable();
        /// <summary>
        /// The System.Timers.Timer constructor takes milliseconds, so 10 * 1000 gives a 10-second
        /// interval; the timer is not started here.
        /// </summary>
        private System.Timers.Timer mShutdownTimer = new System.Timers.Timer(10 * 1000);

        private bool mNurTextOhneKlammer = true;
        private EsendexWebClient mEsendexWebClient = new EsendexWebClient();
        private Mutex mMutex = new Mutex();

        public Dictionary<short, string> ProviderfuerServices = new Dictionary<short, string>();
        public Dictionary<short, bool> ServicesSynchronized = new Dictionary<short, bool>();
        public Dictionary<short, string> PausedMVZpraxis = new Dictionary<short, string>();

        /// <summary>
        /// Static, so this one lock object is shared by every TerminWatcher instance in the
        /// process.
        /// </summary>
        private static object mLock = new object();

        #region InitWatcher


        /// <summary>
        /// Upserts this computer's service row (SysInfoTyp=1, Liz2='Service'): an existing row gets
        /// connected=1 and a fresh Datum/Uhrzeit, otherwise a new row is inserted. Returns true
        /// only when both database steps finished; on an exception it returns false with the
        /// exception text in mError.
        /// </summary>
        private bool VerzeichneServiceStart(out string mError)
        {
            bool erg = false;
            SqlDataReader reader = null;
            mError = "";
            Int32 mSysInfoId = 0;
            myLib = new DBFORMAT();
            // The date and time come from DBFORMAT format codes that are used as they stand; both
            // are pasted directly into the SQL text further down.
            object mDatum = myLib.Ben_DB_Format("H", dbDatenArt.mdldatum);
            int mUhrzeit = 0;
            // The formatted time must parse as an Int16. This line sits before the try block, so a
            // conversion failure propagates to the caller instead of landing in mError.
            mUhrzeit = Convert.ToInt16(myLib.Ben_DB_Format("J", dbDatenArt.mdlUhrzeit));
            try
            {
                using (var conn = new SqlConnection(mProviderString.SQLConnectionString))
                {

                    conn.Open();
                    string SQLString = "Select * from SystemInfo where SysInfoTyp=1 and Liz2='Service' and Rechnername=@Rechnername";

                    using (var cmd = new SqlCommand(SQLString, conn))
                    {
                        cmd.CommandText = SQLString;
                        cmd.Parameters.AddWithValue("@Rechnername", Computername ?? "");
                        reader = cmd.ExecuteReader();
                        // Only the first matching row is read, so if several service rows exist
                        // for this computer, only that one is updated.
                        if (reader.HasRows)
                        {
                            reader.Read();
                            mSysInfoId = (int)reader["SysInfoId"];
                            // The reader must be closed before the same command and connection run
                            // the UPDATE, because a connection cannot execute another command
                            // while a data reader is still open on it.
                            reader.Close();
                            SQLString = "Update SystemInfo set connected=1,Datum=" + mDatum.ToString();
                            SQLString = SQLString + ",Uhrzeit=" + mUhrzeit.ToString();
                            SQLString = SQLString + " where SysInfoId=" + mSysInfoId.ToString();
                            cmd.Parameters.Clear();
                            cmd.CommandText = SQLString;
                            cmd.ExecuteNonQuery();
                        }
                        else
                        {
                            reader.Close();
                            SQLString = "INSERT INTO SystemInfo (SysinfoTyp,RechnerName,Datum,Uhrzeit,connected,LIZ1,Liz2,AnzWochenVoraus) VAlues (1,@Rechnername," + mDatum.ToString() + ",";
                            SQLString = SQLString + mUhrzeit.ToString() + ",1,'','Service',0)";
                            cmd.Parameters.Clear();
                            cmd.CommandText = SQLString;
                            cmd.Parameters.AddWithValue("@Rechnername", Computername ?? "");
                            cmd.ExecuteNonQuery();
                            // @@IDENTITY is read on the same connection right after the INSERT, so
                            // it returns the identity value that insert generated.
                            cmd.CommandText = "SELECT @@IDENTITY"; // --- holt den letzten Eintrag der Tabelle
                            mSysInfoId = int.Parse(cmd.ExecuteScalar().ToString());
                        }
                        erg = true;
                    }
                }
            }
            catch (Exception e)
            {
                de.syriRia.Diagnostics.Verboser.WriteLineError(e);
                mError = e.ToString();
            }
            finally
            {
                // Covers the path where an exception is thrown while the reader is still open;
                // closing an already closed reader is harmless.
                if (reader != null)
                    reader.Close();
            }
            return erg;
        }

        /// <summary>
        /// Builds two comparison keys for CleanSystemTabelleNeu from one SystemInfo record.
        /// mTyp1Kombi is the upper-cased trimmed computer name, then the trimmed IP, then the
        /// upper-cased trimmed Liz1; mTyp11Kombi is the computer name plus the upper-cased user
        /// name. For example, Rechnername " pc1 ", an empty IP and Liz1 "user1" give "PC1USER1".
        /// Non-null column values are turned into text with ToString before trimming.
        /// </summary>
        private void GibCleanInfo(System.Data.IDataRecord mreader2, out string mTyp1Kombi, out string mTyp11Kombi, out Int32 mSysInfoId)
        {
            mTyp11Kombi = "";
            mTyp1Kombi = "";
            mSysInfoId = 0;
            string mComp1 = ""; string mRIP = ""; string mLiz1 = ""; string mUserName = "";
            mSysInfoId = (int)mreader2["SysInfoId"];
            mComp1 = mreader2["Rechnername"].ToString();
            mRIP = mreader2["RechnerIpAdr"].ToString();
            mLiz1 = mreader2["Liz1"].ToString();
            mUserName = mreader2["Username"].ToString();
            mTyp1Kombi = mComp1.ToUpper().Trim() + mRIP.Trim() + mLiz1.ToUpper().Trim();
            mTyp11Kombi = mComp1.ToUpper().Trim() + mUserName.ToUpper().Trim();
        }


        /// <summary>
        /// Deletes old backup files by running FORFILES through xp_cmdshell on the SQL Server.
        /// Paths are therefore resolved on the database server's file system, not on the machine
        /// running this code.
        /// </summary>
        private bool DoDeleteSqlBackups(string mBackupDir, string mFiles, Int32 LoeschTage, out string mError)
        {
            mError = "";
            bool erg = false;
            string command = "";
            // Directory and filter are wrapped in double quotes inside the command line, so any
            // input that itself contains a quote is refused before anything runs.
            if ((mBackupDir ?? "").Contains("\"") || (mFiles ?? "").Contains("\""))
            {
                mError = "Ungültiger Pfad oder Dateifilter.";
                return erg;
            }
            try
            {

                using (var conn = new SqlConnection(mProviderString.SQLConnectionString))
                {
                    using (var adapter = new SqlDataAdapter())
                    {
                        var builder = new SqlCommandBuilder(adapter);
                        conn.Open();
                        // Example: directory D:\Backup, filter *.bak and LoeschTage 14 give
                        // FORFILES /p "D:\Backup" /s /m "*.bak" /d -14 /c "CMD /C del /Q /F
                        // @FILE". This searches subfolders too and deletes matching files dated 14
                        // or more days before today.
                        command = "FORFILES /p \"" + mBackupDir + "\" /s /m \"" + mFiles + "\" /d -" + LoeschTage.ToString() + " /c ";
                        command += "\"CMD /C del /Q /F @FILE\"";
                        adapter.SelectCommand = new SqlCommand("EXEC xp_cmdshell @command", conn);
                        adapter.SelectCommand.Parameters.AddWithValue("@command", " " + command);
                        // Allows up to 300 seconds, since a recursive scan of a large backup
                        // folder can take longer than the default command timeout.
                        adapter.SelectCommand.CommandTimeout = 300;
                        // Success is judged only by the value ExecuteNonQuery returns being at
                        // most 2; an exception skips this and leaves the result false.
                        if (adapter.SelectCommand.ExecuteNonQuery() <= 2)
                            erg = true;
                    }
                }
            }
            catch (Exception e)
            {
                de.syriRia.Diagnostics.Verboser.WriteLineError(e);
                mError = e.ToString();
            }
            return erg;
        }

        /// <summary>
        /// Runs the given statement text on a fresh connection and returns the affected row count,
        /// or 0 with the exception text in mError. Because it opens its own connection,
        /// CleanSystemTabelleNeu can call it while its own reader is still open on another
        /// connection.
        /// </summary>
        private int DoSqlDelete(string mCommand, out string mError)
        {
            int erg = 0;
            SqlDataReader reader = null;
            mError = "";
            try
            {
                using (var conn = new SqlConnection(mProviderString.SQLConnectionString))
                {
                    conn.Open();
                    using (var cmd = new SqlCommand(mCommand, conn))
                    {
                        erg = cmd.ExecuteNonQuery();
                    }
                }
            }
            catch (Exception e)
            {
                de.syriRia.Diagnostics.Verboser.WriteLineError(e);
                mError = e.ToString();
            }
            finally
            {
                if (reader != null)
                    reader.Close();
            }
            return erg;
        }

        /// <summary>
        /// Checks through the wizard connection whether any client row (SysInfoTyp=1, not the
        /// service) is marked connected. mUserInfo holds "UserName an: RechnerName(Liz3)" for the
        /// last such row read. The query is tried at most twice: an exception waits one second and
        /// retries, and a completed query leaves the loop at once.
        /// </summary>
        private bool IstWizardMitDatenbankVerbunden(out string mUserInfo, out string mError)
        {
            bool erg = false;
            SqlDataReader reader = null;
            mUserInfo = "";
            mError = "";
            Int32 mMaxLoop = 2;
            for (Int32 mLoop = 0; mLoop < mMaxLoop; mLoop++)
            {
                // Both out values are cleared at the start of each attempt, so after a successful
                // retry the error text from the failed first attempt is no longer reported.
                mUserInfo = "";
                mError = "";
                try
                {
                    // --- kann der Os-Rechner auf die Netzwerkressourcen zugreifen, sonst schreiben wir eine Fehlroutine

                    using (var conn = new SqlConnection(mWizardProviderString.SQLConnectionString))
                    {
                        conn.Open();
                        string SQLString = "Select * from SystemInfo where SysInfoTyp=1 and Liz2 <> 'Service' and connected=1";

                        using (var cmd = new SqlCommand(SQLString, conn))
                        {
                            cmd.CommandText = SQLString;
                            reader = cmd.ExecuteReader();
                            if (reader.HasRows)
                            {
                                while (reader.Read())
                                {
                                    erg = true;
                                    mUserInfo = reader["UserName"].ToString() + " an: " + reader["RechnerName"].ToString() + "(" + reader["Liz3"].ToString() + ")";
                                }
                            }
                        }
                    }
                }
                catch (Exception e)
                {
                    de.syriRia.Diagnostics.Verboser.WriteLineError(e);
                    mError = e.ToString();
                    System.Threading.Thread.Sleep(1 * 1000); // --- 1Sek warten
                    continue;
                }
                break;
            }
            return erg;
        }



        #region CLEANSYSTEMTABLE



        /// <summary>
        /// The local mReport receives the error text of CleanSystemTabelleNeu and hides the field
        /// of the same name, which stays unchanged here. The resulting line, with the count of
        /// deleted or reset rows, goes both to the system report and to WatcherInfoOut.
        /// </summary>
        private void DoCleanSystemTable()
        {
            string mReport;
            var anz = CleanSystemTabelleNeu(out mReport);
            var report = string.Format("CleanSystemTabelle beendet. {0} Datensätze gelöscht. {1}", anz, mReport);
            string mSysReport = report;
            mMyMasterDatabase.SchreibeSystemReport(ref mSysReport, false, false);
            WatcherInfoOut(report);
        }

        /// <summary>
        /// Discards the count and appends a new line to the mReport field, reading either
        /// "CleanSystemTabelleNeu: OK" or the error text.
        /// </summary>
        private void CallCleanSystemTabelleNeu()
        {
            string mError = "";
            string report = "CleanSystemTabelleNeu: ";
            CleanSystemTabelleNeu(out mError);
            report += string.IsNullOrEmpty(mError) ? "OK" : mError;
            mReport += string.Format("{0}{1}", Environment.NewLine, report);
        }


        /// <summary>
        /// Cleans the table in two sorted passes and returns how many rows were deleted or had
        /// their connected flag reset. Rows are sorted so duplicates sit next to each other with
        /// the newest first. The first row of each group is kept and each following row whose key
        /// equals the last kept key is deleted. mError ends up holding only the result of the last
        /// DoSqlDelete call or of an exception, which aborts the remaining rows.
        /// </summary>
        private int CleanSystemTabelleNeu(out string mError)
        {
            int erg = 0;
            SqlDataReader reader = null;
            mError = "";
            string mTyp1Komb = "";
            string mTyp11Komb = "";
            string mTyp1Komb1 = "";
            string mTyp11Komb1 = "";
            Int32 mSysInfoId = 0;
            Int32 mSysInfoTyp;
            Int32 mDeletedAnz = 0;
            try
            {
                using (var conn = new SqlConnection(mProviderString.SQLConnectionString))
                {
                    conn.Open();

                    // The first pass reads client rows (empty Liz2), service rows of other
                    // computers and every SysInfoTyp 0 row. The service row of this computer is
                    // left out, so it is never deleted or reset here.
                    string SQLString = "Select * from Systeminfo WHERE    (sysinfoTyp=1 and Liz2='') or (sysinfoTyp=1 and RechnerName <> @Rechnername and Liz2='Service') or (sysinfotyp=0) ORDER BY Rechnername, RechnerIpAdr ,Liz1, datum DESC , uhrzeit DESC;";
                    using (var cmd = new SqlCommand(SQLString, conn))
                    {
                        cmd.CommandText = SQLString;
                        cmd.Parameters.AddWithValue("@Rechnername", Computername ?? "");
                        reader = cmd.ExecuteReader();
                        if (reader.HasRows)
                        {
                            while (reader.Read())
                            {
                                mSysInfoTyp = (int)reader["sysinfoTyp"];
                                GibCleanInfo(reader, out mTyp1Komb, out mTyp11Komb, out mSysInfoId);
                                // Type 0 rows are always deleted and do not become the comparison
                                // key. For example, two pc1/user1 rows with equal IP arrive newest
                                // first: the first is kept and the second matches its key and is
                                // deleted.
                                if (mTyp1Komb == mTyp1Komb1 || mSysInfoTyp == 0)
                                {
                                    SQLString = "DELETE from Systeminfo where SysInfoId=" + mSysInfoId.ToString();
                                    mDeletedAnz = DoSqlDelete(SQLString, out mError);
                                    erg = erg + mDeletedAnz;
                                }
                                else
                                {
                                    // The newest row of each group is kept, but a set connected
                                    // flag is cleared through DoClearConnected; that reset adds
                                    // one to the returned count.
                                    if ((bool)reader["connected"])
                                    {
                                        string mSysReport;
                                        DoClearConnected(mSysInfoId, out mSysReport);
                                        erg = erg + 1;
                                    }

                                    mTyp1Komb1 = mTyp1Komb;
                                    mTyp11Komb1 = mTyp11Komb;
                                }
                            }
                        }
                        reader.Close();

                        // The keys are reset so that the first type 11 row cannot match a key left
                        // over from the first pass.
                        mTyp1Komb1 = "";
                        mTyp11Komb1 = "";
                        // The second pass groups type 11 rows by computer name plus user name,
                        // newest Datum first, and deletes every row after the first of each group.
                        SQLString = "Select * from Systeminfo WHERE    (sysinfoTyp=11) ORDER BY Rechnername, UserName, datum DESC ;";
                        cmd.CommandText = SQLString;
                        reader = cmd.ExecuteReader();
                        if (reader.HasRows)
                        {
                            while (reader.Read())
                            {
                                GibCleanInfo(reader, out mTyp1Komb, out mTyp11Komb, out mSysInfoId);
                                if (mTyp11Komb == mTyp11Komb1)
                                {
                                    SQLString = "DELETE from Systeminfo where SysInfoId=" + mSysInfoId.ToString();
                                    mDeletedAnz = DoSqlDelete(SQLString, out mError);
                                    erg = erg + mDeletedAnz;
                                }
                                else
                                {
                                    mTyp1Komb1 = mTyp1Komb;
                                    mTyp11Komb1 = mTyp11Komb;
                                }
                            }
                        }
                    }
                }


            }
            catch (Exception e)
            {
                de.syriRia.Diagnostics.Verboser.WriteLineError(e);
                mError = e.ToString();
            }
            finally
            {
                if (reader != null)
                    reader.Close();
            }
            return erg;
        }
        #endregion

        /// <summary>
        /// Returns maxConErlaubt from the first SysInfoTyp=4 row, or 0 when there is no such row or
        /// the query fails, with the exception text in mError.
        /// </summary>
        private int GibAnzahlLizenzen(out string mError)
        {
            int erg = 0;
            SqlDataReader reader = null;
            mError = "";
            try
            {
                using (var conn = new SqlConnection(mProviderString.SQLConnectionString))
                {
                    conn.Open();
                    var mGetInfo = "Select * from SystemInfo where SysInfoTyp=4";
                    using (var cmd = new SqlCommand(mGetInfo, conn))
                    {
                        cmd.CommandText = mGetInfo;
                        reader = cmd.ExecuteReader();
                        if (reader.HasRows)
                        {
                            reader.Read();
                            erg = (int)reader["maxConErlaubt"];
                        }
                    }
                }
            }
            catch (Exception e)
            {
                de.syriRia.Diagnostics.Verboser.WriteLineError(e);
                mError = e.ToString();
            }
            finally
            {
                if (reader != null)
                    reader.Close();
            }
            return erg;



        }


        /// <summary>
        /// Registers a client login in SystemInfo and decides whether it is allowed. A row counts
        /// as this client when RechnerName equals the upper-cased computer name, Liz3 equals the
        /// client host or is empty, and Liz1 equals the login user ignoring case. If that row is
        /// still connected, the result is enmUserReconnected; otherwise a new login is refused with
        /// enmMaxLizenz once the limit is reached. Unless refused, the matching row is reused or a
        /// new one is created, then filled in, and its id is returned in mSysinfoID.
        /// </summary>
        private enmOpenDBStatus RegistriereBenutzer(string mCompName, string medOrgUser, string mLoginUser, string mHostDesClients, Connection mConn, out Int32 mSysinfoID, out string mError)
        {
            mError = "";
            SqlDataReader reader = null;
            enmOpenDBStatus mStatus = enmOpenDBStatus.enmUndefined;
            int mConnNr = 0;
            int mAlreadyConnected = 0;
            string mIplocal = "";
            Int32 mPortEQ = 0;
            mSysinfoID = 0;
            Int32 mrechte = 0;
            myLib = new DBFORMAT();
            object mDatum = myLib.Ben_DB_Format("H", dbDatenArt.mdldatum);
            int mUhrzeit = 0;
            string mUhrzeit1 = (string)myLib.Ben_DB_Format("J", dbDatenArt.mdlUhrzeit);
            mUhrzeit = Convert.ToInt16(mUhrzeit1);
            try
            {
                char[] delim = new[] { ':' };
                // RemoteEndPoint is split on ':': the first part becomes the IP text and the
                // second the port, so "host:5000" gives "host" and 5000. A missing or non-numeric
                // port throws into the catch and returns the status reached so far.
                string[] values = mConn.mServiceProvider.RemoteEndPoint.Split(delim);
                mIplocal = values[0];
                mPortEQ = Convert.ToInt32(values[1]);
                using (var conn = new SqlConnection(mProviderString.SQLConnectionString))
                {
                    conn.Open();
                    string SQLString = "Select * from SystemInfo where SysInfoTyp=1 and Liz2 <> 'Service'";

                    using (var cmd = new SqlCommand(SQLString, conn))
                    {
                        cmd.CommandText = SQLString;
                        reader = cmd.ExecuteReader();
                        if (reader.HasRows)
                        {
                            while (reader.Read())
                            {
                                // --- GErade verbundene von Datenbank ermitteln
                                if ((bool)reader["connected"])
                                    mConnNr++;
                                // RechnerName is compared as stored against the upper-cased
                                // computer name with ordinal string equality, so only an
                                // upper-case stored name matches. mrechte takes the Rechte of the
                                // last row with this name, even when host or login do not match.
                                if (mCompName.ToUpper() == reader["RechnerName"].ToString())
                                {
                                    string mlocalhost = reader["Liz3"].ToString().ToUpper().Trim();
                                    mrechte = (int)reader["Rechte"];
                                    if (mHostDesClients.ToUpper().Trim() == mlocalhost || mlocalhost == "")
                                    {
                                        if (reader["LIZ1"].ToString().Trim().ToUpper() == mLoginUser.ToUpper().Trim())
                                        {
                                            if ((bool)reader["connected"])
                                            {
                                                mStatus = enmOpenDBStatus.enmUserReconnected;
                                                mrechte++;
                                            }

                                            else
                                                mStatus = enmOpenDBStatus.enmOpenOK;

                                            mAlreadyConnected = (int)reader["SysInfoId"];
                                        }
                                    }
                                }
                            }
                            // --- Neue Verbindung, wenn die maximalen Lizenzen nicht erreicht werden und die Verbindung nicht wiederholt wurde
                            if (mConnNr >= mMaximalZahLizenzen && mStatus != enmOpenDBStatus.enmUserReconnected)
                                mStatus = enmOpenDBStatus.enmMaxLizenz;
                            else if (mStatus != enmOpenDBStatus.enmUserReconnected)
                                mStatus = enmOpenDBStatus.enmOpenOK;
                        }

                        if (reader != null)
                            reader.Close();
                        cmd.Parameters.Clear();
                        if (mStatus != enmOpenDBStatus.enmMaxLizenz)
                        {
                            // --- nicht bei maximaler connect anzahl connecten
                            if (mAlreadyConnected == 0)
                            {
                                // A new row is created with only SysInfoTyp set and completed by
                                // the UPDATE below; @@IDENTITY on the same connection supplies its
                                // id, and mUhrzeit1 is reused to hold that text.
                                SQLString = "INSERT INTO SystemInfo (SysInfoTyp) Values(1)";
                                cmd.Parameters.Clear();
                                cmd.CommandText = SQLString;
                                cmd.ExecuteNonQuery();
                                cmd.CommandText = "SELECT @@IDENTITY"; // --- holt den letzten Eintrag der Tabelle
                                mUhrzeit1 = cmd.ExecuteScalar().ToString();
                                mSysinfoID = int.Parse(mUhrzeit1);
                                mAlreadyConnected = mSysinfoID;
                            }
                            // Liz2 is set to '' to mark this as a client row, which is the value
                            // the clean-up and the wizard check filter on. AnzWochenVoraus stores
                            // the client's port and Rechte the counter raised on reconnects.
                            SQLString = "Update SystemInfo set RechnerIpAdr=@RechnerIpAdr,connected=1, LIZ3=@Liz3,AnzWochenVoraus=";
                            SQLString = SQLString + mPortEQ.ToString() + ",Rechte=" + mrechte.ToString();
                            SQLString = SQLString + ",Datum=" + mDatum.ToString() + ",Uhrzeit=" + mUhrzeit.ToString() + ",UserName=@UserName,Liz1=@Liz1,Liz2='',RechnerName=@RechnerName";
                            SQLString = SQLString + " where SysInfoId=" + mAlreadyConnected.ToString();
                            cmd.Parameters.Clear();
                            cmd.CommandText = SQLString;
                            cmd.Parameters.AddWithValue("@RechnerIpAdr", mIplocal ?? "");
                            cmd.Parameters.AddWithValue("@Liz3", mHostDesClients ?? "");
                            cmd.Parameters.AddWithValue("@UserName", medOrgUser ?? "");
                            cmd.Parameters.AddWithValue("@Liz1", mLoginUser ?? "");
                            cmd.Parameters.AddWithValue("@RechnerName", mCompName ?? "");
                            cmd.ExecuteNonQuery();
                            mSysinfoID = mAlreadyConnected;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // The status reached before the exception is returned unchanged, so a caller can
                // get enmOpenOK together with a non-empty mError and mSysinfoID 0.
                de.syriRia.Diagnostics.Verboser.WriteLineError(e);
                mError = e.ToString();
            }

            return mStatus;
        }


        /// <summary>
        /// Looks up the patientpraxis row that maps an external patient id and an MVZ number to the
        /// practice's own patient id. It returns true and that id when a row exists. When no row
        /// exists or an error occurs, it returns false and PatIdMvz stays 0, and the error is only
        /// logged.
        /// </summary>
        private bool IsExternerPatientInPatientPraxis(int Patid, int MvzNummer, out Int32 PatIdMvz)
        {
            bool erg = false;
            PatIdMvz = 0;
            SqlDataReader reader = null;
            try
            {

                using (var conn = new SqlConnection(mProviderString.SQLConnectionString))
                {
                    string mSQL = "select * from patientpraxis where PatidFremdpraxis=" + Patid.ToString() + " and MVZlfdNummer=" + MvzNummer.ToString();
                    conn.Open();
                    SqlCommand sqlcmd = new SqlCommand(mSQL, conn);
                    reader = sqlcmd.ExecuteReader();
                    if (reader.HasRows)
                    {
                        reader.Read();
                        PatIdMvz = (int)reader["PatIDeigenePraxis"];
                        erg = true;
                    }
                    else
                        erg = false;
                }
            }
            catch (Exception e)
            {
                de.syriRia.Diagnostics.Verboser.WriteLineError(e);
                string mError = e.ToString();
            }
            finally
            {
                if (reader != null)
                    reader.Close();
            }
            return erg;
        }

        #endregion

        #region funktionsbezogene Routinen

        /// <summary>
        /// Returns "OK", the count slot, "OK", the SQL connection string and the database name. The
        /// count becomes 5 - 2 = 3, and the return value is the full length, 5.
        /// </summary>
        private int DoGibMvzConnection(StateChangedArgs e, Connection conn, int connNr, out string[] mData)
        {
            var data = new List<string>
            {
                "OK",""
            };
            data.Add("OK");
            data.Add(mProviderString.SQLConnectionString);
            data.Add(mDataBaseName);
            data[1] = (data.Count - 2).ToString();
            mData = data.ToArray();
            return data.Count;
        }

        /// <summary>
        /// Rebuilds the MVZ data only when the database name, ignoring case, is "termine0"; any
        /// other database gets ["OK","0"] with no change. The start and the number of entries
        /// reported by DBUtility.MvzNeuAufbauen are both written to the system report.
        /// </summary>
        private int DoNeuaufbauTermine0(StateChangedArgs e, Connection conn, int connNr, out string[] mData)
        {
            var data = new List<string>
            {
                "OK","0"
            };
            try
            {
                if (mDataBaseName.ToLower() == "termine0")
                {
                    string mSysReport = "Die termine0 Datenbank wird neu aufgebaut...";
                    mMyMasterDatabase.SchreibeSystemReport(ref mSysReport, true, false);
                    using (var connection = new SqlConnection(mProviderString.NonADODBConnectionString))
                    {
                        connection.Open();
                        var anzg = DBUtility.MvzNeuAufbauen(connection);
                        mSysReport = string.Format("Die termine0 Datenbank wurde neu aufgebaut: es wurden {0} Einträge gelöscht.", anzg);
                        mMyMasterDatabase.SchreibeSystemReport(ref mSysReport, true, false);
                    }
                }
            }
            catch (Exception ex)
            {
                // On failure the list is replaced by CreateErrorResult. Index 1 is then
                // overwritten with the count below, so that result must have at least two entries.
                data = CreateErrorResult(ex);
                WatcherInfoOut(ex.Message);
            }

            // Slot 1 always holds the number of entries after the two leading ones; in the success
            // case nothing is added, so it stays "0".
            data[1] = (data.Count - 2).ToString();
            mData = data.ToArray();
            return data.Count;
        }

        #endregion

    }
}
