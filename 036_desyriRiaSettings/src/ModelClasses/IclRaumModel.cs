/*
 * Settable record with an int RaumID, string names, a geloescht flag, int giltab and giltbis, and
 * a nested Ausfuehrung beside its int AusfuehrungPointer.
 */
using de.syriRia.Settings.ModelClasses;

namespace de.syriRia.Settings.ModelClasses
{
    public interface IclRaumModel
    {
        IclAusfuehrungModel Ausfuehrung { get; set; }
        int AusfuehrungPointer { get; set; }
        bool geloescht { get; set; }
        int giltab { get; set; }
        int giltbis { get; set; }
        string Kurzbezeichnung { get; set; }
        string Name { get; set; }
        int RaumID { get; set; }
        string Reserve { get; set; }
        string TabellenName { get; set; }
    }
}
