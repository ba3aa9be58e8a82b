/*
 * Event argument that carries a credit summary, an error message, or both; the constructor fixes
 * both values and they cannot be changed afterwards.
 */
using System;
using System.Security.Cryptography;
using System.Net.Http;
using de.syriRia.Settings.Esendex.JsonObjects;
using de.syriRia.Settings.Esendex;

namespace de.syriRia.Settings.SMS
{
    public class RemainingSMSEventArgs : EventArgs
    {
        public RemainingEsendexCreditsInfo RemainingCreditsInfo { get; private set; }
        public string Error { get; private set; }

        /// <summary>
        /// Success is derived, not stored: a null or empty error counts as success, even when the
        /// credit info is null.
        /// </summary>
        public bool Success { get { return string.IsNullOrEmpty(Error); } }

        public RemainingSMSEventArgs(RemainingEsendexCreditsInfo total, string error)
        {
            RemainingCreditsInfo = total;
            Error = error;
        }
    }
}
