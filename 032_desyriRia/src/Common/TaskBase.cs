/*
 * Provides the step objects that a TaskController chains together. TaskBase gives each task a
 * process-wide key, a name, option flags and a cancel-pending flag guarded by SyncRoot, and raises
 * Issue, Aborted and CancelStateChanged. TaskItem adds a transition table keyed by DialogResult,
 * signal events for cancel and finish, and Result, Value and Exception state. Its Fire methods set
 * that state before raising Issue, because the controller reads Result from the event handler to
 * choose the next task. Start runs the task's handler either on the host form's UI thread or
 * directly on the calling thread.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;

namespace de.syriRia.Common
{
    #region TaskBase

    public abstract class TaskBase : ITask
    {
        #region Properties

        #region Key

        /// <summary>
        /// Shared by all tasks. Interlocked.Increment in the constructor gives each instance a
        /// distinct key starting at 1, even when tasks are built on several threads.
        /// </summary>
        private static int mKeys = 0;

        private int mKey;

        public int Key
        {
            get { return mKey; }
            private set { mKey = value; }
        }

        #endregion

        #region Name

        private string mName;

        public string Name
        {
            get { return mName; }
            set { mName = value; }
        }

        #endregion

        #region CancelPeding

        private bool mCancelPeding = false;

        /// <summary>
        /// Cancel sets this only when the CanCancel option is on, and FireStarted clears it. A
        /// running handler has to poll it, because nothing else stops the work.
        /// </summary>
        public bool CancelPeding
        {
            get
            {
                lock (this.SyncRoot)
                {
                    return mCancelPeding;
                }
            }

            set
            {
                lock (this.SyncRoot)
                {
                    mCancelPeding = value;
                }
            }
        }

        #endregion

        #region Options

        private TaskOption mOptions;

        /// <summary>
        /// Guards mOptions and mCancelPeding. It is protected so derived tasks can lock the same
        /// object.
        /// </summary>
        protected object SyncRoot = new object();

        public virtual TaskOption Options
        {
            get
            {
                lock (this.SyncRoot)
                {
                    return mOptions;
                }
            }

            set
            {
                lock (this.SyncRoot)
                {
                    mOptions = value;
                }
            }
        }

        #endregion

        #endregion

        #region Ctor

        /// <summary>
        /// A null name throws before a key is taken, so no key is used up by a failed construction.
        /// </summary>
        public TaskBase(string name)
        {
            if (name == null)
            {
                throw new ArgumentNullException("name");
            }

            Key = Interlocked.Increment(ref mKeys);
            this.Name = name;
        }

        #endregion

        #region Public methods

        /// <summary>
        /// Passed into every TaskIssueEventArgs so listeners know whether cancelling is allowed at
        /// that moment.
        /// </summary>
        protected bool CanCancel
        {
            get { return (mOptions & TaskOption.CanCancel) == TaskOption.CanCancel; }
        }

        /// <summary>
        /// Runs synchronously on the caller's thread. A TaskController subscribes while the task is
        /// current and marshals the call to its form itself.
        /// </summary>
        protected void FireIssue(TaskIssueEventArgs args)
        {
            if (Issue != null)
            {
                Issue(this, args);
            }
        }

        public virtual void FireIssue(TaskIssue issue, string message, object value)
        {
            FireIssue(new TaskIssueEventArgs(issue, message, value, CanCancel));
        }

        public virtual void FireIssue(TaskIssue issue, string message)
        {
            FireIssue(issue, message, null);
        }

        public virtual void FireAbort(Exception ex)
        {
            if (Aborted != null)
            {
                Aborted(this, new ProcessAbortEventArgs(ex));
            }
        }

        /// <summary>
        /// The event is raised before Options changes, so listeners still see the old flag. Passing
        /// true sets CanCancel and false clears it.
        /// </summary>
        public virtual void FireCancelStateChanged(bool flag)
        {
            if (CancelStateChanged != null)
            {
                CancelStateChanged(this, new FlagChangedEventArgs(flag));
            }

            if (flag)
            {
                Options |= TaskOption.CanCancel;
            }
            else
            {
                Options &= ~TaskOption.CanCancel;
            }
        }

        #endregion

        #region Grund-Überschreibungen

        /// <summary>
        /// Equals is not overridden, so equality stays by reference. The hash is the unique Key.
        /// </summary>
        public override int GetHashCode()
        {
            return Key;
        }

        #endregion

        #region Events rerouten

        public event EventHandler<TaskIssueEventArgs> Issue;
        public event EventHandler<ProcessAbortEventArgs> Aborted;
        public event EventHandler<FlagChangedEventArgs> CancelStateChanged;

        #endregion | Events rerouten |

        #region Task steuern

        public abstract void Start();

        /// <summary>
        /// When CanCancel is off, the call has no effect on this base state.
        /// </summary>
        public virtual void Cancel()
        {
            if ((Options & TaskOption.CanCancel) == TaskOption.CanCancel)
            {
                CancelPeding = true;
            }
        }

        #endregion | Task steuern |
    }

    #endregion

    #region TaskItem

    public class TaskItem : TaskBase, ITaskState, ITaskProgress
    {
        #region Verwaltung der Tasks

        #region Properties

        #region

        /// <summary>
        /// Maps the finished Result to the next task. DialogResult.None holds the fallback used for
        /// any unmatched result, and adding under an existing key replaces its entry.
        /// </summary>
        private Dictionary<DialogResult, TaskItem> mTransitions = new Dictionary<DialogResult, TaskItem>();

        private Dictionary<DialogResult, TaskItem> Transitions
        {
            get { return mTransitions; }
        }

        #endregion

        #region FollowUpTasks

        /// <summary>
        /// Start calls this with the task itself as argument, so the handler reports progress
        /// through the Fire methods.
        /// </summary>
        VoidHandler<TaskItem> mExternalHandler;

        protected VoidHandler<TaskItem> ExternalHandler
        {
            get { return mExternalHandler; }
            private set { mExternalHandler = value; }
        }

        #endregion

        #region Canceled

        /// <summary>
        /// Set by Cancel. IsCanceled polls it with a zero timeout, and other threads may also wait
        /// on it.
        /// </summary>
        System.Threading.ManualResetEvent mCanceled = new System.Threading.ManualResetEvent(false);

        public System.Threading.ManualResetEvent Canceled
        {
            get { return mCanceled; }
        }

        #endregion

        #region Processed

        /// <summary>
        /// IsFinished polls this with a zero timeout. The Fire methods shown do not signal it.
        /// </summary>
        private ManualResetEvent mFinished = new ManualResetEvent(false);

        public ManualResetEvent Finished
        {
            get { return mFinished; }
        }

        #endregion


        #region Exception

        private System.Exception mException;

        public System.Exception Exception
        {
            get { return mException; }
            set { mException = value; }
        }

        #endregion

        #region Result

        private DialogResult mResult;

        public DialogResult Result
        {
            get { return mResult; }
            set { mResult = value; }
        }
        #endregion

        #region Value

        private object mValue;

        public object Value
        {
            get { return mValue; }
            set { mValue = value; }
        }

        #endregion

        #region IsCanceled

        public bool IsCanceled
        {
            get { return Canceled.WaitOne(0, false); }
        }

        #endregion

        #region IsProcessed

        public bool IsFinished
        {
            get { return Finished.WaitOne(0, false); }
        }

        #endregion

        #region IsAborted

        /// <summary>
        /// FireAbort sets Exception, and so does FireFinished when its value is an Exception, so
        /// both make this true.
        /// </summary>
        public bool IsAborted
        {
            get { return Exception != null; }
        }

        #endregion

        #region Controller

        private TaskController mController;

        /// <summary>
        /// AddTask assigns this. Start needs it to reach the host form.
        /// </summary>
        public TaskController Controller
        {
            get { return mController; }
            internal set { mController = value; }
        }

        #endregion

        #endregion | Properties |

        #endregion

        #region (Konstruktion)

        /// <summary>
        /// Used directly only by the TermTask and LastTask sentinels, which have no handler and are
        /// never started.
        /// </summary>
        private TaskItem(string name)
            : base(name)
        {
        }

        /// <summary>
        /// A handler is required because Start throws when there is none.
        /// </summary>
        public TaskItem(string name, VoidHandler<TaskItem> handler, object value, TaskOption options)
            : this(name)
        {
            if (handler == null)
            {
                throw new ArgumentNullException("handler");
            }

            ExternalHandler = handler;
            Value = value;
            Options = options;
        }

        public TaskItem(string name, VoidHandler<TaskItem> handler, TaskOption options)
            : this(name)
        {
            if (handler == null)
            {
                throw new ArgumentNullException("handler");
            }

            ExternalHandler = handler;
            Options = options;
        }

        /// <summary>
        /// For subclasses such as DialogTask that override Start instead of supplying a handler.
        /// </summary>
        protected TaskItem(string name, TaskOption options)
            : this(name)
        {
            Options = options;
        }

        #endregion | (Konstruktion) |

        #region Public methods

        #region Transition management


        public void AddTransition(DialogResult reason, TaskItem following)
        {
            Transitions[reason] = following;
        }

        public void AddTransition(TaskItem following)
        {
            Transitions[DialogResult.None] = following;
        }

        /// <summary>
        /// Checks the exact Result first, then the None fallback. For example, with {OK→A, None→B},
        /// OK gives A, Cancel gives B, and with neither key the result is null, which the
        /// controller turns into an exception.
        /// </summary>
        public TaskItem MakeTransition()
        {
            TaskItem following = null;

            if (Transitions.TryGetValue(Result, out following))
            {
                System.Diagnostics.Trace.WriteLine(
                    string.Format("[TASK] {0}: {1} --> {2}", Result.ToString(), Name, following.Name));
            }
            else if (Transitions.TryGetValue(DialogResult.None, out following))
            {
                System.Diagnostics.Trace.WriteLine(
                    string.Format("[TASK] {0}: {1} --> {2}", "Allways", Name, following.Name));
            }
            else
            {
                System.Diagnostics.Trace.WriteLine(
                    string.Format("[TASK] {0}: {1} --> <null<", Result.ToString(), Name));
            }

            return following;
        }

        #endregion

        #region Task steuern

        /// <summary>
        /// Sentinel: a transition to TermTask ends the chain and keeps the current task. A
        /// transition to LastTask returns to the previously current task.
        /// </summary>
        public static TaskItem TermTask = new TaskItem("@TermTask");

        public static TaskItem LastTask = new TaskItem("@LastTask");

        public override void Start()
        {
            Utility.SetCurrentCulture();

            // I am a delegating task
            if (ExternalHandler != null)
            {
                /*
                 * Unless asynchronous processing is requested, the handler is
                 * dispatched to the UI thread of the host via BeginInvoke.
                 */
                if (this.Controller != null && Controller.Host != null && Controller.HostCreated && (this.Options & TaskOption.IsAsync) == 0)
                {
                    Controller.Host.BeginInvoke(this.ExternalHandler, this);
                }
                else
                {
                    this.ExternalHandler(this);
                }
            }
            else
            {
                // Reached by any TaskItem built without a handler whose Start is not overridden.
                throw new System.NotImplementedException("TaskItem.Start");
            }
        }

        /// <summary>
        /// The Canceled event is signalled even when CanCancel is off and base.Cancel left
        /// CancelPeding unchanged.
        /// </summary>
        public override void Cancel()
        {
            base.Cancel();

            Canceled.Set();
        }

        #endregion

        #region Grund-Überschreibungen

        /// <summary>
        /// Writes the task name, then one "key -&gt; name" line for each transition.
        /// </summary>
        public string ToLongString()
        {
            StringBuilder keenLooks = new StringBuilder();

            keenLooks.Append("[TASK] " + this.Name);
            if ((Transitions != null) && (Transitions.Count > 0))
            {
                keenLooks.Append(": ");

                foreach (KeyValuePair<DialogResult, TaskItem> following in Transitions)
                {
                    keenLooks.Append("    ");
                    keenLooks.Append(following.Key.ToString()).Append(" -> ").Append(following.Value.Name);
                    keenLooks.Append("\r\n");
                }
            }

            return keenLooks.ToString();
        }

        public override string ToString()
        {
            return Name;
        }

        #endregion

        #endregion

        #region Schnitstellen Implementationen

        #region ITaskState

        /// <summary>
        /// Result is set to Cancel before the Canceled issue, which makes the controller close the
        /// host when CloseOnCancel is set.
        /// </summary>
        public virtual void FireCanceled(string message)
        {
            Result = DialogResult.Cancel;
            FireIssue(TaskIssue.Canceled, message);
        }

        #endregion

        #region ITaskProgress

        /// <summary>
        /// Resets Result to None, so a Result set earlier is not left in place while the task is
        /// still running.
        /// </summary>
        public virtual void FireProgress(int progress)
        {
            Result = DialogResult.None;
            FireIssue(new TaskIssueEventArgs(TaskIssue.Progress, null, progress, null, CanCancel));
        }

        public virtual void FireProgress(string message)
        {
            FireProgress(message, 0, null);
        }

        public virtual void FireProgress(string message, object value)
        {
            FireProgress(message, 0, value);
        }


        public virtual void FireProgress(string message, int progress, object value)
        {
            Result = DialogResult.None;
            FireIssue(new TaskIssueEventArgs(TaskIssue.Progress, message, progress, value, CanCancel));
        }

        /// <summary>
        /// Unlike FireProgress, this leaves Result as it is.
        /// </summary>
        public virtual void FireProgressInit(string message, int maxProgress, object value)
        {
            FireIssue(new TaskIssueEventArgs(TaskIssue.ProgressInit, message, maxProgress, value, CanCancel));
        }

        /// <summary>
        /// Clears the pending cancel, the result and the exception, so a task that runs again, for
        /// example through LastTask, starts clean.
        /// </summary>
        public virtual void FireStarted(string message, object value)
        {
            CancelPeding = false;
            Result = DialogResult.None;
            Exception = null;
            FireIssue(TaskIssue.Started, message, value);
        }

        public virtual void FireStarted(string message)
        {
            FireStarted(message, null);
        }

        /// <summary>
        /// Result must be set before the Finished issue because the controller calls MakeTransition
        /// from that event. An Exception value goes to Exception and leaves Value unchanged. A null
        /// value keeps the previous Value.
        /// </summary>
        public virtual void FireFinished(DialogResult result, string message, object value)
        {
            Result = result;
            Exception = null;

            if (value is System.Exception)
            {
                Exception = value as System.Exception;
            }
            else if (value != null)
            {
                Value = value;
            }

            TaskIssue issue = TaskIssue.Finished;
            FireIssue(issue, message, value);
        }

        public virtual void FireFinished(DialogResult result, string message)
        {
            FireFinished(result, message, null);
        }

        /// <summary>
        /// Result and Exception are set before the event, so Aborted listeners see IsAborted as
        /// true.
        /// </summary>
        public override void FireAbort(System.Exception ex)
        {
            Result = DialogResult.Abort;
            Exception = ex;
            base.FireAbort(ex);
        }

        #endregion

        #endregion
    }

    #endregion
}
