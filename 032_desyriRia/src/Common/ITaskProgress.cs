using System.Windows.Forms;

namespace de.syriRia.Common
{
	/// <summary>
	/// Schnittstelle zur Erweiterung des Hosting-Controls
	/// </summary>
	public interface ITaskProgress
	{
		#region Properties

		/// <summary>
		/// Getter für die Variable CancelPending
		/// </summary>
		bool	CancelPeding { get; }

		#endregion Properties

		#region FireMethods

		/// <summary>
		/// Ereignis, welches einmalig ausgeführt wird, wenn der Fortschritt gestartet wird
		/// </summary>
		void FireProgressInit(string message, int maxProgress, object value);

		/// <summary>
		/// Ereignis, welches ausgeführt wird, sobald der Auftrag Fortschrittswerte sendet
		/// </summary>
		void FireProgress(int progress);
		/// <summary>
		/// Ereignis, welches ausgeführt wird, sobald der Auftrag Fortschritte sendet
		/// </summary>
		void FireProgress(string message);
		/// <summary>
		/// Ereignis, welches ausgeführt wird, sobald der Auftrag Fortschritte sendet
		/// </summary>
		void FireProgress(string message, object value);
		/// <summary>
		/// Ereignis, welches ausgeführt wird, sobald der Auftrag Fortschritte sendet
		/// </summary>
		void FireProgress(string message, int progress, object value);

		/// <summary>
		/// Ereignis, welches ausgeführt wird, sobald der Auftrag vom Benutzer abgebrochen wird
		/// </summary>
		void FireCanceled(string message);

		/// <summary>
		/// Ereignis, welches ausgelöst wird, wenn der Abbruch-Status des Auftrags gewechselt wird 
		/// </summary>
		void FireCancelStateChanged(bool flag);
		#endregion FireMethods

		/// <summary>
		/// Methode zum Abbruch im Hintergrund
		/// </summary>
		void Cancel();
	}
}
