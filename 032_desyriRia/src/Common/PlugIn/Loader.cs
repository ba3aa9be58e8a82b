/*
 * Loads plugin assemblies either into a dedicated AppDomain or into the current one. The
 * constructor creates a domain rooted at the plugin path and instantiates a RemoteLoader inside
 * it, so LoadAssembly runs there and hands FunctionList objects back across the domain boundary.
 * The static Load overloads run a RemoteLoader locally instead. Unload discards the dedicated
 * domain.
 */
using System;
using System.Reflection;

namespace de.syriRia.Common.PlugIn
{
	/// <summary></summary>
	public class Loader : MarshalByRefObject
	{
		[NonSerialized]
		private AppDomain mAppDomain;
        [NonSerialized]
		private RemoteLoader mRemoteLoader;

		/// <summary></summary>
		public Loader(string pluginPath, int id)
		{
			Init(pluginPath, id,
				Assembly.GetExecutingAssembly().FullName,
				typeof(RemoteLoader).FullName);
		}

		private void Init(string pluginPath, int id, string assemblyDisplayName, string remoteLoaderTypeFullName)
		{
			AppDomainSetup info = new AppDomainSetup();
			info.ApplicationBase = pluginPath;
			info.ApplicationName = AppDomain.CurrentDomain.FriendlyName;
			info.DisallowCodeDownload = true;
			info.DisallowBindingRedirects = true;
			// Shadow copying is used only when the plugin directory exists, so the original DLL
			// files stay unlocked while loaded.
			if (System.IO.Directory.Exists(pluginPath))
			{
				info.ShadowCopyFiles = "true";
				info.ShadowCopyDirectories = pluginPath;
			}
			else
			{
				info.ShadowCopyFiles = "false";
			}
			mAppDomain = AppDomain.CreateDomain("Plugin" + id.ToString(), null, info);

			// Returns a proxy to a RemoteLoader constructed inside the new domain, with the
			// current verbosity as its constructor argument.
			mRemoteLoader = (RemoteLoader)mAppDomain.CreateInstanceAndUnwrap(
				assemblyDisplayName,
				remoteLoaderTypeFullName,
				false,
				BindingFlags.Default,
				null,
				new object[] { Diagnostics.Verboser.Verbose },
				null, null, null);
		}

		/// <summary></summary>
		/// <param name="dir"></param>
		/// <returns></returns>
		public FunctionList[] LoadAssembly(string dir)
		{
			return mRemoteLoader.LoadAssembly(dir);
		}

        /// <summary></summary>
        public static FunctionList[] Load(string dir)
		{
			// Lets Assembly.Load find assemblies in dir by name within the current domain.
			AppDomain.CurrentDomain.AppendPrivatePath(dir);
			RemoteLoader rl = new RemoteLoader(Diagnostics.Verboser.Verbose);
			return rl.LoadAssembly(dir);
		}

		/// <summary></summary>
		/// <param name="assembly"></param>
		/// <returns></returns>
		public static FunctionList[] Load(Assembly assembly)
		{
			System.Collections.Generic.List<FunctionList> flist = new System.Collections.Generic.List<FunctionList>();
			RemoteLoader rl = new RemoteLoader(Diagnostics.Verboser.Verbose);
			rl.LoadAssembly(assembly, flist);
			return flist.ToArray();
		}

		/// <summary></summary>
		public void Unload()
		{
			// Repeated calls do nothing, because the field is cleared after the first unload.
			if (mAppDomain != null)
			{
				AppDomain.Unload(mAppDomain);
				mAppDomain = null;
			}
		}
	}
}
