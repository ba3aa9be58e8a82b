#region

using System;
using System.Runtime.Serialization;

#endregion

namespace de.syriRia.Common
{
    /// <summary>
    /// Repr‰sentiert einen Fehler des <see cref="BulkData"/>-Handlers
    /// </summary>
    public class BulkDataException : MdException
    {
        #region Properties

        /// <summary>
        /// Defaults to HashCodeMissmatch; the serialization constructor restores the stored value.
        /// </summary>
        private Cause mReason = Cause.HashCodeMissmatch;

        /// <summary>
        /// Gibt den Grund an, aus dem diese Exception ausgel—st wurde.
        /// </summary>
        public Cause Reason
        {
            get { return mReason; }
            // The setter is protected, so only this class and subclasses can change the cause
            // after construction.
            protected set { mReason = value; }
        }
        #endregion

        #region Location

        /// <summary>
        /// Initialisiert eine neue Instanz von <see cref="BulkDataException"/>.
        /// </summary>
        /// <param name="reason">Der Ausl—ser der Exception.</param>
        /// <param name="message">Die Meldung, die den Fehler beschreibt.</param>
        /// <param name="information">Informationen die zus‰tzlich service-seitig protokolliert werden sollen.</param>
        /// <param name="innerException">Eine verursachende Exception.</param>
        protected BulkDataException(Cause reason, string message, string information, Exception innerException) : base(message, information, innerException)
        {
            // Set through the property so that a subclass has one single place where the cause is
            // assigned.
            Reason = reason;
        }

        /// <summary>
        /// Initialisiert eine neue Instanz von <see cref="BulkDataException"/>.
        /// </summary>
        /// <param name="info">Die zu deserialisierenden Daten.</param>
        /// <param name="context">Der Kontext der Deserialisierung.</param>
        protected BulkDataException(SerializationInfo info, StreamingContext context) : base(info, context)
        {
            mReason = (Cause)info.GetValue("Reason", typeof(Cause));
        }

        /// <summary>
        /// Schreibt die Daten der Exception einschlieþlich des Grundes.
        /// </summary>
        /// <param name="info">Die zu serialisierenden Daten.</param>
        /// <param name="context">Der Kontext der Serialisierung.</param>
        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);
            info.AddValue("Reason", mReason);
        }

        #endregion

        #region Methods

        /// <summary>
        /// Erstellt eine neue <see cref="BulkDataException"/> f¸r <see cref="Cause.OriginalHashCodeMissmatch"/>
        /// </summary>
        /// <param name="information">Informationen die zus‰tzlich protokolliert werden sollen.</param>
        /// <param name="innerException">Die verursachende Exception.</param>
        /// <returns>Die erstelle Exception.</returns>
        public static BulkDataException OriginalHashCodeMissmatch(string information, Exception innerException)
        {
            // OriginalHashCodeMissmatch refers to data after decompression, while
            // HashCodeMissmatch refers to the transferred bytes; callers can tell them apart
            // through Reason.
            return new BulkDataException(Cause.OriginalHashCodeMissmatch,
                                         "Die dekomprimierten Daten stimmen mit den Original-Daten nicht überein.",
                                         information, innerException);
        }

        /// <summary>
        /// Erstellt eine neue <see cref="BulkDataException"/> f¸r <see cref="Cause.OriginalHashCodeMissmatch"/>
        /// </summary>
        /// <returns>Die erstellte <see cref="Exception"/>.</returns>
        public static BulkDataException OriginalHashCodeMissmatch()
        {
            // Passes null for both the extra information and the inner exception, so only the
            // fixed message is carried.
            return OriginalHashCodeMissmatch(null, null);
        }

        /// <summary>
        /// Erstellt eine neue <see cref="BulkDataException"/> f¸r <see cref="Cause.HashCodeMissmatch"/>
        /// </summary>
        /// <param name="information">Informationen die zus‰tzlich protokolliert werden sollen.</param>
        /// <param name="innerException">Die verursachende Exception.</param>
        /// <returns>Die erstelle Exception.</returns>
        public static BulkDataException HashCodeMissmatch(string information, Exception innerException)
        {
            return new BulkDataException(Cause.HashCodeMissmatch,
                                         "Die übertragenen Daten stimmen mit den Original-Daten nicht überein.",
                                         information, innerException);
        }

        /// <summary>
        /// Erstellt eine neue <see cref="BulkDataException"/> f¸r <see cref="Cause.HashCodeMissmatch"/>
        /// </summary>
        /// <returns>Die erstellte <see cref="Exception"/>.</returns>
        public static BulkDataException HashCodeMissmatch()
        {
            return HashCodeMissmatch(null, null);
        }
        #endregion

        /// <summary>
        /// Gibt an, welcher Fehler auftrat.
        /// </summary>
        public enum Cause
        {
            /// <summary>
            /// Is the first member and so the enum default; Reason starts with this value as well.
            /// </summary>
            HashCodeMissmatch,
            OriginalHashCodeMissmatch
        }
    }
}
