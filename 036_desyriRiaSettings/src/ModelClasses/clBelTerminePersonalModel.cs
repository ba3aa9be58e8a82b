/*
 * Plain settable record behind IclBelTerminePersonalModel with no logic; PersonVon and PersonBis
 * are ints while Behandler is a short, and nothing checks their values.
 */
namespace de.syriRia.Settings.ModelClasses
{
    public class clBelTerminePersonalModel : IclBelTerminePersonalModel
    {
        #region Properties

        public int lfdNummer { get; set; }
        public int BTID { get; set; }
        public int Datum { get; set; }
        public int PersonVon { get; set; }
        public int PersonBis { get; set; }
        public string Art { get; set; }
        public short Behandler { get; set; }
        public int PersonId { get; set; }
        public string TabellenName { get; set; }

        #endregion Properties
    }
}
