#region

using System;
using System.IO;
using de.syriRia.Common.Interfaces;
using de.syriRia.Common.IO;

#endregion

namespace de.syriRia.Common
{
    /// <summary>
    /// Repr‰sentiert einen <see cref="Stream"/>-Provider, der aus einem Netzwerk-gebundenem <see cref="Stream"/> liest und dabei
    /// die L‰nge des zu lesenden Datenstroms beachtet.
    /// </summary>
    public class NetworkStreamProvider : IBulkDataStreamProvider, IBulkDataValueProvider, IDisposable
    {
        /// <summary>
        /// The network stream belongs to the caller and is never disposed here; Dispose is empty.
        /// </summary>
        private Stream mStream;
        private long mLength;
        private bool mCompressed;
        /// <summary>
        /// -1 serves as the "unknown" default, but the constructor always overwrites it with
        /// origlength.
        /// </summary>
        private long mOriginalLength = -1;

        /// <summary>
        /// Initialisiert eine neue Instanz von <see cref="NetworkStreamProvider"/>.
        /// </summary>
        /// <param name="stream">Der Eingangsstrom der Daten.</param>
        /// <param name="length">Die L‰nge der Daten.</param>
        public NetworkStreamProvider(Stream stream, long length, bool compressed, long origlength)
        {
            mStream = stream;
            mLength = length;
            mCompressed = compressed;
            mOriginalLength = origlength;
        }

        #region IBulkDataStreamProvider Member

        /// <summary>
        /// Gibt an, ob der Besitz ¸ber die <see cref="Stream"/>-Instanz ¸bernommen wurde.
        /// </summary>
        public bool OwnsStream
        {
            // The wrapper from GetStream does not take over the underlying stream, so disposal
            // stays with whoever created it.
            get { return false; }
        }

        /// <summary>
        /// Gibt die gesicherte <see cref="Stream"/>-Instanz zur¸ck.
        /// </summary>
        /// <returns></returns>
        public Stream GetStream()
        {
            // Each call wraps the same stream, which is consumed forward only; a second call
            // continues where the previous reader stopped.
            return new ForwardStream(mStream, mLength);
        }
        #endregion

        #region IBulkDataValueProvider Member

        /// <summary>
        /// Gibt an, ob dieser Provider einen Wert besitzt.
        /// </summary>
        public bool HasValue
        {
            // Always true, even after the stream has been read to the end.
            get { return true; }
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
        /// Gibt die unkkomprimierte L‰nge der Daten zur¸ck.
        /// </summary>
        public long OriginalLength
        {
            get
            {
                // Holds whatever the sender passed, which can differ from Length when IsCompressed
                // is true.
                return mOriginalLength;
            }
        }
        #endregion

        #region IDisposable Member

        /// <summary>
        /// Gibt die erzeugten Ressourcen frei.
        /// </summary>
        public void Dispose()
        {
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
                return mCompressed;
            }
        }

        #endregion
    }
}
