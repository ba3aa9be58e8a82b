/*
 * Holds the local and remote host details of one connection, together with the service provider it
 * belongs to. The two shorter constructors forward to the three-argument one and pass null for
 * whatever they omit. The host details stay settable afterwards, while the service provider is
 * fixed at construction.
 */
using de.syriRia.Common;

namespace de.syriRia.Net
{
    public class ConnectionInformation
    {
        // local connection settings
        private HostInformation mLocalHostInformation;

        // remote connection settings
        private HostInformation mRemoteHostInformation;
        private IServiceProviderBase mServiceProvider;

        public ConnectionInformation(IServiceProviderBase sp)
            : this(sp, null, null) { }

        public ConnectionInformation(HostInformation localInfo, HostInformation remoteInfo)
            : this(null, localInfo, remoteInfo) { }

        public ConnectionInformation(IServiceProviderBase sp, HostInformation localInfo, HostInformation remoteInfo)
        {
            ServiceProvider = sp;
            LocalHostInformation = localInfo;
            RemoteHostInformation = remoteInfo;
        }

        public HostInformation LocalHostInformation { get { return mLocalHostInformation; } set { mLocalHostInformation = value; } }

        public HostInformation RemoteHostInformation { get { return mRemoteHostInformation; } set { mRemoteHostInformation = value; } }
		
        /// <summary>
        /// The setter is private, so the provider given to the constructor, possibly null, is kept
        /// for the object's lifetime.
        /// </summary>
        public IServiceProviderBase ServiceProvider { get { return mServiceProvider; } private set { mServiceProvider = value; } }
    }
}
