namespace de.syriRia.Diagnostics
{
	/// <summary>
	/// Internes Interface für das Diagnostics-Namespace.
	/// </summary>
	public interface IStopwatchHolder
	{
		IStopwatch Stopwatch{get;set;}
	}
}
