/*
 * Settable record that ties together three nested models next to its own flat fields: the personal
 * list through BelNewPersonal, the master record through BelNewTerminMaster and the patient
 * through Patient.
 */
namespace de.syriRia.Settings.ModelClasses
{
    public interface IclBelegteTermineModel
    {
        bool Abbruch { get; set; }
        short AnfangBehandlung { get; set; }
        short Ankunft { get; set; }
        short ArztBis { get; set; }
        short ArztVon { get; set; }
        short Assi1Bis { get; set; }
        /// <summary>
        /// Assi1Von and Assi2Von are ints while their Bis counterparts are shorts, so values can't
        /// move from a Von to a Bis member without a cast.
        /// </summary>
        int Assi1Von { get; set; }
        short Assi2Bis { get; set; }
        int Assi2Von { get; set; }
        int AssistenzID { get; set; }
        int BelegteTermineID { get; set; }
        IcolBelTerminePersonalModel BelNewPersonal { get; set; }
        IclBelTermineMasterModel BelNewTerminMaster { get; set; }
        int Datum { get; set; }
        short EndeBehandlung { get; set; }
        int FreieTerminId { get; set; }
        int GeraeteID { get; set; }
        short GesamtBis { get; set; }
        short GesamtVon { get; set; }
        string KombMasterId { get; set; }
        int MakroJoinId { get; set; }
        int MethodeID { get; set; }
        string NachrichtETerminal { get; set; }
        string Notiz { get; set; }
        short PatBis { get; set; }
        IclPatientModel Patient { get; set; }
        /// <summary>
        /// PatientenId sits beside the nested Patient object, and the interface doesn't keep the
        /// two consistent.
        /// </summary>
        int PatientenId { get; set; }
        string PatName { get; set; }
        short PatVon { get; set; }
        int PersonID { get; set; }
        int PlanID { get; set; }
        int RaumID { get; set; }
        string TabellenName { get; set; }
    }
}
