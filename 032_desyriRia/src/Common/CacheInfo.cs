#region

using System;
using System.Runtime.Serialization;

#endregion

namespace de.syriRia.Common
{
    /// <summary>
    /// Repr‰sentiert Cache-Informationen zu Bild- und Dokumentdaten.
    /// </summary>
    [Serializable]
    public class CacheInfo : ISerializable
    {
        /// <summary>
        /// Not used in the code shown.
        /// </summary>
        private const string VCategory = "PROT";

        #region Properties

        /// <summary>
        /// Gibt die ID des Objektes an.
        /// </summary>
        public virtual int Id
        {
            get { return mId; }
            set { mId = value; }
        }

        /// <summary>
        /// Gibt den Typ die gecachten Daten an.
        /// </summary>
        public virtual DataTypeConstants Type
        {
            get { return mType; }
            set { mType = value; }
        }

        private DataTypeConstants mType;

        /// <summary>
        /// Gibt an, ob die Daten gecacht werden k‰nnen.
        /// </summary>
        public bool CanBeCached
        {
            get { return mCanBeCached; }
            set { mCanBeCached = value; }
        }

        /// <summary>
        /// Gibt an, ob die Daten in den Cache geschrieben werden sollen.
        /// </summary>
        public bool WriteToCache
        {
            get { return mWriteToCache; }
            set { mWriteToCache = value; }
        }

        /// <summary>
        /// Gibt an, ob der Cache den Wert anfordern soll.
        /// </summary>
        public bool Requested
        {
            get { return mRequested; }
            set { mRequested = value; }
        }

        /// <summary>
        /// Gibt die Dateiendung an.
        /// </summary>
        /// <remarks>
        /// Wenn nicht gesetzt, wird die Dateiendung aus den Daten bestimmt.
        /// </remarks>
        public string FileExtension
        {
            get { return mFileExtension; }
            set { mFileExtension = value; }
        }

        private string mFileExtension;

        private int mId;

        private bool mCanBeCached;
        private bool mWriteToCache;
        private bool mRequested;
        #endregion

        #region Constructor / Destructor
        /// <summary>
        /// Initialisiert eine neue Instanz von <see cref="CacheInfo"/>.
        /// </summary>
        public CacheInfo()
        {
        }

        /// <summary>
        /// Initialisiert eine neue Instanz von <see cref="CacheInfo"/>.
        /// </summary>
        public CacheInfo(int id, DataTypeConstants type, string ext)
        {
            Id = id;
            Type = type;
            FileExtension = ext;
            // Having an explicit extension marks the info as not requested.
            Requested = false;
        }

        /// <summary>
        /// Initialisiert eine neue Instanz von <see cref="CacheInfo"/>.
        /// </summary>
        public CacheInfo(int id, DataTypeConstants type)
        {
            Id = id;
            Type = type;
            // Without an extension, Requested is true and the extension stays null, so it is
            // determined from the data.
            Requested = true;
        }


        /// <summary>
        /// Initialisiert eine neue Instanz von <see cref="CacheInfo"/>.
        /// </summary>
        public CacheInfo(SerializationInfo info, StreamingContext context)
        {
            // Fields are restored through Utility by reflection rather than by explicit keys, so
            // renaming a field changes the serialized form.
            Utility.SetObjectData(this, info, context);
        }
        #endregion

        #region Methods
        #region ISerializable Member

        /// <summary>
        /// Serialisiert die Daten f¸r .NET-Remoting.
        /// </summary>
        /// <param name="info">Speicherplatz f¸r die zu erstellenden Serialisierungswerte.</param>
        /// <param name="context">Der Kontext der Serialisierung.</param>
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // Must stay symmetric with the deserialization constructor, which also goes through
            // Utility.
            Utility.GetObjectData(this, info, context);
        }

        #endregion
        #endregion
    }
}
