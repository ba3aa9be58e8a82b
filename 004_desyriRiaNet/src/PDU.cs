using System.Net.Sockets;

namespace de.syriRia.Net
{
	/// <summary>
	/// Protokolldateneinheit aus Kopf und Daten
	/// </summary>
	public class PDU
	{
		/// <summary>
		/// Set by PDataIndication when the reply for a pending send arrives. EndSendCommand reads
		/// Data from here.
		/// </summary>
		public PDUHeader PDUHeader;
		public object Data;
	}
}
