/*
 * Represents one item in a container file: a StorageItemHeader at a file position, followed by its
 * payload. An item built for writing carries a BulkData payload, which Save writes after the
 * header slot. An item loaded with Get carries a StorageStreamProvider built from the container
 * ID, the header and the file name, and GetStream comes from that provider. The static helpers
 * load a header or change an item's status in place, returning the old status for the container's
 * totals.
 */
using System;
using System.IO;

namespace de.syriRia.Common.IO
{
    public class StorageItem
    {
        private const string VCAT = "STRG";

        private int mDataLength;
        private BulkData mData;
        private StorageItemHeader mHeader;
        private StorageStreamProvider mStreamProvider;

        public StorageStreamProvider StreamProvider
        {
            get { return mStreamProvider; }
            private set { mStreamProvider = value; }
        }

        private int DataLength
        {
            get { return mDataLength; }
            set { mDataLength = value; }
        }

        public BulkData Data
        {
            get { return mData; }
            private set { mData = value; }
        }

        public StorageItemHeader Header
        {
            get { return mHeader; }
            private set { mHeader = value; }
        }

        /// <summary>
        /// Space taken in the file: the 40-byte header plus the payload length.
        /// </summary>
        public int Size
        {
            get { return StorageItemHeader.HeaderSize + DataLength; }
        }

        public Stream GetStream()
        {
            return StreamProvider.GetStream();
        }

        /// <summary>
        /// The null cast selects the BulkData overload, so the Data property is read there and a
        /// null value gives a data length of 0.
        /// </summary>
        public StorageItem(StorageItemHeader header)
            : this(header, null)
        {
        }

        /// <summary>
        /// Used for items read from a file; the payload length comes from the stored header.
        /// </summary>
        public StorageItem(StorageItemHeader header, int containerID, string path)
        {
            Header = header;
            StreamProvider = new StorageStreamProvider(containerID, header, path);
            DataLength = header.Length;
        }

        public StorageItem(StorageItemHeader header, BulkData data)
        {
            Header = header;
            Data = data;
            DataLength = data != null ? data.SerializedSize : 0;
        }

        internal static void Seek(FileStream stream, int position)
        {
            stream.Position = position;
        }

        internal static StorageItemHeader LoadHeader(FileStream stream, int position)
        {
            StorageItemHeader header = new StorageItemHeader(position);
            header.Deserialize(stream);

            return header;
        }

        /// <summary>
        /// Reads the header at position and passes the file's name, taken from stream.Name, to the
        /// stream provider.
        /// </summary>
        internal static StorageItem Get(int containerID, FileStream stream, int position)
        {
            StorageItemHeader header = StorageItem.LoadHeader(stream, position);
            return new StorageItem(header, containerID, stream.Name);
        }

        private static void SaveHeader(StorageItemHeader header, FileStream stream)
        {
            header.Serialize(stream);
            stream.Flush();
        }

        /// <summary>
        /// Reads the header, sets the new status and writes the header back. The previous status is
        /// returned through oldStatus, which StorageContainerHeader.Update needs together with the
        /// new one. An id of 0 or less keeps the stored ID.
        /// </summary>
        internal static StorageItemHeader SaveStatus(FileStream stream, int position, int id, StorageItemStatus status, out StorageItemStatus oldStatus)
        {
            StorageItemHeader header = StorageItem.LoadHeader(stream, position);
            oldStatus = header.Status;
            header.Status = status;
            if(id > 0) header.ID = id;

            StorageItem.SaveHeader(header, stream);

            return header;
        }

        internal static StorageItemHeader SaveStatus(FileStream stream, int position, StorageItemStatus status, out StorageItemStatus oldStatus)
        {
            return SaveStatus(stream, position, 0, status, out oldStatus);
        }

        /// <summary>
        /// The payload is written first, after the header slot, so its hash is known when the
        /// header is written; Serialize then seeks back to Header.Position. With no Data, only the
        /// header is written.
        /// </summary>
        internal void Save(FileStream stream)
        {
            Seek(stream, Header.Position + StorageItemHeader.HeaderSize);
            if (Data != null)
            {
                Data.Save(stream);
                Header.HashCode = Data.HashCode;
            }
            StorageItem.SaveHeader(Header, stream);
        }
    }
}
