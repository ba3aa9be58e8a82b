using System;
using System.IO;

namespace de.syriRia.Common
{
	/// <summary>
	/// Der zu verwendende Serialisierer <see cref="System.Runtime.Serialization.IFormatter"/>.
	/// Die Instanzen vom Typ <see cref="IFormatter"/> hängen von
	/// verschiedenen Parametern ab, welche weiterhin den Speicherungsverweis 
	/// <see cref="IFormatter.Context"/> umfassen. Dieser Verweis enthält Producer
	/// und Consumer Informationen des Formatters, die von ihm erzeugt werden. 
	/// Ein Context bestimmt, ob <see cref="IFormatter.Context"/> verwendet werden
	/// kann, was von <see cref="UserSettingsContainer"/>-Operation abhängt.
	/// Diese Schnittstelle bestimmt das Load/Store-Verhalten der Einstellungen
	/// einer Applikation.
	/// </summary>
	public interface IUserSettingsProvider
	{
		/// <summary>
		/// Returns/Sets the <c>Guid</c> assigned by <see cref="SaveSettings"/>.
		/// </summary>
		Guid SettingsTag { get; set; }

		/// <summary>
		/// Serialisiert alle Settings-Objekte, welche von uns implementiert werden
		/// und in das <see cref="IFormatter"/>-Objekt übergeben.
		/// <see cref="IUserSettingsProvider"/> erfordert optimalerweise eine 
		/// nicht-Null-<see cref="IFormatter"/> Instanz. Eine NULL-Referenz bedeutet
		/// je nach Implementierung des Formatter-Typs eine ungültige Verwendung.
		/// </summary>
		bool SaveSettings(System.Runtime.Serialization.IFormatter formatter, Stream stream);

		/// <summary>
		/// Deserialisiert alle Settings-Objekte, welche von uns implementiert werden
		/// und in das <see cref="IFormatter"/>-Objekt übergeben.
		/// <see cref="IUserSettingsProvider"/> erfordert optimalerweise eine 
		/// nicht-Null-<see cref="IFormatter"/> Instanz. Eine NULL-Referenz bedeutet
		/// je nach Implementierung des Formatter-Typs eine ungültige Verwendung.
		/// </summary>
		bool LoadSettings(System.Runtime.Serialization.IFormatter formatter, Stream stream);
	}
}
