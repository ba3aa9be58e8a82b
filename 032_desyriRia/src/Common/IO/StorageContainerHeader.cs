/*
 * Keeps the 40-byte header at the start of a storage container file and the totals it records.
 * These are the format version, the content type, the position where the next item goes, the free
 * and used byte counts and the member count. Update reloads the header from the file, adjusts the
 * totals by an item's old and new StorageItemStatus, and writes it back, so each change is a
 * read-modify-write against the file. Clear resets the totals for the file's current length but
 * keeps the stored type. Load and Save are the plain read and write paths.
 */
using System;
using System.IO;

namespace de.syriRia.Common.IO
{
    public class StorageContainerHeader
    {
        private const string VCAT = "STRG";
        private const int ExpectedVersion = 1;
        /// <summary>
        /// Matches the serialized layout: 2 + 2 bytes, four 4-byte counters and five reserved
        /// 4-byte values, 40 bytes in all.
        /// </summary>
        public const int HeaderSize = 40;

        private short mVersion;
        private DataTypeConstants mType;
        /// <summary>
        /// File offset at which the next item is placed; it starts right after the header.
        /// </summary>
        private int mInsertPosition;
        private int mFreeBytes;
        private int mUsedBytes;
        private int mMembers;

        public short Version
        {
            get { return mVersion; }
            private set { mVersion = value; }
        }

        public DataTypeConstants Type
        {
            get { return mType; }
            set { mType = value; }
        }

        public int InsertPosition
        {
            get { return mInsertPosition; }
            set { mInsertPosition = value; }
        }

        public int FreeBytes
        {
            get { return mFreeBytes; }
            internal set { mFreeBytes = value; }
        }

        public int UsedBytes
        {
            get { return mUsedBytes; }
            set { mUsedBytes = value; }
        }

        public int Members
        {
            get { return mMembers; }
            set { mMembers = value; }
        }

        public bool IsSparse
        {
            get { return false; }
        }


        /// <summary>
        /// IsSparse returns false, so this is false as well.
        /// </summary>
        public bool IsObsolete
        {
            get { return IsSparse && mUsedBytes == 0; }
        }


        public bool IsEmpty
        {
            // True while no item space has been reserved past the header.
            get { return InsertPosition == StorageContainerHeader.HeaderSize; }
        }

        /// <summary>
        /// Resets to a fresh header. FreeBytes is set only for a positive size; with size 0 it
        /// keeps its previous value, which is 0 in a new object. For a 1040-byte file, FreeBytes
        /// becomes 1000 and InsertPosition 40.
        /// </summary>
        private void Empty(int size)
        {
            mVersion = ExpectedVersion;
            mType = DataTypeConstants.Undefined;
            mUsedBytes = 0;
            mMembers = 0;
            mInsertPosition = HeaderSize;
            if (size > 0)
            {
                mFreeBytes = size - HeaderSize;
            }
        }

        public StorageContainerHeader()
        {
            this.Empty(0);
        }

        public StorageContainerHeader(int size)
        {
            this.Empty(size);
        }

        /// <summary>
        /// Writes at file offset 0 in the order version, type, the four counters, then 20 zero
        /// bytes of reserved space; Deserialize reads the same order.
        /// </summary>
        private void Serialize(FileStream stream)
        {
            stream.Seek(0, SeekOrigin.Begin);

            Binary.WriteInt16(stream, Version);
            Binary.WriteInt16(stream, (short)Type);
            Binary.WriteInt32(stream, InsertPosition);
            Binary.WriteInt32(stream, FreeBytes);
            Binary.WriteInt32(stream, UsedBytes);
            Binary.WriteInt32(stream, Members);

            Binary.WriteInt32(stream, 0);
            Binary.WriteInt32(stream, 0);
            Binary.WriteInt32(stream, 0);
            Binary.WriteInt32(stream, 0);
            Binary.WriteInt32(stream, 0);
        }

