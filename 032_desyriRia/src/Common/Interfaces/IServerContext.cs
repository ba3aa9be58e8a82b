/*
 * Declares the server context a module uses to reach other hosts. It lists connections, bridges,
 * clients and hosts, and resolves service providers by host pattern, key or endpoint. It also
 * obtains or connects to the remote master, sends notifications, executes command requests and
 * registers callbacks for custom service commands, and it raises ConnectedToMaster.
 */
namespace de.syriRia.Common.Interfaces
{
    using System;
    using System.Collections.Generic;
    using System.Net;

    using de.syriRia.Common;
    using de.syriRia.Common.Database;
    using de.syriRia.Net;

    /// <summary>
    /// Summary description for ServerContext.
    /// </summary>
    public interface IServerContext
    {
        List<ConnectionInformation> GetConnections(ModeOfOperation opMode);
        List<HostInformation> GetBridges();
        List<HostInformation> GetClients(HostInformation ignore);
        List<HostInformation> GetHosts(HostPattern pattern);
        HostInformation GetRemoteMasterInfo();
        bool SendNotification(ICommandNotification notification);
        IServiceProviderBase GetServiceProvider(HostPattern remoteHostPattern);
        IServiceProviderBase GetServiceProvider(Guid key);
        IServiceProviderBase GetServiceProvider(IPEndPoint epRemote);
        /// <summary>
        /// The out flag reports whether the master was connected; the overload below adds an out
        /// Exception, so a failure is handed back to the caller through xOut.
        /// </summary>
        IServiceProviderBase GetRemoteMaster(IPEndPoint ep, bool doConnect, out bool wasConnected);
        IServiceProviderBase GetRemoteMaster(IPEndPoint ep, bool doConnect, out bool wasConnected, out Exception xOut);
        IServiceProviderBase GetRemoteMaster();
        bool ConnectToMaster();
        void RegisterServiceCallback(ServiceCustomCommand command, VoidVoidHandler callback);
        void UnregisterServiceCallback(ServiceCustomCommand command);
        DateTime? FakedDate { get; }
        bool DeclinesConnections { get; set; }
        ICommand Execute(ICommandRequest request);
        IDomainState GetDomainState(string domainkey);

        event EventHandler<ConnectedToMasterEventArgs> ConnectedToMaster;
    }
}
