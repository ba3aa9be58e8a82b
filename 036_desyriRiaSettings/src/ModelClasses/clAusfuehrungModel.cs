/*
 * Carries one row of settable values behind IclAusfuehrungModel, with no logic or checks: every
 * property starts at 0 or null and takes whatever is assigned. The seven day-named properties are
 * free strings, and Datum is a plain int rather than a DateTime.
 */
namespace de.syriRia.Settings.ModelClasses
{
    public class clAusfuehrungModel : IclAusfuehrungModel
    {
        #region Properties

        public int AusfuehrungId { get; set; }
        public int ZeilenId { get; set; }
        public short ArtTabelle { get; set; }
        public string TabellenName { get; set; }
        public string PlanName { get; set; }
        public string Montag { get; set; }
        public string Dienstag { get; set; }
        public string Mittwoch { get; set; }
        public string Donnerstag { get; set; }
        public string Freitag { get; set; }
        public string Samstag { get; set; }
        public string Sonntag { get; set; }
        public int Datum { get; set; }
        public int Dauer { get; set; }
        public int BlockIndex { get; set; }

        #endregion Properties
    }
}
