using System.Collections.Generic;
using de.syriRia.Net;

namespace de.syriRia.PatListClient
{
	/// <summary>
	/// Die Ids einer Liste in der Reihenfolge der Serverantwort (eine Id je Zeile).
	/// Bei einer Fehlerantwort ist die Liste leer und Error enthält den Fehler.
	/// </summary>
	public class DBObjectIDs
	{
		public List<int> IDs { get; private set; }
		public string Error { get; private set; }

		public DBObjectIDs(ServerResponse resp)
		{
			IDs = new List<int>();
			Error = resp.IsValid ? "" : resp.Error;
			if (resp.IsValid && resp.Items != null)
			{
				foreach (string item in resp.Items)
				{
					IDs.Add(int.Parse(item));
				}
			}
		}

		public int Count { get { return IDs.Count; } }
	}
}
