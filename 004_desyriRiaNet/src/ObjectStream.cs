/*
 * Cuts a byte stream into length-prefixed chunks so that objects written by a BinaryFormatter can
 * be sent over, and read back from, one continuous base stream. In write mode, Write fills a
 * buffer, and PushBuffer sends each full buffer as a chunk with a positive Int32 length header
 * through a BinaryWriter. Flush sends the remainder as a terminating chunk whose length is
 * negated. In read mode, ReadChunkHeader, FillBuffer and the private Read parse those headers and
 * copy payload until a terminating chunk is used up, which marks the object as consumed. An
 * instance is either read-only or write-only, chosen at construction.
 */
using System;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using System.Security.Permissions;
using System.Diagnostics;
using de.syriRia.Diagnostics;

namespace de.syriRia.Net
{
	/// <summary>
	/// Transport von Objekten mittels Stream
	/// </summary>
	/// <returns>Objekt-Stream</returns>
	public class ObjectStream : Stream
	{
		#region Members
		/// <summary>
		/// Upper bound for the chunk size, and the byte budget ForwardObject uses when no length
		/// limit is given; it equals Int32.MaxValue.
		/// </summary>
		private const int cMaxBufferSize = 0X7FFFFFFF;

		/// <summary>
		/// Counts the bytes returned by the public Read since the current object began. Position
		/// reports it, and it is reset to 0 when the first chunk header of the next object is read.
		/// </summary>
		private int mPosInObject = 0;

		/// <summary>
		/// Set by the public Read when the last chunk it read was terminating. It starts true, so
		/// the very first header read also starts a new object.
		/// </summary>
		private bool mObjectIsConsumed = true;
		/// <summary>
		/// Bytes already taken from the current incoming chunk, or -1 between chunks. At -1 the
		/// next FillBuffer must read a header first.
		/// </summary>
		private int mReadOffsetChunk = -1;

		private string mVCategory;
		public string VCategory
		{
			get{return mVCategory;}
			set{mVCategory = value;}
		}

        private Stream mBaseStream;
        private int mBufferSize;
        private int mCurrentChunkSize;

        private byte[] mChunkBuffer;
        private int mBufferUsage;

        /// <summary>
        /// On the read side this follows the sign of the last chunk header read. On the write side
        /// it is set to the kind of the last chunk pushed.
        /// </summary>
        private bool mIsTerminatingChunk;

        private bool mDoPushTerminatingChunkOnce;

        private FileAccess mFileAccess;

        private int mReadOffsetBuffer;

        private BinaryWriter mWriter;

		private Stopwatch mStopwatch = new Stopwatch();
        #endregion

        #region Construction / Destruction
		/// <summary>
		/// Initialisiert die ObjectStream Instanz
		/// </summary>
		public ObjectStream(Stream stream, int chunkSize, FileAccess access)
        {
            // Rejects a null stream, a stream lacking the capability the requested access needs, a
            // chunk size of 0 or 1, and ReadWrite access. Only a write-mode instance creates the
            // BinaryWriter that PushBuffer and WriteChunkHeader use.
            if (stream == null)
            {
                throw new ArgumentNullException("stream");
            }
            if (access == FileAccess.Write && !stream.CanWrite)
            {
                throw new ArgumentException("stream");
            }
            if (access == FileAccess.Read && !stream.CanRead)
            {
                throw new ArgumentException("stream");
            }
            if (chunkSize <= 1 || chunkSize > cMaxBufferSize)
            {
                throw new ArgumentException("bufferSize");
            }
            if (access == FileAccess.ReadWrite)
            {
                throw new ArgumentException("access");
            }
            
            BaseStream = stream;
            BufferSize = chunkSize;
            this.Buffer = new byte[chunkSize];

            FileAccess = access;
            BufferUsage = 0;

            if (access != FileAccess.Read)
            {
                mWriter = new BinaryWriter(BaseStream);
            }
		}
        #endregion

        #region Properties
        public Stream BaseStream
        {
        	get { return mBaseStream; }
        	private set { mBaseStream = value; }
        }
        
        public int BufferSize
        {
        	get { return mBufferSize; }
        	private set { mBufferSize = value; }
        }
        
        public int CurrentChunkSize
        {
        	get { return mCurrentChunkSize; }
        	private set { mCurrentChunkSize = value; }
        }

