/*
 * Describes one item's 40-byte record in a container file and reads or writes it at its own
 * position. The record holds the ID, a one-byte status, the payload length and a 20-byte hash,
 * followed by 11 reserved zero bytes. Both constructors start with status Invalid. The payload
 * lies right after the record, at Position + HeaderSize.
 */
using System;
using System.IO;

namespace de.syriRia.Common.IO
{
    public class StorageItemHeader
    {
        private const string VCAT = "STRG";
        /// <summary>
        /// 4 + 1 + 4 + 20 bytes of fields, plus 4 + 4 + 1 + 1 + 1 reserved bytes.
        /// </summary>
        public const int HeaderSize = 40;

        private int mPosition;
        private int mID;
        private StorageItemStatus mStatus;
        private int mLength;
        private byte[] mHashCode;

        public StorageItemHeader(int position, int id, int length, byte[] hashCode)
        {
            mPosition = position;
            mID = id;
            mStatus = StorageItemStatus.Invalid;
            mLength = length;
            mHashCode = hashCode;
        }

        public StorageItemHeader(int position)
        {
            mPosition = position;
            mID = 0;
            mStatus = StorageItemStatus.Invalid;
            mLength = 0;
            mHashCode = null;
        }

        public int ID
        {
            get { return mID; }
            internal set { mID = value;  }
        }

        public StorageItemStatus Status
        {
            get { return mStatus; }
            internal set { mStatus = value; }
        }

        public int Length
        {
            get { return mLength; }
            private set { mLength = value; }
        }

        public byte[] HashCode
        {
            get { return mHashCode; }
            internal set { mHashCode = value; }
        }

        public int Position
        {
            get { return mPosition; }
            private set { mPosition = value; }
        }

        public int TotalSize
        {
            get { return StorageItemHeader.HeaderSize + Length; }
        }

        internal void Serialize(FileStream stream)
        {
            // A missing hash is replaced by 20 zero bytes so the record keeps its size; this also
            // sets HashCode on the object.
            if (this.HashCode == null)
            {
                this.HashCode = new byte[20];
            }

            // Seeks to Position first, so the stream's current position does not matter.
            StorageItem.Seek(stream, Position);

            Binary.WriteInt32(stream, ID);
            Binary.WriteByte(stream, (byte)Status);
            Binary.WriteInt32(stream, Length);
            Binary.WriteBytes(stream, HashCode);

            Binary.WriteInt32(stream, 0);
            Binary.WriteInt32(stream, 0);
            Binary.WriteByte(stream, 0);
            Binary.WriteByte(stream, 0);
            Binary.WriteByte(stream, 0);
        }

        internal void Deserialize(FileStream stream)
        {
            StorageItem.Seek(stream, Position);

            this.ID = Binary.ReadInt32(stream);
            // The status is stored as a single byte, so its enum values must lie between 0 and
            // 255.
            this.Status = (StorageItemStatus)Binary.ReadByte(stream);
            this.Length = Binary.ReadInt32(stream);
            this.HashCode = Binary.ReadBytes(stream, 20);

            int reserved = Binary.ReadInt32(stream);
            reserved = Binary.ReadInt32(stream);
            reserved = Binary.ReadByte(stream);
            reserved = Binary.ReadByte(stream);
            reserved = Binary.ReadByte(stream);
        }
    }
}
