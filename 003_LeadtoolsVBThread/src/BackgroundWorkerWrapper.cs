/*
 * Exposes a BackgroundWorker to COM clients that pass an unmanaged function pointer as the work
 * routine. RunWorkerAsync stores the pointer in a field. The worker's DoWork handler then turns it
 * into a delegate on a pool thread and calls it with the argument and a fresh result wrapper,
 * keeping whatever wrapper the routine leaves behind. The completed handler raises
 * RunWorkerCompleted with that wrapper, or with one built from the worker's own arguments when the
 * routine threw. RunWorkerSync skips the worker and runs the routine on the caller's thread.
 */
namespace Leadtools.VBThread
{
    using System;
    using System.ComponentModel;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using Microsoft.VisualBasic;

    /// <summary>
    /// The class, interface and event GUIDs in these attributes are the same strings as the three
    /// constants below. With ClassInterfaceType.None, COM sees members only through
    /// _BackgroundWorkerWrapper and events only through __BackgroundWorkerWrapper.
    /// </summary>
    [Guid("01580000-B1BA-11CE-ABC6-F5B2E79D9E3F")]
    [ComSourceInterfaces(typeof(BackgroundWorkerWrapper.__BackgroundWorkerWrapper))]
    [ComClass("01580000-B1BA-11CE-ABC6-F5B2E79D9E3F", "01570000-B1BA-11CE-ABC6-F5B2E79D9E3F", "01590000-B1BA-11CE-ABC6-F5B2E79D9E3F")]
    [ClassInterface(ClassInterfaceType.None)]
    public class BackgroundWorkerWrapper : BackgroundWorkerWrapper._BackgroundWorkerWrapper
    {
        public const string InterfaceId = "01570000-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string ClassId = "01580000-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string EventsId = "01590000-B1BA-11CE-ABC6-F5B2E79D9E3F";

        #region Constructor

        public BackgroundWorkerWrapper()
            : base()
        {
            // Assigning through the property attaches the three handlers, and this is the only
            // place a worker is created.
            backgroundWorker = new BackgroundWorker();

            // Both flags are needed because BackgroundWorker.ReportProgress and CancelAsync throw
            // InvalidOperationException when the matching flag is false.
            backgroundWorker.WorkerReportsProgress = true;
            backgroundWorker.WorkerSupportsCancellation = true;
        }

        #endregion

        private void backgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            // Runs on a thread-pool thread and reads the pointer that RunWorkerAsync stored.
            DoWork dw = (DoWork)Marshal.GetDelegateForFunctionPointer(callback, typeof(DoWork));

            RunWorkerCompletedEventArgsWrapper results = new RunWorkerCompletedEventArgsWrapper();
            // Copied into a local because a property such as e.Argument cannot be passed by ref,
            // so changes the routine makes to the argument are not read back.
            object arg = e.Argument;
            // Both parameters are by ref, so the routine may fill the wrapper or replace it. An
            // exception here reaches the worker as e.Error and skips the next line.
            dw(ref arg, ref results);

            this.results = results;
        }

        private void backgroundWorker_ProgressChanged(object sender, System.ComponentModel.ProgressChangedEventArgs e)
        {
            // BackgroundWorker raises this through the synchronization context captured by
            // RunWorkerAsync, so on a UI thread the handlers run there rather than on the worker
            // thread.
            if (ProgressChangedEvent != null)
                ProgressChangedEvent(sender, new ProgressChangedEventArgsWrapper(e));
        }