        private void Deserialize(FileStream stream)
        {
            stream.Seek(0, SeekOrigin.Begin);

            this.Version = Binary.ReadInt16(stream);
            // A file of any other version is rejected before its other fields are read.
            if (this.Version != ExpectedVersion)
            {
                throw ContainerException.VersionUnknown(stream.Name, Version);
            }

            this.Type = (DataTypeConstants)Binary.ReadInt16(stream);
            this.InsertPosition = Binary.ReadInt32(stream);
            this.FreeBytes = Binary.ReadInt32(stream);
            this.UsedBytes = Binary.ReadInt32(stream);
            this.Members = Binary.ReadInt32(stream);

            // The reserved values are read only to consume the full 40 bytes.
            int reserved1 = Binary.ReadInt32(stream);
            int reserved2 = Binary.ReadInt32(stream);
            int reserved3 = Binary.ReadInt32(stream);
            int reserved4 = Binary.ReadInt32(stream);
            int reserved5 = Binary.ReadInt32(stream);
        }

        internal void Load(FileStream stream)
        {
            this.Deserialize(stream);
        }

        internal void Save(FileStream stream)
        {
            this.Serialize(stream);
            stream.Flush();
        }

        /// <summary>
        /// Type is read from the file and restored after Empty, so clearing resets positions and
        /// counters but not the content type. FreeBytes is based on the current file length.
        /// </summary>
        internal void Clear(FileStream stream)
        {
            this.Deserialize(stream);
            DataTypeConstants type = this.Type;
            this.Empty((int)stream.Length);
            this.Type = type;
            Serialize(stream);
            stream.Flush();
        }

        /// <summary>
        /// The file copy is reloaded first, so any change made to this object since the last load
        /// is overwritten. Status pairs not handled below leave the totals unchanged, but the
        /// header is still rewritten.
        /// </summary>
        internal void Update(FileStream stream, StorageItemStatus status, StorageItemStatus oldStatus, int itemSize)
        {
            this.Deserialize(stream);

            switch (status)
            {
                // Changed or Archived take a Valid item out of both the byte total and the member
                // count.
                case StorageItemStatus.Changed:
                case StorageItemStatus.Archived:
                    if (oldStatus == StorageItemStatus.Valid)
                    {
                        UsedBytes -= itemSize;
                        Members--;
                    }
                    break;

                // Deleting a Valid item releases its bytes but keeps its member count; coming back
                // from Purged counts the member again.
                case StorageItemStatus.Deleted:
                    if (oldStatus == StorageItemStatus.Valid)
                    {
                        UsedBytes -= itemSize;
                    }
                    else if (oldStatus == StorageItemStatus.Purged)
                    {
                        Members++;
                    }
                    break;

                case StorageItemStatus.Invalid:
                    // Going from New to Invalid reserves space at the end. With InsertPosition 40,
                    // FreeBytes 1000 and an item size of 140, InsertPosition becomes 180 and
                    // FreeBytes 860.
                    if (oldStatus == StorageItemStatus.New)
                    {
                        FreeBytes -= itemSize;
                        InsertPosition += itemSize;
                    }
                    else if (oldStatus == StorageItemStatus.Valid)
                    {
                        UsedBytes -= itemSize;
                        Members--;
                    }
                    break;

                // Each handled source state adds itemSize back to UsedBytes. Members rises in
                // every case but Deleted, which kept its member count.
                case StorageItemStatus.Valid:
                    if (oldStatus == StorageItemStatus.Invalid)
                    {
                        Members++;
                        UsedBytes += itemSize;
                    }
                    else if (oldStatus == StorageItemStatus.Deleted)
                    {
                        UsedBytes += itemSize;
                    }
                    else if (oldStatus == StorageItemStatus.Changed)
                    {
                        UsedBytes += itemSize;
                        Members++;
                    }
                    else if (oldStatus == StorageItemStatus.Purged)
                    {
                        Members++;
                        UsedBytes += itemSize;
                    }
                    break;

                // Valid to Purged drops both bytes and member; Deleted to Purged drops only the
                // member, since its bytes were released on deletion.
                case StorageItemStatus.Purged:
                    if (oldStatus == StorageItemStatus.Valid)
                    {
                        UsedBytes -= itemSize;
                        Members--;
                    }
                    else if (oldStatus == StorageItemStatus.Deleted)
                    {
                        Members--;
                    }
                    break;
            }
            // Written back and flushed even when no total changed.
            this.Serialize(stream);
            stream.Flush();
        }
    }
}
