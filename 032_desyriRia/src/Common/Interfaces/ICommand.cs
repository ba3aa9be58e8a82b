using System;

namespace de.syriRia.Common.Interfaces
{
	/// <summary>
	/// Allgemeines Interface für den Einsatz des Command Patterns.
	/// </summary>
	public interface ICommand
	{
		#region Eigenschaften

		/// <summary>
		/// Identifies the command, so a result can be matched to its request.
		/// </summary>
		Guid CommandID { get; set; }

		#endregion
	}
}
