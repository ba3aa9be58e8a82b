/*
 * Five cases numbered 0 to 4, with Disjunkt first.
 */
namespace de.syriRia.Settings.TerMed.MOTerminBereiche
{
    public enum LageBeziehungZweierBereiche
    {
        Disjunkt, ÜberlapptOben, LiegtInnerhalb, ÜberlapptObenUndUnten, ÜberlapptUnten
    }
}
