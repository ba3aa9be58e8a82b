/*
 * Exposes the session's domain state and product domain settings, plus the BenutzerId,
 * InternesProduktId and ClientArbeitsstationId integers.
 */
using de.syriRia.Common.Interfaces;

namespace de.syriRia.Common.Database
{
	public interface IUserDomainState : ISettingsBindingCreator
	{
		#region Properties

		IDomainState DomainState { get; }

		IProductDomainSettings ProductDomainSettings { get; }

		//Client
		int BenutzerId { get; }

		int InternesProduktId { get; }

		int ClientArbeitsstationId { get; }

		#endregion Properties
	}
}
