using System.Windows.Forms;

namespace de.syriRia.Common.Controls
{
	#region internals
	/// <summary>
	/// Unknown is 0, the default of an unset field.
	/// </summary>
	public enum SplitType
	{
		/// <summary>
		/// Typ unbekannt
		/// </summary>
		Unknown = 0,
		/// <summary>
		/// Spalte wird horizontal geteilt
		/// </summary>
		SplitHorizontal = 1,
		/// <summary>
		/// Spalte wird vertikal geteilt
		/// </summary>
		SplitVertical = 2,
	}
	#endregion internals
}
