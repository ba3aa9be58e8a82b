namespace de.syriRia.Diagnostics
{
    using System;
    using System.Threading;
    using System.Windows.Forms;
    using System.Diagnostics;
    using System.Collections;
    using System.Collections.Generic;

    using de.syriRia.Common;
    using de.syriRia.Net;

    public class DefaultVerboseDriver
        :
        VerboseDriver
    {
        #region ------------- Construction -------------
        internal DefaultVerboseDriver(bool considerSessions)
        {
            Init(considerSessions);
        }
        #endregion

        #region ------------ Category Stuff -----------
        /// <summary>
        /// Create the actual validated category instance.
        /// </summary>
        /// <param name="category"></param>
        /// <param name="session"></param>
        /// <returns></returns>
        public override VerboseCategory GetCategory(string category, Session session)
        {
            VerboseCategoryType type = VerboseCategoryType.Undefined;

            lock (mKnowCategories)
            {
                category = category ?? "__DEFAULT__";

                if (mKnowCategories.ContainsKey(category) == false)
                {
                    category = "__DEFAULT__";
                }

                if (mKnowCategories.ContainsKey(category))
                {
                    if ((session != null) && (session.Instigator != null) && (mKnowCategories[category].Type == VerboseCategoryType.Session))
                    {
                        type = VerboseCategoryType.DerivedSession;
                    }
                    else
                    {
                        type = mKnowCategories[category].Type;
                    }
                }
                else
                {
                    type = VerboseCategoryType.Undefined;
                }
            }

            if (type != VerboseCategoryType.Undefined)
            {
                return new VerboseCategory(type, category, session);
            }
            else
            {
                // We got no category
                return null;
            }
        }

        /// <summary>
        /// Add a category when registering a verbose log.
        /// </summary>
        /// <param name="category"></param>
        protected void AddCategory(VerboseCategory category)
        {
            lock (mKnowCategories)
            {
                if ((category.Type == VerboseCategoryType.Default) ||
                    (category.Type == VerboseCategoryType.Session))
                {
                    mKnowCategories[category.OriginalName] = category;
                }
            }
        }

        /// <summary>
        /// Delete a category when unregistering a verbose log.
        /// </summary>
        /// <param name="category"></param>
        protected void DeleteCategory(VerboseCategory category)
        {
            lock (mKnowCategories)
            {
                if (mKnowCategories.ContainsKey(category.OriginalName))
                {
                    mKnowCategories.Remove(category.OriginalName);
                }
            }
        }
        #endregion

        #region ------------- Verbose Logs -------------
        public override System.Collections.IDictionary VerboseLogs
        {
            get { return mActiveVerboseLogs; }
        }

        public override void SetDefaultVerboseLog(VerboseLog log)
        {
            VerboseCategory cat = null;

            if (MdApplicationContext.Host.OpMode == ModeOfOperation.Client)
            {
                cat = new VerboseCategory(VerboseCategoryType.Session, "__DEFAULT__", de.syriRia.Diagnostics.Verboser.CurrentSession);
            }
            else
            {
                cat = new VerboseCategory(VerboseCategoryType.Default, "__DEFAULT__", de.syriRia.Diagnostics.Verboser.CurrentSession);
            }

            RegisterVerboseLog(cat, log);
        }

        public override void SetDefaultVerboseLog(VerboseLog log, bool ifUndefined)
        {
            VerboseCategory cat = new VerboseCategory(VerboseCategoryType.Session, "__DEFAULT__", Verboser.CurrentSession);

            RegisterVerboseLog(cat, log, ifUndefined);
        }

        public override void RegisterVerboseLog(VerboseCategory category, VerboseLog log)
        {
            RegisterVerboseLog(category, log, false);
        }

        public override void RegisterVerboseLog(VerboseCategory category, VerboseLog log, bool ifUndefined)
        {
            if (category == null)
            {
                return;
            }

            if (mConsiderSessions && (category.Type == VerboseCategoryType.Session) && (log is FileVerboseLog))
            {
                List<string> list = null;

                lock (mSessionCategories)
                {
                    if (mSessionCategories.TryGetValue("--", out list) == false)
                    {
                        list = new List<string>();
                        mSessionCategories.Add("--", list);
                    }

                    if (list.Contains(category.OriginalName) == false)
                    {
                        list.Add(category.OriginalName);
                        mSessionLogs[category.OriginalName] = log as FileVerboseLog;
                    }
                }
            }

            AddCategory(category);

            // Create the sub-folder in the client cache if not already done.
            // This is neccessary due to the fact that the client might reside on a TS-server. In this
            // case we must care about different verbose folders with the same content.
            if ((log is FileVerboseLog) && (MdApplicationContext.Host.IsClient))
            {
                FileVerboseLog fLog = log as FileVerboseLog;

                if (category.GetPath(fLog.OrigRelativePath) != fLog.OrigRelativePath)
                {
                    log = new FileVerboseLog(category.GetPath(fLog.OrigRelativePath),
                        fLog.MaxSizeKBytes, fLog.MaxFolderSizeKBytes, fLog.AutoFlush);
                }
            }

            // Register a new Verbose log.
            // If a category with the same name already exists we dispose the old one 
            // and assign a new one for the existing name.
            VerboseTaskItem item = new VerboseRegister(category, log, ifUndefined);

            lock (mVerboseTasksSyncRoot)
            {
                mTasksAvailable.Set();
                mIncomingVerboseTasks.Enqueue(item);
            }
        }

        public override void UnregisterVerboseLog(VerboseCategory category)
        {
            if (mConsiderSessions && (category.Type == VerboseCategoryType.Session))
            {
                List<string> list = null;

                lock (mSessionCategories)
                {
                    if (mSessionCategories.TryGetValue("--", out list) && list.Contains(category.OriginalName))
                    {
                        list.Remove(category.OriginalName);
                    }
                }
            }

            VerboseTaskItem item = new VerboseUnregister(category);
            lock (mVerboseTasksSyncRoot)
            {
                mTasksAvailable.Set();
                mIncomingVerboseTasks.Enqueue(item);
            }
        }

        public override void IncIndentLevel(VerboseCategory category)
        {
            if (category == null)
            {
                return;
            }

            VerboseTaskItem item = new VerboseIncIndent(category);
            lock (mVerboseTasksSyncRoot)
            {
                mTasksAvailable.Set();
                mIncomingVerboseTasks.Enqueue(item);
            }
        }

        public override void DecIndentLevel(VerboseCategory category)
        {
            if (category == null)
            {
                return;
            }

            VerboseTaskItem item = new VerboseDecIndent(category);
            lock (mVerboseTasksSyncRoot)
            {
                mTasksAvailable.Set();
                mIncomingVerboseTasks.Enqueue(item);
            }
        }

        public override void SetIndentSize(VerboseCategory category, int value)
        {
            if (category == null)
            {
                return;
            }

            VerboseTaskItem item = new VerboseSetIndent(category, value);
            lock (mVerboseTasksSyncRoot)
            {
                mTasksAvailable.Set();
                mIncomingVerboseTasks.Enqueue(item);
            }
        }

        public override void WriteLine(VerboseCategory category, string header, string msg, EventLogEntryType logEntryType)
        {
            bool doProcessInstant = false;

            if (category == null)
            {
                return;
            }

            VerboseTaskItem item = null;

            if (header == null)
            {
                item = new VerboseWriteLine(category, msg, logEntryType);
            }
            else
            {
                item = new VerboseWriteLine(category, header, msg, logEntryType);
            }

            lock (mVerboseTasksSyncRoot)
            {
                mIncomingVerboseTasks.Enqueue(item);
                mTasksAvailable.Set();
                doProcessInstant = mStopped;
            }

            if (doProcessInstant)
            {
                lock (mVerboseTasksSyncRoot)
                {
                    ProcessTasks(true);
                }
            }
        }

        public override void WriteLine(VerboseCategory category, string msg, EventLogEntryType logEntryType)
        {
            WriteLine(category, null, msg, logEntryType);
        }
        #endregion

        #region ------------- Session Stuff and Registration -------------
        /// <summary>
        /// Rout a session category to a session.
        /// </summary>
        /// <param name="key"></param>
        /// <param name="category"></param>
        private void RegisterDerivedCategory(string key, string category)
        {
            List<string> list = null;

            lock (mSessionCategories)
            {
                if (mSessionCategories.TryGetValue(key, out list) == false)
                {
                    list = new List<string>();
                    mSessionCategories.Add(key, list);
                }

                list.Add(category);
            }
        }

        /// <summary>
        /// Register a session.
        /// </summary>
        /// <param name="session"></param>
        private void RegisterSession(Session session)
        {
            List<string> list = null;

            lock (mSessionCategories)
            {
                if (mSessionCategories.TryGetValue("--", out list))
                {
                    foreach (string orig in list)
                    {
                        FileVerboseLog orgLog = null;
                        FileVerboseLog log = null;
                        VerboseCategory cat = null;

                        if (mSessionLogs.TryGetValue(orig, out orgLog))
                        {
                            cat = GetCategory(orig, session);

                            if (cat != null)
                            {
                                log = new FileVerboseLog(cat.GetPath(orgLog.OrigRelativePath), orgLog.MaxSizeKBytes, orgLog.MaxFolderSizeKBytes, orgLog.AutoFlush);
                                RegisterVerboseLog(cat, log);

                                RegisterDerivedCategory(session.Key, cat.Name);
                            }
                        }
                    }
                }
            }
        }

        private void RegisterSession(string key)
        {
            Session session = Sessions.GetSessionByProcessKey(key);

            if (session == null)
            {
                return;
            }

            RegisterSession(session);
        }

        /// <summary>
        /// UnRegister a session (a terminating instigator process).
        /// </summary>
        /// <param name="session"></param>
        private void UnregisterSession(Session session)
        {
            if (session == null)
            {
                return;
            }

            UnregisterSession(session.Key);
        }

        private void UnregisterSession(string key)
        {
            List<string> list = null;

            lock (mSessionCategories)
            {
                if (mSessionCategories.TryGetValue(key, out list))
                {
                    foreach (string orig in list)
                    {
                        UnregisterVerboseLog(new VerboseCategory(orig));
                    }

                    mSessionCategories.Remove(key);
                }
            }
        }
        #endregion

        #region ---------------- Properties  ------------------
        public override TraceLevel Verbose
        {
            get { return Verboser.Verbose; }
        }
        #endregion

        #region ------------- Background Processing  -------------
        /// <summary>
        /// Process all requests from incoming and running queue.
        /// </summary>
        /// <param name="lastTime"></param>
        private void ProcessTasks(bool lastTime)
        {
            lock (mVerboseTasksSyncRoot)
            {
                mStopped = lastTime;
                mVerboseTasks = mIncomingVerboseTasks;
                mIncomingVerboseTasks = new Queue<VerboseTaskItem>();
                mTasksAvailable.Reset();
            }

            while (mVerboseTasks.Count > 0)
            {
                VerboseTaskItem task = mVerboseTasks.Dequeue();

                try
                {
                    task.Perform(mActiveVerboseLogs);
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Thread function for background processing.
        /// </summary>
        private void DoVerbose()
        {
            try
            {
                while (!mCancel)
                {
                    switch (WaitHandle.WaitAny(new WaitHandle[] { mStopRequested, mTasksAvailable }))
                    {
                        case 0:
                            mCancel = true;
                            break;
                        case 1:
                        default:
                            break;
                    }

                    ProcessTasks(false);
                }
            }
            finally
            {
                WriteLine(new VerboseCategory(), "@@@@@ VERBOSER THREAD STOPPED @@@@@@@@", EventLogEntryType.Information);
                ProcessTasks(true);
            }
        }
        #endregion

        #region  ------------- Helpers -------------

        private void Init(bool considerSessions)
        {
            if (!mIsInitialized)
            {
                mIsInitialized = true;
                mConsiderSessions = considerSessions;

#if TRACE
                mWriterThread = Utility.CreateThread(new ThreadStart(DoVerbose));
                mWriterThread.IsBackground = true;
                mWriterThread.Name = "Verbose Thread";

                try
                {
                    AppDomain.CurrentDomain.ProcessExit += new EventHandler(CurrentDomain_ProcessExit);
                    AppDomain.CurrentDomain.UnhandledException += new UnhandledExceptionEventHandler(CurrentDomain_UnhandledException);
                    Application.ThreadException += new ThreadExceptionEventHandler(Application_ThreadException);
                    Application.ApplicationExit += new EventHandler(Application_ApplicationExit);
                    Application.ThreadExit += new EventHandler(Application_ThreadExit);
                }
                catch
                {
                    // just dummy
                }

                mWriterThread.Start();

                if (considerSessions)
                {
                    Sessions.SessionStarting += new EventHandler<EventArgs>(Sessions_SessionStarting);
                    Sessions.SessionTerminating += new EventHandler<EventArgs>(Sessions_SessionTerminating);
                }
#endif
            }
        }

        private void StopVerbose()
        {
            foreach (VerboseLog log in mActiveVerboseLogs.Values)
            {
                log.Dispose();
            }

            mStopRequested.Set();
        }

        private void Sessions_SessionTerminating(object sender, EventArgs e)
        {
            try
            {
                Session session = sender as Session;

                UnregisterSession(session);
            }
            catch (Exception x)
            {
                WriteLine(null, x.Message, EventLogEntryType.Error);
                WriteLine(null, x.StackTrace, EventLogEntryType.Error);
            }
        }

        private void Sessions_SessionStarting(object sender, EventArgs e)
        {
            try
            {
                Session session = sender as Session;

                RegisterSession(session);
            }
            catch (Exception x)
            {
                WriteLine(null, x.Message, EventLogEntryType.Error);
                WriteLine(null, x.StackTrace, EventLogEntryType.Error);
            }
        }

        private void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            WriteLine(VerboseCategory.Default,
                "UnhandledException: " + e.IsTerminating.ToString() + "; " + (e.ExceptionObject != null ? e.ExceptionObject.ToString() : ""),
                EventLogEntryType.Error);
        }

        private void Application_ThreadException(object sender, ThreadExceptionEventArgs e)
        {
            string message = e.ToString();

            if (e.Exception != null)
            {
                message += "\r\n" + e.Exception.ToString();

                if (e.Exception.InnerException != null)
                {
                    message += "\r\n" + e.Exception.InnerException.ToString();
                }
            }

            WriteLine(VerboseCategory.Default,
                "ThreadException:\r\n" + message,
                EventLogEntryType.Error);
        }

        private void CurrentDomain_ProcessExit(object sender, EventArgs e)
        {
            StopVerbose();
        }

        private void Application_ApplicationExit(object sender, EventArgs e)
        {
            mCancel = true;
            StopVerbose();
        }

        private void Application_ThreadExit(object sender, EventArgs e)
        {
            // Other UI threads may end while forms are still open; only stop when none remain.
            if (Application.OpenForms.Count == 0)
            {
                StopVerbose();
            }
        }
        #endregion

        #region --------------- Semaphores/Sync --------
        private object mVerboseTasksSyncRoot = new object();

        private Queue<VerboseTaskItem> mIncomingVerboseTasks = new Queue<VerboseTaskItem>();
        private Queue<VerboseTaskItem> mVerboseTasks = new Queue<VerboseTaskItem>();

        private Thread mWriterThread  = null;
        private bool mCancel    = false;
        private bool mStopped   = false;
        private bool mIsInitialized = false;
        private bool mConsiderSessions = false;

        protected Dictionary<string, VerboseLog> mActiveVerboseLogs = new Dictionary<string, VerboseLog>();

        private ManualResetEvent mStopRequested = new ManualResetEvent(false);
        private ManualResetEvent mTasksAvailable = new ManualResetEvent(false);
        #endregion

        #region  ------------- Stores -------------
        private Dictionary<string, List<string>> mSessionCategories = new Dictionary<string, List<string>>();
        private Dictionary<string, FileVerboseLog> mSessionLogs = new Dictionary<string, FileVerboseLog>();
        private Dictionary<string, VerboseCategory> mKnowCategories = new Dictionary<string, VerboseCategory>();
        #endregion
    }
}
