namespace de.syriRia.Common.Interfaces
{
	/// <summary>
	/// Empfänger der Ereignisse und des Ergebnisses eines gesendeten Kommandos
	/// (implementiert von de.syriRia.Net.ReceiverBase).
	/// </summary>
	public interface ICommandReceiver
	{
		/// <summary>
		/// Setzt den Empfänger vor dem Senden des Kommandos zurück.
		/// </summary>
		void Reset();
	}
}
