using System.Collections.Generic;
using de.syriRia.Common.Interfaces;

namespace de.syriRia.Common.Database
{
	/// <summary>
	/// Wird von Komponenten implementiert, die den Domain-Kontext bereitstellen, der
	/// bei einer standalone-Installation ebenso wie bei einer Netzwerkverbindung
	/// funktionieren muss.
	/// </summary>
	public interface IDomainState : ISettingsBindingCreator
	{
		/// <summary>
		/// ID einer (bzw. der einzigen) in syriRia lizensierten Produktgruppe (s. Tabelle PRODUKTGRUPPE)
		/// </summary>
		int ProduktGruppeId { get; }

		/// <summary>
		/// ID der eigenen Firma (s. Tabelle FIRMA)
		/// </summary>
		int FirmaBasisId { get; }

		/// <summary>
		/// ID der Arbeitsstation des syriRia-Servers
		/// </summary>
		int ServerArbeitsstationId { get; }

		/// <summary>
		/// Database access for both standalone installs and network connections.
		/// </summary>
		DbProvider DbProvider { get; }

		/// <summary>
		/// Customized actions of the domain.
		/// </summary>
		ICustomizeActions CustomizeActions { get; }

		/// <summary>
		/// Die Liste der zentralen Save-Dokument-Aufgaben
		/// </summary>
		List<ISaveDocumentActionProvider> SaveActionProvider { get; }

		/// <summary>
		/// Kann von außen genutzt werden, um eine "Save-Methode" zu registrieren
		/// </summary>
		void AddSaveDocumentActionProvider(ISaveDocumentActionProvider actionProvider);

		/// <summary>
		/// Holt ein (ggf. weiter uninitialisiertes) Objekt aus dem Cache
		/// </summary>
		object GetCachedObject(int tableId, int id);

		/// <summary>
		/// Setzt (verändert) das Objekt im Cache
		/// </summary>
		void SetCachedObject(int tableId, int id, object item);

		/// <summary>
		/// ermittelt das Protokoll eines Read/Write-Locks
		/// (nur benutzerdefiniert = ohne Einstellung der system generated = SYSTEM)
		/// </summary>
		bool GetIsReadWriteLocked(string originator);

		/// <summary>
		/// ermittelt ob irgendein Lock gesetzt
		/// </summary>
		bool IsReadWriteLocked { get; }

		/// <summary>
		/// Stellt einen wohldefinierten Read/Write-Lock mit einem im Klartext lokalisierten Grund her.
		/// </summary>
		/// <param name="reason">Der sprachlich lokalisierte Grund</param>
		/// <param name="originator">Die System-abhängige Lockkennzeichnung</param>
		void SetReadWriteLock(string reason, string originator);

		/// <summary>
		/// Clears only the lock set under this originator; other locks stay in place, and
		/// IsReadWriteLocked stays true while any of them is set.
		/// </summary>
		void ClearReadWriteLock(string originator);

		/// <summary>
		/// ermittelt den Grund eines Read/Write-Locks
		/// </summary>
		string ReadWriteLockReason { get; }

		/// <summary>
		/// ermittelt ob ein speziell benannter Grund gesetzt ist
		/// </summary>
		bool CanWrite(string originator);

		/// <summary>
		/// gibt den Accessor zurück, welcher das ins Dateisystem gerichtete BINARY_STORE-Access implementiert
		/// </summary>
		IStorageAccessor LegacyArchiveAccessor { get; }

		/// <summary>
		/// hält den enumeratorbasierten Zugriff auf Storage-Instanzen in Dateisysteme
		/// </summary>
		Dictionary<string, IStorageManager> StorageManager { get; }

		/// <summary>
		/// gibt den Accessor für ein Element in Status zurück
		/// </summary>
		IStorageAccessor GetAccessor(BulkData.Status status);

		/// <summary>
		/// Settings of the domain and of each licensed product.
		/// </summary>
		IDomainSettings Domain { get; }

		IProductDomainSettingsList ProductDomainSettingsList { get; }

		/// <summary>
		/// License manager of the domain.
		/// </summary>
		MdLicenseManager LicenseManager { get; }
	}
}
