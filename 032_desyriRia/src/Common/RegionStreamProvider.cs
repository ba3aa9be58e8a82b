using System;
using de.syriRia.Diagnostics;
using de.syriRia.Common.Interfaces;
using System.IO;
using de.syriRia.Common.IO;

namespace de.syriRia.Common
{
    /// <summary>
    /// Repr‰sentiert einen <see cref="Stream"/>-Provider, der aus einem Bereich eines <see cref="Stream"/> liest und dabei
    /// die L‰nge des zu lesenden Datenstroms beachtet.
    /// </summary>
    public class RegionStreamProvider : IBulkDataStreamProvider, IBulkDataValueProvider, IDisposable
    {
        private Stream mStream;
        private long mPos;
        private long mLength;
        private bool mJoined;

        /// <summary>
        /// Initialisiert eine neue Instanz von <see cref="RegionStreamProvider"/>.
        /// </summary>
        /// <param name="stream">Der Eingangsstrom der Daten.</param>
        /// <param name="pos">Die Startposition im diesem Datenstrom.</param>
        /// <param name="length">Die L‰nge der Daten.</param>
        public RegionStreamProvider(Stream stream, long pos, long length, bool joined)
        {
            // The source stream is shared and not owned; the region is defined only by pos and
            // length.
            mStream = stream;
            mPos = pos;
            mLength = length;
            mJoined = joined;
        }

        #region IBulkDataStreamProvider Member

        /// <summary>
        /// Gibt an, ob der Besitz ¸ber die <see cref="Stream"/>-Instanz ¸bernommen wurde.
        /// </summary>
        public bool OwnsStream
        {
            get { return false; }
        }

        /// <summary>
        /// Gibt die gesicherte <see cref="Stream"/>-Instanz zur¸ck.
        /// </summary>
        /// <returns></returns>
        public Stream GetStream()
        {
            // The false argument leaves the source stream open when the region wrapper is
            // disposed; each call creates a new wrapper over the same stream.
            return new ReadableRegionStream(mStream, mPos, mLength, false);
        }
        #endregion

        #region IBulkDataValueProvider Member

        /// <summary>
        /// Gibt an, ob dieser Provider einen Wert besitzt.
        /// </summary>
        public bool HasValue
        {
            // Always true, including after Dispose has set the stream to null.
            get { return true; }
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

        #endregion

        #region IDisposable Member

        /// <summary>
        /// Gibt die erzeugten Ressourcen frei.
        /// </summary>
        public void Dispose()
        {
            // Only drops the reference and never closes the stream; GetStream after this passes
            // null to the wrapper.
            mStream = null;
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
                // The region is never compressed, so the original length is the region length.
                return Length;
            }
        }

        #endregion
    }
}
