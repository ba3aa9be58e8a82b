namespace de.syriRia.Net
{
    /// <summary>
    /// Aktionen für die ServerToClientEventArgs
    /// </summary>
    public enum EnmServerToClientAction
    {
        /// <summary>
        /// The members after Undefined take consecutive implicit values. Inserting or reordering a
        /// member shifts the number of every later member, so new actions belong at the end.
        /// </summary>
        Undefined = 0,

        /// <summary>
        /// "MVZPRAXISDROP"
        /// </summary>
        DeleteMvzPraxis,

        /// <summary>
        /// "DISCONNECT"
        /// </summary>
        Disconnect,

        /// <summary>
        /// "DISCONNECTNOTICE"
        /// </summary>
        DisconnectNotice,

        DownloadPraxisLogo,

        /// <summary>
        /// "TERMINDROP"
        /// </summary>
        LoescheTermin,

        /// <summary>
        /// "LAUFZETTELDROP"
        /// </summary>
        LaufzettelLoesche,

        /// <summary>
        /// "LAUFZETTELREFRESH"
        /// </summary>
        LaufzettelRefresh,

        /// <summary>
        /// "MVZACCESSIBLE"
        /// </summary>
        MVZAccessible,

        ServerInfo,

        /// <summary>
        /// "SERVERNOTICE:
        /// </summary>
        ServerNotice,

        /// <summary>
        /// "MVZPRAXISSAVE"
        /// </summary>
        SpeichereMvzPraxis,

        /// <summary>
        /// "TERMINREFRESH"
        /// </summary>
        RefreshTermin,

        /// <summary>
        /// "TERMINEREFRESH"
        /// </summary>
        RefreshTermine,

        /// <summary>
        /// "AUSNAHMENREFRESH"
        /// </summary>
        RefreshAusnahmen,

        /// <summary>
        /// "PATIENTREFRESH"
        /// </summary>
        RefreshPatient,

        /// <summary>
        /// "SYSTEMBACKUPREFRESH"
        /// </summary>
        RefreshSystemBackup,

        /// <summary>
        /// "MVZPRAXENREFRESH"
        /// </summary>
        RefreshMvzPraxen,

        /// <summary>
        /// "MVZPRAXENREFRESHONLINE"
        /// </summary>
        RefreshMvzPraxenOnline,

        /// <summary>
        /// "MVZPRAXISONLINEREGISTER"
        /// </summary>
        RegisterMvzPraxisOnline,

        /// <summary>
        /// "MVZPRAXISONLINEDELETE"
        /// </summary>
        UnregisterMvzPraxisOnline,

        /// <summary>
        /// "MERGEDB"
        /// </summary>
        MergeDB,

        /// <summary>
        /// "MERGEDBENDED"
        /// </summary>
        MergeDBEnded,

        /// <summary>
        /// "TLSYNCCOMPLETED"
        /// </summary>
        TLSyncCompleted,

        /// <summary>
        /// "CHECKPRACTICEEMAILACCOUNT"
        /// </summary>
        CheckPracticeEMailAccount,

        /// <summary>
        /// "TLSLOWSYNCPROGRESS"
        /// </summary>
        TLSlowSyncProgress,

        /// <summary>
        /// "TLSYNCITERMINECLIENTINFO"
        /// </summary>
        TLSyncOnlineTermineClientInfo,

        TLOnlineTermineVerwaltenBlockieren,

        SMSSettingsBlockieren,

        /// <summary>
        /// SMSCommunicator reads six entries from Data for this action: status, reason, remaining,
        /// used, available, and a last text that it passes on as the error string.
        /// </summary>
        SMSRemainingSMS,

        /// <summary>
        /// Synchronisationsstatusinformationen fürden Laufzettel
        /// </summary>
        TerMedStatus,
        // used by 030 (scheduler server)
        AfterMergeDB,
        /// <summary>
        /// From here the members follow ordinal, case-sensitive alphabetical order, with lowercase
        /// names last. Placing a new member in its sorted position would renumber every member
        /// after it.
        /// </summary>
        Aktualisiere_Terminlandtermine_JSON,
        AusnahmeHinzugefügt,
        BeforeMergeDB,
        CONNECTTOMVZ,
        CloseMeInClientSeconds,
        DISCONNECTFROMMVZ,
        EnmSCA_MessageBox,
        EnmSCA_Refresh,
        EnmSCA_Restart,
        EnmSCA_StatusAnzeige,
        EvtTLOnlineTermineAbgleichenFinished,
        LaufzettelSpeichern,
        NEWPRAXISONLINE,
        OnPraxisDelete,
        QueryRemainingSMS,
        RecallAenderung,
        SENDMESSAGE,
        SMS_ReportGeändert,
        STAMMDATENGEAENDERT,
        ServerToClientAction_TerminListe,
        ShutdownClients,
        SingleParameter,
        TERMINEGEAENDERT,
        TERMINEGELOESCHT,
        TLSyncProgressResult,
        TerminBelegungBekanntgeben,
        TerminlandTermineWurdenGespeichert,
        TestTerMedEinstellungenResult,
        UpdateBackupInfo,
        WatcherMessage,
        actUpdateCurrentTermin,
        enmTestEMailDone,
        sendTerminSyncEinstellung_aktualisieren,
        titelbarsettings
    }
}
