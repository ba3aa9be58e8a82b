/*
 * Holds login e-mail and password, keeping the password as a SecureString and returning plain text
 * only on request.
 */
using System;
using System.Security;

namespace de.syriRia.Settings.Viomedi
{
    [Serializable]
    public class ViomediAccountSettings
    {
        public string EMail { get; set; }

        public SecureString Password { get; set; }

        public string GetUnsecurePassword()
        {
            return Password.ToUnsecureString();
        }
    }
}
