/*
 * Lists the actions a practice-selection step can report. It is exposed to COM with fixed integer
 * values, so COM callers and .NET code agree on each number.
 */
using System.Runtime.InteropServices;

namespace de.syriRia.Net
{
    /// <summary>
    /// Aktionen der Praxisauswahl
    /// </summary>
    [ComVisible(true)]
    public enum EnmPraxisAuswahlAktion
    {
        /// <summary>
        /// NoAction is 0, which is the value an unset field of this enum holds.
        /// </summary>
        NoAction = 0,
        AddMVZPraxis = 1,
        Backup = 2,
        Cancel = 3,
        Lizenzieren = 4,
        PatListeAnzeige = 5,
        PersonRechte = 6,
        PersonSpeichern = 7,
        RefreshMvzPraxenOnline = 8,
        ReloadPraxis = 9,
        Restore = 10,
        SetBackupPath = 11,
        TerminAnderePraxis = 12,
        ReleasePatient = 13,
        ShowTermine = 14,
        DruckerEinrichtung = 15,
        BackupPfadSetzen = 16,
        LogfileAnzeigen = 17
    }
}
