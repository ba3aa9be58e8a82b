using System;
using System.Collections.Generic;
using System.Net;

using de.syriRia.Common;
using de.syriRia.Common.Interfaces;
using de.syriRia.Common.PlugIn;
using de.syriRia.Diagnostics;

namespace de.syriRia.Net
{
	/// <summary>
	/// Verbindung, auf der beide Seiten Anforderungen senden und beantworten. Anforderungen der
	/// Gegenseite werden von den verbundenen Plug-Ins (mInstances) ausgeführt.
	/// </summary>
	public class SymmetricConnection : ConnectionBase
	{
		/// <summary>
		/// Plug-In-Instanzen dieser Verbindung mit ihren Funktionslisten (vom Host gefüllt,
		/// z.B. aus Trustee.ConnectAllPluggables).
		/// </summary>
		protected Dictionary<PluginBase, FunctionList> mInstances = new Dictionary<PluginBase, FunctionList>();

		public SymmetricConnection(ServiceProvider serviceProvider)
		{
			ServiceProvider = serviceProvider;
			RegisterEvents(serviceProvider);
		}

		public Dictionary<PluginBase, FunctionList> Instances
		{
			get { return mInstances; }
		}

		public IPEndPoint RemoteEndPoint
		{
			get { return ServiceProvider != null ? ServiceProvider.RemoteEndPoint : null; }
		}

		/// <summary>
		/// Führt die Anforderung aus und sendet das Ergebnis an die Gegenseite. Beantwortet kein Plug-In
		/// die Anforderung, geht ihr Standardergebnis mit einer Ausnahme zurück.
		/// </summary>
		public ICommand Execute(CommandBase command)
		{
			ICommand result = Execute(command, mInstances);

			CommandRequest request = command as CommandRequest;
			if (result == null && request != null)
			{
				CommandResult failure = request.CreateResult();
				failure.Exception = new Exception("No plug-in method found for " + command.GetType().FullName);
				result = failure;
			}

			if (result != null)
			{
				Send(result);
			}
			return result;
		}

		/// <summary>
		/// Gibt das Kommando an die Plug-Ins; das erste Ergebnis gilt. Eine Ausnahme wird zum Ergebnis
		/// der Anforderung.
		/// </summary>
		public ICommand Execute(CommandBase command, Dictionary<PluginBase, FunctionList> instances)
		{
			try
			{
				foreach (KeyValuePair<PluginBase, FunctionList> pair in instances)
				{
					ICommand result = pair.Value.Invoke(pair.Key, command);
					if (result != null)
					{
						return result;
					}
				}
			}
			catch (Exception ex)
			{
				Verboser.WriteLineError(ex);

				CommandRequest request = command as CommandRequest;
				if (request != null)
				{
					CommandResult failure = request.CreateResult();
					failure.Exception = ex;
					return failure;
				}
			}
			return null;
		}

		/// <summary>
		/// Sendet ein Kommando an die Gegenseite, ohne auf eine Antwort zu warten.
		/// </summary>
		public void Send(ICommand command)
		{
			ServiceProvider.BeginSendCommand(command);
		}
	}
}
