/*
 * Describes one stored item due for purging and opens a read-only region of its container file
 * when asked. Either constructor records the container, path, item ID, position and length, taken
 * from a StorageItem header or passed in directly. GetStream opens the file shared for read and
 * write and wraps it in a ReadableRegionStream that starts 40 bytes after the recorded position.
 * The stream is cached and reused while it is readable. The data is reported as uncompressed, with
 * an original length equal to Length, and the storage status is Purged in every case.
 */
using System;
using System.IO;
using de.syriRia.Common.Interfaces;
using de.syriRia.Common.IO;

namespace de.syriRia.Common {
    /// <summary>
    /// PurgeStreamProvider Klasse
    /// </summary>
    /// <remarks>
    /// Providert Daten innerhalb einer Datei
    /// <see cref="FileStreamProvider"/> 
    /// </remarks>
    public class PurgeStreamProvider : IBulkDataStreamProvider, IBulkDataValueProvider {
        private Stream mStream;
        private int mContainerID;
        private string mPath;
        private int mPosition = 0;
        private int mID;
        private long mLength = 0;

        public PurgeStreamProvider(int containerID, StorageItem item, string path) {
            mContainerID = containerID;
            mPath = path;
            mPosition = item.Header.Position;
            mID = item.Header.ID;
            // Datenlänge ohne Header
            mLength = item.Header.Length;
        }
        public PurgeStreamProvider(int containerID, string path, int id, int position, int length) {
            mContainerID = containerID;
            mPath = path;
            mPosition = position;
            mID = id;
            // Datenlänge ohne Header
            mLength = length;
        }
        #region IBulkValueProvider Members

        public int Position {
            get { return mPosition; }
        }

        public int ContainerID {
            get { return mContainerID; }
        }

        public bool OwnsStream {
            get { return true; }
        }

        public Stream GetStream() {
            if (mStream == null || !mStream.CanRead) {
                FileStream fs = new FileStream(mPath, System.IO.FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.ReadWrite);
                // The int position is widened to long before the 40-byte offset is added, so the
                // sum is computed in 64-bit arithmetic.
                mStream = new ReadableRegionStream(fs, ((long)mPosition) + 40, mLength, true);
            }

            return mStream;
        }
        public bool HasValue {
            // Here only a null path is rejected, so an empty path still counts. Position 0 or
            // length 0 means no value unless a stream is already open.
            get { return mStream != null || (mPath != null && mPosition != 0 && mLength != 0); }
        }

        public bool IsJoined {
            get { return true; }
        }

        public long Length {
            get { return mLength; }
        }

        #endregion

        #region IBulkStreamProvider Members

        public bool IsCompressed {
            get { return false; }
        }

        public long OriginalLength {
            get { return this.Length; }
        }

        #endregion

        #region IStorageStatus Members

        public StorageItemStatus StorageUpdateStatus {
            get { return StorageItemStatus.Purged; }
        }

        #endregion


        #region IDisposable Members

        public void Dispose() {
        }

        #endregion
    }
}
