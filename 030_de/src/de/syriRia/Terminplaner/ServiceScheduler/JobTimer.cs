/*
 * Runs registered JobInfo jobs on a System.Timers.Timer whose interval is read again from a
 * callback before every countdown. Jobs enter through AddJob, which starts the timer once Start
 * has allowed it; each tick stops the timer, runs DoJobUpdate under mJobLock and restarts it, and
 * the timer stays stopped while the job table is empty. The constructor fixes one of two modes:
 * plain timer jobs run on every tick until their execution cap is used up, while with
 * allowCustomTime only custom jobs are accepted, each run once after its stored execution date has
 * passed and then removed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Timers;

using de.syriRia.Diagnostics;

namespace de.syriRia.Terminplaner.ServiceScheduler
{
    public class JobTimer
    {
        #region Constants

        /// <summary>
        /// Job state key under which AddCustomTimerJobForced stores the due DateTime that
        /// DoJobUpdate compares with DateTime.Now.
        /// </summary>
        public const string CustomExecutionTimeKey = "dExecutionTime";
        /// <summary>
        /// Job state key written before every run, with true for timer ticks and false for manual
        /// DoJobUpdate calls.
        /// </summary>
        public const string IsAutoUpdateKey = "bIsAutoupdate";

        #endregion

        #region Secured Fields

        /// <summary>
        /// Fixed by the constructor; it decides which Add methods are accepted and how DoJobUpdate
        /// treats jobs.
        /// </summary>
        private bool mAllowCustomTime;
        private bool mReportIntervall;

        private bool mIsRunning;

        private Func<TimeSpan> mIntervallCallback;
        private Action<string> mMessageLoggerCallback;

        private Dictionary<string, JobInfo> mJobInfos;
        /// <summary>
        /// Guards mJobInfos; Monitor locks are re-entrant, so AddCustomTimerJobForced can hold it
        /// while calling RemoveCustomTimerJob, AddJob and GetJobInfo, which lock it again.
        /// </summary>
        private readonly object mJobLock = new object();
        private Timer mTimer;

        /// <summary>
        /// Set by StartUpdateTimer when the interval callback returns zero or less; while it is
        /// true, DoJobUpdate neither runs nor removes any job.
        /// </summary>
        private bool mTimerSilentMode;
        private string mTimerName;

        /// <summary>
        /// Set only by Start; until then, adding jobs does not start the timer.
        /// </summary>
        private bool mStartAllowed;

        #endregion

        #region Public Methods

        /// <summary>
        /// Also reached from AddJob through StartInternal, so after Start each newly added job
        /// restarts a timer that stopped because the table had run empty.
        /// </summary>
        public void Start()
        {
            mStartAllowed = true;

            if (!mIsRunning)
                StartUpdateTimer();
        }

        #endregion

        #region Public Properties

        public bool TimerSilentMode
        {
            get { return mTimerSilentMode; }
            private set { mTimerSilentMode = value; }
        }

        public string TimerName
        {
            get { return mTimerName; }
            private set { mTimerName = value; }
        }

        #endregion

        #region CTOR

        public JobTimer(string jobTimerName, Func<TimeSpan> intervallCallback, Action<string> messageLoggerCallback)
            : this(jobTimerName, intervallCallback, messageLoggerCallback, false, false)
        {
        }

        public JobTimer(string jobTimerName, Func<TimeSpan> intervallCallback, Action<string> messageLoggerCallback, bool reportIntervall)
            : this(jobTimerName, intervallCallback, messageLoggerCallback, false, reportIntervall)
        {
        }

        public JobTimer(string jobTimerName, Func<TimeSpan> intervallCallback, Action<string> messageLoggerCallback, bool allowCustomTime, bool reportIntervall)
        {
            mIntervallCallback = intervallCallback;
            mMessageLoggerCallback = messageLoggerCallback;

            mAllowCustomTime = allowCustomTime;
            mReportIntervall = reportIntervall;

            mTimerName = jobTimerName;

            mJobInfos = new Dictionary<string, JobInfo>();
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// A manual run: jobs see false under IsAutoUpdateKey, and in silent mode nothing runs.
        /// </summary>
        public void DoJobUpdate()
        {
            DoJobUpdate(false);
        }

        public IEnumerable<string> GetCurrentJobKeys()
        {
            return mJobInfos.Keys;
        }

        public JobInfo GetJobInfo(string jobKey)
        {
            JobInfo singleJob = null;
            lock (mJobLock)
            if (mJobInfos.ContainsKey(jobKey))
            {
                singleJob = mJobInfos[jobKey];
            }

            return singleJob;
        }

        /// <summary>
        /// Runs no jobs itself; it stops the countdown and restarts it with a freshly read
        /// interval. Unlike Start, it ignores mStartAllowed.
        /// </summary>
        public void ForceUpdate()
        {
            if (mIsRunning)
                StopTimer();

            StartUpdateTimer();
        }

        public void StopTimer()
        {
            if (mTimer != null)
            {
                mTimer.Stop();
            }
        }

        /// <summary>
        /// Registers JobsWithoutTimer (TimerJob)
        /// Executes the jobFunction without a limit of executions.
        /// </summary>
        public bool AddTimerJob(Func<JobInfo, bool, bool> jobFunction, string jobKey)
        {
            return AddTimerJob(jobFunction, jobKey, 0);
        }

        /// <summary>
        ///  Registers JobsWithoutTimer (TimerJob)
        /// Executes the jobFunction and wipes the Job after maxExecutions had been executed.
        /// </summary>
        public bool AddTimerJob(Func<JobInfo, bool, bool> jobFunction, string jobKey, int maxExecutions)
        {
            bool added = false;
            if (!mAllowCustomTime)
            {
                // Returns false when the key is already registered, leaving the existing job
                // unchanged.
                added = AddJob(jobFunction, jobKey, maxExecutions);
            }
            else
            {
                // In custom-time mode every job needs a due date, so jobs without one are refused.
                throw new Exception("CustomTime enabled only Jobs with Time support allowed (Use: AddCustomTimerJob instead)");
            }

            return added;
        }
        /// <summary>
        /// Adds a new Time based Job (CustomTimerJob) which is executes forcesLy after sheduled date and time is over
        /// </summary>
        public bool AddCustomTimerJobForced(Func<JobInfo, bool, bool> jobFunction, string jobKey, DateTime executionDate, bool overWriteJob)
        {
            bool added = false;
            if (mAllowCustomTime)
            {
                lock (mJobLock)
                {
                    // With overWriteJob the old entry is removed first, so AddJob succeeds and the
                    // new delegate and date replace the old ones; without it, an existing key
                    // leaves added false and the old date untouched.
                    if (overWriteJob)
                        RemoveCustomTimerJob(jobKey);
                    // A cap of 1 lets CanExecute pass until the single run has been counted.
                    added = AddJob(jobFunction, jobKey, 1); // 1 -> CustomTimerJob
                    // Equivalent to added || overWriteJob.
                    if (added || (!added && overWriteJob))
                    {
                        GetJobInfo(jobKey).SetValue(CustomExecutionTimeKey, executionDate);
                        added = true;
                    }
                }
            }
            else
            {
                throw new Exception("AddCustomTimerJob only Supported with CustomTime enabled");
            }
            return added;
        }

        /// <summary>
        /// Adds a new Time based Job (CustomTimerJob) which is executes after sheduled date and time is over 
        /// </summary>
        public bool AddCustomTimerJob(Func<JobInfo, bool, bool> jobFunction, string jobKey, DateTime executionDate)
        {
            return AddCustomTimerJobForced(jobFunction, jobKey, executionDate, false);
        }

        /// <summary>
        /// Returns true whether or not the key existed; it returns false only when an exception is
        /// caught.
        /// </summary>
        public bool RemoveCustomTimerJob(string jobKey)
        {
            bool removed = false;
            try
            {
                lock (mJobLock)
                if (mJobInfos != null && mJobInfos.ContainsKey(jobKey))
                {
                    mJobInfos.Remove(jobKey);
                }
                removed = true;
            }
            catch (Exception ex)
            {
                removed = false;
                Verboser.WriteLineError(ex);
            }
            return removed;
        }

        #endregion

        #region Secured Methods

        /// <summary>
        /// Builds the JobInfo with this timer's name and tries to start the timer only when the key
        /// is new.
        /// </summary>
        private bool AddJob(Func<JobInfo, bool, bool> jobFunction, string jobKey, int maxExecutions)
        {
            bool added = false;
            lock (mJobLock)
            if (mJobInfos != null && !mJobInfos.ContainsKey(jobKey))
            {
                mJobInfos.Add(jobKey, new JobInfo(jobKey, jobFunction, maxExecutions, TimerName));
                added = true;

                StartInternal();
            }
            return added;
        }

        private void StartInternal()
        {
            if (mStartAllowed)
                Start();
        }

        private void StartUpdateTimer()
        {
            mIsRunning = false;

            // With no jobs, the timer is left stopped and mIsRunning stays false, so the next
            // AddJob after Start starts it again.
            if (mJobInfos.Count == 0)
                return; // Keine Jobs vorhanden. Tue also in Wirklicht(keit) auch mal nichts 
            else
                mIsRunning = true;

            if (mIntervallCallback != null)
            {
                TimeSpan interval = mIntervallCallback.Invoke();

                // Silentmode (if interval zero-> no logging and no job execution, but timer is still running)
                if (interval.TotalMilliseconds <= 0)
                {
                    // A zero or negative interval becomes a 3-second poll in silent mode, so the
                    // callback is asked again every 3 seconds until it returns a positive
                    // interval.
                    interval = new TimeSpan(0, 0, 3);
                    TimerSilentMode = true;
                }
                else
                {
                    TimerSilentMode = false;
                }

                // Example: 90 minutes logs 0 days and 1:30:0, because the parts are not
                // zero-padded.
                if (!TimerSilentMode && mReportIntervall)
                    this.mMessageLoggerCallback(string.Format("{0}: Next Intervall in {1} Tagen und {2}:{3}:{4} Stunden", TimerName, interval.Days, interval.Hours, interval.Minutes, interval.Seconds));

                // The timer and its Elapsed handler are created once; later calls only change
                // Interval, so the handler is never attached twice.
                if (mTimer == null)
                {
                    mTimer = new Timer(interval.TotalMilliseconds);
                    mTimer.Elapsed += mTimer_Elapsed;
                }
                else
                {
                    mTimer.Interval = interval.TotalMilliseconds;
                }

                mTimer.Start();
            }
        }

        private void mTimer_Elapsed(object sender, ElapsedEventArgs e)
        {
            try
            {
                // Stopping before the update keeps a slow run from being overlapped by the next
                // tick; the finally block restarts with a new interval even if the update throws.
                mTimer.Stop();

                DoJobUpdate(true);
            }
            catch (Exception ex)
            {
                Verboser.WriteLineError(ex);
            }
            finally
            {
                StartUpdateTimer();
            }
        }

        private void DoJobUpdate(bool isAutoUpdate)
        {
            try
            {
                // The whole pass runs under the lock; removals are collected in removeJobs and
                // applied after the loop, because changing the dictionary while enumerating its
                // Keys throws.
                lock (mJobLock)
                if (!TimerSilentMode)
                {
                    List<string> removeJobs = new List<string>();
                    foreach (string key in mJobInfos.Keys)
                    {
                        var job = mJobInfos[key]; // 1. Timer Job 2. CustomTimerJob
                        job.SetValue(IsAutoUpdateKey, isAutoUpdate); // If true call is from mTimer else its a manual call
                        if (mAllowCustomTime) // CustomTimerJobs available ----> Execute custom Job - not repeatus
                        {
                            if (job.CanExecute()) // Auch die Jobobjekte müssen gelöscht werden am ende(wenn wir die ausführungen zählen)
                            {
                                // A job with no stored date gets DateTime.MinValue here, so it
                                // counts as overdue and runs at once.
                                var timeSpanToExecution = job.GetValue<DateTime>(CustomExecutionTimeKey) - DateTime.Now;
                                if (timeSpanToExecution.TotalSeconds <= 0)
                                {
                                    job.Execute(isAutoUpdate);
                                    // Removed after this attempt even if the delegate failed and
                                    // the run was not counted.
                                    removeJobs.Add(job.Key); // Do not execute custom time Jobs twice (only if today is sheduled day time etc..) 
                                }
                            }
                            else
                            {
                                // Its single run has already been counted.
                                removeJobs.Add(job.Key); // Custom Time Job already executed - Wipe
                            }
                        }
                        else // CustomTimerJob not available----> Execute simple timed jobs with cycle and execution count
                        {
                            // Example: with a cap of 3 the job runs on three ticks and is removed
                            // on the fourth, when CanExecute is false; a cap of 0 is never
                            // removed.
                            if (job.CanExecute())
                                job.Execute(isAutoUpdate);
                            else
                                removeJobs.Add(job.Key);
                        }
                    }
                    foreach (string rkey in removeJobs)
                    {
                        mJobInfos.Remove(rkey);
                    }
                }
            }
            catch (Exception ex)
            {
                Verboser.WriteLineError(ex);
            }
        }

        #endregion
    }
}
