#region

using System;
using System.IO;
using de.syriRia.Common.Interfaces;

#endregion

namespace de.syriRia.Common
{
    /// <summary>
    /// Repr‰sentiert einen <see cref="Stream"/>-Provider, der aus einer Datei liest.
    /// </summary>
    public class FileStreamProvider : IBulkDataStreamProvider, IBulkDataValueProvider, IDisposable
    {
        /// <summary>
        /// Measured once in the constructor; later growth of the file is not reflected.
        /// </summary>
        private long mLength;
        private string mStreamPath;
        private bool mOwnsStream;
        private Stream mStream;
        private FileAccess mAccess;
        private FileShare mShare;
        private bool mJoined;
        #region Constructors

        /// <summary>
        /// Initialisiert eine neue Instanz von <see cref="FileStreamProvider"/>.
        /// </summary>
        public FileStreamProvider()
        {
        }

        /// <summary>
        /// Initialisiert eine neue Instanz von <see cref="FileStreamProvider"/>.
        /// </summary>
        /// <param name="path">Der Pfad zu einer Datei.</param>
        /// <param name="access">Zugriffsmodus f¸r die Datei.</param>
        /// <param name="share">Freigabe der Datei f¸r andere Prozesse.</param>
        /// <param name="takeOwnerShip">Besitz ¸ber die <see cref="Stream"/>-Instanz nehmen?</param>
        public FileStreamProvider(string path, FileAccess access, FileShare share, bool takeOwnerShip)
            : this(path, access, share, takeOwnerShip, false)
        {
        }

        /// <summary>
        /// Initialisiert eine neue Instanz von <see cref="FileStreamProvider"/>.
        /// </summary>
        /// <param name="path">Der Pfad zu einer Datei.</param>
        /// <param name="access">Zugriffsmodus f¸r die Datei.</param>
        /// <param name="share">Freigabe der Datei f¸r andere Prozesse.</param>
        /// <param name="takeOwnerShip">Besitz ¸ber die <see cref="Stream"/>-Instanz nehmen?</param>
        /// <param name="joined">Die Daten sind bereits verbunden, so dass sie direkt geschrieben werden k‰nnen.</param>
        public FileStreamProvider(string path, FileAccess access, FileShare share, bool takeOwnerShip, bool joined)
        {
            // If the file does not exist, every field keeps its default, and HasValue later
            // returns false because the path is null.
            if (File.Exists(path))
            {
                mStreamPath = path;
                mAccess = access;
                mShare = share;
                mOwnsStream = takeOwnerShip;
                mJoined = joined;
                FileInfo info = new FileInfo(path);
                // The length is stored as a 64-bit value, so files of 2 GB or more keep their
                // full size.
                mLength = info.Length;
            }
        }
        #endregion

        #region Methods

        #region Providers

        /// <summary>
        /// Gibt die gesicherte <see cref="Stream"/>-Instanz zur¸ck.
        /// </summary>
        /// <returns></returns>
        public Stream GetStream()
        {
            if (HasValue)
            {
                // Reopens the file when no stream exists yet, or when the cached stream has lost a
                // capability that mAccess requires, for example after a consumer disposed it.
                bool recreate = (mStream == null);
                recreate = recreate || (((mAccess == FileAccess.Read) || (mAccess == FileAccess.ReadWrite)) &&
                                        !mStream.CanRead);
                recreate = recreate || (((mAccess == FileAccess.Write) || (mAccess == FileAccess.ReadWrite)) &&
                                        !mStream.CanWrite);
                if (recreate)
                {
                    // FileMode.Open never creates the file; the 64 KB buffer suits large
                    // sequential reads.
                    mStream = new FileStream(mStreamPath, FileMode.Open, mAccess, mShare, 65536);
                }
                // Every call rewinds the stream, so callers sharing this instance always start at
                // offset 0 and move each other's position.
                mStream.Seek(0, SeekOrigin.Begin);
                return mStream;
            }
            return null;
        }

        /// <summary>
        /// Gibt an, ob der Besitz ¸ber die <see cref="Stream"/>-Instanz ¸bernommen wurde.
        /// </summary>
        public bool OwnsStream
        {
            get { return mOwnsStream; }
        }
        #endregion

        #region IDisposable

        /// <summary>
        /// Gibt alle verbundenen Ressourcen frei.
        /// </summary>
        public void Dispose()
        {
            // A stream that is not owned is not disposed, but the reference is still dropped, so
            // the next GetStream opens a new one.
            if (mStream != null && OwnsStream)
            {
                mStream.Dispose();
            }
            mStream = null;
        }

        #endregion

        #endregion

        #region IBulkDataValueProvider Member

        /// <summary>
        /// Gibt an, ob dieser Provider einen Wert besitzt.
        /// </summary>
        public bool HasValue
        {
            // Checked against the file system on every access, so the value can change between two
            // calls.
            get { return File.Exists(mStreamPath); }
        }

        /// <summary>
        /// Gibt an, ob dieser Provider verbundene Daten besitzt.
        /// </summary>
        public bool IsJoined
        {
            get { return mJoined; }
        }

        /// <summary>
        /// Gibt die L‰nge des dieser Daten zur¸ck.
        /// </summary>
        public long Length
        {
            get { return mLength; }
        }

        /// <summary>
        /// Gibt an, ob die Daten komprimiert sind.
        /// </summary>
        public bool IsCompressed
        {
            // Files are always treated as uncompressed, so OriginalLength equals Length.
            get { return false; }
        }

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
    }
}
