/*
 * Keeps the online-appointment sync state in an XML file through EMailHelper. Each change reloads
 * the file, sets one property and saves it again under a static lock, so concurrent updates in
 * this process keep each other's fields. Reads take the same lock. When LadeXml returns null, a
 * fresh default status is used.
 */
using System;
using System.Data.SqlClient;
using de.syriRia.Net;
using de.syriRia.Settings;
using de.syriRia.Terminplaner.Terminland;

namespace de.syriRia.Terminplaner
{
    /// <summary>
    /// Stand der Online-Termin-Synchronisation (Matching, Hinweis an die Clients, letzter erfolgreicher Abgleich, zuletzt
    /// übermittelter Termin); gehalten in OnlineSyncStatus.xml im Programmordner.
    /// </summary>
    public class SyncStatus
    {
        private const string StatusFile = "OnlineSyncStatus.xml";
        /// <summary>
        /// A single lock shared by all callers. It orders access within this process only.
        /// </summary>
        private static readonly object mLock = new object();

        public OnlineMatchingStatus MatchingStatus { get; set; }
        public OnlineTermineClientInfoStatus ClientInfoStatus { get; set; }
        /// <summary>
        /// Stored as text in the format dd.MM.yyyy HH:mm:ss, or empty until the first successful
        /// sync.
        /// </summary>
        public string LetzterErfolgreicherSync { get; set; } = "";
        public int LetzteBelTermineMasterId { get; set; }

        public static SyncStatus ReadSyncStatus(SqlConnection connection, dalvoTo.claaTerminvergabe masterDatabase)
        {
            lock (mLock)
                return EMailHelper.LadeXml<SyncStatus>(StatusFile) ?? new SyncStatus();
        }

        /// <summary>
        /// Without the reload, a change would overwrite fields that other callers saved since the
        /// last read.
        /// </summary>
        private static void Ändern(Action<SyncStatus> änderung)
        {
            lock (mLock)
            {
                var status = EMailHelper.LadeXml<SyncStatus>(StatusFile) ?? new SyncStatus();
                änderung(status);
                EMailHelper.SpeichereXml(StatusFile, status);
            }
        }

        public static void UpdateClientInfo(SqlConnection conn, dalvoTo.claaTerminvergabe masterDatabase, OnlineTermineClientInfoStatus info, SendToClientHandler sendToClient)
        {
            Ändern(s => s.ClientInfoStatus = info);
            // Clients are told the new value, as its enum name, only after it has been saved.
            sendToClient?.Invoke(EnmServerToClientAction.TLSyncOnlineTermineClientInfo, new[] { info.ToString() });
        }

        public static void UpdateClientInfo(string connectionString, dalvoTo.claaTerminvergabe masterDatabase, OnlineTermineClientInfoStatus info, SendToClientHandler sendToClient)
        {
            // Forwards with a null connection, and the status handling is the same.
            UpdateClientInfo((SqlConnection)null, masterDatabase, info, sendToClient);
        }

        public static void UpdateMatchingStatus(SqlConnection conn, dalvoTo.claaTerminvergabe masterDatabase, OnlineMatchingStatus status)
        {
            Ändern(s => s.MatchingStatus = status);
        }

        public static void LetzteerfolgreichenSyncEintragen(SqlConnection sqlConn, dalvoTo.claaTerminvergabe masterDatabase, TLCommandResult result, DateTime zeitpunkt)
        {
            // Only Success is recorded, so a failed sync keeps the time of the last successful
            // one.
            if (result == TLCommandResult.Success)
                Ändern(s => s.LetzterErfolgreicherSync = zeitpunkt.ToString("dd.MM.yyyy HH:mm:ss"));
        }

        public static void LetzteBelTerminMasterIdEintragen(SqlConnection sqlConn, int maxBelTermineId)
        {
            // Overwrites the stored id unconditionally. LetzteBelTerminMasterIdAktualisierenIf
            // calls this only when the id is larger.
            Ändern(s => s.LetzteBelTermineMasterId = maxBelTermineId);
        }
    }
}
