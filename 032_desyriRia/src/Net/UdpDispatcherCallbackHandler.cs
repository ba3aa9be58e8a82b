using System.Net;

namespace de.syriRia.Net
{
    /// <summary>
    /// Encapsulates the uppper layer UDP dispatcher implementation.
    /// </summary>
    public delegate byte[] UdpDispatcherCallbackHandler(byte[] inData, out IPEndPoint remoteEP);
}
