/*
 * Carries four inputs for handling a deletion or cancellation in public, writable fields: the
 * booked appointment, whether it was moved, the id it had after moving, and the
 * IstStornoVonTerminland flag.
 */
using dalvoTo;

namespace de.syriRia.Terminplaner.TerMed
{
    public class BehandleLöschungOderStornoParams
    {
        public clBelegteTermine BelTermin;
        public bool Umgelegt;
        public int BelterminIdNachUmlegung;
        public bool IstStornoVonTerminland;

        public BehandleLöschungOderStornoParams(clBelegteTermine belTermin, bool umgelegt, int belterminIdNachUmlegung, bool istStornoVonTerminland)
        {
            BelTermin = belTermin;
            Umgelegt = umgelegt;
            BelterminIdNachUmlegung = belterminIdNachUmlegung;
            IstStornoVonTerminland = istStornoVonTerminland;
        }
    }
}
