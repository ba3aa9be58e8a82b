/*
 * Runs a chain of TaskItems inside a host Form. Tasks are registered by unique name, and the first
 * one becomes the start task. Start calls ScheduleTask, which subscribes to the chosen task and
 * starts it. Each task event is marshalled to the host's UI thread and re-raised on the
 * controller's own events. A Finished issue advances along the task's transitions. Cancel, abort
 * or reaching TermTask may close the host according to HostOptions. HostCreated follows the form's
 * handle events and decides whether TaskItem.Start posts its handler to the UI thread.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;

namespace de.syriRia.Common
{
    public class TaskController : ITask
    {
        #region Task-Verwaltung

        #region Properties

        #region Tasks

        private Dictionary<string, TaskItem> mTasks = new Dictionary<string, TaskItem>();

        /// <summary>
        /// The setter replaces the dictionary without setting StartTask or Controller on its items.
        /// </summary>
        public Dictionary<string, TaskItem> Tasks
        {
            get { return mTasks; }
            set { mTasks = value; }
        }

        #endregion

        #region

        private TaskItem mStartTask;

        public TaskItem StartTask
        {
            get { return mStartTask; }
            set { mStartTask = value; }
        }

        #endregion

        #region CurrentTask + LastTask

        private TaskItem mCurrentTask;

        public TaskItem CurrentTask
        {
            get { return mCurrentTask; }
            // Every assignment moves the old value into LastTask, which lets the LastTask sentinel
            // return to the previous step.
            private set 
            { 
                LastTask    = CurrentTask;
                mCurrentTask = value; 
            }
        }

        private TaskItem mLastTask;

        public TaskItem LastTask
        {
            get { return mLastTask; }
            private set { mLastTask = value; }
        }

        #endregion

        #endregion | Properties |

        #region Public Methods

        /// <summary>
        /// Registriert eine Task. Die erste registrierte Task wird zur Start-Task.
        /// </summary>
        /// <param name="task">Die zu registrierende Task</param>
        /// <returns></returns>
        public TaskItem AddTask(TaskItem task)
        {
            // A duplicate name throws. Setting Controller here gives the task access to the host
            // when it starts.
            if (!Tasks.ContainsKey(task.Name))
            {
                if (Tasks.Count == 0)
                {
                    StartTask = task;
                }

                task.Controller = this;
                Tasks.Add(task.Name, task);
            }
            else
            {
                throw new Exception(string.Format("Task {0} is allready registered.", task.Name));
            }

            return task;
        }

        /// <summary>
        /// Erzeugt eine Standardisierte Task. Eine Aktion die z.B. 
        /// einen Dialog öffnet und anschliessend schließt.
        /// </summary>
        /// <param name="name">Aktions-Bezeichnung (in den Events)</param>
        /// <param name="handler">Die Aktions-Methode</param>
        /// <param name="options">Standard-Optionen</param>
        /// <returns></returns>
        public TaskItem AddTask(string name, VoidHandler<TaskItem> handler, TaskOption options)
        {
            TaskItem task = null;

            task = new TaskItem(name, handler, options);

            return AddTask(task);
        }

        #endregion

        #endregion

        #region Hosting

        #region Properties


        #region Host

        /// <summary>
        /// Set by each Close call, even when the form stays open, and not cleared anywhere in this
        /// class. After that, all task events are dropped.
        /// </summary>
        private bool mIsClosing = false;

        private bool IsClosing
        {
            get { return mIsClosing; }
            set { mIsClosing = value; }
        }

        #endregion

        #region HostCreated

        private bool mHostCreated = false;

        /// <summary>
        /// Starts false and changes only in the two handle event handlers.
        /// </summary>
        public bool HostCreated
        {
            get { return mHostCreated; }
            private set { mHostCreated = value; }
        }

        #endregion

        #region Host

        private Form mHost;

        public Form Host
        {
            get { return mHost; }
            private set { mHost = value; }
        }

        #endregion

        #region HostOptions

        private TaskHostingOption mHostOptions;

        public TaskHostingOption HostOptions
        {
            get { return mHostOptions; }
            set { mHostOptions = value; }
        }

        #endregion

        #region "Destructor"

        private object SyncClose = new object();

        #endregion

        #endregion | Properties |

        #region Public Methods

        /// <summary>
        /// The host is dereferenced at once, so it must not be null.
        /// </summary>
        public TaskController(Form host, TaskHostingOption hostOptions)
        {
            Host            = host;
            HostOptions     = hostOptions;

            Host.HandleCreated += Host_HandleCreated;
            Host.HandleDestroyed += Host_HandleDestroyed;
        }

        private void Host_HandleDestroyed(object sender, EventArgs e)
        {
            System.Diagnostics.Trace.WriteLine(
                                    string.Format("[TASK] HOST DESTROYED")
                                    );
            HostCreated = false;
        }

        private void Host_HandleCreated(object sender, EventArgs e)
        {
            System.Diagnostics.Trace.WriteLine(
                                    string.Format("[TASK] HOST CREATED")
                                    );
            HostCreated = true;
        }

        private void TaskTerminationCallback(object @object)
        {
        }

        private void Close(DialogResult result, Exception ex)
        {
            // The decision is made under SyncClose, and the form is closed only after the lock is
            // released.
            bool close = false;

            lock (SyncClose)
            {
                IsClosing = true;

                if (HostCreated && !Host.IsDisposed)
                {
                    // Cancel maps to CloseOnCancel, Abort to CloseOnAbort, and any other result to
                    // CloseOnFinished. For example, OK with CloseOnFinished set gives DialogResult
                    // OK and closes the form.
                    switch (result)
                    {
                        case DialogResult.Cancel:
                            if ((HostOptions & TaskHostingOption.CloseOnCancel) == TaskHostingOption.CloseOnCancel)
                            {
                                close = true;
                            }
                            break;

                        case DialogResult.Abort:
                            if ((HostOptions & TaskHostingOption.CloseOnAbort) == TaskHostingOption.CloseOnAbort)
                            {
                                close = true;
                            }
                            break;

                        default:
                            if ((HostOptions & TaskHostingOption.CloseOnFinished) == TaskHostingOption.CloseOnFinished)
                            {
                                close = true;
                            }
                            break;
                    }
                }
            }

            if (close)
            {
                Host.DialogResult = result;
                Host.Close();
            }
        }

        #endregion

        #region Task processing

        public event EventHandler<TaskIssueEventArgs> Issue;
        public event EventHandler<ProcessAbortEventArgs> Aborted;
        public event EventHandler<FlagChangedEventArgs> CancelStateChanged;

        /// <summary>
        /// Start processing of the internal task processor chain.
        /// </summary>
        private bool ScheduleTask()
        {
            // Captured before CurrentTask changes, so the error messages and the TermTask case can
            // still refer to the finished task.
            TaskItem currentTask    = CurrentTask;
            TaskItem nextTask       = this.CurrentTask;

            // release interest from current task
            if (CurrentTask != null)
            {
                // Unsubscribes the previous task so its later events no longer reach this
                // controller.
                CurrentTask.Issue -= new EventHandler<TaskIssueEventArgs>(Processor_Issue);
                CurrentTask.Aborted -= new EventHandler<ProcessAbortEventArgs>(Processor_Aborted);
                CurrentTask.CancelStateChanged -= new EventHandler<FlagChangedEventArgs>(Processor_CancelStateChanged);

                nextTask = this.CurrentTask.MakeTransition();
            }
            else
            {
                // The first scheduling call has no current task and uses the start task.
                nextTask = StartTask;
            }

            // A missing transition is an error, not the end of the chain. Only TermTask ends it
            // normally.
            if (nextTask == null)
            {
                if (currentTask != null)
                {
                    throw new Exception(string.Format("Unable to make transtion from Task {0} using {1}.", currentTask.Name, currentTask.Result.ToString()));
                }
                else
                {
                    throw new Exception("No start task available.");
                }
            }

            if (nextTask == TaskItem.TermTask)
            {
                // Reassigns the finished task, which also copies it into LastTask. Nothing is
                // subscribed or started.
                CurrentTask         = currentTask;
            }
            else
            {
                if (nextTask == TaskItem.LastTask)
                {
                    CurrentTask         = LastTask;
                }
                else
                {
                    CurrentTask         = nextTask;
                }

                // Clears the old result so a task reached again through LastTask does not carry
                // its earlier outcome.
                CurrentTask.Result  = DialogResult.None;

                // assign to appropriate issue sink
                CurrentTask.Issue += new EventHandler<TaskIssueEventArgs>(Processor_Issue);
                CurrentTask.Aborted += new EventHandler<ProcessAbortEventArgs>(Processor_Aborted);
                CurrentTask.CancelStateChanged += new EventHandler<FlagChangedEventArgs>(Processor_CancelStateChanged);

                // start the new task
                if ((CurrentTask.Options & TaskOption.IsAsync) == TaskOption.IsAsync)
                {
                    VoidVoidHandler task = new VoidVoidHandler(CurrentTask.Start);
                    task.BeginInvoke(TaskTerminationCallback, null);
                }
                else
                {
                    CurrentTask.Start();
                }
            }

            // Returns false only for TermTask, which tells the caller to close the host.
            return nextTask != TaskItem.TermTask;
        }

        private void Processor_Aborted(object sender, ProcessAbortEventArgs e)
        {
            // The check is repeated after marshalling because the form may begin closing or be
            // disposed before the queued call runs.
            if (!IsClosing && !Host.IsDisposed)           
            {
                if (Host.InvokeRequired)
                {
                    Host.BeginInvoke(new EventHandler<ProcessAbortEventArgs>(Processor_Aborted), sender, e);
                }
                else
                {
                    if (!IsClosing && !Host.IsDisposed)
                    {
                        OnAborted(sender, e);
                        Close(DialogResult.Abort, e.Exception);
                    }
                }
            }
        }

        private void Processor_Issue(object sender, TaskIssueEventArgs e)
        {
            if (!IsClosing && !Host.IsDisposed)
            {
                if (Host.InvokeRequired)
                {
                    Host.BeginInvoke(new EventHandler<TaskIssueEventArgs>(Processor_Issue), sender, e);
                }
                else
                {
                    System.Diagnostics.Trace.WriteLine(
                                            string.Format("[TASK] OnIssue {0}: {1}", e.Issue.ToString(), e.Message)
                                            );

                    OnIssue(sender, e);

                    // Every issue is forwarded first. Only Canceled and Finished change the flow.
                    if (e.Issue == TaskIssue.Canceled)
                    {
                        Close(DialogResult.Cancel, null);
                    }
                    else if (e.Issue == TaskIssue.Finished)
                    {
                        if (!ScheduleTask())
                        {
                            // CurrentTask is still the task that just finished, so its Result
                            // decides the close. For example, OK→TermTask closes with OK when
                            // CloseOnFinished is set.
                            Close(CurrentTask.Result, null);
                        }
                    }
                }
            }
        }

        private void Processor_CancelStateChanged(object sender, FlagChangedEventArgs e)
        {
            if (!IsClosing && !Host.IsDisposed)
            {
                if (Host.InvokeRequired)
                {
                    Host.BeginInvoke(new EventHandler<FlagChangedEventArgs>(Processor_CancelStateChanged), sender, e);
                }
                else
                {
                    if (!IsClosing && !Host.IsDisposed)
                    {
                        OnCancelStateChanged(sender, e);
                    }
                }
            }
        }

        private void OnShown(EventArgs e)
        {
            Start();
        }

        private void OnIssue(object sender, TaskIssueEventArgs e)
        {
            if (Issue != null)
            {
                Issue(sender, e);
            }
        }

        private void OnAborted(object sender, ProcessAbortEventArgs e)
        {
            if (Aborted != null)
            {
                Aborted(sender, e);
            }
        }

        private void OnCancelStateChanged(object sender, FlagChangedEventArgs e)
        {
            if (CancelStateChanged != null)
            {
                CancelStateChanged(sender, e);
            }
        }

        #endregion

        #region ITask

        public TaskOption Options
        {   
            // Valid only once a task is current, because CurrentTask is dereferenced without a
            // check.
            get { return this.CurrentTask.Options; }
            set { this.CurrentTask.Options = value; }
        }

        public void Cancel()
        {
            this.CurrentTask.Cancel();
        }

        /// <summary>
        /// The first call starts StartTask. Later steps are scheduled from Finished issues, and the
        /// return value is not used here.
        /// </summary>
        public void Start()
        {
            ScheduleTask();
        }

        #endregion

        #endregion
    }
}
