/*
 * Holds the TerminlandSettings values that TerminlandSettingsHelper reads and writes: paths for
 * download, upload and filing, logging and slow-sync flags, a file prefix, a timeout, a system
 * name and the patient identification criterion. It has no logic of its own, and the read defaults
 * come from the helper, not from this class.
 */
using System;
using System.Data.SqlClient;
using System.Runtime.InteropServices;
using de.syriRia.Diagnostics;

namespace de.syriRia.Settings
{
    [Serializable]
    [ComVisible(true)]
    public class TerminlandSettings
    {
        /// <summary>
        /// A new instance starts with TimeoutSeconds 0, not this value.
        /// </summary>
        public const int DEFAULT_TIMEOUT_IN_SECONDS = 30;

        private string mUpload;
        private string mDownload;
        private bool mLog;
        private string mPraefix;
        private string mAblage;
        private bool mSlowSync;
        private int mTimeoutSeconds;
        
        private string mSystemname;

        private PatientenIdentifikationsKriteriumEnum mPatientenIdentifikationsKriterium;

        /// <summary>
        /// Stored in the database as its int value: NVG is 0 and NVGOrt is 1.
        /// </summary>
        public enum PatientenIdentifikationsKriteriumEnum
        {
            NVG,
            NVGOrt
        }

        #region Properties
        public string Upload
        {
            get { return mUpload; }
            set { mUpload = value; }
        }

        public string Download
        {
            get { return mDownload; }
            set { mDownload = value; }
        }

        public bool Log
        {
            get { return mLog; }
            set { mLog = value; }
        }

        public string Praefix
        {
            get { return mPraefix; }
            set { mPraefix = value; }
        }

        public string Ablage
        {
            get { return mAblage; }
            set { mAblage = value; }
        }

        public Boolean SlowSync
        {
            get { return mSlowSync; }
            set { mSlowSync = value; }
        }

        public Int32 TimeoutSeconds
        {
            get { return mTimeoutSeconds; }
            set { mTimeoutSeconds = value; }
        }

        public String Systemname
        {
            get { return mSystemname; }
            set { mSystemname = value; }
        }

        public PatientenIdentifikationsKriteriumEnum PatientenIdentifikationsKriterium
        {
            get { return mPatientenIdentifikationsKriterium; }
            set { mPatientenIdentifikationsKriterium = value; }
        }
        #endregion

        public TerminlandSettings() { }
    }
}
