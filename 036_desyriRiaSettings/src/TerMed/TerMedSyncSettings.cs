namespace de.syriRia.Settings.TerMed
{
  public class TerMedSyncSettings
  {
    public int ArztIdTerMed { get; private set; }

    /// <summary>
    /// Dieser SyncToken wird für die regelmäßige Synchronisation verwendet.
    /// </summary>
    public string SyncToken { get; private set; }

    /// <summary>
    /// Nach manueller Synchronisation von freien Zeiträumen enthält dieser Token den alten Synctoken, der für die manuelle Synchronisation zwischengespeichert wurde.
    /// Damit kann dieser Zustand auch nach Neustart des Programm beibehalten werden.
    /// </summary>
    public string SyncTokenVorFreieZeiten { get; private set; }

    /// <summary>
    /// Bestimmt, ob zuletzt die eigenen Termine oder die freien Zeiträume synchronisiert wurden.
    /// 0 = eigene Termine wurden synchronisiert, 1 = freie Zeiträume wurden synchronisiert.
    /// </summary>
    public int FreieZeitenZuletztÜbermittelt { get; set; }

    /// <summary>
    /// Neben FreieZeitenZuletztÜbermittelt stellt dieses Flag fest, ob bei der letzten Synchronisation die freien Zeitfenster bereits an TerMed
    /// gesendet wurden, aber noch nicht den erfolgreichen Rückgabecode für diese Übermittlung zurück erhalten haben.
    /// 0 = freien Zeiträume wurden NICHT synchronisiert, 1 = freie Zeiträume wurden synchronisiert.
    /// </summary>
    public int FreiezeitenÜbermitteltBis { get; set; }

    /// <summary>
    /// Both FreieZeiten flags start at 0.
    /// </summary>
    public TerMedSyncSettings(int arztIdTerMed, string syncToken, string syncTokenVorFreieZeiten)
    {
      ArztIdTerMed = arztIdTerMed;
      SyncToken = syncToken;
      SyncTokenVorFreieZeiten = syncTokenVorFreieZeiten;
    }
  }
}
