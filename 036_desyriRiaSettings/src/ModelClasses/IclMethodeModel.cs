/*
 * Settable record with numeric limits, bool flags, int members giltab and giltbis, and a nested
 * Ausfuehrung object. Ausfuehrung sits next to the int AusfuehrungPointer, and nothing here keeps
 * the two consistent.
 */
using de.syriRia.Settings.ModelClasses;

namespace de.syriRia.Settings.ModelClasses
{
    public interface IclMethodeModel
    {
        short AbstandTage { get; set; }
        short Anzahl { get; set; }
        short AnzproQuartal { get; set; }
        string ArtMethode { get; set; }
        /// <summary>
        /// The Arzt, Assi and Pat members mix types: ArztDauer is a bool but ArztVorbereitung a
        /// short, and AssiDauer is a bool but AssiNachbehandlung and AssiVorbereitung are shorts.
        /// All three Pat members are bools.
        /// </summary>
        bool ArztDauer { get; set; }
        bool ArztNachbehandlung { get; set; }
        short ArztVorbereitung { get; set; }
        bool AssiDauer { get; set; }
        short AssiNachbehandlung { get; set; }
        short AssiVorbereitung { get; set; }
        IclAusfuehrungModel Ausfuehrung { get; set; }
        int AusfuehrungPointer { get; set; }
        short Dauer { get; set; }
        int Farbe { get; set; }
        bool geloescht { get; set; }
        short GesamtDauer { get; set; }
        int giltab { get; set; }
        int giltbis { get; set; }
        bool HausBesuch { get; set; }
        short KombiAbstand { get; set; }
        bool KombiMaster { get; set; }
        short KombiRang { get; set; }
        string Kuerzel { get; set; }
        /// <summary>
        /// MinAbstand and MaxAbstand are ints, while AbstandTage and KombiAbstand are shorts.
        /// </summary>
        int MaxAbstand { get; set; }
        int MethodenId { get; set; }
        int MinAbstand { get; set; }
        short Nachbehandlung { get; set; }
        string Name { get; set; }
        string Notiz { get; set; }
        bool PatDauer { get; set; }
        bool PatNachbehandlung { get; set; }
        bool PatVorbereitung { get; set; }
        int PraxAnzQuartal { get; set; }
        int PraxAnzTag { get; set; }
        bool SerienAbstandFix { get; set; }
        bool SerienTermin { get; set; }
        string TabellenName { get; set; }
        short Vorbereitung { get; set; }
        int wievielte { get; set; }
    }
}
