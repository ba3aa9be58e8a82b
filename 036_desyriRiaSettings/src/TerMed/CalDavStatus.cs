/*
 * Status values numbered from Open = 0 to CanceledByDoctor = 7; the members after the marker
 * continue from Angefragt = 8 to TransparentAuf_FreieZeit = 15.
 */
using de.syriRia.Settings.ModelClasses;

namespace de.syriRia.Settings.TerMed
{
    public enum CalDavStatus
    {
        Open,
        Booked,
        CanceledByPatient,
        Ready,
        Missed,
        Redirected,
        Inactive,
        CanceledByDoctor,
        // used by 030 (scheduler server)
        Angefragt,
        AngefragtGesehen,
        Bestaetigt,
        CancelInProgress,
        Cancelled,
        Frei,
        New,
        TransparentAuf_FreieZeit
    }
}
