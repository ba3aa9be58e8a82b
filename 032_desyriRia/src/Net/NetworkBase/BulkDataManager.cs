using System.Runtime.Serialization;

namespace de.syriRia.Common
{
	/// <summary>
	/// Meldet die BulkData-Ersetzung bei einem Formatter an, damit die Massendaten eines Kommandos
	/// nicht im Objektgraphen, sondern als Anhang (Backpack) übertragen werden.
	/// </summary>
	public static class BulkDataManager
	{
		/// <summary>
		/// Trägt einen neuen BulkDataSurrogate für BulkData im selector ein und liefert ihn; nach dem
		/// (De-)Serialisieren hält er die dabei angetroffenen BulkData.
		/// </summary>
		public static IBulkDataProvider InitBulkDataProvider(SurrogateSelector selector)
		{
			BulkDataSurrogate surrogate = new BulkDataSurrogate();
			selector.AddSurrogate(typeof(BulkData), new StreamingContext(StreamingContextStates.All), surrogate);
			return surrogate;
		}
	}
}
