using System.Xml.Serialization;

using de.syriRia.Net;

namespace de.syriRia.Common.Interfaces
{
	public interface IApplicationHost
	{
		/// <summary>
		/// True when the application runs as a client.
		/// </summary>
		bool IsClient { get; }
		
		/// <summary>
		/// Gibt den Betriebsmodus an.
		/// </summary>
		ModeOfOperation OpMode { get; }

		/// <summary>
		/// Gibt die serverseitige Repräsentanz des Clienten zurück.
		/// </summary>
		HostInformation Information { get; }

		/// <summary>
		/// Gibt den Dienst (bzw. die Diensteliste) zurück.
		/// </summary>
		IServiceProviderBase ServiceProvider { get; }

		/// <summary>
		/// Gibt die Produkt-ID an.
		/// </summary>
		string Product { get; }	

		/// <summary>
		/// Name of the client.
		/// </summary>
		string ClientName { get; }
	}
}
