namespace de.syriRia.Common
{
	/// <summary>
	/// Schnittstelle für ein Statusfenster, welches die Ereignisse vom Hintergrund-Worker konsolidiert
	/// </summary>
	public interface IReportProgress
	{
		/// <summary>
		/// A worker should poll CancelPending between steps and stop when it turns true.
		/// </summary>
		void ReportProgress(int percentage, object userData);
		bool CancelPending { get; }
	}
}
