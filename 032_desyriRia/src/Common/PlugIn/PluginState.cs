/*
 * Mutable lifecycle record for one plugin: its parameters, current state constant, failure reason,
 * parent states and the domain states it contributes.
 */
using System;
using System.Collections.Generic;

using de.syriRia.Common.Database;

namespace de.syriRia.Common.PlugIn
{
	/// <summary></summary>
	public sealed class PluginState
	{
		private PluggableParameters mPluggableParameters;
		private PluginStateConstant mPluginState;
		private PluginState[] mParentPluginStates;
		private string mReason;
		private List<IDomainState> mDomainStates = new List<IDomainState>();

		/// <summary></summary>
		public PluginState(PluggableParameters pluggableParameters)
		{
			mPluggableParameters = pluggableParameters;
			// Every plugin starts as Loaded with no parents.
			mPluginState = PluginStateConstant.Loaded;
			mParentPluginStates = new PluginState[] { };
		}

		/// <summary></summary>
		public PluginStateConstant State
		{
			get { return mPluginState; }
			set { mPluginState = value; }
		}

		/// <summary></summary>
		public IDomainState[] DomainStates
		{
			get
			{
				// Gathers the parents' domain states recursively through their own DomainStates
				// and drops duplicates, then appends this plugin's own states without checking.
				// Parents with {d1} and {d1, d2} and own {d3} give d1, d2, d3.
				List<IDomainState> states = new List<IDomainState>();
				foreach (PluginState s in mParentPluginStates)
				{
					foreach (IDomainState ds in s.DomainStates)
					{
						if (!states.Contains(ds))
							states.Add(ds);
					}
				}
				states.AddRange(mDomainStates);
				return states.ToArray();
			}
		}
		/// <summary></summary>
		public void AddDomainState(IDomainState domainState)
		{
			mDomainStates.Add(domainState);
		}
		/// <summary></summary>
		public PluggableParameters PluggableParameters { get { return mPluggableParameters; } }

		/// <summary></summary>
		public PluginState[] ParentPluginStates
		{
			get { return mParentPluginStates; }
			// Null becomes an empty array, so DomainStates can always iterate the parents.
			set { mParentPluginStates = value != null ? value : new PluginState[] { }; }
		}
		/// <summary></summary>
		public string Reason
		{
			get { return mReason; }
			set { mReason = value; }
		}
	}
}
