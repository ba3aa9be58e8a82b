/*
 * Describes one item inside an archive container file and opens a read-only view of only that
 * item's data when asked. The constructor copies the item header's position, ID and data length.
 * GetStream then opens the file and wraps it in a ReadableRegionStream that starts 64 bytes after
 * the header position and spans the data length. The opened stream is cached in a field and reused
 * as long as it can still be read.
 */
using System;
using System.IO;
using de.syriRia.Common.Interfaces;
using de.syriRia.Common.IO;

namespace de.syriRia.Common {
    /// <summary>
    /// ArchiveStreamProvider Klasse
    /// </summary>
    /// <remarks>
    /// Providert Daten innerhalb einer Datei
    /// <see cref="FileStreamProvider"/> 
    /// </remarks>
    public class ArchiveStreamProvider : IBulkDataStreamProvider, IBulkDataValueProvider {
        private Stream mStream;
        private int mContainerID;
        private int mContainerNumber;
        private string mPath;
        private long mPosition = 0;
        private int mID;
        private long mLength = 0;
        private bool mIsCompressed;
        private long mOriginalLength;

        public ArchiveStreamProvider(int containerID, int containerNumber, string path, ArchiveItem item, bool compressed, long originalLength) {
            mContainerID = containerID;
            mContainerNumber = containerNumber;
            mPath = path;
            // This is the header position of the item in the file; GetStream adds 64 to it to
            // reach the data.
            mPosition = item.Header.Position;
            mID = item.Header.ID;
            // Datenlänge ohne Header
            mLength = item.Header.DataLength;
            mIsCompressed = compressed;
            mOriginalLength = originalLength;
        }

        #region IBulkValueProvider Members

        public long Position {
            get { return mPosition; }
        }

        public int ContainerID {
            get { return mContainerID; }
        }

        public int ContainerNumber {
            get { return mContainerNumber; }
        }

        public bool OwnsStream {
            get { return true; }
        }

        public Stream GetStream() {
            // A new file handle is opened only when none exists yet or the cached one reports it
            // can no longer be read. FileShare.ReadWrite lets others keep the file open for
            // reading and writing meanwhile.
            if (mStream == null || !mStream.CanRead) {
                FileStream fs = new FileStream(mPath, System.IO.FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.ReadWrite);
                mStream = new ReadableRegionStream(fs, mPosition + 64L, mLength);                             
            }

            return mStream;
        }
        public bool HasValue {
            // True when a stream is already open, or when a non-empty path, a non-zero position
            // and a non-zero length are all known. An item recorded at position 0 therefore counts
            // as having no value.
            get { return mStream != null || ((!String.IsNullOrEmpty(mPath)) && mPosition != 0 && mLength != 0); }
        }

        public bool IsJoined {
            get { return true; }
        }

        public long Length {
            get { return mLength; }
        }

        #endregion

        #region IDisposable Members

        public void Dispose() {			
        }

        #endregion

        public bool IsCompressed {
            get { return mIsCompressed; }
        }

        public long OriginalLength {
            get { return mOriginalLength; }
        }       
    }
}
