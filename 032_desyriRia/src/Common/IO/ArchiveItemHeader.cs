/*
 * Reads and writes the fixed 64-byte header that precedes each item's payload, at the absolute
 * offset held in Position. Serialize seeks to Position and writes the owner, ID, type, stored and
 * original lengths, a 20-byte hash and the compression method, then zero-pads to 64 bytes.
 * Deserialize reads the same fields in the same order and leaves the stream at Position + 64,
 * where the payload starts. Update copies size, compressor and hash from a BulkData before the
 * header is written.
 */
using System;
using System.IO;
using de.syriRia.Diagnostics;

namespace de.syriRia.Common.IO {
	/// <summary>
	/// ArchiveItemHeader
	///
	///    Fields in stored order: OwnerID, ID, Type, DataLength, OriginalLength,
	///    OriginalHashCode (20 bytes), Compressor.
	///    The header is padded with zeros to HeaderSizeConst bytes.
	/// </summary>
	public class ArchiveItemHeader {

		public const int HeaderSizeConst = 64;

		private Int64 mPosition;
		private Int32 mOwnerID;
		private Int32 mID;
		private DataTypeConstants mType;
		private Int32 mDataLength;
		private Int32 mOriginalLength;
		private Byte[] mOriginalHashCode;
		private BulkData.CompressionMethod mCompressor;


		public Int64 Position {
			get { return mPosition; }
			set { mPosition = value; }
		}

		public Int32 OwnerID {
			get { return mOwnerID; }
			set { mOwnerID = value; }
		}

		public Int32 ID {
			get { return mID; }
			set { mID = value; }
		}

		public DataTypeConstants Type {
			get { return mType; }
			internal set { mType = value; }
		}

		public Int32 DataLength {
			get { return mDataLength; }
			internal set { mDataLength = value; }
		}

		public Int32 OriginalLength {
			get { return mOriginalLength; }
			internal set { mOriginalLength = value; }
		}

		public Byte[] OriginalHashCode {
			get { return mOriginalHashCode; }
			internal set { mOriginalHashCode = value; }
		}

		public BulkData.CompressionMethod Compressor {
			get { return mCompressor; }
			internal set { mCompressor = value; }
		}

		public Int32 TotalSize {
			get { return this.HeaderSize + this.DataLength; }
		}

		public Int32 HeaderSize {
			get { return ArchiveItemHeader.HeaderSizeConst; }
		}

		public ArchiveItemHeader(Int64 position) {
			this.OwnerID = 0;
			this.ID = 0;
			this.Type = DataTypeConstants.Undefined;
			this.DataLength = 0;
			this.mOriginalHashCode = null;
			this.Position = position;
		}

		public void Serialize(Stream stream) {
			try {
				int n = 0;
				// A missing hash is written as 20 zero bytes so the fields after it keep their
				// offsets.
				if(this.OriginalHashCode == null)
					this.OriginalHashCode = new Byte[20];

				stream.Seek(Position, SeekOrigin.Begin);

				n += StreamFormatter.WriteValue(stream, OwnerID);
				n += StreamFormatter.WriteValue(stream, ID);
				// Type and Compressor are stored as 16-bit values and cast back on read, so their
				// enum values must fit in an Int16.
				n += StreamFormatter.WriteValue(stream, (Int16)Type);
				n += StreamFormatter.WriteValue(stream, DataLength);
				n += StreamFormatter.WriteValue(stream, OriginalLength);
				n += StreamFormatter.WriteValue(stream, OriginalHashCode, 0, OriginalHashCode.Length);
				n += StreamFormatter.WriteValue(stream, (Int16)Compressor);

				var s = this.HeaderSize - n;
				stream.Write(new Byte[s], 0, s);
				stream.Flush();
			} catch(Exception x) {
				Verboser.WriteLineError(x);
				throw x;
			}
		}

		public void Deserialize(Stream stream) {
			try {
				stream.Seek(Position, SeekOrigin.Begin);

				// Read header data

				OwnerID = StreamFormatter.ReadInt32(stream);
				ID = StreamFormatter.ReadInt32(stream);
				Type = (DataTypeConstants)StreamFormatter.ReadInt16(stream);
				DataLength = StreamFormatter.ReadInt32(stream);
				OriginalLength = StreamFormatter.ReadInt32(stream);
				OriginalHashCode = StreamFormatter.ReadBytes(stream, 20);
				Compressor = (BulkData.CompressionMethod)StreamFormatter.ReadInt16(stream);

				// Moves past the padding regardless of how many bytes the fields took.
				stream.Seek(Position + HeaderSize, SeekOrigin.Begin);
			} catch(Exception x) {
				Verboser.WriteLineError(x);
				throw x;
			}
		}

		/// <summary>
		/// OriginalLength is the size before compression, while DataLength, set by the caller, is
		/// the stored size.
		/// </summary>
		protected internal void Update(BulkData data) {
			OriginalLength = data.OriginalSize;
			Compressor = data.Compressor;
			OriginalHashCode = data.HashCode;
		}
	}
}
