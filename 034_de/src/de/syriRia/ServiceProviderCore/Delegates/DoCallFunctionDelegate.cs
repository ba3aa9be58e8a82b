/*
 * Callback for a connection state change: it returns an int and passes strings back through data.
 */
namespace de.syriRia.ServiceProviderCore.Delegates
{
    public delegate int DoCallFunctionDelegate(StateChangedArgs e, Connection conn, int connNr, out string[] data);
}
