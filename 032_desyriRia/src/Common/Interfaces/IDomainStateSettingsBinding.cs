using de.syriRia.Common.Database;

namespace de.syriRia.Common.Interfaces
{
	/// <summary>
	/// Schnittstelle für Zugriff auf DomainState in übergreifenden Kontexten wie Einstellungen.<br></br>
	/// Domain steht für den Wertbereich das auf diese Weise zu finden ist (User, Product, ganz innen -> außen). (Spital, Scanner,...)
	/// </summary>
	public interface IDomainStateSettingsBinding 
	{
		#region Properties

		/// <summary>
		/// Gives access to the domain state from settings and other shared contexts.
		/// </summary>
		IDomainState DomainState { get ; }

		#endregion
	}
}
