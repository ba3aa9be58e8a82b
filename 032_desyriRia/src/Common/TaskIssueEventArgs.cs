/*
 * Event data for a task report: an issue kind, a message, an optional value, a progress number and
 * whether cancelling is offered. The shorter constructors chain into the five-argument one.
 */
using System;

namespace de.syriRia.Common {
    public class TaskIssueEventArgs : EventArgs {
        #region class fields
        private TaskIssue mIssue;
        private string mMessage;
        private object mValue;
        private bool mCanCancel;
        private int mProgress;
        #endregion

        #region properties
        public TaskIssue Issue {
            get { return mIssue; }
            set { mIssue = value; }
        }
        public string Message {
            get { return mMessage; }
            set { mMessage = value; }
        }
        public object Value {
            get { return mValue; }
            set { mValue = value; }
        }
        public bool CanCancel {
            get { return mCanCancel; }
            set { mCanCancel = value; }
        }
        public int Progress {
            get { return mProgress; }
            set { mProgress = value; }
        }
        #endregion

        /// <summary>
        /// Progress report only: Issue is Progress, while Value stays null and CanCancel stays
        /// false from the field defaults.
        /// </summary>
        public TaskIssueEventArgs(string message, int progress) {
            this.Issue = TaskIssue.Progress;
            this.Message = message;
            this.Progress = progress;
        }
        /// <summary>
        /// Progress is passed as 0.
        /// </summary>
        public TaskIssueEventArgs(TaskIssue issue, string message, object value, bool canCancel) : this(issue, message, 0, value, canCancel) { }

        public TaskIssueEventArgs(TaskIssue issue, string message, int progress, object value, bool canCancel) {
            this.Issue = issue;
            this.Message = message;
            this.Progress = progress;
            this.Value = value;
            this.CanCancel = canCancel;
        }

        /// <summary>
        /// Chains through the four-argument form, so Value is null and Progress is 0.
        /// </summary>
        public TaskIssueEventArgs(TaskIssue issue, string message, bool canCancel) : this(issue, message, null, canCancel) { }

    }
}
