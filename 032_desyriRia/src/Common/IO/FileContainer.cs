/*
 * Reads and writes a container file made of a 30-byte fixed header (four signature bytes, a GUID,
 * a compression byte, a list-type byte, a two-byte year, a month byte, a day byte and a four-byte
 * length) followed by an index and data blocks, whose format is left to the IFCDataInfoList passed
 * to the constructor. OpenFile checks the signature, hands the open stream to the list's
 * ReadHeader and keeps it in mStream, so that ReadFileData can read blocks until Close, Dispose or
 * the next OpenFile. Saving writes the fixed header, then the index, then every block, and then
 * rewrites the index. A repair scan looks for self-describing blocks whose SHA-1 matches their
 * content. Three stream classes expose a window of another stream: RegionStream clamps positions,
 * ReadableRegionStream throws on out-of-range moves and on base-stream moves made from outside,
 * and WriteableRegionStream grows the base stream to fit.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.ComponentModel;
using de.syriRia.Common.Compression;
using System.Security.Cryptography;

namespace de.syriRia.Common.IO
{
    /// <summary>
    /// Container file holding several data packages.
    /// The file starts with a header ("mdFC", GUID, list type, creation date and header length),
    /// followed by the index of the packages and the packages themselves, which are usually compressed with the Crusher algorithm.
    /// </summary>
    public class FileContainer : IDisposable
    {
        /// <summary>
        /// Raised through OnProgessEvent. The first argument is true for overall progress and false
        /// for the compression sub-progress forwarded from cr_ProcessEvent.
        /// </summary>
        public event ProgressEventHandler ProgressEvent;

        IFCDataInfoList mIFCDataInfoList;

        /// <summary>
        /// Also serves as the first of the four signature bytes that WriteSyriRiaHeader writes.
        /// Changing it stops existing containers from opening.
        /// </summary>
        private const byte mXorSequence = 109;

        /// <summary>
        /// The list supplies the index format. It also receives syriRiaHeaderLength whenever a
        /// header is read or written.
        /// </summary>
        public FileContainer(IFCDataInfoList ifcDataInfoList)
        {
            this.mIFCDataInfoList = ifcDataInfoList;
        }

        /// <summary>
        /// Discards the header bytes. Returns the index entries, or null when the signature does
        /// not match or an exception occurs.
        /// </summary>
        public List<IFCDataInfo> OpenFile(string filename)
        {
            byte[] dr;
            return OpenFile(filename, false, out dr);
        }

        public List<IFCDataInfo> OpenFile(string filename, out byte[] headerBytes)
        {
            return OpenFile(filename, true, out headerBytes);
        }
        
        /// <summary>
        /// Opens the file read/write with FileShare.None, so no other opener can use it while
        /// mStream holds it. On success the stream stays open. Exceptions are logged, not rethrown,
        /// and headerBytes stays an empty array unless it was requested and the signature matched.
        /// </summary>
        private List<IFCDataInfo> OpenFile(string filename, bool getHeaderBytes, out byte[] headerBytes)
        {
            List<IFCDataInfo> dataInfos = null;
            headerBytes = new byte[0];
            this.mFileName = filename;
            // Releases any container that is still open before mStream is replaced.
            Close();
            try
            {
                mStream = new FileStream(filename, FileMode.Open, FileAccess.ReadWrite, FileShare.None, 65536);
                // The four bytes must equal those written by WriteSyriRiaHeader. The && chain
                // stops at the first mismatch, so the remaining bytes are not read.
                if (mStream.ReadByte() == mXorSequence
                    && mStream.ReadByte() == 100
                    && mStream.ReadByte() == 70
                    && mStream.ReadByte() == 67)
                {
                    byte[] GUIDBytes = new byte[16];
                    mStream.Read(GUIDBytes, 0, 16);
                    Guid guid = new Guid(GUIDBytes);

                    byte compression = (byte)mStream.ReadByte();
                    byte type = (byte)mStream.ReadByte();
                    byte[] shiftedCreatedBytes = new byte[2];
                    mStream.Read(shiftedCreatedBytes, 0, 2);
                    // The year comes from the low two bytes of the Int32 written by
                    // WriteSyriRiaHeader. Month and day are one byte each.
                    short shiftedCreated = BitConverter.ToInt16(shiftedCreatedBytes, 0);
                    short month = (short)mStream.ReadByte();
                    short day = (short)mStream.ReadByte();
                    byte[] creationLengthBytes = new byte[4];
                    mStream.Read(creationLengthBytes, 0, 4);
                    int creationLength = BitConverter.ToInt32(creationLengthBytes, 0);
                    long current;
                    current = mStream.Position;
                    current = current + creationLength;
                    long pos = mStream.Position;
                    // After the fixed header the position is 30. This matches the value
                    // WriteSyriRiaHeader stores when saving.
                    mIFCDataInfoList.syriRiaHeaderLength = (int)mStream.Position;
                    
                    dataInfos = mIFCDataInfoList.ReadHeader(mStream);
                    if (getHeaderBytes)
                    {
                        // Copies the index region without its first 4 and last 20 bytes. For
                        // example, if ReadHeader leaves the position at 134, then 134 - 30 - 4 -
                        // 20 = 80 bytes are read starting at offset 34.
                        headerBytes = new byte[mStream.Position - pos - 4 - 20];
                        mStream.Position = pos+4;
                        mStream.Read(headerBytes,0,headerBytes.Length);
                    }
                }

            }
            catch (Exception e)
            {
                // The caller sees only the null result.
                de.syriRia.Diagnostics.Verboser.WriteLineError(e);
            }
            return dataInfos;
        }

        /// <summary>
        /// Safe to call repeatedly, because the field is cleared after the first close.
        /// </summary>
        public void Close()
        {
            if (mStream != null)
            {
                mStream.Close();
                mStream = null;
            }
        }

        /// <summary>
        /// Needs the stream left open by a successful OpenFile. It reads through the list passed in
        /// here, not the one given to the constructor.
        /// </summary>
        public byte[] ReadFileData(IFCDataInfoList ifcDataInfoList, long id)
        {
            return ifcDataInfoList.ReadData(id, mStream);
        }

        /// <summary>
        /// FileMode.Create truncates an existing file. The inner overload already closes the
        /// stream; the second close in finally has no further effect. Null signals failure.
        /// </summary>
        public List<IFCDataInfo> SaveDataToFile(string filename, Guid guid)
        {

            List<IFCDataInfo> dataInfos = null;
            FileStream fstream = null;
            try
            {

                fstream = new FileStream(filename, FileMode.Create, FileAccess.ReadWrite, FileShare.None, 65536);
                dataInfos = SaveDataToFile(fstream, this.mIFCDataInfoList, 0, guid);
            }
            catch (Exception e)
            {
                de.syriRia.Diagnostics.Verboser.WriteLineError(e.Message);
            }
            finally
            {
                if (fstream != null)
                {
                    fstream.Close();
                }
            }


            return dataInfos;
        }

        private string mFileName;
        private List<IFCDataInfo> mDataInfos;

        /// <summary>
        /// Reports progress from 0 to 1, creates or truncates repairedFile and closes it at once,
        /// closes the container, and returns true unless an exception was logged.
        /// </summary>
        public bool RepairFileFromHeader(string fileToRepair, string repairedFile)
        {
            bool success = false;
            try
            {
                OnProgessEvent(true, 0, ResourceManager.GetResourceString("strFileContainerProgressRepairStart"));
                mDataInfos = new List<IFCDataInfo>();

                for (int i = 0; i < mDataInfos.Count; i++)
                {
                    OnProgessEvent(true, (0.5f * i) / mDataInfos.Count, ResourceManager.GetResourceString("strFileContainerProgressRepairFromHeader", mDataInfos[i].ID.ToString()));
                    mDataInfos[i].AlreadyCompressed = true;
                }

                FileStream fs = new FileStream(repairedFile, FileMode.Create, FileAccess.ReadWrite, FileShare.None, 65536);
                fs.Close();
                Close();
                OnProgessEvent(true, 1, ResourceManager.GetResourceString("strFileContainerProgressRepairEnd"));
                success = true;
            }
            catch (Exception e)
            {
                de.syriRia.Diagnostics.Verboser.WriteLineError(e.Message);
            }
            finally
            {
                Close();
            }
            return success;
        }

        /// <summary>
        /// Tries every byte offset of fileToRepair as the start of a block record and collects the
        /// records whose stored SHA-1 matches their data. Exceptions are not caught here; they pass
        /// to the caller after finally closes the stream.
        /// </summary>
        public bool RepairFileFromInnerData(string fileToRepair, string repairedFile)
        {
            bool success = false;
            OnProgessEvent(true, 0, ResourceManager.GetResourceString("strFileContainerProgressRepairStart"));
            Close();
            try
            {
                mStream = new FileStream(fileToRepair, FileMode.Open, FileAccess.ReadWrite, FileShare.None, 65536);
                
                int loop = 0;
                
                mDataInfos = new List<IFCDataInfo>();
                for (loop = 0; loop < mStream.Length; loop++)
                {
                    // The scan uses the first half of the progress range, for example 0.5 * 200 /
                    // 1000 = 0.1 at offset 200 of a 1000-byte file.
                    OnProgessEvent(true, 0.5f*loop / mStream.Length, ResourceManager.GetResourceString("strFileContainerProgressRepairFromInnerData"));

                    // Set explicitly because the previous candidate moved the stream forward while
                    // it was being read.
                    mStream.Position = loop;
                    DataInfo dataInfo = new DataInfo();
                    byte[] buffer2 = new byte[8];
                    mStream.Read(buffer2, 0, 8);
                    // The candidate record is 8 bytes of ID, 1 compression byte, 8 bytes of
                    // compressed size, a 20-byte SHA-1 and 8 bytes of original size, followed by
                    // the data.
                    dataInfo.ID = BitConverter.ToInt64(buffer2, 0);
                    dataInfo.CompressionType = (CompressionTypes)(byte)mStream.ReadByte();
                    dataInfo.AlreadyCompressed = true;
                    mStream.Read(buffer2, 0, 8);
                    dataInfo.CompressedSize = BitConverter.ToInt64(buffer2, 0);
                    byte[] sha1 = new byte[20];
                    mStream.Read(sha1, 0, 20);

                    mStream.Read(buffer2, 0, 8);
                    dataInfo.OriginalSize = BitConverter.ToInt64(buffer2, 0);
                    // Sizes that are negative or larger than the rest of the file are rejected
                    // before a buffer is allocated from them, so random bytes read as a size
                    // cannot cause a huge allocation.
                    if (dataInfo.CompressedSize < 0 || dataInfo.CompressedSize > mStream.Length - mStream.Position)
                    {
                        continue;
                    }
                    int lengthRead = 0;
                    byte[] buffer = new byte[dataInfo.CompressedSize];
                    // Stops early if the file runs out; the hash is then computed over a partly
                    // filled buffer.
                    while (lengthRead < dataInfo.CompressedSize)
                    {
                        int read = mStream.Read(buffer, lengthRead, (int)dataInfo.CompressedSize - lengthRead);
                        if (read <= 0)
                        {
                            break;
                        }
                        lengthRead += read;
                    }
                    SHA1 sec = new SHA1CryptoServiceProvider();
                    byte[] dataSha = new byte[20];
                    dataSha = sec.ComputeHash(buffer);
                    bool sameSha = false;
                    // The flag is set by any differing byte, so a record is kept only when all 20
                    // bytes match.
                    for (int i = 0; i < 20; i++)
                    {
                        if (dataSha[i] != sha1[i])
                        {
                            sameSha = true;
                        }
                    }
                    if (!sameSha)
                    {
                        mDataInfos.Add(dataInfo);
                        // Jumps ahead past the matched data. With the loop's own increment, a
                        // record found at offset 100 with 500 bytes of data continues the scan at
                        // 100 - 8 + 500 + 1 = 593.
                        loop += -8;
                        loop += (int)dataInfo.CompressedSize;
                    }

                }

                // repairedFile is created, as an empty file, only when at least one record was
                // found.
                if (mDataInfos.Count > 0)
                {
                    FileStream fs = new FileStream(repairedFile, FileMode.Create, FileAccess.ReadWrite, FileShare.None, 65536);
                    fs.Close();
                }
                OnProgessEvent(true, 1, ResourceManager.GetResourceString("strFileContainerProgressRepairEnd"));
            }
            finally
            {
                if (mStream != null)
                {
                    mStream.Close();
                    mStream = null;
                }
            }
            return success;
        }

        /// <summary>
        /// Writes in this order: the fixed header, the index, every data block, and the index
        /// again. The given stream is closed in every case, so callers cannot reuse it. Returns a
        /// new empty list on success and null after a logged exception.
        /// </summary>
        internal List<IFCDataInfo> SaveDataToFile(Stream stream, IFCDataInfoList ifcDataInfoList, float startPercent, Guid guid)
        {
            List<IFCDataInfo> dataInfos = new List<IFCDataInfo>();

            try
            {
                OnProgessEvent(true, startPercent, ResourceManager.GetResourceString("strFileContainerProgressCreateHeader"));
                WriteSyriRiaHeader(stream, ifcDataInfoList.Count, guid, ifcDataInfoList.GetType());
                // For a stream that starts empty this is 30, the end of the fixed header.
                long headerStart = stream.Position;
                List<long> dataInfoHeaderPositions = ifcDataInfoList.WriteHeader(stream);
                OnProgessEvent(true, startPercent, ResourceManager.GetResourceString("strFileContainerProgressStoringStart"));
                for (int i = 0; i < dataInfoHeaderPositions.Count; i++)
                {
                   
                    // For example, with startPercent 0 and 4 items, the items report 0, 0, 0.25
                    // and 0.5.
                    OnProgessEvent(true, startPercent + ((1 - startPercent) * (i > 0 ? i-1 : 0))/ ifcDataInfoList.Count, ResourceManager.GetResourceString("strFileContainerProgressFileStart", 0));
                    
                    ifcDataInfoList.WriteData(dataInfoHeaderPositions[i], stream);
                }
                // Items compressed while writing change their sizes, so the top headers are written
                // again with the actual sizes and offsets.
                stream.Position = headerStart;
                ifcDataInfoList.WriteHeader(stream);
                OnProgessEvent(true, 1, ResourceManager.GetResourceString("strFileContainerProgressStoringEnd"));
            }
            catch (Exception e)
            {
                de.syriRia.Diagnostics.Verboser.WriteLineError(e.Message);
                dataInfos = null;
            }
            finally
            {
                if (stream != null)
                {
                    stream.Close();
                }
            }

            return dataInfos;
        }


        /// <summary>
        /// Writes the 30-byte fixed header that OpenFile checks. It also stores the header length
        /// in the list, so that the list's index offsets can be based on it.
        /// </summary>
        private void WriteSyriRiaHeader(System.IO.Stream stream, int numberOfItems, System.Guid guid, System.Type t)
        {//mdFC
            stream.WriteByte(109);
            stream.WriteByte(100);
            stream.WriteByte(70);
            stream.WriteByte(67);
            byte[] guidBytes = guid.ToByteArray();
            stream.Write(guidBytes, 0, guidBytes.Length);

            // The compression byte is always written as 1.
            stream.WriteByte(1);

            byte type = 0;
            // Only an exact class name counts. Any other list class, including a subclass with a
            // different name, is written as type 0.
            if (t.Name == "FCDataInfoList")
            {
                type = 1;
            }
            else if (t.Name == "FCDataSetList")
            {
                type = 2;
            }
            stream.WriteByte(type);
            // Only the low two bytes of the Int32 year are written, and one byte each for month
            // and day; these are the bytes OpenFile reads back.
            stream.Write(BitConverter.GetBytes(System.DateTime.Today.Year), 0, 2);
            stream.Write(BitConverter.GetBytes(System.DateTime.Today.Month), 0, 1);
            stream.Write(BitConverter.GetBytes(System.DateTime.Today.Day), 0, 1);
            // 14 covers the signature (4), the compression and type bytes (2), the date (4) and
            // this length field (4); with the 16 GUID bytes the total is 30.
            int syriRiaHeaderLength = 14 + guidBytes.Length;
            stream.Write(BitConverter.GetBytes(syriRiaHeaderLength), 0, 4);
            mIFCDataInfoList.syriRiaHeaderLength = syriRiaHeaderLength;

        }

        /// <summary>
        /// Returns a stream over one block that starts at the data stream's current position.
        /// Uncompressed data is exposed in place as a RegionStream; Crusher data is read fully into
        /// memory and expanded to originalSize. Any other compression type gives null.
        /// </summary>
        private Stream Decompress(Stream data, CompressionTypes compression, long originalSize, long compressedSize)
        {

            Stream retStream = null;
            switch (compression)
            {
                case CompressionTypes.None:
                    retStream = new RegionStream(data, data.Position, compressedSize);
                    break;

                case CompressionTypes.Crusher:
                    Compression.Crusher cr = new Compression.Crusher();
                    cr.ProcessEvent += new Compression.ProcessEventHandler(cr_ProcessEvent);

                    byte[] input = new byte[compressedSize];
                    int lengthRead = 0;
                    while (lengthRead < compressedSize)
                    {
                        lengthRead += data.Read(input, lengthRead, (int)compressedSize - lengthRead);
                    }
                    input = cr.Decompress(input, (uint)originalSize);
                    retStream = new MemoryStream(input);
                    break;
            }
            return retStream;
        }

        private void OnProgessEvent(bool mainTask, float progress, string message)
        {
            // Does nothing when there are no subscribers.
            if (ProgressEvent != null)
            {
                this.ProgressEvent(mainTask, progress, message);
            }
        }

        /// <summary>
        /// Finds the entry with the given ID by linear search. An ID that is not in mDataInfos
        /// leaves pos at -1, and the list indexer then throws. The returned region starts at offset
        /// 0 of mStream.
        /// </summary>
        private Stream NeedDataForRepair(long id)
        {
            int pos = -1;
            for (int i = 0; i < mDataInfos.Count; i++)
            {
                if (mDataInfos[i].ID == id)
                {
                    pos = i;
                    break;
                }
            }
            mStream.Position = 0;
            return new RegionStream(mStream, mStream.Position, mDataInfos[pos].CompressedSize);
        }

        /// <summary>
        /// Performs the same release as Close.
        /// </summary>
        public void Dispose()
        {
            if (mStream != null)
            {
                mStream.Close();
                mStream = null;
            }
        }

        void cr_ProcessEvent(object sender, string filename, int BytesDone, int BytesLeft, WorkingMode mode)
        {
            // Reports the fraction done, for example 300 done and 700 left gives 0.3. When both
            // counts are 0, the float division yields NaN.
            OnProgessEvent(false, (float)BytesDone / (BytesDone + BytesLeft), ResourceManager.GetResourceString("strCompressing"));
        }

        #region FileContainer-Data

        /// <summary>
        /// The open container file, shared by OpenFile, ReadFileData, Close, Dispose and the repair
        /// methods.
        /// </summary>
        private Stream mStream;

        #endregion
    }


    public class CorruptedContainerException : Exception
    {
        public CorruptedContainerException(string message) : base(message) { }
    }

    /// <summary>
    /// Maps Streams to limited Regions in another Stream
    /// </summary>
    public class RegionStream : Stream
    {
        /// <summary>
        /// The window starts at m_StartPosition of m_Stream and is m_Size bytes long. m_IsOwner
        /// decides whether Dispose closes m_Stream.
        /// </summary>
        long m_StartPosition;
        long m_Size;
        Stream m_Stream;
        bool m_IsOwner;

        public RegionStream(Stream stream, long startPosition, long size)
            : this(stream, startPosition, size, false)
        {
        }

        public RegionStream(Stream stream, long startPosition, long size, bool isOwner)
        {
            m_Stream = stream;
            m_StartPosition = startPosition;
            m_Size = size;
            m_IsOwner = isOwner;
            // The base stream is moved right away, so the first read starts at the beginning of
            // the window. The arguments are not validated.
            m_Stream.Position = startPosition;
        }

        #region Stream Members

        public override bool CanRead
        {
            get
            {
                return m_Stream != null && m_Stream.CanRead;
            }
        }

        public override bool CanSeek
        {
            get
            {
                return m_Stream != null && m_Stream.CanSeek;
            }
        }

        public override bool CanWrite
        {
            get
            {
                return m_Stream != null && m_Stream.CanWrite;
            }
        }

        public override void Flush()
        {
            if (m_Stream.CanWrite)
                m_Stream.Flush();
            else
                throw new NotImplementedException();
        }

        public override long Length
        {
            get { return m_Size; }
        }

        public override long Position
        {
            get
            {
                if (m_Stream.CanSeek)
                    return m_Stream.Position - m_StartPosition;
                else
                    throw new NotImplementedException();
            }
            set
            {
                if (m_Stream.CanSeek)
                    m_Stream.Position = value >= m_Size ? m_StartPosition + m_Size - 1
                        : value < 0 ? m_StartPosition : m_StartPosition + value;
                else
                    throw new NotImplementedException();
            }
        }

        public override int Read(byte[] buffer, int offset, int count)
        {
            if (m_Stream.CanRead)
            {
                // Limits the read to the bytes left in the window. For size 50, position 40 and
                // count 20, 60 is not below 50, so 10 bytes are requested.
                int test = (int)(Position + count < m_Size ? buffer.Length : m_Size - Position);
                test = m_Stream.Read(buffer, offset, System.Math.Min(test, count));
                return test;
            }
            else
                throw new NotImplementedException();
        }

        public override long Seek(long offset, SeekOrigin origin)
        {
            if (m_Stream.CanSeek)
            {
                switch (origin)
                {
                    case SeekOrigin.Begin:
                        this.Position = offset;
                        break;
                    case SeekOrigin.Current:
                        this.Position = this.Position + offset;
                        break;
                    case SeekOrigin.End:
                        // SeekOrigin.End counts from the last byte, so an offset of 0 lands on
                        // position m_Size - 1.
                        this.Position = m_Size - 1 + offset;
                        break;
                }

                return this.Position;
            }
            else
                throw new NotImplementedException();
        }

        public override void SetLength(long value)
        {
            if (m_Stream.CanSeek && m_Stream.CanWrite)
            {
                // The new size is capped so that the window does not run past the base stream. For
                // start 100, base length 120 and value 50, the size becomes 20. Reassigning
                // Position then re-clamps the current position.
                m_Size = m_StartPosition + value >= m_Stream.Length ? m_Stream.Length - m_StartPosition : value;
                this.Position = this.Position;
            }
            else
                throw new NotImplementedException();
        }

        public override void Write(byte[] buffer, int offset, int count)
        {
            if (m_Stream.CanWrite)
            {
                // Writes byte by byte through WriteByte at the base stream's current position.
                for (int i = offset; i < offset + count; i++)
                {
                    m_Stream.WriteByte(buffer[i]);
                }
            }
            else
                throw new NotImplementedException();
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            // The base stream is closed only when it is owned, but the reference is dropped in
            // every case, after which CanRead, CanSeek and CanWrite return false.
            if (m_IsOwner && m_Stream != null)
                m_Stream.Close();
            m_Stream = null;
        }
    }


    /// <summary>
    /// A read-only window of length m_Length at m_Offset of another stream. It rejects out-of-range
    /// positions instead of clamping them, and it throws if the base stream was moved by anyone
    /// else.
    /// </summary>
    public class ReadableRegionStream : Stream
    {
        protected Stream m_Stream;
        private long m_Offset;
        private long m_Length;
        private bool m_IsOwner;
        /// <summary>
        /// The position inside the window that this class expects. CheckPosition compares it with
        /// the base stream, and every successful move updates it.
        /// </summary>
        protected long m_TrackedPosition;

        public ReadableRegionStream(Stream stream, long offset, long length) :
            this(stream, offset, length, false)
        {
        }


        public ReadableRegionStream(Stream stream, long offset, long length, bool isOwner) :
            this(stream, offset, length, isOwner, true)
        {
        }

        /// <summary>
        /// Validates the arguments, moves the base stream to offset and starts tracking at 0. The
        /// length check can be turned off, as WriteableRegionStream does, for a window that extends
        /// past the current end of the base stream.
        /// </summary>
        protected ReadableRegionStream(Stream stream, long offset, long length, bool isOwner, bool checklength)
        {
            if (stream == null)
                throw new ArgumentNullException("stream", "Der Parameter stream darf nicht null sein");
            if (offset < 0)
                throw new ArgumentException("Der Parameter offset darf nicht kleiner als 0 sein", "offset");
            if (length < 0)
                throw new ArgumentException("Der Parameter length darf nicht kleiner als 0 sein", "length");

            m_Stream = stream;
            m_Offset = offset;
            m_Length = length;
            m_IsOwner = isOwner;

            m_Stream.Position = offset;
            m_TrackedPosition = 0;

            if (checklength && offset + length > m_Stream.Length)
                throw new IOException(String.Format("Ein RegionStream an der Stelle {0} und mit der Länge {1} passt nicht in einen Stream mit der Länge {2}.", offset, length, m_Stream.Length));
        }

        #region Stream Members

        public override bool CanRead
        {
            get { return m_Stream != null && m_Stream.CanRead; }
        }

        public override bool CanSeek
        {
            get { return m_Stream.CanSeek; }
        }

        public override bool CanWrite
        {
            get { return m_Stream.CanSeek; }
        }

        public override void Flush()
        {
            m_Stream.Flush();
        }

        public override long Length
        {
            get { return m_Length; }
        }

        /// <summary>
        /// Prüft, ob die Position des Außenstreams noch innerhalb dieses regionstreams liegt. 
        /// Wenn der Cursor im Außenstream verschoben wurde, gibt es eine Exception.
        /// </summary>
        protected void CheckPosition()
        {
            // For example, with offset 100 and tracked position 5, the base stream must be at 105.
            if (m_TrackedPosition != m_Stream.Position - m_Offset)
            {
                throw new IOException("Die Position des Basis-Streams wurde ausserhalb verschoben.");
            }
        }

        protected void SetPosition(long position)
        {
            // Updates only the tracked value; the caller moves the base stream itself.
            m_TrackedPosition = position;
        }

        public override long Position
        {
            get
            {
                CheckPosition();

                return m_Stream.Position - m_Offset;
            }
            set
            {
                CheckPosition();
                // Valid values are 0 to Length - 1. For a length of 10, 9 is accepted and 10
                // throws.
                if (value < 0)
                {
                    throw new IOException("Es wurde versucht, die Position vor den Anfang des Streams zu verschieben.");
                }
                if (value >= m_Length)
                {
                    throw new IOException("Es wurde versucht, die Position hinter das Ende des Streams zu verschieben.");
                }

                SetPosition(value);
                m_Stream.Position = m_Offset + value;
            }
        }

        public override int Read(byte[] buffer, int offset, int count)
        {
            CheckPosition();

            // Shortens the request to the bytes left in the window. For length 10, position 7 and
            // count 5, only 3 bytes are read.
            if (this.Length - this.Position < count)
            {
                count = (int)(this.Length - this.Position);
            }

            int read = m_Stream.Read(buffer, offset, count);

            // Advances by the bytes actually read, which can be fewer than requested.
            SetPosition(m_TrackedPosition + read);

            return read;
        }

        public override long Seek(long offset, SeekOrigin origin)
        {
            CheckPosition();

            switch (origin)
            {

                case SeekOrigin.Begin:
                    {
                        if (offset < 0)
                        {
                            throw new IOException("Es wurde versucht, die Position vor den Anfang des Streams zu verschieben.");
                        }
                        if (offset >= Length)
                        {
                            throw new IOException("Es wurde versucht, die Position hinter das Ende des Streams zu verschieben.");
                        }

                        m_Stream.Seek(m_Offset + offset, SeekOrigin.Begin);
                        SetPosition(offset);
                        break;
                    }
                case SeekOrigin.Current:
                    {
                        if (Position + offset < 0)
                        {
                            throw new IOException("Es wurde versucht, die Position vor den Anfang des Streams zu verschieben.");
                        }
                        if (Position + offset >= Length)
                        {
                            throw new IOException("Es wurde versucht, die Position hinter das Ende des Streams zu verschieben.");
                        }

                        m_Stream.Seek(offset, SeekOrigin.Current);
                        SetPosition(m_TrackedPosition + offset);
                        break;
                    }
                case SeekOrigin.End:
                    {
                        if (Length + offset < 0)
                        {
                            throw new IOException("Es wurde versucht, die Position vor den Anfang des Streams zu verschieben.");
                        }
                        if (offset > 0)
                        {
                            throw new IOException("Es wurde versucht, die Position hinter das Ende des Streams zu verschieben.");
                        }

                        // The offset must be 0 or negative. Length 10 with offset -3 moves the
                        // base stream to m_Offset + 7. An offset of 0 sets the position to Length,
                        // a value that Position's setter and SeekOrigin.Begin reject.
                        m_Stream.Seek(m_Offset + m_Length + offset, SeekOrigin.Begin);
                        SetPosition(Length + offset);
                        break;
                    }
            }

            return Position;
        }


        /// <summary>
        /// Neither the length nor the content of this read-only window can be changed.
        /// </summary>
        public override void SetLength(long value)
        {
            throw new NotImplementedException();
        }

        public override void Write(byte[] buffer, int offset, int count)
        {
            throw new NotImplementedException();
        }

        #endregion

        /// <summary>
        /// The base stream is closed only when it is owned; the reference is dropped in every case.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (m_IsOwner && m_Stream != null)
            {
                m_Stream.Close();
            }
            m_Stream = null;
        }
    }


    /// <summary>
    /// Adds writing to the window. The window may lie partly or wholly past the end of the base
    /// stream, which the constructor then extends.
    /// </summary>
    public class WriteableRegionStream : ReadableRegionStream
    {
        public WriteableRegionStream(Stream stream, long offset, long length) :
            this(stream, offset, length, false)
        {
        }


        public WriteableRegionStream(Stream stream, long offset, long length, bool isOwner)
            : base(stream, offset, length, isOwner, false)
        {
            // Writing one zero byte at the window's last position extends the base stream to cover
            // the window. For example, a base length of 100 with offset 90 and length 20 becomes
            // 110. The saved position is restored so that the tracked position of 0 still matches.
            if (offset + length > m_Stream.Length)
            {
                long position = m_Stream.Position;
                m_Stream.Seek(offset + length - 1, SeekOrigin.Begin);
                m_Stream.WriteByte(0);
                m_Stream.Seek(position, SeekOrigin.Begin);
            }
        }

        #region Stream Members

        public override void Write(byte[] buffer, int offset, int count)
        {
            CheckPosition();

            // A write that would cross the end of the window throws before anything is written.
            // For length 10, position 8 and count 3, nothing is written.
            if (this.Length - this.Position < count)
            {
                throw new IOException("Es wurde versucht über das Ende des Streams hinauszuschreiben.");
            }

            m_Stream.Write(buffer, offset, count);
            SetPosition(m_TrackedPosition + count);
        }

        public override bool CanWrite
        {
            get
            {
                return m_Stream != null && m_Stream.CanWrite;
            }
        }
        #endregion

        
    }
}
