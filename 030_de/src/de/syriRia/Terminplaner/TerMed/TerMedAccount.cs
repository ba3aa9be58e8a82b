using de.syriRia.Settings;
using de.syriRia.Settings.TerMed;
using de.syriRia.Settings.TerMed.JsonObjects;
using System;
using System.IO;

namespace de.syriRia.Terminplaner.TerMed
{
    /// <summary>
    /// Stores the TerMed login encrypted in a text file in the log folder, one value per line.
    /// </summary>
    public class TerMedAccount
    {
        private static string AccountFileDir
        {
            get
            {
                return TerMedLog.Folder;
            }
        }

        private static string AccountFile
        {
            get
            {
                return Path.Combine(AccountFileDir, "TerMedAccount.txt");
            }
        }

        private TerMedAccount()
        {

        }

        /// <summary>
        /// liest die Daten aus der Datei aus, die für die TerMed-Authentication notwendig sind.
        /// Wenn der Inhalt nicht lesbar ist wird eine Exception geworfen. 
        /// Wenn die Datei nicht existiert wird null zurück gegeben.
        /// </summary>
        public static TerMedAccountSettings ReadAndApply()
        {
            return ReadTerMedSettingsAndApply();
        }

        /// <summary>
        /// Gibt den Inhalt oder etwas "Leeres" zurück - keine Exceptions
        /// </summary>
        public static TerMedAccountSettings ReadOrDefaultAndApply()
        {
            TerMedAccountSettings result = TerMedAccountSettings.Empty;

            try
            {
                result = ReadTerMedSettingsAndApply();
                if (result == null)
                {
                    result = TerMedAccountSettings.Empty;
                }
            }
            catch(Exception ex)
            {
                TerMedLog.LogException(ex);
            }

            return result;
        }

        /// <summary>
        /// Takes the new tokens into accessParams first, so the running call and the file match.
        /// Empty tokens are stored as empty lines, not encrypted.
        /// </summary>
        public static void EncryptAndSave(TerMedAccessParams accessParams, AuthenticationToken newAccessToken)
        {
            accessParams.AccessToken = newAccessToken.access_token;
            accessParams.RefreshToken = newAccessToken.refresh_token;

            string userIdEncrypted = Encryptor.Encrypt(accessParams.UserId.ToString());
            string passwordEncrypted = Encryptor.Encrypt(accessParams.Pwd);
            string accessTokenEncrypted = string.IsNullOrEmpty(accessParams.AccessToken) ? "" : Encryptor.Encrypt(accessParams.AccessToken);
            string refreshTokenEncrypted = string.IsNullOrEmpty(accessParams.RefreshToken) ? "" : Encryptor.Encrypt(accessParams.RefreshToken);

            SaveEncrypted(userIdEncrypted, passwordEncrypted, accessTokenEncrypted, refreshTokenEncrypted, accessParams.TimeoutInSekunden);
        }

        public static void SaveEncrypted(string userIdEncrypted, string passwordEncrypted, string accessTokenEncrypted, string refreshTokenEncrypted, int timeoutInSekunden)
        {
            // alle TerMed-Files liegen im TerMed-Unterverzeichnis
            if (!Directory.Exists(AccountFileDir))
            {
                Directory.CreateDirectory(AccountFileDir);
            }

            // Die Reihenfolge des Inhalts ist: UserId, Password, AccessToken, RefreshToken, Timeout
            File.WriteAllLines(AccountFile, new string[] { userIdEncrypted, passwordEncrypted, accessTokenEncrypted, refreshTokenEncrypted, timeoutInSekunden.ToString() });
        }

        /// <returns>null wenn die Datei nicht existiert. Falls erstellt wurde wird der Inhalt zurück gegeben.</returns>
        private static TerMedAccountSettings ReadTerMedSettingsAndApply()
        {
            TerMedAccountSettings accessParams = null;

            if (File.Exists(AccountFile))
            {
                // Die Reihenfolge des Inhalts ist: UserId, Password, AccessToken, RefreshToken, Timeout
                string[] terminlandAccountSettings = File.ReadAllLines(AccountFile);
                // Files with up to three lines are rejected. Four lines pass this check even
                // though five are written.
                if (terminlandAccountSettings.Length > 3)
                {
                    accessParams = TerMedAccountSettings.FromOrderedStringArray(terminlandAccountSettings);
                }
                else
                {
                    throw new InvalidOperationException(string.Format("TerMed-Account file contains invalid data: {0}", AccountFile));
                }
            }

            if (accessParams != null)
            {
                // Reading the settings also sets the global request timeout as a side effect.
                Settings.WebRequestUtil.TimeoutInSekunden = accessParams.TimeoutInSekunden;
            }

            return accessParams;
        }
    }
}
