/*
 * Enumerations shared across the settings library: modes, statuses, report kinds and command
 * codes. Every member except those of ETerminalLicenceType gets an implicit value counting up from
 * 0 in declaration order. Reordering or inserting a member therefore renumbers all the members
 * after it. That matters wherever the numeric value leaves the enum, as with the int and short
 * mode fields and parameters elsewhere in the library.
 */
using System;

namespace de.syriRia.Settings
{
    /// <summary>
    /// SmartTV is 0 and SMS is 1; ITerminService.CheckinInternal takes the mode as a short, so
    /// callers cast these values.
    /// </summary>
    public enum AufrufModus
    {
        SmartTV,
        SMS
    }

    /// <summary>
    /// AllowETerminal is 0, ForceReception 1 and Touchscreen 2;
    /// IclBelTermineMasterModel.CheckInModus is a plain int, so it can hold numbers outside these
    /// three.
    /// </summary>
    public enum CheckInModus
    {
        AllowETerminal,
        ForceReception,
        // used by 030 (scheduler server)
        Touchscreen
    }

    public enum EMailReportType
    {
        VersaeumteTermine,
        Alle
    }

    /// <summary>
    /// Bit flags, combined with |: ETerminal | ETerminalSMSAufruf gives 5, and all four licence
    /// bits together give 15. Each named bit must stay a distinct power of two so that combinations
    /// can be tested separately.
    /// </summary>
    [Flags]
    public enum ETerminalLicenceType
    {
        /// <summary>
        /// Zero means no bit is set; HasFlag(NoLicense) is true for every value, so test for this
        /// case with == instead.
        /// </summary>
        NoLicense = 0,
        ETerminal = 1,
        ETerminalSmartTVAufruf = 2,
        ETerminalSMSAufruf = 4,
        Wartebereich = 8
    }

    public enum MVZTyp
    {
        Kein,
        EinServiceProServer,
        MehrereServicesProServer
    }

    /// <summary>
    /// Members before the marker run from Login = 0 to Undefined = 9; the later ones continue at
    /// None = 10 through RestartAnstehend = 13.
    /// </summary>
    public enum NoLoginReason
    {
        Login,
        ShutDown,
        MergeDB,
        FreieTermineNeuBerechnen,
        Error,
        Backup,
        Restore,
        Auslagern,
        Admin,
        Undefined,
        // used by 030 (scheduler server)
        None,
        Msgbox,
        NoMDPlus,
        RestartAnstehend
    }

    public enum OnlineMatchingStatus
    {
        Unknown,
        Complete,
        Required
    }

    public enum OnlineTerminModus
    {
        NichtAktiv,
        Dociit,
        Terminland,
        TerMed,
        // used by 030 (scheduler server)
        OnlineTerminvergabe,
        TerMed1_1_0,
        Terminservice
    }

    public enum OnlineTermineClientInfoStatus
    {
        KeineNeuenTermine,
        NeueTermineClientNochNichtZurKenntnisGenommen,
        NeueTermineClientHatZurKenntnisGenommen,
        // used by 030 (scheduler server)
        KeineOnlineTermine,
        KeineTerminlandTermine,
        TerminlandTermineAnwendenAlsConfRemind,
        Vorliegend
    }

    /// <summary>
    /// Ausstehend is 0, so an unset field of this type reads as Ausstehend.
    /// </summary>
    public enum PatientWarteStatus
    {
        Ausstehend,
        AnkunftBestätigt,
        AnkunftBestätigtWeiterMitSMSAufruf,
        InBehandlung,
        BehandlungBeendet,
        BehandlungAbgebrochen,
        Versäumt
    }

    public enum SMSReportType
    {
        ErfolgreichVersendet,
        Fehlgeschlagen,
        Alle
    }

    public enum SettingsAktion
    {
        Keine,
        In_Bearbeitung
    }

    public enum SettingsArt
    {
        EMailSettings,
        SMSSettings,
        OnlineTerminvergabeSettings,
        TerminlandSettings
    }

    public enum TLSyncErgebnis
    {
        TLSyncNichtAusgeführt,
        TLSyncErfolgreichGestartet,
        TLSyncBlockiert,
        // used by 030 (scheduler server)
        Ok,
        FehlgeschlagenAlldayNichts
    }

    public enum TLTerminCommand
    {
        Add,
        Delete,
        Replace,
        // used by 030 (scheduler server)
        None
    }

    public enum TLTerminStatus
    {
        Unknown,
        Booked,
        Requested,
        ClientCanceled,
        ProviderCanceled,
        Deleted,
        // used by 030 (scheduler server)
        ACCEPTED,
        Aktiv,
        AngefragtNichtNeu,
        Cancelled,
        Init,
        Storniert,
        Unavailable,
        Unconfirmed,
        gueltig,
        storno_bestaetigt
    }

    public enum TerminlandBlockierAktion
    {
        Nicht_Blockiert,
        Unbekannt,
        Benutzer_Nimmt_Einstellungen_Vor,
        Benutzer_Verwaltet_Online_Termine,
        // used by 030 (scheduler server)
        InfoDialog,
        MedistarMO
    }

    public enum TerminlandCmd
    {
        Unknown,
        Alert,
        Map,
        Replace,
        // used by 030 (scheduler server)
        SesStart
    }

    public enum TerminlandTerminStatus
    {
        Unbekannt,
        Liegt_Vor,
        Abgespeichert_In_MO,
        Gelöscht_In_MO,
        Bestätigt_Bei_TL,
        Storniert_Durch_MO,
        Abgespeichert_In_MO_Anfrage,
        // used by 030 (scheduler server)
        AngefragtVonDoctolib,
        Beantwortet,
        ErfolgreichEingetragen,
        Gebucht,
        Hinzugefuegt,
        ImDokMSynchronisiert,
        Neu,
        Nichtbestätigt,
        OnlineTerminZuBestätigen,
        Storniert,
        TerminBeiMedPraxisBestätigtOnlineFrnApp,
        TerminBeiMedPraxisStorniert,
        ToTerminlandÜbertragen,
        Verweigert,
        gelöscht,
        gueltig
    }

    public enum WartezimmerFilter
    {
        NochZuBehandelnde,
        AnwesendeWBundLäufer,
        AnwesendeWB,
        AnwesendeLäufer,
        InBehandlung,
        Versäumte,
        Ausstehende,
        Abgebrochene,
        Behandelte,
        NichtAbgeschlossene,
        Alle
    }

    public enum extPatientAction
    {
        None,
        AlternativeSendDirection_Reception,
        // used by 030 (scheduler server)
        CheckIn
    }
}
