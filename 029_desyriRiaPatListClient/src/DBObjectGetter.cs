using System;
using de.syriRia.Net;

namespace de.syriRia.PatListClient
{
	/// <summary>
	/// Hat die aktuell im Glidecontrol dargestellte IDList
	/// </summary>
	/// <remarks>
	/// Im Konstruktor mit der aktuell angezeigten IDList initialisieren.
	/// Wird mit mCommunicatorWrapper gefüllt.
	/// </remarks>
	public abstract class DBObjectGetter : IDBObjectGetter
	{
		/// <summary>
		/// Each getter makes its own wrapper, so its wait handle only serializes calls made through
		/// that getter. Calls through different getters on the same connector are not serialized
		/// against each other.
		/// </summary>
		private CommunicatorWrapper mCommunicatorWrapper;

		public abstract ServerResponse GetCurrentObjects(ColumnKeys sortColumn, int first, int count);

		public abstract ServerResponse GetObjectsByNameAndGivenName(String name, String givenName);

		public abstract int GetTotalCount();

		public abstract int GetCurrentObjectsSearch(string searchText, ColumnKeys sortColumn);

		#region Konstruktoren
		/// <summary>
		/// irgendeiner
		/// </summary>
		/// <param name="connector">Verbindung zum Server</param>
        public DBObjectGetter(ServiceProviderWrapper connector)
		{
			mCommunicatorWrapper = new CommunicatorWrapper(connector);
		}
		#endregion
	}
}
