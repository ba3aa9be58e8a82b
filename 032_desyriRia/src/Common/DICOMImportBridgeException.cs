using System;
using System.Runtime.Serialization;
using System.Security.Permissions;

namespace de.syriRia.Common
{
    /// <summary>
    /// Stellt den Grund für die ImportException dar.
    /// </summary>
    public enum ImportBridgeExceptionReason
    {
        /// <summary>
        /// Es existiert keine Datei im überwachten Ordner.
        /// </summary>
        NoPrimaryImageExists,
        /// <summary>
        /// Set by the constructor that takes the failed files. FailedFiles is filled only together
        /// with this reason.
        /// </summary>
        ImportFilesFailure,
        /// <summary>
        /// Ein Read/Write-Versuch schlug an der Zugriffssperre des DICOM-Ordners fehl.
        /// </summary>
        CriticalSectionLocked
    }

    /// <summary>
    /// Stellt einen Fehler beim DICOM-Import dar.
    /// </summary>
    [Serializable]
    public class DICOMImportBridgeException : MdException, ISerializable
    {
        #region Properties

        /// <summary>
        /// Liefert den Grund für die Exception.
        /// </summary>
        public ImportBridgeExceptionReason Reason { get; private set; }

        /// <summary>
        /// Liefert die Files auf denen die Exception stattgefunden hat.
        /// </summary>
        public System.Collections.Generic.Dictionary<string, Exception> FailedFiles { get; private set; }
        #endregion

        #region Constructors

        /// <summary>
        /// Erstellt eine neue Instanz einer DICOMImportBridgeException.
        /// </summary>
        /// <param name="message">Die Fehlermeldung</param>
        /// <param name="information">Zusätzliche Informationen</param>
        /// <param name="innerException">Die Exception-Instanz.</param>
        protected DICOMImportBridgeException(string message, string information, Exception innerException)
            : base(message, information, innerException)
        {
        }

        /// <summary>
        /// Erstellt eine neue Instanz einer DICOMImportBridgeException.
        /// </summary>
        /// <param name="info">Die SerializationInfo-Instanz.</param>
        /// <param name="context">Der StreamingContext den sich der serializer geliehen hat.</param>
        protected DICOMImportBridgeException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        /// <summary>
        /// Initialisiert eine neue DICOMImportBridgeException.
        /// </summary>
        /// <param name="messageKey">Der Key zur Messageresource.</param>
        /// <param name="innerException">Die Exception-Instanz.</param>
        /// <param name="parameters">Parameter für die Erstellung der Fehlermeldung.</param>
        protected DICOMImportBridgeException(string messageKey, Exception innerException, params object[] parameters)
            : base(messageKey, innerException, parameters)
        {
        }

        /// <summary>
        /// Erstellt eine neue Instanz einer DICOMImportBridgeException.
        /// </summary>
        /// <param name="msg">Die Fehlermeldung.</param>
        /// <param name="reason">Der Grund der Exception.</param>
        public DICOMImportBridgeException(string msg, ImportBridgeExceptionReason reason)
            : base(msg, "", null)
        {
            // Only the two public constructors set Reason. The protected ones leave it at its
            // default, NoPrimaryImageExists. This constructor leaves FailedFiles null.
            Reason = reason;
        }

        /// <summary>
        /// Erstellt eine neue Instanz einer DICOMImportBridgeException.
        /// </summary>
        /// <param name="msg">Die Fehlermeldung.</param>
        /// <param name="failedFiles">Die Dateien die beim Import Probleme lieferten.</param>
        public DICOMImportBridgeException(string msg, 
            System.Collections.Generic.Dictionary<string, Exception> failedFiles)
            : base(string.Format(msg, failedFiles.Count), "", null)
        {
            // msg is used as a format string, with {0} replaced by the number of failed files. For
            // example, "{0} Dateien fehlgeschlagen" with three entries gives "3 Dateien
            // fehlgeschlagen". failedFiles must not be null, and msg must hold no placeholder
            // above {0}; otherwise the base call throws before this body runs.
            this.Reason = ImportBridgeExceptionReason.ImportFilesFailure;
            // The dictionary is kept by reference. Each file is mapped to the exception it raised.
            this.FailedFiles = failedFiles;
        }
        #endregion
    }
}
