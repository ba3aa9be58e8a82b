/*
 * Settable record with one string property each for Montag through Sonntag, alongside int members
 * Datum, Dauer, BlockIndex and ZeilenId and a short ArtTabelle; methods, persons and rooms
 * reference it.
 */
namespace de.syriRia.Settings.ModelClasses
{
    public interface IclAusfuehrungModel
    {
        short ArtTabelle { get; set; }
        int AusfuehrungId { get; set; }
        int BlockIndex { get; set; }
        int Datum { get; set; }
        int Dauer { get; set; }
        string Dienstag { get; set; }
        string Donnerstag { get; set; }
        string Freitag { get; set; }
        string Mittwoch { get; set; }
        string Montag { get; set; }
        string PlanName { get; set; }
        string Samstag { get; set; }
        string Sonntag { get; set; }
        string TabellenName { get; set; }
        int ZeilenId { get; set; }
    }
}
