/*
 * Stores Viomedi login data in ViomediAccount.txt, inside a Viomedi folder under the root folder.
 * Save writes the encrypted e-mail on the first line and the encrypted password on the second.
 * Load reads them back in that same order, so both methods must keep this layout.
 */
using de.syriRia.Settings;
using de.syriRia.Settings.Viomedi;
using System;
using System.IO;

namespace de.syriRia.Terminplaner.Viomedi
{
    class ViomediAccount
    {
        private static string Dir { get { return Path.Combine(Utility.GetRootFolder, "Viomedi"); } }
        private static string FileName = "ViomediAccount.txt";

        public static ViomediAccountSettings Load()
        {
            ViomediAccountSettings result = null;
            string path = Path.Combine(Dir, FileName);
            // Returns null when no file exists yet; a file with fewer than two lines throws
            // instead.
            if (File.Exists(path))
            {
                string[] lines = File.ReadAllLines(path);
                if (lines.Length < 2)
                    throw new InvalidOperationException("File '"+path+"' contains not enough lines.");

                string email =Encryptor.Decrypt(lines[0]);
                string pw =Encryptor.Decrypt(lines[1]);
                result = new ViomediAccountSettings() { EMail = email, Password= pw.ToSecureString() };
            }
            return result;
        }

        public static void Save(ViomediAccountSettings settings)
        {
            string path = Path.Combine(Dir, FileName);
            if(!Directory.Exists(Dir))
                Directory.CreateDirectory(Dir);

            string email =Encryptor.Encrypt(settings.EMail);
            string pw =Encryptor.Encrypt(settings.GetUnsecurePassword());
            
            File.WriteAllText(path, string.Join(Environment.NewLine, email,pw));
        }
    }
}
