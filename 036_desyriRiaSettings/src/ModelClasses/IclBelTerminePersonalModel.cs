/*
 * Settable record for one entry in the list held by IcolBelTerminePersonalModel; Behandler is a
 * short and the other numbers are ints.
 */
namespace de.syriRia.Settings.ModelClasses
{
    public interface IclBelTerminePersonalModel
    {
        string Art { get; set; }
        short Behandler { get; set; }
        int BTID { get; set; }
        int Datum { get; set; }
        int lfdNummer { get; set; }
        int PersonBis { get; set; }
        int PersonId { get; set; }
        int PersonVon { get; set; }
        string TabellenName { get; set; }
    }
}
