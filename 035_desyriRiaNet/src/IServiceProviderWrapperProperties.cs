/*
 * Groups the properties that describe the remote side of a connection: host, address, port,
 * service, user and practice identifiers. Every value is a string, even the port.
 */
using System.Runtime.InteropServices;

namespace de.syriRia.Net
{
    public interface IServiceProviderWrapperProperties
    {
        [DispId(1)]
        string RemoteHostName { get; set; }

        [DispId(2)]
        string RemoteIpAddress { get; set; }

        [DispId(3)]
        string RemotePort { get; set; }

        [DispId(4)]
        string RemoteServiceName { get; set; }

        [DispId(5)]
        string RemoteUserName { get; set; }

        [DispId(6)]
        string RemoteMvzNummer { get; set; }

        [DispId(7)]
        string RemotePraxisGuid { get; set; }
    }
}
