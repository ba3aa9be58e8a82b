namespace de.syriRia.Common
{
	/// <summary>
	/// Schnittstelle, welche vom konkreten Kontext implementiert werden muss
	/// </summary>
	/// <remarks>
	/// Dieses Interface stellt sicher, dass auf einem verwendetem Windows-Account
	/// die benötigten Daten ermittelt werden. Die ganze Funktionalität ist nur
	/// ein Ersatz für Context.UserID
	/// </remarks>
	public interface IWindowsUser
	{
		/// <summary>
		/// Es wird der User Name (vor einem '@') ermittelt, wenn ein Impersonating 
		/// ausgeführt wurde.
		/// </summary>
		string Name { get; }
	}
}
