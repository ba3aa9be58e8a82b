using System;
using System.Collections;
using System.Collections.Generic;

namespace de.syriRia.Common
{
	[Serializable]
	public class ChannelTerminal
	{
		#region Constructors

		public ChannelTerminal()
		{
			// Each instance gets a fresh random token. RemoteHostInformation stays null until it
			// is assigned.
			this.Token = Guid.NewGuid();
		}
		public ChannelTerminal(Guid token, HostInformation remoteHostInformation)
		{
			this.Token = token;
			this.RemoteHostInformation = remoteHostInformation;
		}

		#endregion

		#region Properties

		private Guid mToken;
		/// <summary>
		/// The token that identifies this channel terminal.
		/// </summary>
		public Guid Token
		{
			get
			{
				return this.mToken;
			}
			// The token is the registry key, so it can only be set in a constructor.
			private set
			{
				this.mToken = value;
			}
		}

		private HostInformation mRemoteHostInformation;
		/// <summary>
		/// Additional information about the Host this channel terminal has registered for.
		/// </summary>
		public HostInformation RemoteHostInformation
		{
			get
			{
				return this.mRemoteHostInformation;
			}
			set
			{
				this.mRemoteHostInformation = value;
			}
		}

		#endregion

		public override string ToString()
		{
			// This needs RemoteHostInformation to be set, or it throws.
			return this.RemoteHostInformation.MachineName + " - " + this.RemoteHostInformation.ExecutableName;
		}
	}

	/// <summary>
	/// Provides the Currently registered channel terminals.
	/// </summary>
	public static class ChannelTerminals
	{
		#region Member
		
		/// <summary>
		/// One lock guards every read and write of mTerminals in the methods below.
		/// </summary>
		static object mSyncRoot = new object();
		static Dictionary<Guid , ChannelTerminal> mTerminals = new Dictionary<Guid,ChannelTerminal>();
		
		#endregion Member


		//----------------------------------------------------------------------------------
		/// <summary>
		/// Register a channel terminal.
		/// </summary>
		/// <param name="terminal">The terminal that should be registered.</param>
		public static void Register(ChannelTerminal terminal)
		{
			lock (mSyncRoot)
			{
				// Assigning through the indexer replaces any terminal already registered under the
				// same token instead of throwing.
				mTerminals[terminal.Token] = terminal;
			}
		}
		//----------------------------------------------------------------------------------
		/// <summary>
		/// Unregister a channel terminal.
		/// </summary>
		/// <param name="token">The token of the ChannelTerminal that should be unregistred.</param>
		public static void Unregister(Guid token)
		{
			lock (mSyncRoot)
			{
				// An unknown token is ignored.
				if(mTerminals.ContainsKey(token))
				{
					mTerminals.Remove(token);
				}
			}
		}
		//----------------------------------------------------------------------------------
		/// <summary>
		/// Query a terminal.
		/// </summary>
		/// <param name="pattern">The pattern the host information of the terminal has to match.</param>
		/// <returns>The first matching <c>ChannelTerminal</c> instance or null if none matches.</returns>
		public static ChannelTerminal QueryTerminal(HostPattern pattern)
		{
			lock (mSyncRoot)
			{
				// Dictionary order is not defined, so when several terminals match, which one is
				// returned is not fixed. HasMatch runs while the lock is held.
				foreach (ChannelTerminal channel in mTerminals.Values)
				{
					if(pattern.HasMatch(channel.RemoteHostInformation))
					{
						return channel;
					}
				}
			}
			return null;
		}
		//----------------------------------------------------------------------------------
		/// <summary>
		/// Query a terminal.
		/// </summary>
		/// <param name="token">The token that is assigned to the registered channel terminal.</param>
		/// <returns>A <c>ChannelTerminal</c> instance or null if the token is unknown.</returns>
		public static ChannelTerminal Query(Guid token)
		{
			ChannelTerminal terminal = null;
			lock (mSyncRoot)
			{
				// If the token is unknown, TryGetValue leaves terminal null.
				mTerminals.TryGetValue(token, out terminal);
			}
			return terminal;
		}
		//----------------------------------------------------------------------------------
		/// <summary>
		/// Gets an enumerable of all registered terminals.
		/// </summary>
		public static IEnumerable<ChannelTerminal> Terminals
		{
			get
			{
				// This is a copy of the value collection, taken under the lock.
				lock (mSyncRoot)
				{
					return new List<ChannelTerminal>(mTerminals.Values);
				}
			}
		}
		//----------------------------------------------------------------------------------
		/// <summary>
		/// Gets an enumerable of all registered terminals.
		/// </summary>
		public static IEnumerable TerminalObjects
		{
			get
			{
				// This is a copy taken under the lock like Terminals, exposed as a non-generic
				// IEnumerable.
				lock (mSyncRoot)
				{
					return new List<ChannelTerminal>(mTerminals.Values);
				}
			}
		}
		//----------------------------------------------------------------------------------
	}
}
