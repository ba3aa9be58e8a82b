/*
 * Schedules and runs the service's recurring jobs through three JobTimer instances, and provides a
 * few ADO helpers. The instances are handed GetNextMidNight, GetNextUserTimeDiff and the fixed
 * 30-second GetCustomJobTimeDiff. The midnight worker advances the day number, renames the log
 * file and runs the backup. The user worker runs the backup only when a stored time of day could
 * be parsed, and the custom timer carries the one-off database merge job. A pending merge time is
 * kept as text in SystemWizzardBackup.RechnerIpAdr, reloaded at start and cleared when the merge
 * ends or is cancelled. The shared fields mBackupJobgestartetdurch and mTimerElapsedForJob let
 * DoAutoupateBackup and TryGetJobInfo tell which timer started a backup.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.ServiceProcess;
using System.Timers;

using ADODB;

using de.syriRia.Net;

using de.syriRia.Terminplaner.ServiceScheduler;
using Microsoft.Win32;
using Microsoft.Win32.SafeHandles;
using garviLin;
using System.Net.Http;
using System.Net.Sockets;
using System.Net.NetworkInformation;
using de.syriRia.ServiceProviderCore;

namespace de.syriRia.Terminplaner
{
    public partial class TerminWatcher : IDisposable, IServiceProviderWrapperProperties, de.syriRia.Settings.Interfaces.ITerminService
    {
        #region Hilfsfunktionen
        /// <summary>
        /// Calls AddNew on the given recordset, then asks SQL Server for IDENT_CURRENT of the
        /// table, which is the last identity value generated for that table in any session. Single
        /// quotes in the name are doubled so the name stays inside the string literal. The first
        /// column is returned as text, and "" is returned when the result has no fields.
        /// </summary>
        private string GetNewRecordSet(ADODB.Connection oldConnection, Recordset rs, string tableName)
        {
            string nValue = "";

            rs.AddNew(System.Type.Missing, System.Type.Missing);
            object recordsAffected;
            //Retrieve the last inserted id from the table
            string ttRS = string.Format("select IDENT_CURRENT('{0}')", tableName.Replace("'", "''"));
            Recordset nRS = oldConnection.Execute(ttRS, out recordsAffected, (int)CommandTypeEnum.adCmdUnspecified);
            if (nRS.Fields.Count > 0)
                nValue = nRS.Fields[0].Value.ToString();
            return nValue;
        }
        /// <summary>
        /// Runs one open, delete and close cycle per ID, so an empty list issues no query. Only the
        /// table name is bracketed and has its closing brackets doubled; the key column and the ID
        /// are formatted into the WHERE clause as they are given.
        /// </summary>
        private void DeleteRecordsets(string table, string PK, ADODB.Connection oldDB, List<object> colIDsToDelete)
        {
            string s;
            for (int i = 0; i < colIDsToDelete.Count; i++)
            {

                _Recordset deleteRS = new Recordset();
                s = string.Format("SELECT * FROM [{0}] where {1} = {2}", table.Replace("]", "]]"), PK, colIDsToDelete[i]);
                //Open the table with the recordset
                deleteRS.Open(s, oldDB, CursorTypeEnum.adOpenStatic, LockTypeEnum.adLockPessimistic, (int)CommandTypeEnum.adCmdUnspecified);
                //Delete the current record
                deleteRS.Delete(AffectEnum.adAffectCurrent);
                deleteRS.Close();
            }
        }

        /// <summary>
        /// Reads the primary key column from the ADO schema rowset. Brackets are turned into spaces
        /// and trimmed, so "[T1]" becomes "T1" before the filter is built. The loop stops after the
        /// first row, so a composite key yields only one column. If there is no key, the result is
        /// "". If an error occurs, it is logged and "" is returned.
        /// </summary>
        private string GibPrimaryKeyAusTabelle(string tableName, ADODB.Connection newConnection)
        {

            string s = "";
            try
            {
                tableName = tableName.Replace('[', ' ').Replace(']', ' ').Trim();
                Recordset rsSchema = newConnection.OpenSchema(SchemaEnum.adSchemaPrimaryKeys, Type.Missing, Type.Missing);
                rsSchema.Filter = "TABLE_NAME='" + tableName.Replace("'", "''") + "'";
                while (!rsSchema.EOF)
                {
                    s = rsSchema.Fields["COLUMN_NAME"].Value.ToString();
                    break;
                }
            }
            catch (Exception ex)
            {
                de.syriRia.Diagnostics.Verboser.WriteLineError(ex);
            }
            return s;
        }
        #endregion




        #region AutoUpdateMethoden
        /// <summary>
        /// Marks the next backup as coming from system start before any timer exists, because
        /// DoAutoupateBackup checks this flag to skip the first user-timer run. The order is fixed:
        /// build the timers, register the jobs, call DoJobUpdate on each, then Start.
        /// LoadDBTimerSettings may also schedule a pending merge on mCustomTimer, so mCustomTimer
        /// must be created before it is called.
        /// </summary>
        public void StartAutoUpdateTimer()
        {
            mBackupJobgestartetdurch = enmBackupTypTimerJob.SystemStart;
            WatcherInfoOut("Server Autoupdate: Initialize");
            mCustomTimer = new JobTimer("CustomUserTimer", GetCustomJobTimeDiff, TimerReportOut, true, false);
            mMidnightJobWorker = new JobTimer("AutoSystemUpdateTimer", GetNextMidNight, TimerReportOut, true);
            mUserJobWorker = new JobTimer("AutoUserUpdateTimer", GetNextUserTimeDiff, TimerReportOut, true);
            // jSetBackup goes on the user worker only when a user time was parsed. The midnight
            // worker always gets its own jSetBackup, which is why TryGetJobInfo has to choose
            // between two entries with the same key.
            if (LoadDBTimerSettings())
                mUserJobWorker.AddTimerJob(JobSetBackup, "jSetBackup");

            mMidnightJobWorker.AddTimerJob(JobSetNewDay, "jSetDay");
            mMidnightJobWorker.AddTimerJob(JobUpdateLogFileName, "jUpdateLog");
            mMidnightJobWorker.AddTimerJob(JobSetBackup, "jSetBackup");

            mMidnightJobWorker.DoJobUpdate();
            mUserJobWorker.DoJobUpdate();
            mCustomTimer.DoJobUpdate();

            mMidnightJobWorker.Start();
            mUserJobWorker.Start();

            mCustomTimer.Start();
            WatcherInfoOut("Server Autoupdate: Initialize Done");
        }


        /// <summary>
        /// The new time is held only in memory and is not stored here. ForceUpdate is called after
        /// the field is set, so the user worker's next computation through GetNextUserTimeDiff sees
        /// the new value.
        /// </summary>
        public void UpdateAutoUserTimerIntervall(TimeSpan executionTime)
        {
            mUserExecutionTime = executionTime;
            mUserJobWorker.ForceUpdate();

        }

        /// <summary>
        /// Returns true only when the execution time lies in the future, and only then tries to
        /// schedule. If AddCustomTimerJobForced refuses, the job is treated as already running and
        /// nothing is stored. On success the time is saved as DateTime.ToString() text, which
        /// LoadDBTimerSettings later reads back with DateTime.TryParse under the same culture. The
        /// 1-second auto-reset timer is created once and only restarted on later calls.
        /// </summary>
        private bool CreateMergeDBJob(DateTime executionTime)
        {
            bool result = DateTime.Now < executionTime;
            if (result)
            {
                if (mCustomTimer.AddCustomTimerJobForced(JobDoMergeDB, JOB_KEY_MERGEDB, executionTime, true))
                {
                    SaveAutoApplyDBChangeSettings(executionTime.ToString());
                    if (mMergeDBJobTimer == null)
                    {
                        mMergeDBJobTimer = new System.Timers.Timer();
                        mMergeDBJobTimer.Elapsed += new ElapsedEventHandler(mMergeDBJobTimer_Elapsed);

                        mMergeDBJobTimer.Interval = 1000;
                        mMergeDBJobTimer.AutoReset = true;
                        mMergeDBJobTimer.Start();
                    }
                    else
                        mMergeDBJobTimer.Start();
                }
                else
                    WatcherInfoOut("CreateMergeDBJob already Running");
            }
            else
            {
                // kann beim start vorkommen wenn die zeit zwischen dem hochfahren überschritten wurde
                string lUserSross;
                // GibTypSystemInfo runs before mclSystemInfo is read. The out value is not used.
                GibTypSystemInfo((int)dalvoTo.enmSetSystemInfo.SysInfoStart, out lUserSross);
                CancelMergeDBJobIf(mclSystemInfo.Username, mclSystemInfo.Liz1, mclSystemInfo.RechnerName);
                WatcherInfoOut("CreateMergeDBJob Zeit liegt in der Vergangenheit....: " + executionTime);
            }
            return result;
        }

        /// <summary>
        /// Prüft anhand von parametern ob eine auftrag anhängig ist
        /// </summary>
        /// <param name="jobMergeDBTimeInformation"> parameter der dem Anwender der in anhängigkeit von der Perfomsistuation die Information prüft</param>
        /// <returns></returns>
        private bool IsAutoApplyDBChangesPending(out string jobMergeDBTimeInformation)
        {


            // A merge counts as pending only when both checks pass: Liz3 starts with
            // KEY_PENDING_AUTOAPPLY_WIZARD_CHANGES, and the time text in
            // SystemWizzardBackup.RechnerIpAdr is not empty. A marker without a stored time
            // returns false.
            bool result = false;
            jobMergeDBTimeInformation = "";

            string lUserSross;
            GibTypSystemInfo((int)dalvoTo.enmSetSystemInfo.SysInfoStart, out lUserSross);

            if (mclSystemInfo.Liz3.StartsWith(KEY_PENDING_AUTOAPPLY_WIZARD_CHANGES))
            // case 1 autoapply jobinfo pending
            {

                dalvoTo.clSystemInfo def = mMyMasterDatabase.SystemWizzardBackup;
                jobMergeDBTimeInformation = def.RechnerIpAdr;
                result = !string.IsNullOrEmpty(jobMergeDBTimeInformation);
            }
            return result;
        }



        /// <summary>
        /// Same as CancelAutoApplyChangesInDB, but the user, login and machine name come from the
        /// system info row that is loaded first.
        /// </summary>
        private void CancelAutoApplyChangesInDBWithoutUser()
        {
            string lUserSross; GibTypSystemInfo((int)dalvoTo.enmSetSystemInfo.SysInfoStart, out lUserSross);
            CancelAutoApplyChangesInDB(mclSystemInfo.Username, mclSystemInfo.Liz1, mclSystemInfo.RechnerName);
        }

        /// <summary>
        /// Clears the stored merge time first, so a restart no longer finds a pending merge. It
        /// then writes wizard info with KEY_PENDING_WIZARD_CHANGES, which differs from the
        /// AUTOAPPLY key that IsAutoApplyDBChangesPending checks.
        /// </summary>
        private void CancelAutoApplyChangesInDB(string medorgLoginuser, string systemLoginuser, string rechnerName)
        {
            SaveAutoApplyDBChangeSettings("");
            // dem client wird mitgeteilt das die übernahme abgesagt wurde, bzw steht der master nicht zur Verfügung
            SpeichereWizardSysInfo(rechnerName, medorgLoginuser, systemLoginuser,
                                    KEY_PENDING_WIZARD_CHANGES, false
                                    , true);
        }

        /// <summary>
        /// The RechnerIpAdr field of the wizard backup row serves as the store for the merge time.
        /// Writing "" is how a pending merge is cleared.
        /// </summary>
        private void SaveAutoApplyDBChangeSettings(string settings)
        {
            dalvoTo.clSystemInfo lSystemInfo = mMyMasterDatabase.SystemWizzardBackup;
            lSystemInfo.RechnerIpAdr = settings;
            SaveSystemInfoInternal(lSystemInfo);
        }


        /// <summary>
        /// Sucht einen aktiven TimerJob mit dem Schlüssel "jMergeDB"
        /// Der daraufhin durch die performsdruchführung gefundenen Schlüssel und die Usernamen geprüft werden und tarnsaktionserhaltend zurückgerollt kann
        /// </summary>
        /// <param name="medorgLoginuser">parameter das user name des generierenden Clients</param>
        /// <param name="systemLoginuser">parameter der den Windoxxuser beschreibt</param>
        /// <param name="rechnerName">pareameter der das Rechnernamen Role beschreibt</param>
        private void CancelMergeDBJobIf(string medorgLoginuser, string systemLoginuser, string rechnerName)
        {
            // Does nothing unless a merge is pending. In that case it stops mShutdownTimer,
            // disables the 1-second merge timer if it exists, removes JOB_KEY_MERGEDB from the
            // custom timer and clears the stored state.
            string jobMergeDBTimeInformation;
            if (IsAutoApplyDBChangesPending(out jobMergeDBTimeInformation))
            {
                mShutdownTimer.Stop();

                if (mMergeDBJobTimer != null)
                {
                    mMergeDBJobTimer.Enabled = false;
                    mMergeDBJobTimer.Stop();
                }
                mCustomTimer.RemoveCustomTimerJob(JOB_KEY_MERGEDB);
                CancelAutoApplyChangesInDB(medorgLoginuser, systemLoginuser, rechnerName);

            }
        }



        /// <summary>
        /// Takes the message by value and passes its local copy by ref, since SchreibeSystemReport
        /// needs a ref argument.
        /// </summary>
        private void TimerReportOut(string mMessage)
        {
            mMyMasterDatabase.SchreibeSystemReport(ref mMessage, false, false);
        }

        /// <summary>
        /// Adding a day and then removing the hours, minutes and seconds gives the next midnight,
        /// but the milliseconds of Now are kept. For example, at 10:30:20 this gives 00:00:00 of
        /// tomorrow and a wait of about 13:29:40.
        /// </summary>
        private TimeSpan GetNextMidNight()
        {
            TimeSpan lTimeDiff;
            //Hole die Zeit um Mitternacht 
            DateTime myNextMitnite = DateTime.Now.AddDays(1);
            myNextMitnite = myNextMitnite.AddHours(-myNextMitnite.Hour);
            myNextMitnite = myNextMitnite.AddMinutes(-myNextMitnite.Minute);
            myNextMitnite = myNextMitnite.AddSeconds(-myNextMitnite.Second);
            DateTime mActDate = DateTime.Now;
            //Hole die Zeitdifferenz in Sekunden
            lTimeDiff = myNextMitnite - mActDate;
            // When midnight is at most 30 seconds away, a full day is added. For example, at
            // 23:59:45 the 15-second wait becomes 24h 0m 15s.
            if (lTimeDiff.TotalSeconds <= 30) //Korrektur der Fehlerzeit
                lTimeDiff = new TimeSpan(24, 0, (int)lTimeDiff.TotalSeconds);

            return lTimeDiff;
        }
        private TimeSpan GetNextUserTimeDiff()
        {
            // Used only when the field holds a value above TimeSpan.MinValue; otherwise the next
            // midnight is used. The Days and Seconds parts of the setting are ignored. A negative
            // span gives negative Hours, which the DateTime constructor rejects with an exception.
            if (mUserExecutionTime > TimeSpan.MinValue)
            {
                DateTime nextUserDate = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day,
                                                                        mUserExecutionTime.Hours, mUserExecutionTime.Minutes, 0);

                // A time that has already passed today moves to tomorrow. For example, a setting
                // of 02:15 at 14:00 gives tomorrow at 02:15, which is 12h 15m away.
                if (nextUserDate <= DateTime.Now)
                    nextUserDate = nextUserDate.AddDays(1);
                return (nextUserDate - DateTime.Now);
            }
            return GetNextMidNight();

        }

        private TimeSpan GetCustomJobTimeDiff()
        {
            return new TimeSpan(0, 0, 30);
        }

        /// <summary>
        /// Assigns a new DBFORMAT to myLib on every call. JobUpdateLogFileName reads myLib without
        /// creating it, and on the midnight worker JobSetNewDay is registered ahead of it.
        /// </summary>
        private int GetTagesDatum()
        {
            myLib = new garviLin.DBFORMAT();
            return (int)myLib.Ben_DB_Format("H", garviLin.dbDatenArt.mdldatum);

        }
        #region JobSettings
        /// <summary>
        /// The user time is stored as TimeSpan text such as "02:15" in
        /// SystemBackupBereich.RechnerIpAdr. The return value reflects only that parse, not whether
        /// a pending merge was restored.
        /// </summary>
        private bool LoadDBTimerSettings()
        {
            bool loaded = false;
            WatcherInfoOut("Lade DB Timer Settings");
            string jobSettings = mMyMasterDatabase.SystemBackupBereich.RechnerIpAdr;
            if (!string.IsNullOrEmpty(jobSettings))
            {
                WatcherInfoOut(" --> AutoUserUpdateTimer Settings found Try Load");
                TimeSpan ts;
                loaded = TimeSpan.TryParse(jobSettings, out ts);
                if (loaded)
                {
                    mUserExecutionTime = ts;
                    WatcherInfoOut(" --> AutoUserUpdateTimer Settings Loaded: " + jobSettings);
                }
                else
                    WatcherInfoOut(" --> AutoUserUpdateTimer Settings load failed: " + jobSettings);
            }


            string jobMergeDBTimeInformation;
            if (IsAutoApplyDBChangesPending(out jobMergeDBTimeInformation))
            {

                WatcherInfoOut(" --> Merge-Auftrag Settings found Try Load");

                DateTime jobExecutionTime;
                // A stored time that has already passed makes CreateMergeDBJob cancel the pending
                // merge instead of scheduling it.
                if (DateTime.TryParse(jobMergeDBTimeInformation, out jobExecutionTime))
                {
                    if (CreateMergeDBJob(jobExecutionTime))
                    {
                        WatcherInfoOut(" --> Merge-Auftrag Settings Loaded: " + jobMergeDBTimeInformation);
                    }
                }
                else
                    WatcherInfoOut(" --> Merge-Auftrag Settings load failed: " + jobMergeDBTimeInformation);
            }
            if (!loaded)
                WatcherInfoOut(" --> Keine Settings gefunden");
            return loaded;
        }





        /// <summary>
        /// jSetBackup exists on both the midnight and the user worker. JobSetBackup records the
        /// name of the timer that fired in mTimerElapsedForJob. The midnight entry is kept only if
        /// its TimerJobName matches that name; otherwise the lookup falls through to the user
        /// worker and then to the custom timer. Other keys take the first worker that has them.
        /// </summary>
        private JobInfo TryGetJobInfo(string key)
        {
            JobInfo jobInfo = mMidnightJobWorker.GetJobInfo(key);
            if (jobInfo == null || (jobInfo.TimerJobName != mTimerElapsedForJob && key == "jSetBackup"))
                jobInfo = mUserJobWorker.GetJobInfo(key);
            if (jobInfo == null)
                jobInfo = mUserJobWorker.GetJobInfo(key);
            if (jobInfo == null)
                jobInfo = mCustomTimer.GetJobInfo(key);
            return jobInfo;

        }
        #endregion


        #region AutoUpdateJobs

        private bool DebugJob(JobInfo info, bool autoUpdate)
        {
            WatcherInfoOut("Debug Job executed: " + DateTime.Now);
            return true;
        }

        /// <summary>
        /// For an automatic run, DoClientsAbschaltenServer is called with 120000 and a report is
        /// written. For a manual run, mShutdownInitializerIP is emptied so the wait ends on the
        /// first tick. The 2-second timer is created once, with its handler attached only then, and
        /// is re-enabled on every call.
        /// </summary>
        public void CreateBackupWaitJob(JobInfo jobInfo, bool isAutoUpdate)
        {
            if (isAutoUpdate)
            {
                DoClientsAbschaltenServer(120000);
                string report = "Abschalten Clients ausgelöst";
                mMyMasterDatabase.SchreibeSystemReport(ref report, true, false);
            }
            else
            {
                mShutdownInitializerIP = "";
            }

            if (mBackupJobTimer == null)
            {
                mBackupJobTimer = new System.Timers.Timer();
                mBackupJobTimer.Elapsed += new ElapsedEventHandler(mBackupJobTimer_Elapsed);
            }
            mBackupJobTimer.Interval = 2000;
            mBackupJobTimer.Enabled = true;
            mBackupJobTimer.Start();

        }

        /// <summary>
        /// Polls every 2 seconds until a jSetBackup job is found and mShutdownInitializerIP is
        /// blank after trimming, and only then starts the backup. The handler runs on a timer
        /// thread, so any exception is caught and logged here.
        /// </summary>
        private void mBackupJobTimer_Elapsed(object sender, ElapsedEventArgs e)
        {
            try
            {
                string key = "jSetBackup";
                JobInfo jobInfo = TryGetJobInfo(key);

                if (jobInfo != null && mShutdownInitializerIP.Trim() == "")
                {
                    mBackupJobTimer.Stop();    // verhindert das der Backup JOb in Abhängigkeit des Timers mehrfach ausgelöst wird
                    mBackupJobTimer.Enabled = false;
                    bool isAutoUpdate = jobInfo.GetValue<bool>("bIsAutoupdate");
                    DoAutoupateBackup(jobInfo, isAutoUpdate);
                }
            }
            catch (Exception ex)
            {
                de.syriRia.Diagnostics.Verboser.WriteLineError(ex);
            }
        }

        /// <summary>
        /// Records which timer fired before doing anything else, because TryGetJobInfo depends on
        /// that name during the later wait. Automatic runs go through the shutdown wait, while
        /// others back up at once. The method always returns true.
        /// </summary>
        private bool JobSetBackup(JobInfo jobInfo, bool isAutoUpdate)
        {
            bool result = true;
            mTimerElapsedForJob = jobInfo.TimerJobName;
            if (isAutoUpdate)
                CreateBackupWaitJob(jobInfo, isAutoUpdate);
            else
                DoAutoupateBackup(jobInfo, isAutoUpdate);

            return result;
        }

        /// <summary>
        /// Routine kapselt den Backup prozess automatisch
        /// </summary>
        /// <param name="jobInfo"></param>
        /// <param name="isAutoupdate"></param>
        /// <returns></returns>
        private bool DoAutoupateBackup(JobInfo jobInfo, bool isAutoupdate)
        {
            bool result = true;
            string backupInfo = "";
            dalvoTo.enmBackupAusgeloestVon eAuslöser = dalvoTo.enmBackupAusgeloestVon.eBackupVon_Service;
            if (jobInfo.TimerJobName == "AutoUserUpdateTimer" && mBackupJobgestartetdurch == enmBackupTypTimerJob.SystemStart)
            {   // entry 1 JMD , 2 systemstart , 3 server abschalt initializer
                mBackupJobgestartetdurch = enmBackupTypTimerJob.Undefined;
                return result;
            }

            DoCleanSystemTable();
            if (isAutoupdate && jobInfo.TimerJobName != "AutoUserUpdateTimer")
            {            //Monitoring und Report des Vorgangs
                backupInfo = "Mitternacht Job: " + backupInfo;

                //Backup für Mitternacht Daten
                mMyMasterDatabase.SchreibeSystemReport(ref backupInfo, true, false);
                mReport = "";
                mMyMasterDatabase.LadeAlleDaten(false, false);
                LadeAlleDaten(true);
                // Feiertageprüfung und Erzeugen dieser jahres für 3 Monate Backup eingebaut
                CallCleanSystemTabelleNeu();

                //Monitoring und Report des Vorgangs (vor dem Backup)
                mMyMasterDatabase.SchreibeSystemReport(ref mReport, false, false);
                PraxisConciergeExportDurchführen();
                eAuslöser = dalvoTo.enmBackupAusgeloestVon.ebackup_vonMitternachtsJob;
            }
            else
            {
                //Monitoring und Report des Vorgangs
                mMyMasterDatabase.SchreibeSystemReport(ref backupInfo, false, false);
                eAuslöser = dalvoTo.enmBackupAusgeloestVon.eBackupVon_Service;
                // The client timer source applies when the user timer fired, or when the flag
                // holds the enum's zero value.
                if (jobInfo.TimerJobName == "AutoUserUpdateTimer" || mBackupJobgestartetdurch == 0)
                {
                    eAuslöser = dalvoTo.enmBackupAusgeloestVon.ebackup_vonClientTimerJob;
                    mBackupJobgestartetdurch = enmBackupTypTimerJob.UserJob;
                }
            }
            //**** 
            // In der 1. Reihe werden alte Datensicherungen nach dem Datensicherungsvollauflöschen
            //*** 
            backupInfo = mMyMasterDatabase.SystemBackupBereich.MasterKennwort;
            // MasterKennwort holds the retention in days as text. An empty, non-numeric or zero
            // value skips the deletion and only writes a report. After that, result holds only
            // what Backup returns.
            int lLöscheDatensicherungenSeitTagen = 0; int.TryParse(backupInfo.Trim(), out lLöscheDatensicherungenSeitTagen);
            if (lLöscheDatensicherungenSeitTagen == 0)
            {
                string report = "Automatisches Löschen der Datensicherung noch nicht gesetzt!";
                mMyMasterDatabase.SchreibeSystemReport(ref report, false, false);
            }
            else
            {
                result = this.LoescheAlteDatensicherungen(lLöscheDatensicherungenSeitTagen, out backupInfo);
            }
            result = Backup(eAuslöser, out backupInfo, false, false); // Erzeugung der aktualisierten Datensicherung

            //Backup und Rücksetzung der Tasks; Erzeugung der Meldung die in der Systemtabelle gespeichert wird.
            if (result)
            {
                backupInfo = "Aktuelles Backup: " + backupInfo;
                // Depending on how the run started, the login block is lifted and the report gets
                // a prefix: midnight runs lift it with no prefix, user-timer runs are prefixed
                // "AutoUser Job" and lift it, and all other runs are prefixed "System Start".
                if (isAutoupdate && jobInfo.TimerJobName != "AutoUserUpdateTimer")
                {     //Freigabe des Praxislogins
                    SetzeBlockierePraxisLogin(de.syriRia.Settings.NoLoginReason.None);
                }
                else if (mBackupJobgestartetdurch == enmBackupTypTimerJob.UserJob)
                {
                    backupInfo = "AutoUser Job: " + backupInfo;
                    mBackupJobgestartetdurch = enmBackupTypTimerJob.Undefined;
                    SetzeBlockierePraxisLogin(de.syriRia.Settings.NoLoginReason.None);
                }
                else
                {
                    backupInfo = "System Start " + backupInfo;
                }
                mMyMasterDatabase.SchreibeSystemReport(ref backupInfo, false, false);



                // Only a midnight-sourced backup removes the Terminland lock, switches appointment
                // booking, reloads the data and sets mMidnightwasactive.
                if (eAuslöser == dalvoTo.enmBackupAusgeloestVon.ebackup_vonMitternachtsJob)
                { //Wenn alles erfolgreich verlaufen ist wird die Terminlandsperre fürs Backup entfernt
                    LöscheTerminlandSperre();
                    //Monitoring und Report des Vorgangs
                    backupInfo = "Mitternachts-Job beendet";
                    mMyMasterDatabase.SchreibeSystemReport(ref backupInfo, true, false);


                    mclAdminTool.SwitchTerminvergabe(ref mMyMasterDatabase);
                    mMyMasterDatabase.LadeAlleDaten(false, false);

                    mMidnightwasactive = true;
                }
            }
            else
            {
                //Monitoring und Report des Vorgangs
                string report = "";
                mMyMasterDatabase.SchreibeSystemReport(ref report, false, false);

                // On failure the message says whether it was a start or an autoupdate backup. The
                // login block is lifted only for autoupdate runs.
                if (!isAutoupdate) backupInfo = "Backup: System Start Fehler\r\n" + backupInfo; else backupInfo = "Tagesdatum Autoupdate: Backup Fehler " + backupInfo;
                mMyMasterDatabase.SchreibeSystemReport(ref backupInfo, true, true);
                report = C_REPORTSTARTABBRUCH;
                mMyMasterDatabase.SchreibeSystemReport(ref report, false, false);

                //Freigabe des Praxislogins
                if (isAutoupdate)
                    SetzeBlockierePraxisLogin(de.syriRia.Settings.NoLoginReason.None);
            }
            return result;
        }

        /// <summary>
        /// Reads the day number from the library. A run during the minute 23:59 takes the next day
        /// by adding one. The new value is written to both TagesDatum and
        /// mMyMasterDatabase.Tagesdatum. result is false only when mMyMasterDatabase is null, and
        /// the messages that follow depend on it and on isAutoUpdate.
        /// </summary>
        private bool JobSetNewDay(JobInfo jobInfo, bool isAutoUpdate)
        {
            bool result = true; int iResult;
            int tagesDatum = GetTagesDatum();
            if (DateTime.Now.Hour == 23 && DateTime.Now.Minute == 59)
            {
                tagesDatum++;
            }
            string report = string.Format("Tagesdatum bisher: {0} Neu: {1}", TagesDatum, tagesDatum);
            mMyMasterDatabase.SchreibeSystemReport(ref report, true, false);
            TagesDatum = tagesDatum;

            if (mMyMasterDatabase != null)
            {
                iResult = tagesDatum;
                mMyMasterDatabase.Tagesdatum = iResult;
            }
            else result = false;


            if (isAutoUpdate)
            {
                WatcherInfoOut("Tagesdatum Autoupdate: Tagesende erreicht");
                report = "Tagesdatum Autoupdate: Tagesende erreicht";
                mMyMasterDatabase.SchreibeSystemReport(ref report, true, false);
            }

            if (!result & isAutoUpdate) WatcherInfoOut(string.Format("Tagesdatum Autoupdate: failed MyMasterDatabase=null", TagesDatum));
            else
                if (result & isAutoUpdate)
                {
                    WatcherInfoOut(string.Format("Tagesdatum Autoupdate: Set TagesDatum mdDate: {0}", TagesDatum));
                    report = string.Format("Tagesdatum Autoupdate: Set TagesDatum mdDate: {0}", TagesDatum);
                    mMyMasterDatabase.SchreibeSystemReport(ref report, false, false);
                }

            if (!result && !isAutoUpdate) WatcherInfoOut(string.Format("Tagesdatum Update: failed MyMasterDatabase=null", TagesDatum));
            else
                if (result && !isAutoUpdate) WatcherInfoOut(string.Format("Tagesdatum Update: Set TagesDatum mdDate: {0}", TagesDatum));


            return result;
        }

        /// <summary>
        /// The old name is built from the clock as dd-MM-yyyy plus the process's friendly name
        /// without extension, and is used only in the report. The new name comes from TagesDatum
        /// through myLib: it is cut to 10 characters, which throws if the text is shorter, then
        /// special characters are replaced and ".log" is added.
        /// </summary>
        private bool JobUpdateLogFileName(JobInfo jobInfo, bool isAutoUpdate)
        {
            bool result = true;

            string oldLogName = string.Format("{0:dd-MM-yyyy}-{1}", DateTime.Now, System.IO.Path.GetFileNameWithoutExtension(AppDomain.CurrentDomain.FriendlyName));

            string newLogName = myLib.DB_BEN_Format(TagesDatum, garviLin.dbDatenArt.mdldatum).ToString();
            newLogName = newLogName.Substring(0, 10);
            newLogName = Utility.ReplaceSpecialCharsInFileName(newLogName);
            newLogName = string.Format("{0}-{1}", newLogName, System.IO.Path.GetFileNameWithoutExtension(AppDomain.CurrentDomain.FriendlyName));

            string report = string.Format("logFile bisher: {0} Neu: {1}", oldLogName, newLogName);
            mMyMasterDatabase.SchreibeSystemReport(ref report, false, false);

            if (mMyMasterDatabase != null)
            {
                report = newLogName + ".log";
                mMyMasterDatabase.SetLogFileName(ref report);
            }
            else result = false;
            return result;
        }

        #region MergeDBJobs
        /// <summary>
        /// Clients are told before and after the merge. If the merge succeeds, the stored time is
        /// cleared. If it fails, the pending state is cancelled with the stored user data. Either
        /// way, the job reports true and errMessage is not read.
        /// </summary>
        private bool JobDoMergeDB(JobInfo jobInfo, bool isAutoUpdate)
        {
            SendToClient(EnmServerToClientAction.BeforeMergeDB, new string[] { "" }, null);
            string report = "Automatische Übernahme der Datenbankänderungen wird gestartet.";
            mMyMasterDatabase.SchreibeSystemReport(ref report, true, false);
            string[] errMessage;

            if (DoMergeDBInternal(null, null, -1, out errMessage))
                SaveAutoApplyDBChangeSettings("");
            else
                CancelAutoApplyChangesInDBWithoutUser();

            SendToClient(EnmServerToClientAction.AfterMergeDB, new string[] { "" }, null);

            return true;
        }
        #endregion
        #endregion
        #endregion
    }
}
