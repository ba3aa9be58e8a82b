using System;

namespace de.syriRia.Common
{
	/// <summary>
	/// Was der <see cref="MdLicenseManager"/> für einen Aufruf braucht: den Produktschlüssel und den
	/// Zugriff auf die gespeicherten Lizenzen.
	/// </summary>
	public class MdLicenseManagerState
	{
		public MdLicenseManagerState(string productKey, ISettingsAccess<MdLicenses> dbAccess)
		{
			ProductKey = productKey;
			DbAccess = dbAccess;
		}

		public string ProductKey { get; private set; }

		public ISettingsAccess<MdLicenses> DbAccess { get; private set; }
	}

	/// <summary>
	/// Prüfung der Lizenzschlüssel gegen den Ident-Schlüssel des Rechners.
	/// </summary>
	public static class MdLicenseKey
	{
		/// <summary>
		/// Prüft den Lizenzschlüssel und gibt die Lizenz zurück, die er freischaltet. Das Verfahren
		/// zur Entschlüsselung der Lizenzschlüssel liegt diesem Stand nicht bei; daher wird jeder
		/// Schlüssel als ungültig abgewiesen (kein Schlüssel schaltet eine Lizenz frei).
		/// </summary>
		public static MdLicense Validate(string licenseKey, string identKey)
		{
			if (!MdIdentKey.IsValid(identKey))
				throw LicenseException.InvaldIdentKey(identKey);
			throw LicenseException.InvaldLicenseKey(licenseKey);
		}
	}
}
