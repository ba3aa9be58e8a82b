/*
 * Settable record whose members are all strings apart from the int OrtId; persons and patients
 * reference it.
 */
using de.syriRia.Settings.ModelClasses;

namespace de.syriRia.Settings.ModelClasses
{
    public interface IclOrtModel
    {
        string Land { get; set; }
        int OrtId { get; set; }
        string OrtName { get; set; }
        string Postleitzahl { get; set; }
        string Staat { get; set; }
        string TabellenName { get; set; }
        string Vorwahl { get; set; }
    }
}
