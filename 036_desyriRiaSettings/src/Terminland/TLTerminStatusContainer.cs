namespace de.syriRia.Settings.Terminland
{
  public class TLTerminStatusContainer
  {
    /// <summary>
    /// BelTerminXML_FürGelöschteTermine is not set here; set it only when ZielStatus means deleted.
    /// </summary>
    public TLTerminStatusContainer(TLTerminIDMapping tl_mo_id, TerminlandTerminStatus zielStatus)
    {
      TL_MO_ID = tl_mo_id;
      ZielStatus = zielStatus;
    }

    public TLTerminIDMapping TL_MO_ID { get; private set; }
    public TerminlandTerminStatus ZielStatus { get; private set; }
    /// <summary>
    /// Nur wenn sich der Termin auf einen Status "gelöscht" ändern soll, enthält dieses Feld das im XML Format
    /// vorliegende Belegungsobjekt des Termins.
    /// </summary>
    public string BelTerminXML_FürGelöschteTermine { get; set; }
  }
}
