/*
 * Holds one scheduled job: the delegate to run, a per-job key/value store and an optional cap on
 * how many times it may run. Execute checks CanExecute, then passes the JobInfo itself and the
 * auto-update flag to the delegate so the job can read and write its own state, and it counts runs
 * only for capped jobs.
 */
using System;
using System.Collections.Generic;

using de.syriRia.Diagnostics;

namespace de.syriRia.Terminplaner.ServiceScheduler
{
    public class JobInfo
    {
        private Func<JobInfo, bool, bool> mFunction;
        private Dictionary<string, object> mJobStates;

        /// <summary>
        /// Compared against mCurrentExecution in CanExecute; for example 3 allows three counted
        /// runs, after which CanExecute returns false.
        /// </summary>
        private int mMaxExectionCounter; // No Massive Execution only keep running for some time (0 = unlimited)
        private int mCurrentExecution;
        private string mJobKey;

        private string mTimerJobname;

        public string Key
        {
            get { return mJobKey; }
        }

        public string TimerJobName
        {
            get { return mTimerJobname; }
        }

        public JobInfo(string jobKey, Func<JobInfo, bool, bool> jobFunction)
            : this(jobKey, jobFunction, 0, "")
        { 
        }

        public JobInfo(string jobKey, Func<JobInfo, bool, bool> jobFunction, int maxExecutions, string timerJobname)
        {
            mJobStates = new Dictionary<string, object>();
            mFunction = jobFunction;
            mMaxExectionCounter = maxExecutions;
            mJobKey = jobKey;
            mTimerJobname = timerJobname;
        }

        /// <summary>
        /// Adds the key or overwrites its value, so repeated calls with the same key never throw.
        /// </summary>
        public void SetValue(string key, object value)
        {
            if (mJobStates.ContainsKey(key))
            {
                mJobStates[key] = value;
            }
            else
            {
                mJobStates.Add(key, value);
            }
        }

        public IEnumerable<string> GetKeys()
        {
            return mJobStates.Keys;
        }

        public object GetValue(string key)
        {
            if (mJobStates.ContainsKey(key))
            {
                return mJobStates[key];
            }
            return null;
        }

        /// <summary>
        /// Returns default(T) for a missing key; a stored value of another type makes the cast
        /// throw.
        /// </summary>
        public T GetValue<T>(string key)
        {
            if (mJobStates.ContainsKey(key))
            {
                return (T)mJobStates[key];
            }
            return default(T);
        }

        public bool CanExecute()
        {
            // True if job is allowed to execute n times (max Executions)
            return mMaxExectionCounter == 0 || mMaxExectionCounter > mCurrentExecution;
        }

        public bool Execute(bool isAutoUpdate)
        {
            bool rue = false;

            try
            {
                if (CanExecute()) // Unlimited jobs or limited jobs with executions left
                {
                    // The count is raised only after the delegate returns; if it throws, the
                    // exception is caught below, the run is not counted and false is returned, so
                    // a failing capped job keeps its remaining tries.
                    rue = mFunction.Invoke(this, isAutoUpdate);

                    if (mMaxExectionCounter > 0) // If Limited in maxExecutions. -> Count this
                        mCurrentExecution++;
                }
            }
            catch (Exception ex)
            {
                Verboser.WriteLineError(ex);
            }

            return rue;
        }
    }
}
