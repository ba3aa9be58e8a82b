/*
 * Event data that wraps one exception, set by the constructor and replaceable afterwards through
 * the Exception property.
 */
using System;

namespace de.syriRia.Common {
    public class ProcessAbortEventArgs : EventArgs {
        private Exception mException;
        public Exception Exception {
            get { return mException; }
            set { mException = value; }
        }
        public ProcessAbortEventArgs(Exception exception) {
            this.Exception = exception;
        }
    }
}
