/*
 * Event arguments carrying one read-only service provider reference, fixed by the constructor.
 */
using System;

namespace de.syriRia.Common.Interfaces
{
    public class ConnectedToMasterEventArgs : EventArgs
    {
        public readonly IServiceProviderBase ServiceProvider;

        public ConnectedToMasterEventArgs(IServiceProviderBase serviceProvider)
        {
            ServiceProvider = serviceProvider;
        }

    }
}
