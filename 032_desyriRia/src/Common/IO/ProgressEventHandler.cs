namespace de.syriRia.Common.IO
{
	/// <summary>
	/// Represents the method that will handle a progress event.
	/// </summary>
	public delegate void ProgressEventHandler(bool mainTask, float percent, string message);
}
