/*
 * Settable record reached through IclBelegteTermineModel.BelNewTerminMaster, mixing bool flags,
 * strings, int members and a few shorts such as Ankunft, EndeBehandlung and PatArt.
 */
namespace de.syriRia.Settings.ModelClasses
{
    public interface IclBelTermineMasterModel
    {
        bool Abbruch { get; set; }
        short Ankunft { get; set; }
        string ArtVergabe { get; set; }
        int Aufgerufen { get; set; }
        /// <summary>
        /// AufrufModus and CheckInModus are plain ints, not the enums of the same names; read them
        /// with a cast, and note that any int is accepted, including values that no member defines.
        /// </summary>
        int AufrufModus { get; set; }
        int BeginnBehandlung { get; set; }
        int BelegteTermineID { get; set; }
        int CheckInModus { get; set; }
        int Datum { get; set; }
        int DatumTerminAnlage { get; set; }
        int EMailVersendet { get; set; }
        short EndeBehandlung { get; set; }
        int EndePraxis { get; set; }
        int Flag { get; set; }
        bool geloescht { get; set; }
        int GeraeteID { get; set; }
        short GesamtBis { get; set; }
        short GesamtVon { get; set; }
        int MakroJoinId { get; set; }
        string MethodeArt { get; set; }
        int MethodeID { get; set; }
        short MethodeLfd { get; set; }
        int MethodeMaster { get; set; }
        string Notiz { get; set; }
        string NotizETerminal { get; set; }
        short PatArt { get; set; }
        /// <summary>
        /// PatVon and PatBis are ints here but shorts on IclBelegteTermineModel, so copying them
        /// across needs an explicit cast.
        /// </summary>
        int PatBis { get; set; }
        int PatientenId { get; set; }
        string PatName { get; set; }
        bool PatNotiz { get; set; }
        int PatVon { get; set; }
        int PlanId { get; set; }
        int RaumId { get; set; }
        bool RecallAusgefuehrt { get; set; }
        int SMSVersendet { get; set; }
        short SonderZeichen { get; set; }
        string StationTerminAnlage { get; set; }
        string TabellenName { get; set; }
        string UserTerminAnlage { get; set; }
    }
}
