namespace de.syriRia.Settings
{
    /// <summary>
    /// The row of EMailSettings (SettingsArt.EMailSettings): mail account and SMTP server used to send appointment
    /// mails with calendar entries.
    /// </summary>
    public class EMailSettings
    {
        public string RechnerName { get; set; }
        public string Address { get; set; }
        public string Password { get; set; }
        public string SMTPHost { get; set; }
        public int SMTPHostPort { get; set; }
        public bool UseSSL { get; set; }
        public int TimeoutSedconds { get; set; }
        /// <summary>
        /// Calendar entries per mail, at most 10.
        /// </summary>
        public int NumberICals { get; set; } = 10;

        /// <summary>
        /// Sending is possible only with an address, a server and a port and timeout above 0.
        /// </summary>
        public bool IsValid
        {
            get { return !string.IsNullOrEmpty(Address) && !string.IsNullOrEmpty(SMTPHost) && SMTPHostPort > 0 && TimeoutSedconds > 0; }
        }
    }
}
