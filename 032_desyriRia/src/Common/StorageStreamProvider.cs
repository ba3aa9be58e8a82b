#region

using System.IO;
using de.syriRia.Common.Interfaces;
using de.syriRia.Common.IO;

#endregion

namespace de.syriRia.Common
{
    /// <summary>
    /// Repr‰sentiert einen <see cref="Stream"/>-Provider, der aus einem Speicher liest.
    /// </summary>
    public class StorageStreamProvider : IBulkDataStreamProvider, IBulkDataValueProvider
    {
        #region Constructors

        /// <summary>
        /// Initialisiert eine neue Instanz von <see cref="StorageStreamProvider"/>.
        /// </summary>
        /// <param name="containerID">Die ID des Containers.</param>
        /// <param name="header">Der Kopf der zu ladenden Daten.</param>
        /// <param name="path">Der Dateipfad.</param>
        public StorageStreamProvider(int containerID, de.syriRia.Common.IO.StorageItemHeader header, string path)
        {
            // Copies header values; header must not be null.
            mContainerID = containerID;
            mID = header.ID;
            // mPosition is an int, so storage offsets beyond int.MaxValue cannot be represented.
            mPosition = header.Position;
            mLength = header.Length;
            mPath = path;
        }

        #endregion

        #region Properties

        private Stream mStream = null;
        private int mPosition = 0;
        private int mID = 0;
        private long mLength = 0;
        private string mPath = null;
        private int mContainerID = 0;

        /// <summary>
        /// Gibt die Position der Daten in der Datei an.
        /// </summary>
        public int Position
        {
            get { return mPosition; }
        }

        /// <summary>
        /// Gibt die ContainerID der Daten an.
        /// </summary>
        public int ContainerID
        {
            get { return mContainerID; }
        }
        #endregion

        #region IBulkDataStreamProvider Member

        /// <summary>
        /// Gibt an, ob der Besitz ¸ber die <see cref="Stream"/>-Instanz ¸bernommen wurde.
        /// </summary>
        public bool OwnsStream
        {
            // The file stream opened in GetStream belongs to this provider via the region wrapper
            // created with true.
            get { return true; }
        }

        /// <summary>
        /// Gibt die gesicherte <see cref="Stream"/>-Instanz zur¸ck.
        /// </summary>
        /// <returns></returns>
        public Stream GetStream()
        {
            // Reopens only when there is no stream or it can no longer read, for example after
            // disposal; otherwise the same cached stream is returned without a seek.
            if (mStream == null || !mStream.CanRead)
            {
                mStream =
                    new ReadableRegionStream(
                        new FileStream(mPath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite), mPosition + 40, mLength, true);
            }
            return mStream;
        }
        #endregion

        #region IBulkDataValueProvider Member

        /// <summary>
        /// Gibt an, ob dieser Provider einen Wert besitzt.
        /// </summary>
        public bool HasValue
        {
            // Without an open stream, a path, a non-zero position and a non-zero length are
            // required; position 0 therefore counts as having no value.
            get { return mStream != null || mPath != null && mPosition != 0 && mLength != 0; }
        }

        /// <summary>
        /// Gibt an, ob dieser Provider verbundene Daten besitzt.
        /// </summary>
        public bool IsJoined
        {
            get { return true; }
        }

        /// <summary>
        /// Gibt die L‰nge des dieser Daten zur¸ck.
        /// </summary>
        public long Length
        {
            get { return mLength; }
        }

        /// <summary>
        /// Gibt den aktuellen Status des Speichers an.
        /// </summary>
        public StorageItemStatus StorageUpdateStatus
        {
            // Always reports Changed, whatever the actual state of the storage.
            get { return StorageItemStatus.Changed; }
        }
        #endregion

        #region IBulkDataValueProvider Member


        /// <summary>
        /// Gibt an, ob die Daten komprimiert sind.
        /// </summary>
        public bool IsCompressed
        {
            get
            {
                return false;
            }
        }

        #endregion

        #region IBulkDataValueProvider Member


        /// <summary>
        /// Gibt die unkompromierte L‰nge der Daten zur¸ck.
        /// </summary>
        /// <returns>Die L‰nge der Daten.</returns>
        public long OriginalLength
        {
            get
            {
                return Length;
            }
        }

        #endregion

        /// <summary>
        /// Does nothing, so a cached stream from GetStream stays open until the consumer disposes
        /// it.
        /// </summary>
        public void Dispose()
        {
        }
    }
}
