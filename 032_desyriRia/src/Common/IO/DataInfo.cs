/*
 * Holds the metadata of one container entry: its id, the uncompressed and compressed byte counts,
 * the compression type, and whether the data arrives already compressed. It is a plain mutable
 * record. FCDataInfoList builds instances in ReadHeader and overwrites CompressedSize after
 * writing an item's data.
 */
namespace de.syriRia.Common.IO
{
    public class DataInfo : IFCDataInfo
    {
        #region fields
        private long mID;
        private long mOriginalSize;
        private long mCompressedSize;
        private CompressionTypes mCompressionType;
        /// <summary>
        /// When true, FCDataInfoList.WriteData skips its own compression and stores the supplied
        /// stream as it is.
        /// </summary>
        private bool mAlreadyCompressed;
        #endregion

        #region constructors
        public DataInfo()
        { }

        /// <summary>
        /// The parameter order differs from the property order: compressedSize comes last.
        /// </summary>
        public DataInfo(long id, long originalSize, CompressionTypes compressionType, bool alreadyCompressed, long compressedSize)
        {
            mID = id;
            mOriginalSize = originalSize;
            mCompressionType = compressionType;
            mAlreadyCompressed = alreadyCompressed;
            mCompressedSize = compressedSize;
        }
        #endregion

        #region properties
        public long ID
        {
            get { return mID; }
            set { mID = value; }
        }

        public long OriginalSize
        {
            get { return mOriginalSize; }
            set { mOriginalSize = value; }
        }

        public CompressionTypes CompressionType
        {
            get { return mCompressionType; }
            set { mCompressionType = value; }
        }

        public long CompressedSize
        {
            get { return mCompressedSize; }
            set { mCompressedSize = value; }
        }

        public bool AlreadyCompressed
        {
            get { return mAlreadyCompressed; }
            set { mAlreadyCompressed = value; }
        }
        #endregion
    }
}
