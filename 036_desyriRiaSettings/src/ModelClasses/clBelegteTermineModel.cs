/*
 * Plain data holder behind IclBelegteTermineModel that combines scalar fields with nested models:
 * a list wrapper for personal entries, a master-entry model and a patient model. None of the
 * properties are initialised, so the nested models are null until assigned. No code in this class
 * keeps ids or times in step with each other.
 */
namespace de.syriRia.Settings.ModelClasses
{
    #region Klasse clBelegteTermineModel

    public class clBelegteTermineModel : IclBelegteTermineModel
    {
        #region Properties

        public short AnfangBehandlung { get; set; }
        public short Ankunft { get; set; }
        public short EndeBehandlung { get; set; }
        public bool Abbruch { get; set; }
        public IcolBelTerminePersonalModel BelNewPersonal { get; set; }
        /// <summary>
        /// Ankunft, EndeBehandlung, Abbruch, Notiz and GesamtVon/GesamtBis exist both here and on
        /// this master model; setting one copy leaves the other unchanged.
        /// </summary>
        public IclBelTermineMasterModel BelNewTerminMaster { get; set; }
        public IclPatientModel Patient { get; set; }
        public string NachrichtETerminal { get; set; }
        public string Notiz { get; set; }
        public string KombMasterId { get; set; }
        public int PlanID { get; set; }
        public int FreieTerminId { get; set; }
        public int MakroJoinId { get; set; }
        public int Assi2Von { get; set; }
        public short Assi2Bis { get; set; }
        public int BelegteTermineID { get; set; }
        public int MethodeID { get; set; }
        public int PersonID { get; set; }
        public int GeraeteID { get; set; }
        public int AssistenzID { get; set; }
        public string PatName { get; set; }
        public int RaumID { get; set; }
        public short GesamtVon { get; set; }
        public short GesamtBis { get; set; }
        public short ArztVon { get; set; }
        public short ArztBis { get; set; }
        public int Assi1Von { get; set; }
        public short Assi1Bis { get; set; }
        public int Datum { get; set; }
        /// <summary>
        /// PatientenId is separate from the Patient model; assigning either one does not update the
        /// other.
        /// </summary>
        public int PatientenId { get; set; }
        public short PatVon { get; set; }
        public short PatBis { get; set; }
        public string TabellenName { get; set; }

        #endregion Properties
    }

    #endregion Klasse clBelegteTermineModel
}
