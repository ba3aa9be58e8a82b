using System;
using System.Runtime.InteropServices;

namespace de.syriRia.Net
{
    /// <summary>
    /// EventArgs für Event FileTransferProgress
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("F2813370-D119-453A-94DE-DEAA48DED899")]
    [ComVisible(true)]
    public class FileTransferProgressEventArgs : EventArgs
    {
        /// <summary>
        /// Möchliche Rückgaben des Events OnFileTransferProgress: FileTransferProgressEventArgs.status
        /// </summary>
        public enum StatusConstants : int
        {
            /// <summary>
            /// Vor der tatsächlichen Datenübertragung wird evtl. die aktuell benutzte Datenbank noch „geschlossen“ oder ein Backup erstellt (bei Download zum Client)
            /// </summary>
            Preparing = 0,

            /// <summary>
            /// Datei wird gerade auf den Client herunter geladen
            /// </summary>
            Downloading = 1,

            /// <summary>
            /// Datei wird gerade zum Server hochgeladen
            /// </summary>
            Uploading = 2,

            /// <summary>
            /// Datei ist vollständig übertragen worden.Die Datei wird auf Korrektheit hin überprüft(z.B. durch Einsatz von Hashing-Verfahren wie CRC32 oder ZIP)
            /// </summary>
            Verifying = 3,

            /// <summary>
            /// Datei erfolgreich übertragen
            /// </summary>
            Success = 4,

            /// <summary>
            /// Fehler bei der Übertragung. Grund ist in Sender.Error einsehbar
            /// </summary>
            Failed = 5
        }

        #region Properties

        /// <summary>
        /// Prozentualer Fortschritt für den Upload / Download
        /// </summary>
        public float PercentDone { get; private set; }

        /// <summary>
        /// Status des Downloads bzw. Uploads.
        /// Bei allen anderen Kommandos wird empfohlen den Status zu ignorieren.
        /// </summary>
        public StatusConstants Status { get; private set; }

        /// <summary>
        /// FileTransferProgressEventArgs.status ist 5 (Transferfehler) 
        /// </summary>
        public string Error { get; private set; }

        /// <summary>
        /// Pfad zur Datei der Übertragung (Quelle)
        /// </summary>
        public string SourceFilePath { get; set; }

        /// <summary>
        /// Name der Datei der Übertragung (Quelle)
        /// </summary>
        public string SourceFileName { get; set; }

        #endregion


        #region Construction
        /// <summary>
        /// Initialisierung (für Upload oder Download)
        /// </summary>
        /// <param name="percentDone"></param>
        /// <param name="sourceFileName"></param>
        /// <param name="status"></param>
        public FileTransferProgressEventArgs(float percentDone, string sourceFileName, StatusConstants status)
        {
            // PercentDone is stored as given, with no range check. The other constructor uses 100
            // for the finished states, so callers should stay on the 0 to 100 scale.
            this.Status = status;
            this.SourceFileName = sourceFileName;
            this.PercentDone = percentDone;
        }

        /// <summary>
        /// Initialisierung für Verifying, Success, Failed
        /// </summary>
        /// <param name="sourceFileName"></param>
        /// <param name="status"></param>
        public FileTransferProgressEventArgs(string sourceFileName, StatusConstants status)
        {
            // For Preparing, Downloading or Uploading this constructor leaves PercentDone at 0.
            // Only Verifying, Success and Failed are forced to 100.
            this.Status = status;
            this.SourceFileName = sourceFileName;
            if (status == StatusConstants.Verifying || status == StatusConstants.Success || status == StatusConstants.Failed)
                this.PercentDone = 100;
        }

        /// <summary>
        /// Initialisiert nach Failed
        /// </summary>
        /// <param name="error"></param>
        public FileTransferProgressEventArgs(string error)
        {
            // In this error-only form SourceFileName stays null and PercentDone stays 0. A handler
            // showing progress after a failure will read those values, not the last reported ones.
            this.Status = StatusConstants.Failed;
            this.Error = error;
        }
        #endregion
    }
}
