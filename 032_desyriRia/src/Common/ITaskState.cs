using System;
using System.Windows.Forms;

namespace de.syriRia.Common
{
	/// <summary>
	/// Adds the start, finish and abort notifications on top of the progress notifications of
	/// ITaskProgress.
	/// </summary>
	public interface ITaskState : ITaskProgress
	{
		#region FireMethods

		/// <summary>
		/// Ereignis, welches ausgeführt wird, sobald der Auftrag gestartet wird
		/// </summary>
		void FireStarted(string message);
		/// <summary>
		/// Ereignis, welches ausgeführt wird, sobald der Auftrag gestartet wird
		/// </summary>
		void FireStarted(string message, object value);

		/// <summary>
		/// Ereignis, welches ausgeführt wird, sobald der Auftrag beendet wird
		/// </summary>
		void FireFinished(DialogResult result, string message);
		/// <summary>
		/// Ereignis, welches ausgeführt wird, sobald der Auftrag beendet wird
		/// </summary>
		void FireFinished(DialogResult result, string message, object value);

		/// <summary>
		/// Ereignis, welches ausgeführt wird, sobald ein Auftragsfehler auftritt
		/// </summary>
		void FireAbort(Exception ex);
		#endregion FireMethods
	}
}
