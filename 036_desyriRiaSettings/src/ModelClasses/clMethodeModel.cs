/*
 * Plain settable record behind IclMethodeModel with no logic or validation. Durations and spacings
 * are stored as short or int values and the flags as bools, all independent of each other.
 * GesamtDauer is a stored value of its own and is not computed from Vorbereitung, Dauer or
 * Nachbehandlung.
 */
namespace de.syriRia.Settings.ModelClasses
{
    public class clMethodeModel : IclMethodeModel
    {
        #region Properties

        public bool SerienAbstandFix { get; set; }
        public bool geloescht { get; set; }
        public bool KombiMaster { get; set; }
        public string Notiz { get; set; }
        public short KombiRang { get; set; }
        public short KombiAbstand { get; set; }
        public short Anzahl { get; set; }
        public short AbstandTage { get; set; }
        public short AnzproQuartal { get; set; }
        public short AssiNachbehandlung { get; set; }
        public bool HausBesuch { get; set; }
        public bool SerienTermin { get; set; }
        public bool ArztNachbehandlung { get; set; }
        public bool PatNachbehandlung { get; set; }
        public bool AssiDauer { get; set; }
        public bool ArztDauer { get; set; }
        public bool PatDauer { get; set; }
        public short AssiVorbereitung { get; set; }
        public short ArztVorbereitung { get; set; }
        public bool PatVorbereitung { get; set; }
        /// <summary>
        /// AusfuehrungPointer and Ausfuehrung are set separately; assigning one neither loads nor
        /// updates the other.
        /// </summary>
        public int AusfuehrungPointer { get; set; }
        public IclAusfuehrungModel Ausfuehrung { get; set; }
        public short Nachbehandlung { get; set; }
        public short GesamtDauer { get; set; }
        public short Dauer { get; set; }
        public short Vorbereitung { get; set; }
        public string Kuerzel { get; set; }
        public string TabellenName { get; set; }
        public string Name { get; set; }
        public int MethodenId { get; set; }
        public int Farbe { get; set; }
        /// <summary>
        /// MinAbstand and MaxAbstand are not checked against each other.
        /// </summary>
        public int MinAbstand { get; set; }
        public int MaxAbstand { get; set; }
        public int PraxAnzTag { get; set; }
        /// <summary>
        /// giltab and giltbis are plain ints; nothing here checks that giltab is not greater than
        /// giltbis.
        /// </summary>
        public int giltab { get; set; }
        public int giltbis { get; set; }
        public int wievielte { get; set; }
        public int PraxAnzQuartal { get; set; }
        public string ArtMethode { get; set; }

        #endregion Properties
    }
}
