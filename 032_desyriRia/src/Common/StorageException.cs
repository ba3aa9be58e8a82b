#region

using System;
using System.Runtime.Serialization;

#endregion

namespace de.syriRia.Common
{

    /// <summary>
    /// Repr‰sentiert die Basisklasse f¸r <see cref="StorageWriteException"/> und <see cref="StorageReadException"/>.
    /// </summary>
    [Serializable]
    public abstract class StorageException : MdException, ISerializable
    {
        #region Location
        /// <summary>
        /// Initialisiert eine neue Instanz von <see cref="StorageException"/>.
        /// </summary>
        /// <param name="message">Die Meldung, die den Fehler beschreibt.</param>
        /// <param name="information">Informationen die zus‰tzlich service-seitig protokolliert werden sollen.</param>
        /// <param name="innerException">Eine verursachende Exception.</param>
        protected StorageException(string message, string information, Exception innerException)
            : base(message, information, innerException)
        {
        }

        /// <summary>
        /// Initialisiert eine neue Instanz von <see cref="StorageException"/>.
        /// </summary>
        /// <param name="info">Die zu deserialisierenden Daten.</param>
        /// <param name="context">Der Kontext der Deserialisierung.</param>
        protected StorageException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        /// <summary>
        /// Initialisiert eine neue Instanz von <see cref="StorageException"/>.
        /// </summary>
        /// <param name="messageKey">Der Schl¸ssel der Meldung, die den Fehler beschreibt.</param>
        /// <param name="innerException">Eine verursachende Exception.</param>
        /// <param name="parameters">Die Parameter der Meldung.</param>
        protected StorageException(string messageKey, Exception innerException, params object[] parameters)
            : base(messageKey, innerException, parameters)
        {
        }
        #endregion
    }

    /// <summary>
    /// Die von einem Speicher geworfene Exception, die einen schreibenden Zugriff verhinderte.
    /// </summary>
    [Serializable]
    public class StorageWriteException : StorageException, ISerializable
    {
        /// <summary>
        /// Initialisiert eine neue Instanz von <see cref="StorageWriteException"/>.
        /// </summary>
        /// <param name="message">Meldungstext</param>
        public StorageWriteException(string message)
            : base(message, (string)null, null)
        {
        }

        /// <summary>
        /// Initialisiert eine neue Instanz von <see cref="StorageWriteException"/>.
        /// </summary>
        /// <param name="message">Meldungstext</param>
        /// <param name="information">Angeh‰ngter Text</param>
        public StorageWriteException(string message, string information)
            : base(message, information, null)
        {
        }

        /// <summary>
        /// Initialisiert eine neue Instanz von <see cref="StorageWriteException"/>.
        /// </summary>
        /// <param name="message">Meldungstext</param>
        /// <param name="innerException">Urspr¸ngliches Exception-Objekt.</param>
        public StorageWriteException(string message, Exception innerException)
            : base(message, null, innerException)
        {
        }

        /// <summary>
        /// Initialisiert eine neue Instanz von <see cref="StorageWriteException"/>.
        /// </summary>
        /// <param name="message">Meldungstext</param>
        /// <param name="information">Angeh‰ngter Text</param>
        /// <param name="innerException">Urspr¸ngliches Exception-Objekt.</param>
        public StorageWriteException(string message, string information, Exception innerException)
            : base(message, information, innerException)
        {
        }

