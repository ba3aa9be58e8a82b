using System;
using System.IO;

namespace de.syriRia.Common
{
	/// <summary>
	/// <see cref="IUserSettingsManager"/> ist der Zugriffspunkt von/auf IUserSettingsProvider-Instanzen.
	/// Diese Schnittstelle ist an den Anwendungscontext gebunden.
	/// </summary>
	public interface IUserSettingsManager
	{
		/// <summary>
		/// <see cref="IUserSettingsManager.QuerySettings"/> sucht nach gespeicherten Einstellungen des <see cref="IUserSettingsProvider"/>
		/// mit der gleichen <see cref="Guid"/> und gibt einen Datenstrom zurück, falls entsprechende Daten gefunden werden.
		/// </summary>
		/// <param name="guid">Eindeutige Kennung eines <see cref="IUserSettingsProvider.SettingsTag"/> (<see cref="Guid"/>-Instanz) </param>
		Stream QuerySettings(Guid guid);

		/// <summary>
		/// <see cref="IUserSettingsManager.StoreSettings"/> gibt dem Parameter <paramref name="stream"/> den Datenstrom, der mit
		/// einer eindeutigen <see cref="Guid.Guid"/> bzw. <see cref="IUserSettingsProvider.SettingsTag"/> gekennzeichnet wird und
		/// überleben muß, falls das Programm beendet wird.
		/// </summary>
		/// <param name="guid">Eindeutige Kennung eines <see cref="IUserSettingsProvider.SettingsTag"/> (<see cref="Guid"/>-Instanz) </param>
		/// <param name="stream">Datenstrom (<see cref="MemoryStream"/>-Instanz) der Zugriff und Speicher-Operationen mit einer bestimmten
		/// Kennung <see cref="Guid"/> unterstützt.</param>
		void StoreSettings(Guid guid, Stream stream);

		/// <summary>
		/// <see cref="IUserSettingsManager.RemoveSettings"/> löscht die Einstellungen die mit der Kennung <paramref name="guid"/> gespeichert wurden.
		/// </summary>
		/// <param name="guid">Eindeutige Kennung eines <see cref="IUserSettingsProvider.SettingsTag"/> (<see cref="Guid"/>-Instanz) </param>
		void RemoveSettings(Guid guid);
	}
}
