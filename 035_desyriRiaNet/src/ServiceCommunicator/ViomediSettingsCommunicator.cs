/*
 * Saves and loads an account's email and password on the server. Each value is sent as Base64 of
 * its UTF-8 bytes, so any characters travel as plain items.
 */
using System;
using System.Text;
using de.syriRia.Settings;

namespace de.syriRia.Net.ServiceCommunicator
{
    public class ViomediSettingsCommunicator : CommunicationWrapperBase
    {
        public void SaveSettings(Settings.Viomedi.ViomediAccountSettings settings)
        {
            string emailBase64 = Convert.ToBase64String(Encoding.UTF8.GetBytes(settings.EMail));
            string passwordBase64 = Convert.ToBase64String(Encoding.UTF8.GetBytes(settings.GetUnsecurePassword()));
            ServerResponse response = this.SendAndReceive("SAVE_VIOMEDI_ACCOUNT", new string[] { emailBase64, passwordBase64 });
            // A null response or any non-OK status raises InvalidOperationException.
            if (response == null || response.Status != ResponseStatus.OK)
                throw new InvalidOperationException("Saving the Viomedi account settings failed.");
        }
        public Settings.Viomedi.ViomediAccountSettings LoadSettings()
        {
            Settings.Viomedi.ViomediAccountSettings ret = null;
            ServerResponse response = this.SendAndReceive("LOAD_VIOMEDI_ACCOUNT");

            // Returns null instead of throwing when the status is not OK or fewer than two items
            // come back. The decoded password is converted to a SecureString right away.
            if (response.Status == ResponseStatus.OK && response.Items.Length >= 2)
            {
                string emailBase64 = response.Items[0];
                string passwordBase64 = response.Items[1];
                string email = Encoding.UTF8.GetString(Convert.FromBase64String(emailBase64));
                var password = Encoding.UTF8.GetString(Convert.FromBase64String(passwordBase64)).ToSecureString();
                ret = new Settings.Viomedi.ViomediAccountSettings() { EMail = email, Password = password };
            }
            return ret;
        }
    }
}
