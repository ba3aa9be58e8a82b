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

        /// <summary>
        /// The values are implicit: PraxisLogo is 3 and MVZPictureUpload is 4. New file types
        /// belong at the end.
        /// </summary>
        PraxisLogo,

        /// <summary>Bild einer MVZ-Praxis (Upload in den Ordner "MVZ Icons" des Servers); used by 030</summary>
        MVZPictureUpload
    }
}
