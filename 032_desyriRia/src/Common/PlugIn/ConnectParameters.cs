/*
 * Holds the shared properties and the chain of plugin states for a plugin constructor; PluginBase
 * treats the last state in the array as its own.
 */
using de.syriRia.Common.PlugIn;

namespace de.syriRia.Common.PlugIn
{
	/// <summary></summary>
	public sealed class ConnectParameters
	{
		private PluginState[] mPluginStates;
		private PluginSharedProperties mSharedProperties;
		/// <summary></summary>
		public ConnectParameters(PluginSharedProperties sharedProperties, PluginState[] pluginStates)
		{
			mPluginStates = pluginStates;
			mSharedProperties = sharedProperties;
		}

		/// <summary></summary>
		public PluginState[] PluginStates { get { return mPluginStates; } }

		/// <summary></summary>
		public PluginSharedProperties SharedProperties { get { return mSharedProperties; } }
	}
}
