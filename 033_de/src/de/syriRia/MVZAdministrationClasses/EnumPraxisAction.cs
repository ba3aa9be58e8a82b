namespace de.syriRia.MVZAdministrationClasses
{
  public enum EnumPraxisAction
    {
      /// <summary>
      /// Values are explicit, so keep existing numbers stable when adding actions.
      /// </summary>
      NoAction = 0, // Aktion nicht gesetzt
      Add = 1, // Eine Praxis soll hinzugefügt werden
      Delete = 2, // Eine Praxis soll gelöscht werden
      Save = 3, // Die Eigenschaften der Praxis sollen gespeichert werden.
      SaveLogo = 4, // Logo hat sich geändert
      ReloadPraxis = 5, // Eine Praxis soll neu Geladen werden
      ShowPraxisConnectionInfo = 6 // Zeige Praxisinformationen
    }
}
