/*
 * Queries the remaining prepaid SMS credits over HTTP and reports the result through an event.
 * QueryCreditsWebClientAsync stores the account reference and starts an asynchronous download with
 * network credentials. The completion handler deserializes the JSON and reduces it to total,
 * shared and account figures. It then raises PrepayCreditsInfoDownloaded with either that result
 * or the error.
 */
using de.syriRia.Settings.Esendex;
using de.syriRia.Settings.Esendex.JsonObjects;
using Newtonsoft.Json;
using System;
using System.Linq;
using System.Net;
using System.Text;

namespace de.syriRia.Terminplaner.SMS
{
    public class EsendexWebClient
    {
        const string GetCreditsUri = "https://admin.api.esendex.com/v1.0/credits";
        const string CreateSessionUri = "https://api.esendex.com/v1.0/session/constructor";

        public event EventHandler<PrepayCreditsInfoEventArgs> PrepayCreditsInfoDownloaded;
        /// <summary>
        /// Set by each query and read in the completion handler. A second query started before the
        /// first completes changes the reference that the first result uses.
        /// </summary>
        private string mAccountRef;


        public void QueryCreditsWebClientAsync(string user, string pwd, string accountRef)
        {
            mAccountRef = accountRef;
            using (WebClient client = new WebClient())
            {
                client.Credentials = new NetworkCredential(user, pwd);
                client.DownloadDataCompleted += WebClient_DownloadDataCompleted;
                client.DownloadDataAsync(new Uri(GetCreditsUri));
            }
        }

        #region private
        /// <summary>
        /// The event is raised after both success and failure. A download error or a parse failure
        /// is passed on as Error with a null result, so subscribers check Success.
        /// </summary>
        private void WebClient_DownloadDataCompleted(object sender, DownloadDataCompletedEventArgs e)
        {
            RemainingEsendexCreditsInfo remainingCreditsInfo = null;
            Exception error = null;
            try
            {
                error = e.Error;
                if (e.Error == null)
                {
                    var prepayInfo = JsonConvert.DeserializeObject<PrepayCreditsInfo>(Encoding.Default.GetString(e.Result));
                    remainingCreditsInfo = CreateRemainingCreditsInfo(prepayInfo);
                }
            }
            catch (Exception ex)
            {
                error = ex;
            }
            OnPrepayCreditsInfoDownloaded(remainingCreditsInfo, error);
        }

        /// <summary>
        /// Total is the overall figure. The shared figure comes from the first pool allocated to
        /// "Shared", and the account figure from the first pool allocated to the stored reference;
        /// each is 0 when no pool matches.
        /// </summary>
        private RemainingEsendexCreditsInfo CreateRemainingCreditsInfo(PrepayCreditsInfo prepayInfo)
        {
            int total = prepayInfo.Total;
            int shared = 0;
            int accountReference = 0;
            var sharedPool = (from PrepayCredit a in prepayInfo.PrepayCredits
                              where a.AllocatedTo == "Shared"
                              select a).FirstOrDefault();
            if (sharedPool != null)
                shared = sharedPool.Total;

            var accountReferencePool = (from PrepayCredit a in prepayInfo.PrepayCredits
                                        where a.AllocatedTo == mAccountRef
                                        select a).FirstOrDefault();
            if (accountReferencePool != null)
                accountReference = accountReferencePool.Total;

            return new RemainingEsendexCreditsInfo(mAccountRef, total, shared, accountReference);
        }

        protected void OnPrepayCreditsInfoDownloaded(RemainingEsendexCreditsInfo remainingCreditsInfo, Exception error)
        {
            PrepayCreditsInfoDownloaded?.Invoke(this, new PrepayCreditsInfoEventArgs(remainingCreditsInfo, error));
        }
        #endregion
    }

    public class PrepayCreditsInfoEventArgs : EventArgs
    {
        public RemainingEsendexCreditsInfo RemainingCreditsInfo { get; private set; }
        public Exception Error { get; private set; }

        /// <summary>
        /// When this client raises the event, a true Success means RemainingCreditsInfo is set.
        /// </summary>
        public bool Success { get { return Error == null; } }

        public PrepayCreditsInfoEventArgs(RemainingEsendexCreditsInfo info, System.Exception error)
        {
            RemainingCreditsInfo = info;
            Error = error;
        }
    }
}