        /// <summary>
        /// Raises the outcome the callback wrote into results. When the callback threw, results
        /// still holds an earlier run's outcome, so the worker's own completion arguments (with the
        /// exception copied into the ErrorInfo) are raised instead.
        /// </summary>
        private void backgroundWorker_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            if (RunWorkerCompletedEvent != null)
                RunWorkerCompletedEvent(sender, e.Error != null ? new RunWorkerCompletedEventArgsWrapper(e) : results);
        }

        #region Public members
        /// <summary>
        /// Runs the routine on the calling thread and raises RunWorkerCompleted with this object as
        /// sender, whereas the async path passes the inner BackgroundWorker. An exception from the
        /// routine propagates to the caller and no event is raised.
        /// </summary>
        public void RunWorkerSync(IntPtr callback, object argument)
        {
            DoWork dw = (DoWork)Marshal.GetDelegateForFunctionPointer(callback, typeof(DoWork));

            RunWorkerCompletedEventArgsWrapper results = new RunWorkerCompletedEventArgsWrapper();
            dw(ref argument, ref results);

            // Raise the event
            if (RunWorkerCompletedEvent != null)
                RunWorkerCompletedEvent(this, results);
        }

        public void RunWorkerAsync(IntPtr callback, object argument)
        {
            // Must be stored before starting, because backgroundWorker_DoWork reads it once the
            // worker thread runs.
            this.callback = callback;
            // BackgroundWorker throws InvalidOperationException if a run is already in progress,
            // that is while IsBusy is true.
            this.backgroundWorker.RunWorkerAsync(argument);
        }

        public void ReportProgress(int percentProgress)
        {
            backgroundWorker.ReportProgress(percentProgress);
        }

        public void CancelAsync()
        {
            // Only sets CancellationPending; the routine keeps running unless it checks that flag,
            // and this class never checks it itself.
            backgroundWorker.CancelAsync();
        }

        public bool CancellationPending
        {
            get
            {
                return (backgroundWorker.CancellationPending);
            }
        }

        public bool IsBusy
        {
            get
            {
                return (backgroundWorker.IsBusy);
            }
        }
        #endregion
        #region Private members

        private BackgroundWorker backgroundWorker
        {
            // Synchronized locks on this instance, so two assignments cannot interleave their
            // detach and attach steps.
            [MethodImplAttribute(MethodImplOptions.Synchronized)]
            set
            {
                // Detaching from the old worker first keeps a replaced worker from still calling
                // into this object.
                if (_backgroundWorker != null)
                {
                    _backgroundWorker.RunWorkerCompleted -= new System.ComponentModel.RunWorkerCompletedEventHandler(backgroundWorker_RunWorkerCompleted);
                    _backgroundWorker.ProgressChanged -= new System.ComponentModel.ProgressChangedEventHandler(backgroundWorker_ProgressChanged);
                    _backgroundWorker.DoWork -= new DoWorkEventHandler(backgroundWorker_DoWork);
                }

                _backgroundWorker = value;

                if (_backgroundWorker != null)
                {
                    _backgroundWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(backgroundWorker_RunWorkerCompleted);
                    _backgroundWorker.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(backgroundWorker_ProgressChanged);
                    _backgroundWorker.DoWork += new DoWorkEventHandler(backgroundWorker_DoWork);
                }
            }

            get
            {
                return (_backgroundWorker);
            }
        }

        /// <summary>
        /// The signature the unmanaged routine must follow for GetDelegateForFunctionPointer to
        /// call it correctly.
        /// </summary>
        private delegate void DoWork(ref object argument, ref RunWorkerCompletedEventArgsWrapper e);

        private BackgroundWorker _backgroundWorker;
        private IntPtr callback;
        /// <summary>
        /// Written on the worker thread in DoWork and read by the completed handler, it keeps the
        /// last run's wrapper until the next run overwrites it.
        /// </summary>
        private RunWorkerCompletedEventArgsWrapper results;

        #endregion

        #region Events
        #region Internal Event declarations (for the internal delegates support)

        internal delegate void ProgressChangedEventHandler(object sender, ProgressChangedEventArgsWrapper e);
        /// <summary>
        /// Internal and absent from __BackgroundWorkerWrapper, so COM clients cannot subscribe to
        /// progress and only managed code in this assembly can.
        /// </summary>
        internal event ProgressChangedEventHandler ProgressChanged
        {
            [MethodImplAttribute(MethodImplOptions.Synchronized)]
            add
            {
                ProgressChangedEvent = (ProgressChangedEventHandler)Delegate.Combine(ProgressChangedEvent, value);
            }
            [MethodImplAttribute(MethodImplOptions.Synchronized)]
            remove
            {
                ProgressChangedEvent = (ProgressChangedEventHandler)Delegate.Remove(ProgressChangedEvent, value);
            }
        }
        #endregion

        private ProgressChangedEventHandler ProgressChangedEvent;

        #region External Event declarations

        public delegate void RunWorkerCompletedEventHandler(object sender, RunWorkerCompletedEventArgsWrapper e);

        /// <summary>
        /// Its name matches the RunWorkerCompleted method of __BackgroundWorkerWrapper, which is
        /// how ComSourceInterfaces routes the event to COM sinks.
        /// </summary>
        public event RunWorkerCompletedEventHandler RunWorkerCompleted
        {
            [MethodImplAttribute(MethodImplOptions.Synchronized)]
            add
            {
                RunWorkerCompletedEvent = (RunWorkerCompletedEventHandler)Delegate.Combine(RunWorkerCompletedEvent, value);
            }
            [MethodImplAttribute(MethodImplOptions.Synchronized)]
            remove
            {
                RunWorkerCompletedEvent = (RunWorkerCompletedEventHandler)Delegate.Remove(RunWorkerCompletedEvent, value);
            }
        }

        #endregion

        private RunWorkerCompletedEventHandler RunWorkerCompletedEvent;
        #endregion

        #region Exposed Interface
        #region Methods

        [Guid("01570000-B1BA-11CE-ABC6-F5B2E79D9E3F")]
        [ComVisible(true)]
        public interface _BackgroundWorkerWrapper
        {
            /// <summary>
            /// Each DispId is repeated on the property accessors so late-bound callers reach the
            /// same member.
            /// </summary>
            [DispId(1)]
            void RunWorkerSync(IntPtr callback, object argument);
            [DispId(2)]
            void RunWorkerAsync(IntPtr callback, object argument);
            [DispId(3)]
            void ReportProgress(int percentProgress);
            [DispId(4)]
            void CancelAsync();
            [DispId(5)]
            bool CancellationPending { [DispId(5)] get; }
            [DispId(6)]
            bool IsBusy { [DispId(6)] get; }

        }

        // outgoing interface must be Automation-compatible
        [InterfaceType(ComInterfaceType.InterfaceIsIDispatch), Guid("01590000-B1BA-11CE-ABC6-F5B2E79D9E3F"), ComVisible(true)]
        public interface __BackgroundWorkerWrapper
        {
            [DispId(1)]
            void RunWorkerCompleted(object sender, RunWorkerCompletedEventArgsWrapper e);
        }

        #endregion
        #endregion
    }
}
