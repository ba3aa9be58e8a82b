namespace de.syriRia.Net
{
    /// <summary>
    /// Datei für Übertragung mit Up- bzw Downloads
    /// </summary>
    public enum FileTypeConstants
    {
        /// <summary>Datenbank-Datei</summary>
        DBBackup,

        /// <summary>Settings.ini-Datei</summary>
        INIFile,

        /// <summary>Datei vom Praxis-Server</summary>
        ClientSetup,

        PraxisLogo
    }
}
