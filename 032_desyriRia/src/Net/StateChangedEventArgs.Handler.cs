namespace de.syriRia.Net
{
    using de.syriRia.Common;

    /// <summary>
    /// 
    /// </summary>
    public delegate void StateChangedEventHandler(
        object sender,
        StateChangedEventArgs e);
}
