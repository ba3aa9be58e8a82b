/*
 * Scans plugin DLLs and builds a FunctionList for each plugin class, running in whichever
 * AppDomain the loader is created in. The directory overload first drops files that other DLLs
 * reference and loads the rest by assembly name. It passes each one to the assembly overload,
 * which keeps the most derived classes carrying PluggableAttribute.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Diagnostics;
using System.Runtime.Remoting.Lifetime;

using de.syriRia.Diagnostics;

namespace de.syriRia.Common.PlugIn
{
	/// <summary></summary>
	public class RemoteLoader : MarshalByRefObject
	{
		/// <summary></summary>
		public RemoteLoader(TraceLevel traceLevel)
		{
			// Für den Verboser
			AppDomain.CurrentDomain.UnhandledException +=
				new UnhandledExceptionEventHandler(CurrentDomain_UnhandledException);
			// The handlers attach to the domain that constructs the loader, which is the plugin
			// domain when the loader is created through Loader.
			AppDomain.CurrentDomain.DomainUnload +=
				new EventHandler(CurrentDomain_DomainUnload);
			AppDomain.CurrentDomain.AssemblyLoad +=
				new AssemblyLoadEventHandler(CurrentDomain_AssemblyLoad);
		}

		// Für die Messungen
        [Conditional("USESTOPWATCH")]
        private void Init()
        {
            string logFile = Utility.GetFolderPath("Messungen");
            Verboser.RegisterSessionLog("Messungen", new FileVerboseLog("Messungen"));
        }

		/// <summary></summary>
		public FunctionList[] LoadAssembly(string dir)
		{
			Verboser.IncIndentLevel("PLUG");
			string[] files = Directory.GetFiles(dir, "*.dll");
			// Starts with every DLL and removes any DLL referenced by another one in the
			// directory, unless its name ends with "syriRia.Plugin". If A.dll references B, then
			// B.dll is dropped and A.dll is kept.
			List<string> loadfiles = new List<string>(files);
			for (int i = 0; i < files.Length; i++)
			{
				string file = files[i];
				try
				{
					AssemblyName an = AssemblyName.GetAssemblyName(file);
					Assembly a = Assembly.Load(an.Name);
					AssemblyName[] rans = a.GetReferencedAssemblies();
					for (int j = 0; j < rans.Length; j++)
					{
						if (!rans[j].Name.EndsWith("syriRia.Plugin"))
							loadfiles.Remove(Path.Combine(dir, rans[j].Name) + ".dll");
					}
				}
				catch (Exception e)
				{
					Verboser.WriteLineError(e);
					// A file that cannot be read or loaded is dropped, and the error is logged.
					loadfiles.Remove(file);
				}
			}
			List<FunctionList> flist = new List<FunctionList>();
			for (int i = 0; i < loadfiles.Count; i++)
			{
				string file = loadfiles[i];
				Verboser.WriteLineInfo("PLUG", "Loading Plug-Ins from " + Path.GetFileName(file));

				AssemblyName an = AssemblyName.GetAssemblyName(file);
				// Unlike the first pass, failures here are not caught and end the whole scan.
				Assembly assembly = Assembly.Load(an.Name);
				LoadAssembly(assembly, flist);
				// Balances the IncIndentLevel that the assembly overload does for each file.
				Verboser.DecIndentLevel("PLUG");
			}
			Verboser.DecIndentLevel("PLUG");
			return flist.ToArray();
		}

		/// <summary></summary>
		public void LoadAssembly(Assembly assembly, List<FunctionList> list)
		{
			List<string> typelist = new List<string>();

			// Suche Klassenname
			try
			{
				// If GetTypes throws, the error is logged and no type from this assembly is
				// registered.
				Type[] arr = assembly.GetTypes();
				foreach (Type t in arr)
				{
					if (t.IsClass && !t.IsSubclassOf(typeof(Delegate)))
						typelist.Add(t.FullName);
				}
				foreach (Type t in arr)
				{
					if (t.IsClass)
					{
						Type bt = t;
						// Removes every class that another class in the assembly derives from, up
						// to object, so only leaf classes remain. With a [Pluggable] Base and
						// Derived : Base, only Derived is kept, through the inherited attribute.
						while (bt.BaseType != typeof(object))
						{
							bt = bt.BaseType;
							typelist.Remove(bt.FullName);
						}
					}
					if (t.GetCustomAttributes(typeof(PluggableAttribute), true).Length == 0)
						typelist.Remove(t.FullName);
				}
			}
			catch (Exception e)
			{
				Verboser.WriteLineError(e);
			}
			Verboser.IncIndentLevel("PLUG");
			for (int j = 0; j < typelist.Count; j++)
			{
				Type type = assembly.GetType(typelist[j]);
				try
				{
					Verboser.WriteLineInfo("PLUG", "Found: " + type.FullName);
					// A type whose FunctionList cannot be built is skipped without logging.
					list.Add(new FunctionList(type));
				}
				catch
				{
				}
			}
		}

		#region Eventhandler
		private void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
		{
			Verboser.WriteLineError("UnhandledException: " + AppDomain.CurrentDomain.FriendlyName);
		}

		private void CurrentDomain_DomainUnload(object sender, EventArgs e)
		{
		}

		private void CurrentDomain_AssemblyLoad(object sender, AssemblyLoadEventArgs args)
		{
		}

		#endregion
		/// <summary>        
		/// Implementierung von ILease für die Wartung der Microsoft .NET
		/// Remoting-Services. Anmerkung - Alle MarshalByRefObjects werden
		/// standardmäßig durch einen Leasing-Mechanismus garbage-collected. Dieser
		/// Mechanismus, der nach einem Zeitablauf aktiv wird, verursacht, dass die
		/// standardmäßige IMarshalByRefObject.InitializeLifetimeService Methode
		/// sofort abläuft.  
		/// </summary>
		/// <returns> 
		/// Wenn der Plugin läuft, wird er _immer_ aktiv bleiben. da dort 
		/// auf Ereignisse reagiert wird, die von außen kommen.         
		/// </returns>
		public override object InitializeLifetimeService()
		{
			ILease lease = (ILease)base.InitializeLifetimeService();
			// A zero initial lease time keeps this loader reachable through its proxy for as long
			// as its domain exists.
			lease.InitialLeaseTime = TimeSpan.Zero;
			return lease;
		}
	}

}
