namespace de.syriRia.Common.Interfaces
{
	/// <summary>
	/// Fordert den Client auf, eine Information zu liefern.
	/// </summary>
	public interface ICommandRequest : ICommand
	{
		#region  Methoden

		/// <summary>
		/// Builds the failure result to send back for this request.
		/// </summary>
		ICommandResult CreateFailure();

		#endregion  Methoden
	}
}
