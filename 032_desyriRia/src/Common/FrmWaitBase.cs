/*
 * Hosts a TaskController on a Windows form and turns its events into calls to overridable hooks
 * that derived forms use to show progress, info text and the cancel state. Constructors create the
 * controller, may add one task followed by TaskItem.TermTask, and set the hosting options. OnShown
 * then calls Start unless StartManual is set. Start attaches the issue, abort and cancel-state
 * handlers before starting the controller. Those handlers move to the UI thread when needed before
 * the hooks run, and they report aborts and finished tasks carrying an exception in message boxes.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Text;
using System.Windows.Forms;

using de.syriRia.Common.Resources;

namespace de.syriRia.Common
{
    #region FrmWaitBase

    /// <summary>
    /// BaseClass for forms with single use
    /// </summary>
    public partial class FrmWaitBase : Form, ITaskControlerHost
    {
        #region Declaration

        private TaskController mTaskControler;

        #endregion

        #region Constructor

        /// <summary>
        /// Creates the form with a task controller that never closes the form
        /// </summary>
        public FrmWaitBase()
        {
            InitializeComponent();
            // CloseNever is only the starting value; the single-task constructors chain here and
            // then replace HostOptions entirely.
            this.TaskControler = new TaskController(this, TaskHostingOption.CloseNever);
        }

        /// <summary>
        /// Creates the form with a task controller using the given hosting options
        /// </summary>
        /// <param name="options">Hosting options of the task controller</param>
        public FrmWaitBase(TaskHostingOption options)
        {
            InitializeComponent();
            this.TaskControler = new TaskController(this, options);
        }

        public FrmWaitBase(VoidHandler<TaskItem> handler, Object value, TaskOption options, Boolean showError)
            : this(handler, value, options)
        {
            if (showError)
            {
                // The chained constructor has already set HostOptions to CloseAllways, so the
                // result is CloseAllways | ShowError.
                this.TaskControler.HostOptions |= TaskHostingOption.ShowError;
            }
        }

        public FrmWaitBase(VoidHandler<TaskItem> handler, Object value, TaskOption options)
            : this()
        {
            // Wraps the handler and its argument in a task named "single" with TermTask as its
            // transition. CloseAllways replaces the CloseNever from the default constructor, so no
            // error dialog appears unless the overload above adds ShowError.
            TaskItem item = new TaskItem(@"single", handler, value, options);
            this.TaskControler.AddTask(item);
            item.AddTransition(TaskItem.TermTask);
            this.TaskControler.HostOptions = TaskHostingOption.CloseAllways;
        }

        public FrmWaitBase(TaskItem singleTask)
            : this(singleTask, true)
        {
        }

        public FrmWaitBase(TaskItem singleTask, Boolean showError)
            : this()
        {
            this.TaskControler.AddTask(singleTask);
            singleTask.AddTransition(TaskItem.TermTask);
            // Unlike the handler overloads, this also sets ShowAbort and ShowDialog. ShowError is
            // included only when showError is true, which the one-argument overload always passes.
            this.TaskControler.HostOptions = TaskHostingOption.CloseAllways | TaskHostingOption.ShowAbort | TaskHostingOption.ShowDialog | (showError ? TaskHostingOption.ShowError : TaskHostingOption.None);
        }

        public FrmWaitBase(TaskItem singleTask, TaskHostingOption options)
            : this()
        {
            this.TaskControler.AddTask(singleTask);
            singleTask.AddTransition(TaskItem.TermTask);
            this.TaskControler.HostOptions = options;
        }

        /// <summary>
        /// Meant for forms built with the parameterless constructors: it adds the TermTask
        /// transition and the task, but leaves HostOptions as they are.
        /// </summary>
        protected void SetTask(TaskItem singleTask)
        {
            singleTask.AddTransition(TaskItem.TermTask);
            this.TaskControler.AddTask(singleTask);
        }

        public void Start()
        {
            if (this.TaskControler != null)
            {
                // Subscribing before calling Start means issues raised while the controller starts
                // already reach these handlers.
                this.TaskControler.Issue += new EventHandler<TaskIssueEventArgs>(Processor_Issue);
                this.TaskControler.Aborted += new EventHandler<ProcessAbortEventArgs>(Processor_Aborted);
                this.TaskControler.CancelStateChanged += new EventHandler<FlagChangedEventArgs>(TaskControler_CancelStateChanged);
                this.TaskControler.Start();
            }
        }

        #endregion

        #region Eventhandling

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            // Starts automatically when the form is first shown, unless IsDesignMode.No is false
            // or HostOptions contains StartManual. In those cases the caller must call Start
            // itself.
            if (IsDesignMode.No && (TaskControler.HostOptions & TaskHostingOption.StartManual) == 0)
            {
                Start();
            }
        }
        #endregion

        #region virtual Methods

        /// <summary>
        /// Event vom Controller zu Button aktivieren/deaktivieren
        /// </summary>
        /// <param name="state"></param>
        protected virtual void CancelStateChanged(Boolean state)
        {
        }

        /// <summary>
        /// Event vom Controller zur Änderung der Anzeige
        /// </summary>
        /// <param name="text"></param>
        protected virtual void InfoChanged(String text)
        {
        }

        /// <summary>
        /// Event vom Controller zur Änderung des Progress
        /// </summary>
        /// <param name="progress"></param>
        protected virtual void ProgressChanged(Int32 progress)
        {
        }

        /// <summary>
        /// Event vom Controller zur Setzung des Maximal Progress
        /// </summary>
        /// <param name="maxProgress"></param>
        protected virtual void ProgressInit(Int32 maxProgress)
        {
        }

        /// <summary>
        /// Event der den Start anzeigt
        /// </summary>
        protected virtual void Started()
        {
        }

        #endregion

        #region Title

        [Localizable(true)]
        public String Title
        {
            get { return this.Text; }
            set { SetTitle(value); }
        }

        private void SetTitle(String text)
        {
            // Invoke, unlike the BeginInvoke used in the event handlers, waits until the title is
            // set. Update then repaints the form at once.
            if (this.InvokeRequired)
            {
                this.Invoke(new VoidHandler<String>(this.SetTitle), text);
                return;
            }
            this.Text = text;
            this.Update();
        }

        #endregion

        #region Dispose

        protected override void OnHandleDestroyed(EventArgs e)
        {
            base.OnHandleDestroyed(e);
        }

        #endregion

        #region TaskControlerHandler

        private void Processor_Aborted(Object sender, ProcessAbortEventArgs e)
        {
            // Reports only when ShowError is set. The messages of the whole InnerException chain
            // are joined by line breaks, outermost first: an exception "A" wrapping "B" yields
            // "A\r\nB". Without an exception, a generic unexpected-error text is shown instead.
            if ((TaskControler.HostOptions & TaskHostingOption.ShowError) == TaskHostingOption.ShowError)
            {
                Exception exc = e.Exception;
                if (exc != null)
                {
                    StringBuilder sb = new StringBuilder();
                    String del = String.Empty;
                    while (exc != null)
                    {
                        sb.Append(del).Append(exc.Message);
                        del = "\r\n";
                        exc = exc.InnerException;
                    }

                    MsgBox.Show(this, sb.ToString(), strings.strFrmWait3ErrorProcessing, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    MsgBox.Show(this, strings.strFrmWait3UnexpectedError, strings.strFrmWait3ErrorProcessing, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        private void Processor_Issue(Object sender, TaskIssueEventArgs e)
        {
            // Issues may arrive from a non-UI thread; BeginInvoke re-posts the call to the form's
            // thread without blocking the sender.
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new EventHandler<TaskIssueEventArgs>(Processor_Issue), sender, e);
                return;
            }

            // The cancel hook is refreshed on every issue from the controller's CanCancel option,
            // in addition to the explicit CancelStateChanged events.
            this.CancelStateChanged((this.TaskControler.Options & TaskOption.CanCancel) == TaskOption.CanCancel);

            switch (e.Issue)
            {
                case TaskIssue.Started:
                    this.Started();
                    if (e.Message != null)
                    {
                        this.InfoChanged(e.Message);
                    }
                    break;
                case TaskIssue.ProgressInit:
                    this.ProgressInit(e.Progress);
                    if (e.Message != null)
                    {
                        this.InfoChanged(e.Message);
                    }
                    break;
                case TaskIssue.Progress:
                    if (e.Message != null)
                    {
                        this.InfoChanged(e.Message);
                    }
                    // Only positive progress values reach ProgressChanged; a progress of zero or
                    // less is ignored.
                    if (e.Progress > 0)
                    {
                        this.ProgressChanged(e.Progress);
                    }
                    break;
                case TaskIssue.Finished:
                    // An empty message counts as none. With the message "Done" and an exception
                    // "Failed", the box shows "Done\r\n\r\nFailed"; without a message it shows
                    // only "Failed". The owner's caption is used when the form has an owner.
                    // Without an exception, a non-empty message goes to InfoChanged.
                    String t = null;
                    if (!String.IsNullOrEmpty(e.Message))
                    {
                        t = e.Message;
                    }
                    if (e.Value is Exception)
                    {
                        t = t + (t != null ? "\r\n\r\n" : "") + ((Exception)e.Value).Message;
                        MsgBox.Show(this, t, this.Owner != null ? this.Owner.Text : this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    else if (t != null)
                    {
                        this.InfoChanged(e.Message);
                    }
                    break;
            }
        }

        private void TaskControler_CancelStateChanged(Object sender, FlagChangedEventArgs e)
        {
            if (this.InvokeRequired)
            {
                // Marshalled to the UI thread in the same way as Processor_Issue before the flag
                // is forwarded to the overridable hook.
                this.BeginInvoke(new EventHandler<FlagChangedEventArgs>(TaskControler_CancelStateChanged), sender, e);
                return;
            }
            this.CancelStateChanged(e.Flag);
        }

        #endregion

        #region Properties

        public TaskController TaskControler
        {
            get { return mTaskControler; }
            // The setter is private, so the controller is set only by the constructors.
            private set { mTaskControler = value; }
        }

        #endregion
    }
    #endregion
}
