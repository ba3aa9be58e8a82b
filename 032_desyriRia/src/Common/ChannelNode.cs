using System;

namespace de.syriRia.Common
{
	/// <summary>
	/// A link in a service chain: it names the next service provider and whether this node ends the
	/// chain.
	/// </summary>
	public class ChannelNode
	{
		#region Properties
		#region IsTerminal

		private bool mIsTerminal;
		/// <summary>
		/// Ist der aktuelle Knoten der letzte in der Service Kette?
		/// </summary>
		public bool IsTerminal
		{
			get
			{
				return this.mIsTerminal;
			}
			set
			{
				this.mIsTerminal = value;
			}
		}
		
		#endregion
		#region FollowingServiceProvider

		private Guid mFollowingServiceProvider;
		/// <summary>
		/// Nächster Service Provider
		/// </summary>
		public Guid FollowingServiceProvider
		{
			get
			{
				return this.mFollowingServiceProvider;
			}
			set
			{
				this.mFollowingServiceProvider = value;
			}
		}

		#endregion FollowingServiceProvider
		#endregion Properties
		
		#region Constructor
		
		/// <summary>
		/// ChannelNode
		/// </summary>
		/// <param name="followingServiceProvider">Angefordertes Channel Terminal</param>
		/// <param name="isTerminal">Soll der Knoten determiniert werden</param>
		public ChannelNode(Guid followingServiceProvider, bool isTerminal)
		{
			// Both values are stored as given; Guid.Empty is accepted and not checked.
			this.FollowingServiceProvider	= followingServiceProvider;
			this.IsTerminal					= isTerminal;
		}
		
		#endregion Constructor
		
	}
}
