/*
 * Plain data holders for the online appointment sync: event argument classes that carry a matching
 * status, an ID mapping list, status containers or a progress report, plus parameter and result
 * objects passed between sync steps. They hold no logic beyond storing their values, except the
 * derived test flag in TLSyncParams.
 */
using System;
using System.Collections.Generic;

using de.syriRia.Settings;
using de.syriRia.Settings.Terminland;

namespace de.syriRia.Terminplaner.Terminland
{
    public class OnlineMatchingStatusAktualisierenEventArgs : EventArgs
    {
        public OnlineMatchingStatus Status;

        public OnlineMatchingStatusAktualisierenEventArgs(OnlineMatchingStatus status)
        {
            Status = status;
        }
    }

    public class OnlineTermineAutomatischSpeichernEventArgs : EventArgs
    {
        /// <summary>
        /// Has no constructor; the list stays null until a caller sets it.
        /// </summary>
        public List<TLTerminIDMapping> TL_MO_TermineIDs { get; set; }
    }

    public class TerminStatusAktualisierenEventArgs : EventArgs
    {
        public List<TLTerminStatusContainer> TerminePKs;

        public TerminStatusAktualisierenEventArgs(List<TLTerminStatusContainer> terminePKs)
        {
            TerminePKs = terminePKs;
        }
    }

    /// <summary>
    /// All four values are public fields set by the constructor, and callers may change them
    /// afterwards.
    /// </summary>
    public class TLSyncProgressEventArgs : EventArgs
    {
        public string Status;

        public bool SyncCompleted;

        public string Origin;

        public string Error;

        public TLSyncProgressEventArgs(string status, bool syncCompleted, string origin, string error)
        {
            Status = status;
            SyncCompleted = syncCompleted;
            Origin = origin;
            Error = error;
        }
    }

    /// <summary>
    /// Bundles a connection string, an appointment list and a SendToClientHandler; private setters
    /// fix them at construction, but the list is passed by reference, so changes made by either
    /// side are seen by both.
    /// </summary>
    public class DBHelperThreadParams
    {
        private string mConnectionString;

        private List<TLVEvent> mOnlineTermine;

        private SendToClientHandler mSendToClient;

        public DBHelperThreadParams(string connStr, List<TLVEvent> onlineTermine, SendToClientHandler sendToClient)
        {
            ConnectionString = connStr;
            OnlineTermine = onlineTermine;
            SendToClient = sendToClient;
        }

        public SendToClientHandler SendToClient
        {
            get { return mSendToClient; }
            private set { mSendToClient = value; }
        }

        public List<TLVEvent> OnlineTermine
        {
            get { return mOnlineTermine; }
            private set { mOnlineTermine = value; }
        }

        public string ConnectionString
        {
            get { return mConnectionString; }
            private set { mConnectionString = value; }
        }
    }

    /// <summary>
    /// Both values are fixed by the constructor through private setters.
    /// </summary>
    public class MethodAttributeInfo
    {
        public string SourceID { get; private set; }
        public string Title { get; private set; }
        public MethodAttributeInfo(string sourceID, string title)
        {
            SourceID = sourceID;
            Title = title;
        }
    }

    public class TLSyncParams
    {
        public string SQLConnectionString { get; private set; }

        public bool NurTermineAbholen { get; private set; }

        public dalvoTo.claaTerminvergabe Log { get; private set; }

        /// <summary>
        /// Derived, not stored: it is true exactly when SettingsNurZumTesten holds a non-null pack,
        /// so assigning that property is what switches this flag on.
        /// </summary>
        public bool NurTLSyncTesten { get { return SettingsNurZumTesten != null; } }
        public TLSettingsPack SettingsNurZumTesten { get; set; }

        /// <summary>
        /// The two-argument form passes false for NurTermineAbholen.
        /// </summary>
        public TLSyncParams(string sqlConnectionString, dalvoTo.claaTerminvergabe log)
            : this(sqlConnectionString, log, false)
        { }

        public TLSyncParams(string sqlConnectionString, dalvoTo.claaTerminvergabe log, bool nurTermineAbholen)
        {
            this.SQLConnectionString = sqlConnectionString;
            this.Log = log;
            this.NurTermineAbholen = nurTermineAbholen;
        }
    }

    public class AntwortAuswertung
    {
        /// <summary>
        /// The constructor sets only the first two flags; SlowSyncBerücksichtigen stays false and
        /// OnlineTermine stays null until assigned.
        /// </summary>
        public AntwortAuswertung(bool antwortEntsprichtErwartung, bool sessionWurdeUnerwartetBeendet)
        {
            this.AntwortEntsprichtErwartung = antwortEntsprichtErwartung;
            this.SessionWurdeUnerwartetBeendet = sessionWurdeUnerwartetBeendet;
        }

        public bool AntwortEntsprichtErwartung;

        public bool SessionWurdeUnerwartetBeendet;

        public bool SlowSyncBerücksichtigen;

        public List<TLVEvent> OnlineTermine;
    }
}
