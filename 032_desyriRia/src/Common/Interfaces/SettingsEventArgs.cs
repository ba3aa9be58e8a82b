/*
 * Event data reporting an outcome, where Success is true exactly when no exception is stored.
 */
using System;

namespace de.syriRia.Common.Interfaces
{
    public class SettingsEventArgs:EventArgs
    {
        private Exception mException;
        public SettingsEventArgs()
        {
		
        }
        public SettingsEventArgs(Exception ex)
        {
            Exception = ex;
        }

        public Exception Exception
        {
            get { return mException; }
            private set { mException = value; }
        }
        /// <summary>
        /// Passing null to the exception constructor also counts as success.
        /// </summary>
        public Boolean Success { get { return Exception == null; } }

    }
}
