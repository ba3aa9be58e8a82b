/*
 * Packs a set of data items into one stream and reads them back. Callers register items with Add,
 * which rejects any item that would push the estimated total past a size limit. WriteHeader then
 * writes a 4-byte length and one 33-byte top header per item, in insertion order. WriteData is
 * then called per id: it raises NeedDataItem to fetch the bytes, compresses them and writes a
 * 53-byte file header carrying a SHA-1 hash before the data. On the read side, ReadHeader parses
 * the top headers into an id-to-offset table, which ReadData needs to find each item's file header
 * and return its stored bytes.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Security.Cryptography;
using de.syriRia.Common.Compression;

namespace de.syriRia.Common.IO
{
    public class FCDataInfoList : IFCDataInfoList
    {
        int IFCDataInfoList.Count
        {
            get { return mItemList.Count; }
        }

        /// <summary>
        /// Write-only. Add counts this many bytes ahead of the item table, so it must be set before
        /// the first Add for the size limit to hold.
        /// </summary>
        int IFCDataInfoList.syriRiaHeaderLength
        {
            set { mSyriRiaHeaderLength = value; }
        }

        private int mSyriRiaHeaderLength;

        #region Fields
        /// <summary>
        /// That sum is 33 bytes per item, in the table that WriteHeader writes and ReadHeader
        /// reads.
        /// </summary>
        private const long mTopFileHeaderLength = 8 + 8 + 1 + 8 + 8;   //DataID+OriginalSize+CompressionType+CompressedSize+PositionInFile
        /// <summary>
        /// That sum is 53 bytes in front of each item's data, the same count that WriteDataHeader
        /// returns for a 20-byte SHA-1 hash.
        /// </summary>
        private const long mFileHeaderLength = 8 + 8 + 1 + 8 + 20 + 8;      //StartSequence+DataID+CompressionType+CompressedSize+SHA1(20 Bytes)+OriginalSize

        /// <summary>
        /// WriteData raises this with the item id and expects a handler to put the item's stream in
        /// Data. With no handler, or no stream, nothing is written and WriteData returns 0.
        /// </summary>
        event EventHandler<FCDataItemEventArgs> mNeedDataItem;
        public event EventHandler<FCDataItemEventArgs> NeedDataItem
        {
            add { mNeedDataItem += value; }
            remove { mNeedDataItem -= value; }
        }
        /// <summary>
        /// Keyed by id, so ids must be unique, and iteration runs in ascending id order.
        /// </summary>
        private SortedList<long, IFCDataInfo> mItemList;
        /// <summary>
        /// Keeps the ids in the order they were added; WriteHeader writes the table in this order,
        /// not in the sorted order of mItemList.
        /// </summary>
        private List<long> mAddSequence;
        /// <summary>
        /// checkFileStartSequence XORs each start byte with this value before comparing it.
        /// </summary>
        private const byte mXorSequence = 109;
        /// <summary>
        /// Maps each id to the absolute stream offset of its file header. Only ReadHeader creates
        /// it, so ReadData needs ReadHeader to have run on the same instance.
        /// </summary>
        SortedList<long, long> mDataOffsets;
        #endregion

        public FCDataInfoList()
        {
            this.mItemList = new SortedList<long, IFCDataInfo>();
            this.mAddSequence = new List<long>();
        }

        /// <summary>
        /// The size check assumes the outer header length was set beforehand. Example: with a 0
        /// header length and one existing 100-byte item, the running total is 4 + 33 + 153 = 190,
        /// so adding a 50-byte item needs a limit of at least 326. A duplicate id makes
        /// SortedList.Add throw.
        /// </summary>
        public bool Add(IFCDataInfo item, long fileSizeLimit)
        {
            bool AddSuccessful = true;
            //file header; length of the top headers; top headers + file headers and data
            long actsize = mSyriRiaHeaderLength + 4 + mItemList.Count * mTopFileHeaderLength;
            // Each accepted item adds its file header and its current CompressedSize; the top
            // headers were already counted above.
            for (int i = 0; i < mItemList.Count; i++)
            {
                actsize += mFileHeaderLength + mItemList.Values[i].CompressedSize;
            }
            if ((actsize + mTopFileHeaderLength + mFileHeaderLength + item.CompressedSize) <= fileSizeLimit)
            {
                mAddSequence.Add(item.ID);
                mItemList.Add(item.ID, item);
            }
            else
            {
                AddSuccessful = false;
            }
            return AddSuccessful;

        }

        List<long> IFCDataInfoList.WriteHeader(Stream stream)
        {

            // The 4-byte prefix is the table length in bytes, not the item count. Offsets are
            // absolute, and the first item starts right after the table. Example: two items
            // written from position 0 give a prefix of 66, a first offset of 4 + 66 = 70, and a
            // second offset of 70 + 53 + the first item's CompressedSize.
            long pos = mItemList.Count * mTopFileHeaderLength;
            stream.Write(BitConverter.GetBytes(pos), 0, 4);
            pos = stream.Position + (mItemList.Count * mTopFileHeaderLength);

            for (int i = 0; i < mAddSequence.Count; i++)
            {
                stream.Write(BitConverter.GetBytes(mItemList[mAddSequence[i]].ID), 0, 8);
                stream.Write(BitConverter.GetBytes(mItemList[mAddSequence[i]].OriginalSize), 0, 8);
                // Only the first byte of the short is written, which on a little-endian machine is
                // the low byte of the enum value.
                stream.Write(BitConverter.GetBytes((short)mItemList[mAddSequence[i]].CompressionType), 0, 1);
                stream.Write(BitConverter.GetBytes(mItemList[mAddSequence[i]].CompressedSize), 0, 8);
                stream.Write(BitConverter.GetBytes(pos), 0, 8);
                // Uses the CompressedSize known at this point; WriteData may change it later.
                pos += mFileHeaderLength + mItemList[mAddSequence[i]].CompressedSize;
            }
            return mAddSequence;
        }

        long IFCDataInfoList.WriteData(long id, Stream stream)
        {
            int actlen = 0;

            // Returns the bytes written for this item: the 53-byte file header plus the data, or 0
            // when no stream was supplied.
            SHA1 sha = new SHA1CryptoServiceProvider();

            FCDataItemEventArgs e = new FCDataItemEventArgs(id);

            if (mNeedDataItem != null)
            {
                mNeedDataItem(this, e);
            }

            if (e.Data != null)
            {
                Stream data = e.Data;

                // Compress reads from the stream's current position and its result replaces data.
                // e.Data still holds the supplied stream, so that stream is the one closed below.
                if (!mItemList[id].AlreadyCompressed)
                {
                    data = Compress(data, mItemList[id].CompressionType);
                }
                // ComputeHash reads to the end of the stream, so the position is saved and
                // restored in order to copy the same bytes afterwards.
                long pos = data.Position;
                byte[] hash = sha.ComputeHash(data);
                data.Position = pos;
                // The actual compressed length replaces the estimate used by Add. The offsets
                // already written by WriteHeader were based on that estimate; FileContainer writes
                // the top headers again once all items are written.
                mItemList[id].CompressedSize = data.Length;

                actlen += WriteDataHeader(stream, mItemList[id], hash);

                // Copies in chunks of up to 64 KiB, reading no further than CompressedSize; each
                // chunk's count is added to the returned total.
                while (data.Position < mItemList[id].CompressedSize)
                {
                    byte[] filedata = new byte[65536];
                    long left = (mItemList[id].CompressedSize - data.Position);
                    int read = data.Read(filedata, 0, (left < filedata.Length) ? (int)left : filedata.Length);

                    stream.Write(filedata, 0, read);
                    actlen += read;
                }
                // Closes the stream the handler supplied.
                e.Data.Close();
            }
            return actlen;
        }

        List<IFCDataInfo> IFCDataInfoList.ReadHeader(Stream fs)
        {
            List<IFCDataInfo> dataInfoList = new List<IFCDataInfo>();
            Byte[] buffer = new Byte[4];
            // Reads the 4-byte table length written by WriteHeader. The item count is that length
            // divided by 33, so any remainder is ignored; for example, a prefix of 66 yields two
            // items.
            fs.Read(buffer, 0, 4);
            //get the count of the files - so we can initialize the sorted list
            long topHeaderLength = BitConverter.ToInt32(buffer, 0);
            // Length is only available on a stream that can seek, so only such streams are
            // checked.
            if (fs.CanSeek && topHeaderLength > fs.Length - fs.Position)
            {
                throw new InvalidDataException("The header length exceeds the length of the stream.");
            }
            long itemCount = topHeaderLength / mTopFileHeaderLength;
            mDataOffsets = new SortedList<long, long>();
            Byte[] buffer8 = new Byte[8];
            //fill the sorted list with the informations for each file
            for (long i = 0; i < itemCount; i++)
            {
                DataInfo data = new DataInfo();
                fs.Read(buffer8, 0, 8);
                data.ID = BitConverter.ToInt64(buffer8, 0);
                fs.Read(buffer8, 0, 8);
                data.OriginalSize = BitConverter.ToInt64(buffer8, 0);
                // The compression type is a single byte, matching the one byte WriteHeader writes.
                data.CompressionType = (CompressionTypes)fs.ReadByte();
                fs.Read(buffer8, 0, 8);
                data.CompressedSize = BitConverter.ToInt64(buffer8, 0);
                fs.Read(buffer8, 0, 8);
                // The fifth field is the item's absolute file header offset; a repeated id makes
                // SortedList.Add throw.
                mDataOffsets.Add(data.ID, BitConverter.ToInt64(buffer8, 0));
                dataInfoList.Add(data);
            }
            return dataInfoList;
        }

        byte[] IFCDataInfoList.ReadData(long id, Stream stream)
        {
            byte[] buffer = null;
            // Returns the bytes as stored, still compressed if compression was used. Returns null
            // when the id is unknown, when the start bytes do not match, or when the stored size
            // is negative, above int.MaxValue or past the end of the stream.
            if (mDataOffsets.ContainsKey(id))
            {
                stream.Position = mDataOffsets[id];
                if (checkFileStartSequence(stream))
                {
                    byte[] buffer8 = new byte[8];
                    byte[] buffer1 = new byte[1];
                    byte[] buffer20 = new byte[20];
                    DataInfo data = new DataInfo();
                    stream.Read(buffer8, 0, 8);
                    data.ID = BitConverter.ToInt64(buffer8, 0);
                    data.CompressionType = (CompressionTypes)stream.ReadByte();
                    stream.Read(buffer8, 0, 8);
                    data.CompressedSize = BitConverter.ToInt64(buffer8, 0);
                    // The 20-byte SHA-1 hash is read past but not checked.
                    stream.Read(buffer20, 0, 20);
                    stream.Read(buffer8, 0, 8);
                    data.OriginalSize = BitConverter.ToInt64(buffer8, 0);
                    if (data.CompressedSize >= 0 && data.CompressedSize <= int.MaxValue
                        && data.CompressedSize <= stream.Length - stream.Position)
                    {
                        buffer = new byte[data.CompressedSize];
                        stream.Read(buffer, 0, (int)data.CompressedSize);
                    }
                }
            }
            return buffer;
        }

        private Stream Compress(Stream data, CompressionTypes compression)
        {
            //switch on the compression type and compress using a defined compression
            Stream result = null;

            // None passes the caller's stream through unchanged. Crusher reads the stream from its
            // current position into an array sized to its full Length, stopping early if Read
            // returns 0, and wraps the compressed bytes in a MemoryStream positioned at 0.
            switch (compression)
            {
                case CompressionTypes.None:
                    result = data;
                    break;
                case CompressionTypes.Crusher:
                    Crusher myCrusher = new Crusher();
                    byte[] temp = new byte[data.Length];
                    int offset = 0;

                    while (offset < data.Length)
                    {
                        int read = data.Read(temp, offset, (int)data.Length - offset);
                        if (read <= 0)
                        {
                            break;
                        }
                        offset += read;
                    }
                    temp = myCrusher.Compress(temp);
                    result = new MemoryStream(temp);
                    break;
            }
            return result;
        }

        private int WriteDataHeader(Stream filestream, IFCDataInfo dataInfo, byte[] hashvalue)
        {
            int writelength = 0;
            // Eight fixed start bytes, which checkFileStartSequence reads back when loading.
            filestream.WriteByte(35);
            filestream.WriteByte(40);
            filestream.WriteByte(56);
            filestream.WriteByte(50);
            filestream.WriteByte(41);
            filestream.WriteByte(34);
            filestream.WriteByte(38);
            filestream.WriteByte(50);
            //DataID(8 Bytes)
            filestream.Write(BitConverter.GetBytes(dataInfo.ID), 0, 8);
            //Compression(1 Byte)
            filestream.Write(BitConverter.GetBytes((short)dataInfo.CompressionType), 0, 1);
            //CompressedSize(8 Bytes)
            filestream.Write(BitConverter.GetBytes(dataInfo.CompressedSize), 0, 8);
            //SHA1(20 Bytes)
            filestream.Write(hashvalue, 0, hashvalue.Length);
            //OriginalSize(8 Bytes)
            filestream.Write(BitConverter.GetBytes(dataInfo.OriginalSize), 0, 8);

            // Gives 33 + 20 = 53 for a SHA-1 hash, equal to mFileHeaderLength, so the count covers
            // the whole header including the start bytes.
            writelength += (int)mTopFileHeaderLength + hashvalue.Length;
            return writelength;
        }

        private bool checkFileStartSequence(Stream stream)
        {
            bool result = false;
            // Always consumes eight bytes. At end of stream ReadByte returns -1, which after the
            // XOR and the byte cast equals none of the expected values, so a truncated stream
            // yields false.
            byte n = (byte)(stream.ReadByte() ^ mXorSequence);
            byte e = (byte)(stream.ReadByte() ^ mXorSequence);
            byte u = (byte)(stream.ReadByte() ^ mXorSequence);
            byte underscore1 = (byte)(stream.ReadByte() ^ mXorSequence);
            byte d = (byte)(stream.ReadByte() ^ mXorSequence);
            byte o = (byte)(stream.ReadByte() ^ mXorSequence);
            byte k = (byte)(stream.ReadByte() ^ mXorSequence);
            byte underscore2 = (byte)(stream.ReadByte() ^ mXorSequence);
            result = (n == 78) && (e == 69) && (u == 85) && (underscore1 == 95) && (d == 68) && (o == 79) && (k == 75) && (underscore2 == 95);
            return result;
        }
    }
}
