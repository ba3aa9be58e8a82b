namespace de.syriRia.Common
{
	/// <summary>
	/// Schnittstelle für das Laden und Speichern der Einstellungen
	/// </summary>
	/// <typeparam name="T">Objekt für den Zugriff</typeparam>
	public interface ISettingsAccess<T>
	{
		/// <summary>
		/// Laden der Einstellung
		/// </summary>
		T LoadSettings();
		/// <summary>
		/// Speichern der Einstellung
		/// </summary>
		void SaveSettings(T Settings);
	}
}