        private byte[] Buffer
        {
            get { return this.mChunkBuffer; }
            set { this.mChunkBuffer = value; }
        }
        
        private int BufferUsage
        {
            get { return this.mBufferUsage; }
            set { this.mBufferUsage = value; }
        }

        private bool IsTerminatingChunk
        {
			get { return mIsTerminatingChunk; }
			set	{ mIsTerminatingChunk = value; }
        }
        
        public FileAccess FileAccess
        {
			get
			{
				return mFileAccess;
			}
			private set
			{
				mFileAccess = value;
			}
        }
        
        private int ReadOffsetBuffer
        {
            get { return this.mReadOffsetBuffer; }
            set { this.mReadOffsetBuffer = value; }
        }

        private int ReadOffsetChunk
        {
            get { return this.mReadOffsetChunk; }
            set { this.mReadOffsetChunk = value; }
        }
        #endregion

        #region Methods
        /// <summary>
        /// Serializes through this stream, so Write cuts the formatter's output into chunks of at
        /// most BufferSize - 4 payload bytes.
        /// </summary>
        public void WriteObject( object obj, BinaryFormatter formatter )
        {
            formatter.Serialize( this, obj );
        }

        /// <summary>
        /// Replaces whatever binder the formatter had with AllowedTypesBinder before reading, so
        /// type resolution for this read goes through it.
        /// </summary>
        public object ReadObject( BinaryFormatter formatter )
        {
            formatter.Binder = new Common.AllowedTypesBinder();
            return formatter.Deserialize( this );
        }

        public void ForwardObject(Stream outStream)
        {
            ForwardObject( outStream, -1, true );
        }

