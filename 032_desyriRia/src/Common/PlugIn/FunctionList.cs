/*
 * Wraps one plugin type and dispatches commands to it by reflection. The constructor creates the
 * type's PluginState and scans its public instance and static methods into two tables. Each table
 * holds a start method, a stop method, and handlers and interceptors keyed by the full name of
 * their single command parameter type. InvokeStartMethod and InvokeStopMethod use the static start
 * and stop methods to move the state along. CreateNewInstance builds the PluginBase instance.
 * Invoke and Intercept look up the command's runtime type name, preferring instance handlers over
 * static ones.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Threading;
using System.Runtime.Remoting.Lifetime;

using de.syriRia.Common.Interfaces;

namespace de.syriRia.Common.PlugIn
{
	/// <summary></summary>
	public class FunctionList : MarshalByRefObject, IDisposable, IComparable, IComparable<FunctionList>
	{
        private class PluginMembers
		{
			public MethodInfo Start;
			public MethodInfo Stop;
#region wegen thread safe-op
			public Dictionary<string, MethodInfo> Members = new Dictionary<string, MethodInfo>();
			public Dictionary<string, MethodInfo> Interceptors = new Dictionary<string, MethodInfo>();
#endregion
		}

		private PluginState mPluginState;

		private PluginMembers mInstanceMembers = new PluginMembers();
		private PluginMembers mStaticMembers = new PluginMembers();
 
		/// <summary></summary>
		protected FunctionList()
		{
		}

		/// <summary></summary>
		public FunctionList(Type t)
		{
			mPluginState = new PluginState(new PluggableParameters(t));
			GetMembers(t, BindingFlags.Instance | BindingFlags.Public, mInstanceMembers);
			GetMembers(t, BindingFlags.Static | BindingFlags.Public | BindingFlags.FlattenHierarchy, mStaticMembers);
		}

		private void GetMembers(Type t, BindingFlags bindingFlags, PluginMembers pmembers)
		{
			MethodInfo[] minfo = t.GetMethods(bindingFlags);
			for (int i = 0; i < minfo.Length; i++)
			{
				// Inherited attributes count, and a method is considered only when it carries
				// exactly one PluggableCallAttribute or subclass.
				PluggableCallAttribute[] attrs = (PluggableCallAttribute[])minfo[i].GetCustomAttributes(typeof(PluggableCallAttribute), true);
				if (attrs.Length == 1)
				{
					if (attrs[0] is PluggableStartAttribute)
					{
						// Keeps the most derived declaration: a candidate replaces the current
						// method unless the current one is declared in a subclass of the
						// candidate's type. With Base.Start and Derived.Start, Derived.Start wins
						// in either order.
						if (pmembers.Start == null || !pmembers.Start.DeclaringType.IsSubclassOf(minfo[i].DeclaringType))
							pmembers.Start = minfo[i];
					}
					if (attrs[0] is PluggableStopAttribute)
					{
						if (pmembers.Stop == null || !pmembers.Stop.DeclaringType.IsSubclassOf(minfo[i].DeclaringType))
							pmembers.Stop = minfo[i];
					}
					ParameterInfo[] parms = minfo[i].GetParameters();
					if (parms.Length == 1)
					{
						Type pt = parms[0].ParameterType;
						Type it = pt.GetInterface(typeof(ICommand).FullName);
						// Only one-parameter methods whose parameter is a class implementing
						// ICommand become handlers. The first method found for a type name is
						// kept.
						if (pt.IsClass && it != null)
						{
							if (attrs[0] is InterceptionCallAttribute)
							{
								if (!pmembers.Interceptors.ContainsKey(pt.FullName))
									pmembers.Interceptors.Add(pt.FullName, minfo[i]);
							}
							else
							{
								if (attrs[0] != null && !pmembers.Members.ContainsKey(pt.FullName))
								{
									pmembers.Members.Add(pt.FullName, minfo[i]);
								}
							}
						}
					}
				}
			}
		}
		/// <summary></summary>
		public string Name
		{
			get { return mPluginState.PluggableParameters.Type.Name; }
		}

		/// <summary></summary>
		public virtual Guid Guid
		{
			get { return this.PluginState.PluggableParameters.Guid; }
		}

		/// <summary></summary>
		public Guid[] Dependencies
		{
			get { return this.PluginState.PluggableParameters.Dependencies; }
		}
#region laden und initialisieren von klassen
		/// <summary></summary>
		public void InvokeStartMethod(List<PluginState> states)
		{
			// Runs before the try block, so a null list throws to the caller instead of setting
			// Failure.
			mPluginState.ParentPluginStates = states.ToArray();
			mPluginState.Reason = "";
			try
			{
				if (mStaticMembers.Start != null)
				{
					// Only the static start method is used here, called with no target and the
					// PluginState as its argument. When it returns normally, the state is whatever
					// that method set.
					mStaticMembers.Start.Invoke(null, new object[] { mPluginState });
				}
				else
				{
					mPluginState.State = PluginStateConstant.Success;
				}
			}
			catch (Exception e)
			{
				Diagnostics.Verboser.WriteLineError(e);
				mPluginState.State = PluginStateConstant.Failure;
				// Failures are recorded in the state rather than thrown, with the full exception
				// text as the reason.
				mPluginState.Reason = e.ToString();
			}
		}

		/// <summary></summary>
		public void InvokeStopMethod()
		{
			if (mStaticMembers.Stop != null)
			{
				mStaticMembers.Stop.Invoke(null, new object[] { PluginState });
				// A stop method that leaves the state anywhere other than Stopped or Stopping
				// marks it StoppedUnsafe. Exceptions from the stop method are not caught here.
				if (PluginState.State != PluginStateConstant.Stopped && PluginState.State != PluginStateConstant.Stopping)
					PluginState.State = PluginStateConstant.StoppedUnsafe;
			}
			else
				PluginState.State = PluginStateConstant.Stopped;
		}

		/// <summary></summary>
		public PluginBase CreateNewInstance(ConnectParameters parameters)
		{
			PluginBase instance = null;
			ConstructorInfo ownConstructorInfo = PluginState.PluggableParameters.Type.
				GetConstructor(new Type[] { typeof(ConnectParameters) });
			// Requires a public constructor that takes exactly one ConnectParameters. Without one,
			// or when the created object is not a PluginBase, the result is null.
			if (ownConstructorInfo != null)
			{
				instance = ownConstructorInfo.Invoke(
					BindingFlags.Instance | BindingFlags.Public, null, new object[] {parameters},
					Thread.CurrentThread.CurrentCulture) as PluginBase;
			}
			return instance;
		}
#endregion
		/// <summary></summary>
		public PluginState PluginState
		{
			get { return mPluginState; }
		}

		// Anwesenheit des intercepting-Mechanismus prüfen 
		/// <summary></summary>
		public MethodInfo GetInterceptor(PluginBase instance, string issuername)
		{
			if (instance != null && mInstanceMembers.Interceptors.ContainsKey(issuername))
				return mInstanceMembers.Interceptors[issuername];
			return null;
		}

		// Anfragen interceptieren
		/// <summary></summary>
		public ICommand Intercept(PluginBase instance, ICommand command)
		{
			ICommand result = null;
			// Yields null when there is no instance or no interceptor for this command type. An
			// exception from the interceptor is wrapped with both type names.
			string typekey = command.GetType().FullName;
			try
			{
				if (instance != null && mInstanceMembers.Interceptors.ContainsKey(typekey))
					result = (ICommand)mInstanceMembers.Interceptors[typekey].Invoke(instance, new object[] { command });
			}
			catch (Exception e)
			{
				throw new Exception(ResourceManager.GetResourceString("strFunctionListExceptionWhileCatching", new object[] { typekey, instance.GetType().FullName }), e);
			}
			return result;
		}

		/// <summary></summary>
		public ICommand Invoke(PluginBase instance, ICommand command)
		{
			ICommand result = null;
			try
			{
				string typekey = command.GetType().FullName;

				IPluginCommandRequest ipc = command as IPluginCommandRequest;
				// A plugin request addressed to another plugin's Guid is not handled and yields
				// null.
				if (ipc != null && ipc.PluginKey != Guid)
					result = null;
				else
					if (instance != null && mInstanceMembers.Members.ContainsKey(typekey))
						result = (ICommand)mInstanceMembers.Members[typekey].Invoke(instance, new object[] { command });
					else if (mStaticMembers.Members.ContainsKey(typekey))
						result = (ICommand)mStaticMembers.Members[typekey].Invoke(null, new object[] { command });
			}
			catch (Exception e)
			{
				throw new Exception(ResourceManager.GetResourceString("strFunctionListPlugabbleCallException", new object[] { command.GetType().FullName }), e);
			}
			return result;
		}

		#region IDisposable Members
		/// <summary></summary>
		public void Dispose()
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
			// A zero initial lease time makes the remoting lease never expire, so the proxy stays
			// usable from other domains.
			lease.InitialLeaseTime = TimeSpan.Zero;
			return lease;
		}

		#region IComparable Members

		/// <summary></summary>
		public int CompareTo(object obj)
		{
			FunctionList ep = obj as FunctionList;
			return CompareTo(ep);
		}

		/// <summary></summary>
		public virtual int CompareTo(FunctionList y)
		{
			// Orders by Guid. A null argument, or any non-FunctionList passed to the object
			// overload, sorts this instance first.
			if (y == null) return -1;
			return Guid.CompareTo(y.Guid);
		}
		#endregion
	}
}
