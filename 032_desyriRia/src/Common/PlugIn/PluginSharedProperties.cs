/*
 * Bundles state held for a plugin: a service provider, a delegate for running commands in another
 * plugin, the user's connection state, the connected and remote hosts, a property list and named
 * plugin instances. StorageManager and DomainKey are read through the connection state when it
 * reaches a domain state. Otherwise they fall back to a local empty dictionary and to null.
 */
using System;
using System.Collections.Generic;
using de.syriRia.Common.Interfaces;
using de.syriRia.Common.Database;
using System.Windows.Forms;

namespace de.syriRia.Common.PlugIn
{
	/// <summary>
	/// Shared Properties between one Plugin
	/// </summary>
	public class PluginSharedProperties
	{        
		public Dictionary<String, IStorageManager> StorageManager
		{
			// Each link is checked before it is followed. Entries put into the local fallback are
			// no longer returned once ConnectionState with a DomainState is assigned, because the
			// domain's dictionary is returned instead.
			get 
            {
                if (ConnectionState != null && ConnectionState.DomainState != null)
                    return ConnectionState.DomainState.StorageManager;
				return mStorageManager; 
			}
		}
		
        IServiceProviderBase mServiceProvider;
        public IServiceProviderBase ServiceProvider
		{
            get { return mServiceProvider; }
            set { mServiceProvider = value; }
		}

		/// <summary>
		/// Invoke Handler in another Plugin
		/// </summary>
        Handler<ICommandResult, ICommandRequest> mExecute;
        /// <summary>
        /// Null until assigned; callers must set it before invoking.
        /// </summary>
        public Handler<ICommandResult, ICommandRequest> Execute
		{
            get { return mExecute; }
            set { mExecute = value; }
		}

        IUserDomainState mConnectionState;
        public IUserDomainState ConnectionState
		{
            get { return mConnectionState; }
            set { mConnectionState = value; }
		}

		HostInformation mConnectedHost;
		public HostInformation ConnectedHost
		{
			get { return mConnectedHost; }
			set { mConnectedHost = value; }
		}

		HostInformation mRemoteHost;
		public HostInformation RemoteHost
		{
			get { return mRemoteHost; }
			set { mRemoteHost = value; }
		}

		/// <summary>
		/// Property List from Base-Plugin
		/// </summary>
		Dictionary<String, Object> mPropertyList;
		/// <summary>
		/// No initializer, so this is null until assigned.
		/// </summary>
		public Dictionary<String, Object> PropertyList
		{
			get { return mPropertyList; }
			set { mPropertyList = value; }
		}

        /// <summary>
        /// Starts as an empty dictionary keyed by string; the setter can replace it as a whole.
        /// </summary>
        Dictionary<String, PluginBase> mInstances = new Dictionary<string, PluginBase>();
        public Dictionary<String, PluginBase> Instances
		{
			get { return mInstances; }
			set { mInstances = value; }
		}

		/// <summary>
		/// Currently active domain
		/// </summary>
		public String DomainKey
		{
			// Returns null instead of throwing when the connection, the domain state or the domain
			// is missing.
			get 
            {
                if (ConnectionState != null && ConnectionState.DomainState != null && ConnectionState.DomainState.Domain != null)
                    return ConnectionState.DomainState.Domain.Key;
                return null;
            }
		}

        private Dictionary<String, IStorageManager> mStorageManager = new Dictionary<String, IStorageManager>();
	}
}
