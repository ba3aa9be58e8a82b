/*
 * Holds a FunctionListContainer keyed by plugin Guid strings. The LoadPlugin overloads and AddType
 * create FunctionList entries in it. The start, stop, connect, execute, domain-state and dump
 * calls are passed straight to the container.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using de.syriRia.Common.Database;
using de.syriRia.Common.Interfaces;

namespace de.syriRia.Common.PlugIn
{
	/// <summary></summary>
	public class Trustee : IDisposable
	{
		private FunctionListContainer mFunctionLists = new FunctionListContainer();
		/// <summary></summary>
		public Trustee()
		{
		}
		
		/// <summary></summary>
		public Dictionary<PluginBase, FunctionList> ConnectAllPluggables(PluginSharedProperties sharedProperties)
		{
			return mFunctionLists.ConnectAllPluggables(sharedProperties);
		}
		/// <summary></summary>
		public void DisconnectAllPluggables()
		{
		}
		/// <summary></summary>
		public PluginStateConstant? GetExecutionsState(string key)
		{
			// Returns null when the key is unknown, when the node holds no FunctionList, or when
			// the entry has no state.
			TNode2<FunctionList> node = mFunctionLists.Root.Find(key) as TNode2<FunctionList>;
			if (node != null && node.Value != null && node.Value.PluginState != null)
			return node.Value.PluginState.State;
			else
			return null;
		}
		/// <summary></summary>
		public TNode2<PluginData> ExtractPluginData()
		{
			return mFunctionLists.ExtractPluginData();
		}

		/// <summary></summary>
		public IDomainState GetDomainState(string domainkey)
		{
			return mFunctionLists.GetDomainState(domainkey);
		}

		/// <summary></summary>
		public string Dump()
		{
			return mFunctionLists.Dump();
		}
		/// <summary></summary>
		public string Dump(string key)
		{
			return mFunctionLists.Dump(key);
		}

		/// <summary></summary>
		public bool StartAllPluggables(List<Guid> disabled)
		{
			return mFunctionLists.StartAllPluggables(disabled);
		}

		/// <summary></summary>
		public bool StopAllPluggables()
		{
			return mFunctionLists.StopAllPluggables();
		}

		/// <summary></summary>
		public bool LoadPlugin(string dir)
		{
			Diagnostics.Verboser.IncIndentLevel("PLUG");
			// Uses the static Loader.Load, so the plugin assemblies load into the current
			// AppDomain rather than into a separate one.
			FunctionList[] s = Loader.Load(dir);
			// True when at least one plugin class was found.
			bool b = s.Length > 0;
			for (int i = 0; i < s.Length; i++)
			{
				this.mFunctionLists.Add(s[i].Guid.ToString(), s[i]);
			}
			this.mFunctionLists.Dump("PLUG"); //wird nur bei debug ausgegeben
			Diagnostics.Verboser.DecIndentLevel("PLUG");
			return b;
		}

		/// <summary></summary>
		public bool LoadPlugin(System.Reflection.Assembly assembly)
		{
			FunctionList[] s = Loader.Load(assembly);
			bool b = s.Length > 0;
			for (int i = 0; i < s.Length; i++)
			{
				this.mFunctionLists.Add(s[i].Guid.ToString(), s[i]);
			}
			this.mFunctionLists.Dump("PLUG"); //wird nur bei debug ausgegeben
			return b;
		}

		/// <summary></summary>
		public bool AddType(Type t)
		{
			// Reports true whenever construction and the add do not throw. Unlike the loader's
			// scan, no PluggableAttribute or leaf-class filtering happens here.
			FunctionList s = new FunctionList(t);
			this.mFunctionLists.Add(s.Guid.ToString(), s);
			return true;
		}


		/// <summary></summary>
		public string[] PluggableNames
		{
			get	{ 
			    // Returns the container's keys, which the add calls here fill with Guid strings
			    // rather than type names.
			    return mFunctionLists.Keys.ToArray();
			}
		}

		/// <summary></summary>
		public bool StartAllPluggables(List<PluginBase> instances)
		{
			return mFunctionLists.StartAllPluggables(instances);
		}

		/// <summary></summary>
		public bool StopAllPluggables(List<PluginBase> instances)
		{
			return mFunctionLists.StopAllPluggables(instances);
		}

		/// <summary></summary>
		public ICommand Execute(ICommandRequest request)
		{
			return mFunctionLists.Execute(request);
		}

		/// <summary></summary>
		public void Dispose()
		{
		}
	}
}
