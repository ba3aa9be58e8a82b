/*
 * Bundles a provider id, a from/to date pair held as ints and an occupancy char array into one
 * object whose values can only be set through the constructor.
 */
namespace de.syriRia.Terminplaner.TerMed
{
    public class AusnahmeBeiTerMedÜbermittelnThreadParams
    {
        public int BehandlerIdMO { get; private set; }
        public int DatumVon { get; private set; }
        public int DatumBis { get; private set; }
        public char[] Belegung { get; private set; }

        public AusnahmeBeiTerMedÜbermittelnThreadParams(int behandlerIdMO, int datumVon, int datumBis, char[] belegung)
        {
            BehandlerIdMO = behandlerIdMO;
            DatumVon = datumVon;
            DatumBis = datumBis;
            Belegung = belegung;
        }
    }
}
