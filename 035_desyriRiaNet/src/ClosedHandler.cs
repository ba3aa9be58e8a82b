namespace de.syriRia.Net
{
    /// <summary>
    /// Handler für das Schließen eines Dialogs
    /// </summary>
    public delegate void ClosedHandler();
}
