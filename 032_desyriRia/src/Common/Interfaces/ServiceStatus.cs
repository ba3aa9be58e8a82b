/*
 * Immutable status report: a ServiceStatusConst code plus an optional message, both fixed at
 * construction and exposed read-only through IServiceStatus.
 */
using System;

namespace de.syriRia.Common.Interfaces
{
    public class ServiceStatus : IServiceStatus
    {
        #region [ Member Variables ]
        private ServiceStatusConst mStatus;
        private String mStatusMessage;
        #endregion

        #region [ Construction ]
        /// <summary>
        /// Without a message argument, StatusMessage returns null.
        /// </summary>
        public ServiceStatus(ServiceStatusConst status)
        {
            mStatus = status;
        }
        public ServiceStatus(ServiceStatusConst status, String statusMessage)
        {
            mStatus = status;
            mStatusMessage = statusMessage;
        }

        #endregion


        #region IServiceStatus Members

        public ServiceStatusConst Status
        {
            get { return mStatus; }
        }

        public String StatusMessage
        {
            get { return mStatusMessage; }
        }
        #endregion
    }
}
