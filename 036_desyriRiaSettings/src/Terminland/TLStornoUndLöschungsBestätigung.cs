namespace de.syriRia.Settings.Terminland
{
  /// <summary>
  /// Speichert das Ergebnis der Löschungs-Nachricht bzw. der Storno-Nachricht.
  /// Im Falle der Löschungs-Nachricht enthält OriginalMsgID, OriginalCmdID und IDMapping
  /// die zu löschende Nachricht. Bei einer Storno-Nachricht entsprechend die neu einzutragende
  /// Nachricht. Je nach Antwort durch Terminland hat das Feld StornoOderLöschungWurdeDurchMOBestätigt
  /// den Wert true, falls ein gelöschter Eintrag in Terminland nicht mehr vorhanden ist bzw. ein
  /// neuer Eintrag eingetragen wurde.
  /// Beim Storno ist IDMapping gefüllt, bei der Löschung ist IDMapping null.
  /// </summary>
  public class TLStornoUndLöschungsBestätigung
  {
    /// <summary>
    /// Null for a deletion, set for a cancellation; check before dereferencing.
    /// </summary>
    public TLTerminIDMapping IDMapping { get; private set; }
    public long OriginalMsgID;
    public long OriginalCmdID;
    /// <summary>
    /// Stays false until the booking service's answer confirms the change.
    /// </summary>
    public bool StornoOderLöschungWurdeDurchMOBestätigt;

    /// <summary>
    /// Pass null when recording a deletion.
    /// </summary>
    public TLStornoUndLöschungsBestätigung(TLTerminIDMapping mapping)
    {
      IDMapping = mapping;
    }
  }
}
