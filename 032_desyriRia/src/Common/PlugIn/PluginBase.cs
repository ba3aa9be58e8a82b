/*
 * Base class for plugin instances. The constructor registers the instance in the shared Instances
 * dictionary under its plugin Guid. The SendMessage overloads forward events and requests to the
 * service provider and the Execute member held in the shared properties.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Remoting.Lifetime;

using de.syriRia.Common.Interfaces;
using de.syriRia.Common.Database;

namespace de.syriRia.Common.PlugIn
{
	/// <summary>        
	/// Aufbewahren von Plug-In spezifischen Informationen
	/// </summary>
	public class PluginBase : MarshalByRefObject, IDisposable
	{
		/// <summary>
		/// Static, so every construction overwrites it for all instances in the app domain, and Key
		/// returns the Guid of the most recently constructed plugin.
		/// </summary>
		static private Guid mKey = Guid.Empty;
        /// <summary></summary>
        public static IServerContext ServerContext;
		private PluginState[] mPluginStates;
		private PluginSharedProperties mSharedProperties;

		/// <summary>        
		/// Konstruktor
		/// </summary>
		protected PluginBase(ConnectParameters parameters)
		{
			// Expects a non-empty PluginStates array whose last entry is this plugin's own state.
			mKey = parameters.PluginStates[parameters.PluginStates.Length - 1].PluggableParameters.Guid;
			mPluginStates = parameters.PluginStates;
			mSharedProperties = parameters.SharedProperties;
			if (mSharedProperties.Instances == null)
				mSharedProperties.Instances = new Dictionary<string, PluginBase>();
			// The first instance registered for a Guid stays; later instances with the same Guid
			// are not added.
			if (!mSharedProperties.Instances.ContainsKey(mKey.ToString()))
				mSharedProperties.Instances.Add(mKey.ToString(), this);
		}

		/// <summary> </summary>
		public override object InitializeLifetimeService()
		{
			ILease lease = (ILease)base.InitializeLifetimeService();
			// A zero initial lease time keeps the remoting lease from expiring.
			lease.InitialLeaseTime = TimeSpan.Zero;
			return lease;
		}

		/// <summary></summary>
		[PluggableStart]
		public virtual void Connect() { }

		/// <summary></summary>
		[PluggableStop]
		public virtual void Disconnect() { }

		#region IDisposable Members
		/// <summary></summary>
		public virtual void Dispose()
		{
		}
		#endregion
		/// <summary></summary>
		protected static Guid Key { get { return mKey; } }
		/// <summary></summary>
		public IUserDomainState State { get { return mSharedProperties.ConnectionState; } }

		/// <summary></summary>
		public void SendMessage(ICommandEvent state) 
		{ 
		    SharedProperties.ServiceProvider.SendCommand(state); 
		}

		/// <summary></summary>
		public ICommandResult SendMessage(ICommandRequest request)
		{
			// This is the synchronous path: the request's result is returned, while the event
			// overloads return nothing.
			return SharedProperties.Execute.Invoke(request);
		}

		/// <summary></summary>
		public PluginState[] PluginStates { get { return mPluginStates; } }

		/// <summary></summary>
		public PluginSharedProperties SharedProperties { get { return mSharedProperties; } }
        /// <summary></summary>
        public void BeginSendMessage(ICommandEvent evt)
		{
			SharedProperties.ServiceProvider.BeginSendCommand(evt);
		}
	}
}
