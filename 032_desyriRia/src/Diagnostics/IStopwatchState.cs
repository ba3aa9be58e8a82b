using System.Collections.Generic;

namespace de.syriRia.Diagnostics
{
	/// <summary>
	/// Internes Interface für das Diagnostics-Namespace.
	/// </summary>
	public interface IStopwatchState
	{
		/// <summary>
		/// Indent and unindent calls must be paired, or later report lines stay indented.
		/// </summary>
		void IndentAndReport(string description);

		void Report(string description);

		/// <summary>
		/// Nested timings are held as a stack, with the innermost stopwatch on top.
		/// </summary>
		Stack<IStopwatch> Stopwatches
		{
			get;
		}

		void UnindentAndReport(string description);
	}
}
