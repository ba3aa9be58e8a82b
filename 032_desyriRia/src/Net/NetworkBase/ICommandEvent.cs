namespace de.syriRia.Common.Interfaces
{
	/// <summary>
	/// Zwischenmeldung zu einem laufenden Kommando (de.syriRia.Net.CommandEvent).
	/// </summary>
	public interface ICommandEvent : ICommand
	{
	}
}
