namespace de.syriRia.Common.Controls
{
	/// <summary>
	/// Interface, welches die Daten des Gridviews auflöst
	/// </summary>
	public interface IResolver
	{
		/// <summary>
		/// Auflösung des Bindings
		/// </summary>
		object	Resolve(string[] binding, object obj);

		/// <summary>
		/// Schalter, über welchen geprüft werden kann ob die Formatierung umgangen werden kann
		/// </summary>
		bool IsTextFormatter { get; }
	}
}
