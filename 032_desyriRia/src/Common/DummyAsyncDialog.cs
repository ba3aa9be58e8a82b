/*
 * Stands in for an async dialog when there is no real window. Title and info text are discarded,
 * progress reports do nothing, cancellation is never pending and the window handle is IntPtr.Zero.
 */
using System;
using System.Windows.Forms;

namespace de.syriRia.Common
{
    /// <summary>
    /// Dummy Implementierung einer interface IAsyncDialog
    /// </summary>
    public class DummyAsyncDialog : IAsyncDialog, IReportProgress, IWin32Window
    {
        #region IAsyncDialog Members
        /// <summary>
        /// Dummy
        /// </summary>
        public string Info
        {
            set { }
        }

        /// <summary>
        /// Dummy
        /// </summary>
        public string Title
        {
            set { }
        }

        /// <summary>
        /// False
        /// </summary>
        public bool CancelPending
        {
            // Always false, so work that polls this flag runs to its end.
            get { return false; }

        }
        #endregion

        #region IReportProgress Members

        public void ReportProgress(int percentage, object userData)
        {
            
        }

        public IntPtr Handle
        {
            get { return IntPtr.Zero; }
        }

        #endregion   
    }
}
