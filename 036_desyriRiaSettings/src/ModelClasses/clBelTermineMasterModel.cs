/*
 * Flat data holder for one entry behind IclBelTermineMasterModel, with no logic. Every property is
 * an independent auto-property, so nothing checks ranges, order or consistency between fields.
 * Dates and times are plain numbers (Datum and DatumTerminAnlage as int, GesamtVon, GesamtBis and
 * Ankunft as short), so any conversion to DateTime has to be done by the code that reads them.
 */
namespace de.syriRia.Settings.ModelClasses
{
    public class clBelTermineMasterModel : IclBelTermineMasterModel
    {
        #region Properties

        public int BelegteTermineID { get; set; }
        public int Datum { get; set; }
        /// <summary>
        /// GesamtVon and GesamtBis are set separately, and nothing keeps GesamtVon at or below
        /// GesamtBis.
        /// </summary>
        public short GesamtVon { get; set; }
        public short GesamtBis { get; set; }
        public string MethodeArt { get; set; }
        public short MethodeLfd { get; set; }
        public int MethodeMaster { get; set; }
        /// <summary>
        /// MethodeID, GeraeteID, RaumId and PlanId are bare ids; no model objects are attached to
        /// this class.
        /// </summary>
        public int MethodeID { get; set; }
        public int Flag { get; set; }
        public int GeraeteID { get; set; }
        public int RaumId { get; set; }
        public int PlanId { get; set; }
        public int MakroJoinId { get; set; }
        public string ArtVergabe { get; set; }
        public int PatientenId { get; set; }
        public int PatVon { get; set; }
        public int PatBis { get; set; }
        public string PatName { get; set; }
        public string Notiz { get; set; }
        public short Ankunft { get; set; }
        public short EndeBehandlung { get; set; }
        public bool Abbruch { get; set; }
        public bool geloescht { get; set; }
        public int DatumTerminAnlage { get; set; }
        public string StationTerminAnlage { get; set; }
        public string UserTerminAnlage { get; set; }
        public bool PatNotiz { get; set; }
        public short PatArt { get; set; }
        public int BeginnBehandlung { get; set; }
        public int EndePraxis { get; set; }
        public bool RecallAusgefuehrt { get; set; }
        public short SonderZeichen { get; set; }
        public string TabellenName { get; set; }
        /// <summary>
        /// SMSVersendet, EMailVersendet and Aufgerufen are ints, not bools, so each can hold more
        /// than two states.
        /// </summary>
        public int SMSVersendet { get; set; }
        public int EMailVersendet { get; set; }
        public int Aufgerufen { get; set; }
        public int CheckInModus { get; set; }
        public int AufrufModus { get; set; }
        public string NotizETerminal { get; set; }

        #endregion Properties
    }
}
