using System;

namespace de.syriRia.Common.Interfaces
{
	/// <summary>
	/// Instanz dient der Rückmeldung.
	/// </summary>
	public interface ICommandResult : ICommand
	{
		#region  Properties

		/// <summary>
		/// Carries the error together with a numeric result code.
		/// </summary>
		Exception Exception { get; set ; }

		int ResultCode { get; set ; }

		/// <summary>
		/// Read-only; the implementation derives it from the result.
		/// </summary>
		bool Success { get; }
		#endregion
	}
}
