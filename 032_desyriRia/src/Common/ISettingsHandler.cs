using System;

namespace de.syriRia.Common
{
	/// <summary>
	/// Schnittstelle für den Zugriff und das Clonen der persistenten Einstellungen
	/// </summary>
	/// <typeparam name="B">Einstellungsinstanz (von ICloneable abgeleitet)</typeparam>
	public interface ISettingsHandler<B> where B : class, ICloneable
	{
		/// <summary>
		/// Referenz auf Einstellungsinstanz
		/// </summary>
		B GetSettings();

		/// <summary>
		/// Rückgabe einer Kopie der Einstellungsinstanz
		/// </summary>
		B GetClone();

		/// <summary>
		/// Kopie der Einstellungsinstanz erstellen
		/// </summary>
		B CloneSettings(B settings);

		/// <summary>
		/// Rückgabe der Einstellungsdefaults
		/// </summary>
		B GetDefault();

		/// <summary>
		/// Einstellungsinstanz initialisieren
		/// </summary>
		void CommitClone(B settings);
	}
}
