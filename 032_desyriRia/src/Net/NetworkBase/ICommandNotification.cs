namespace de.syriRia.Common.Interfaces
{
	/// <summary>
	/// Benachrichtigung, die ohne Anforderung an registrierte Empfänger geht (de.syriRia.Net.CommandNotification).
	/// </summary>
	public interface ICommandNotification : ICommand
	{
	}
}