        /// <summary>
        /// Copies the current object's payload block by block to outStream, or reads and drops it
        /// when outStream is null. It stops when a terminating chunk is used up or maxLength bytes
        /// have passed; -1 means no limit beyond Int32.MaxValue. With flush set, outStream is
        /// flushed once, after the last block.
        /// </summary>
        public void ForwardObject( Stream outStream, int maxLength, bool flush )
        {
            bool objectConsumed = false;

            byte[] buffer = new byte[BufferSize + 128]; // An extra 128 bytes for good measure
            int bytesRead = 0;
            int bytesReadTotal = 0;
            // Example: with maxLength 1000 and BufferSize 65536 the buffer holds 65664 bytes, so
            // the first read asks for min(65664, 1000) = 1000 bytes.
            int bytesReqested = maxLength == -1 ? cMaxBufferSize : maxLength;

            while( !objectConsumed && bytesReqested > 0 )
            {
                bytesRead = this.Read( buffer, 0, Math.Min( buffer.Length, bytesReqested ), out objectConsumed );
                bytesReadTotal += bytesRead;
                bytesReqested -= bytesRead;

                if( outStream != null )
                {
                    outStream.Write( buffer, 0, bytesRead );

                    if( flush )
                    {
                        if( objectConsumed || bytesReqested == 0 )
                        {
                            outStream.Flush();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Writes the buffered bytes as one chunk: an Int32 header, then the payload.
        /// CurrentChunkSize sums the payload pushed since the last terminating chunk. A terminating
        /// push with nothing written since then returns without output, though the finally still
        /// flushes the writer. A terminating push resets that sum to 0 and always flushes the
        /// BinaryWriter.
        /// </summary>
        private void PushBuffer(bool isTerminatinChunk)
        {
            try
            {
                CurrentChunkSize += BufferUsage;

                if (isTerminatinChunk)
                {
                    if (CurrentChunkSize == 0)
                    {
                        return;
                    }

                    CurrentChunkSize = 0;
                }

                mIsTerminatingChunk = isTerminatinChunk;
                WriteChunkHeader(isTerminatinChunk, BufferUsage);
                mWriter.Write(Buffer, 0, BufferUsage);

                BufferUsage = 0;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                if (isTerminatinChunk)
                {
                    mWriter.Flush();
                }
            }
        }

        /// <summary>
        /// Reads at most one block of the current chunk into Buffer. The count is limited by the
        /// request, by BufferSize and by what is left in the chunk, and BaseStream.Read may return
        /// fewer. Returns 0 when no header could be read. Example: a 100-byte chunk with 60 bytes
        /// already read and a request of 500 reads min(500, BufferSize, 40) = 40 bytes, reaching
        /// the chunk end.
        /// </summary>
        private int FillBuffer( int bytesRequested, out bool objectConsumed )
        {
            try
            {
                objectConsumed = false;
                int byteCount = Math.Min( bytesRequested, BufferSize );

                CurrentChunkSize = ReadChunkHeader();

                if( CurrentChunkSize == 0 )
                {
                    return 0;
                }

                byteCount = Math.Min( byteCount, CurrentChunkSize - ReadOffsetChunk );
                BufferUsage = BaseStream.Read( Buffer, 0, byteCount );
                ReadOffsetChunk += BufferUsage;

                // The chunk is finished, so the next call reads a new header. Finishing a
                // terminating chunk ends the object.
                if( ReadOffsetChunk == CurrentChunkSize )
                {
                    ReadOffsetChunk = -1;
                        
                    if (IsTerminatingChunk)
                    {
                        objectConsumed = true;
                    }
                }

                return BufferUsage;
            }
            catch( Exception ex )
            {
                throw ex;
            }
        }

        /// <summary>
        /// Fills the caller's array through repeated FillBuffer calls. Returns count when the
        /// request is met, the bytes copied so far when the object ends first, and FillBuffer's own
        /// result when that is 0 or less. It stops at a terminating chunk, so one call never mixes
        /// bytes of two objects.
        /// </summary>
        private int Read( byte[] buffer, int offset, int count, out bool objectConsumed )
        {
            try
            {
                int bytesReqested = count;
                int bufferPos = 0;
                int bytesToCopy = 0;

                objectConsumed = false;

                while( bytesReqested > 0 )
                {
                    bytesToCopy = this.FillBuffer(bytesReqested, out objectConsumed);

                    if (bytesToCopy <= 0) { return bytesToCopy; }

                    System.Buffer.BlockCopy(this.Buffer, 0, buffer, offset + bufferPos, bytesToCopy );

                    bufferPos += bytesToCopy;
                    bytesReqested -= bytesToCopy;
                    
                    if (objectConsumed == true)
                    {
                        return bufferPos;
                    }

                    // Yields the rest of the time slice between blocks.
                    System.Threading.Thread.Sleep(0);
                }

                return count;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Shared by all instances and used only to number chunk log lines; the same holds for
        /// mWriteChunkNo.
        /// </summary>
        private static int mReadChunkNo;

        /// <summary>
        /// Between chunks, reads the four-byte header, looping because BaseStream.Read may deliver
        /// fewer bytes, and returns 0 if the stream ends first. A negative value marks a
        /// terminating chunk, and its magnitude is the payload length: -300 means a final chunk of
        /// 300 bytes. Inside a chunk it returns the current size without reading.
        /// </summary>
        private int ReadChunkHeader()
        {
            int chunkSize = 0;

            if (ReadOffsetChunk is -1)
            {
                if (mObjectIsConsumed)
                {
                    mObjectIsConsumed = false;
                    mPosInObject = 0;
                }

                var buf = new byte[4];
                var bytesRead = 0;
                int n;
                while (bytesRead < buf.Length && (n = BaseStream.Read(buf, bytesRead, buf.Length - bytesRead)) > 0)
                {
                    bytesRead += n;
                }

                if (bytesRead < buf.Length)
                {
                    return 0; // Keine Verbindung?
                }
                else
                {
                    // BitConverter uses the machine's byte order, while BinaryWriter.Write(int)
                    // writes little-endian, so both ends agree on little-endian machines.
                    chunkSize = BitConverter.ToInt32(buf, 0);

                    if (chunkSize < 0)
                    {
                        IsTerminatingChunk = true;
                        chunkSize = -chunkSize;
                    }
                    else
                    {
                        IsTerminatingChunk = false;
                    }

                    mReadChunkNo++;

                    Verboser.WriteLineInfo(VCategory, $"READ CHUNK {mReadChunkNo} LENGTH = {chunkSize} {(IsTerminatingChunk ? "T":"")}");
                    ReadOffsetChunk = 0;
                    CurrentChunkSize = chunkSize;
                    return chunkSize;
                }
			}
			else
			{
				return CurrentChunkSize;
			}
        }

        private static int mWriteChunkNo;

		/// <summary>
		/// Writes the length as an Int32 through the BinaryWriter, negated for a terminating chunk,
		/// so the reader learns from one value both the size and whether the object ends there.
		/// </summary>
		private void WriteChunkHeader(bool isTerminatingChunk, int length)
		{
			mWriteChunkNo++;
			Verboser.WriteLineInfo(VCategory, $"WRITE CHUNK {mWriteChunkNo} LENGTH = {length} {(isTerminatingChunk ? "T":"")}");

			if( isTerminatingChunk)
			{
				length = -length;
			}
			mWriter.Write( length );
		}
		#region Stream methods & properties

		public override bool CanRead
		{
			get { return FileAccess == FileAccess.Read; }
		}
        
		public override bool CanSeek { get { return false; } }
        
		public override bool CanWrite
		{
			get { return FileAccess == FileAccess.Write; }
		}
        
		/// <summary>
		/// The asynchronous methods pass straight to the base stream and bypass the chunk framing.
		/// </summary>
		public override IAsyncResult BeginRead( byte[] buffer, int offset, int count, AsyncCallback callback, object state )
		{
			return BaseStream.BeginRead( buffer, offset, count, callback, state );
		}
        
		public override IAsyncResult BeginWrite( byte[] buffer, int offset, int count, AsyncCallback callback, object state )
		{
			return BaseStream.BeginWrite( buffer, offset, count, callback, state );
		}
        
		public override int EndRead( IAsyncResult asyncResult )
		{
			return BaseStream.EndRead( asyncResult );
        }
        
		public override void EndWrite( IAsyncResult asyncResult )
		{
			BaseStream.EndWrite( asyncResult );
		}
        
		public override bool CanTimeout { get { return BaseStream.CanTimeout; } }
        
		/// <summary>
		/// Ends the current object by pushing the buffered bytes as a terminating chunk. A reader
		/// sees the object as consumed only after such a chunk.
		/// </summary>
		public override void Flush()
		{
			if( FileAccess == FileAccess.Write )
			{
                PushBuffer(true);
			}
			else
			{
				throw new ApplicationException( "Flush cannot be used if Stream has no write access!" );
			}
        }
        
		public override long Length { get { throw new Exception("The method or operation is not implemented."); } }
        
		/// <summary>
		/// Bytes read within the current object. ServiceProvider compares it before and after
		/// loading a package to find package bytes that were left unread.
		/// </summary>
		public override long Position
		{
			get
			{
				return mPosInObject;
			}

			set
			{
				throw new Exception("The method or operation is not implemented.");
			}
		}
        
		/// <summary>
		/// Advances Position and records whether this call ended the object, so the next header
		/// read restarts Position at 0.
		/// </summary>
		public override int Read( byte[] buffer, int offset, int count )
		{
			int size = 0;
			bool objConsumed = false;
			size = Read( buffer, offset, count, out objConsumed );

			mPosInObject += size;

			mObjectIsConsumed = objConsumed;

			return size;
		}

		public override long Seek( long offset, SeekOrigin origin )
		{
			throw new Exception( "The method or operation is not implemented." );
		}
        
		public override void SetLength( long value )
		{
			throw new Exception( "The method or operation is not implemented." );
		}
        
		/// <summary>
		/// Copies the caller's bytes into Buffer in pieces of at most BufferSize - 4 bytes per
		/// chunk. A full buffer is pushed as a non-terminating chunk only when more bytes must go
		/// in, so the last piece stays buffered for Flush. Example with BufferSize 65536: writing
		/// 100000 bytes fills 65532, pushes them as a chunk, then buffers the remaining 34468.
		/// </summary>
		public override void Write( byte[] buffer, int offset, int count )
		{
			int size = 0;
            int bytesReqested = count;
            int bufferPos = 0;
			int maxBufferSize = BufferSize - sizeof(Int32); // Reserviere die ersten Bytes für die Blocklänge

			while (bytesReqested > 0)
			{
                if (maxBufferSize == BufferUsage)
                {
                    PushBuffer(false);
                }

				if((BufferUsage + bytesReqested) >= maxBufferSize)
				{
					size = maxBufferSize - BufferUsage;
					bytesReqested -= size;
				}
				else
				{
					size = bytesReqested;
					bytesReqested = 0;
				}

				System.Buffer.BlockCopy( buffer, offset + bufferPos, Buffer, BufferUsage, size );

				BufferUsage += size;
				bufferPos += size;
			}
		}

		#endregion
		#endregion
	}
}
