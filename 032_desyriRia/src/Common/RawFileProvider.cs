#region

using System.IO;
using de.syriRia.Common.Interfaces;

#endregion

namespace de.syriRia.Common
{
    /// <summary>
    /// Repr‰sentiert einen <see cref="Stream"/>-Provider, der aus einer Datei liest.
    /// </summary>
    public class RawFileProvider : IBulkDataRawFileProvider, IBulkDataValueProvider, IBulkDataStreamProvider
    {
        #region Constructors

        /// <summary>
        /// Initialisiert eine neue Instanz von <see cref="RawFileProvider"/>.
        /// </summary>
        /// <param name="path">Der Pfad zu der Datei.</param>
        public RawFileProvider(string path)
        {
            // The path is not checked here; an empty or missing file only shows up as HasValue
            // being false.
            mPath = path;
        }

        #endregion

        #region IBulkDataValueProvider Member

        /// <summary>
        /// Gibt an, ob dieser Provider einen Wert besitzt.
        /// </summary>
        public bool HasValue
        {
            // Guards File.Exists against a null or empty path, so a provider without a path has no
            // value.
            get { return !string.IsNullOrEmpty(Path) && File.Exists(Path); }
        }

        /// <summary>
        /// Gibt an, ob dieser Provider verbundene Daten besitzt.
        /// </summary>
        public bool IsJoined
        {
            get { return false; }
        }

        /// <summary>
        /// Gibt die L‰nge des dieser Daten zur¸ck.
        /// </summary>
        public long Length
        {
            get
            {
                // Read from the file each time, so the value follows the current file size; a
                // missing file gives 0.
                if (HasValue)
                {
                    FileInfo info = new FileInfo(Path);

                    return info.Length;
                }
                return 0;
            }
        }

        #endregion

        #region Properties

        private string mPath;

        /// <summary>
        /// Gibt den Pfad zu der Datei an.
        /// </summary>
        public string Path
        {
            get { return mPath; }
        }

        #endregion

        #region Methods

        #region IBulkDataRawFileProvider Member

        /// <summary>
        /// Gibt an, ob der Besitz ¸ber die <see cref="Stream"/>-Instanz ¸bernommen wurde.
        /// </summary>
        public bool OwnsStream
        {
            // Each GetStream call opens a new stream that the caller must dispose.
            get { return true; }
        }

        /// <summary>
        /// Gibt die gesicherte <see cref="Stream"/>-Instanz zur¸ck.
        /// </summary>
        /// <returns></returns>
        public Stream GetStream()
        {
            if (HasValue)
            {
                // FileShare.Read lets other readers open the file at the same time but blocks
                // writers while this stream is open.
                return new FileStream(Path, FileMode.Open, FileAccess.Read, FileShare.Read, 65536);
            }
            return null;
        }

        #endregion

        #endregion

        #region IBulkDataValueProvider Member

        /// <summary>
        /// Gibt an, ob die Daten komprimiert sind.
        /// </summary>
        public bool IsCompressed
        {
            get { return false; }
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
                // The length is read again from the file system on every call.
                return Length;
            }
        }

        #endregion
    }
}
