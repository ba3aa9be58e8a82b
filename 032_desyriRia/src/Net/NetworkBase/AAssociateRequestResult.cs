using System;

namespace de.syriRia.Net
{
	/// <summary>
	/// Antwort der Dienstbenutzer-Seite auf eine eingegangene Verbindungsanfrage (A-ASSOCIATE-RQ):
	/// angenommen oder abgelehnt. Eine Ablehnung geht im A-ASSOCIATE-RJ an den Anfragenden.
	/// </summary>
	[Serializable]
	public class AAssociateRequestResult
	{
		public readonly bool Accepted;

		public AAssociateRequestResult(bool accepted)
		{
			Accepted = accepted;
		}
	}
}