        #region Location
        /// <summary>
        /// Initialisiert eine neue Instanz von <see cref="StorageWriteException"/>.
        /// </summary>
        /// <param name="info">Die zu deserialisierenden Daten.</param>
        /// <param name="context">Der Kontext der Deserialisierung.</param>
        protected StorageWriteException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }
        #endregion
    }

    /// <summary>
    /// Die von einem Speicher geworfene Exception, die einen lesenden Zugriff verhinderte.
    /// </summary>
    [Serializable]
    public class StorageReadException : StorageException, ISerializable
    {
        /// <summary>
        /// Initialisiert eine neue Instanz von <see cref="StorageReadException"/>.
        /// </summary>
        /// <param name="message">Meldungstext</param>
        protected StorageReadException(string message)
            : base(message, (string)null, null)
        {
        }

        /// <summary>
        /// Initialisiert eine neue Instanz von <see cref="StorageReadException"/>.
        /// </summary>
        /// <param name="message">Meldungstext</param>
        /// <param name="information">Angeh‰ngter Text</param>
        protected StorageReadException(string message, string information)
            : base(message, information, null)
        {
        }

        /// <summary>
        /// Initialisiert eine neue Instanz von <see cref="StorageReadException"/>.
        /// </summary>
        /// <param name="message">Meldungstext</param>
        /// <param name="innerException">Urspr¸ngliches Exception-Objekt.</param>
        protected StorageReadException(string message, Exception innerException)
            : base(message, null, innerException)
        {
        }

        /// <summary>
        /// Initialisiert eine neue Instanz von <see cref="StorageReadException"/>.
        /// </summary>
        /// <param name="message">Meldungstext</param>
        /// <param name="information">Angeh‰ngter Text</param>
        /// <param name="innerException">Urspr¸ngliches Exception-Objekt.</param>
        protected StorageReadException(string message, string information, Exception innerException)
            : base(message, information, innerException)
        {
        }

        #region Location
        /// <summary>
        /// Initialisiert eine neue Instanz von <see cref="StorageReadException"/>.
        /// </summary>
        /// <param name="info">Die zu deserialisierenden Daten.</param>
        /// <param name="context">Der Kontext der Deserialisierung.</param>
        protected StorageReadException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }
        #endregion

        #region Methods
        /// <summary>
        /// Erstellt eine neue <see cref="StorageReadException"/> f¸r das Fehlen der Datenbankdatei.
        /// </summary>
        /// <param name="databasePath">Pfad zur Datenbank.</param>
        /// <param name="information">Informationen die zus‰tzlich protokolliert werden sollen.</param>
        /// <param name="innerException">Die verursachende Exception.</param>
        /// <returns>Die erstelle Exception.</returns>
        public static StorageReadException DatabaseNotFound(string databasePath, string information,
                                                            Exception innerException)
        {
            // The message comes from resources with the database path as a parameter; the
            // protected constructors make these factories the public way to create the exception.
            return new StorageReadException(ResourceManager.GetResourceString("strStorageExceptionDbBildNotFound", databasePath), information, innerException);
        }

        /// <summary>
        /// Erstellt eine neue <see cref="StorageReadException"/> f¸r das Fehlen der Datenbankdatei.
        /// </summary>
        /// <param name="databasePath">Pfad zur Datenbank.</param>
        /// <returns>Die erstellte <see cref="Exception"/>.</returns>
        public static StorageReadException DatabaseNotFound(string databasePath)
        {
            return DatabaseNotFound(databasePath, null, null);
        }
        #endregion
    }

    /// <summary>
    /// Die von einem Speicher geworfene Exception, die einen schreibenden Zugriff verhinderte.
    /// </summary>
    [Serializable]
    public class StorageRequestException : StorageWriteException, ISerializable
    {
        #region Properties

        private Common.IO.StorageState mState = null;

        /// <summary>
        /// Gibt den <see cref="Common.IO.StorageState"/> des Speichers an.
        /// </summary>
        public Common.IO.StorageState State
        {
            get { return mState; }
            set { mState = value; }
        }


        /// <summary>
        /// Resolved once in the static initializer, so the language at first use of the type
        /// applies.
        /// </summary>
        private static readonly string message = ResourceManager.GetResourceString("strStorageRequestException");

        #endregion

        /// <summary>
        /// Initialisiert eine neue Instanz von <see cref="StorageRequestException"/>.
        /// </summary>
        public StorageRequestException()
            : base(message)
        {
        }

        /// <summary>
        /// Initialisiert eine neue Instanz von <see cref="StorageRequestException"/>.
        /// </summary>
        public StorageRequestException(Exception innerException)
            : base(message, innerException)
        {
        }

        /// <summary>
        /// Initialisiert eine neue Instanz von <see cref="StorageRequestException"/>.
        /// </summary>
        /// <param name="state">Der aktuelle Status.</param>
        public StorageRequestException(Common.IO.StorageState state)
            : base(message)
        {
            State = state;
        }

        /// <summary>
        /// Gibt die Fehlermeldung mit weiteren konkreten Fehlerbeschreibungen eines Speichers an.
        /// </summary>
        public override string Message
        {
            get
            {
                var sb = new System.Text.StringBuilder();
                sb.Append(base.Message);
                // Possible reasons are only appended when a state is set and marked Suspect;
                // otherwise the message is the base message.
                if (State != null && State.Suspect)
                {
                    sb.Append("\r\n").Append(ResourceManager.GetResourceString("strStorageRequestExceptionPossibleReasons")).Append("\r\n");
                    sb.Append(State.Message);
                    return sb.ToString();
                }

                return base.Message;
            }
        }

        #region Location
        /// <summary>
        /// Initialisiert eine neue Instanz von <see cref="StorageRequestException"/>.
        /// </summary>
        /// <param name="info">Die zu deserialisierenden Daten.</param>
        /// <param name="context">Der Kontext der Deserialisierung.</param>
        protected StorageRequestException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }
        #endregion
    }
}
