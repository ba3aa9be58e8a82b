/*
 * Pairs an item header with its payload, either a BulkData or a raw Stream, and writes the item
 * into a container file at the header's Position.
 */
using System;
using System.IO;
using de.syriRia.Diagnostics;

namespace de.syriRia.Common.IO {

	/// <summary>
	/// ArchiveItem
	/// </summary>
	public class ArchiveItem {
		private const string CAT = "ARCHIVE";
		private Stream mDataStream;
		private BulkData mData;
		private ArchiveItemHeader mHeader;
		private int mDataLength;

		public Stream DataStream {
			get { return mDataStream; }
			private set { mDataStream = value; }
		}

		public BulkData Data {
			get { return mData; }
			private set { mData = value; }
		}

		public Int32 DataLength {
			get { return mDataLength; }
			internal set { mDataLength = value; }
		}

		public ArchiveItemHeader Header {
			get { return mHeader; }
			private set { mHeader = value; }
		}

		public Int32 Size {
			get { return  this.mHeader.HeaderSize + this.Header.DataLength; }
		}

		public ArchiveItem(ArchiveItemHeader header)
			: this(header, (BulkData)null) { }

		public ArchiveItem(ArchiveItemHeader header, Stream stream) {
			this.Header = header;
			this.DataStream = stream;
		}

		public ArchiveItem(ArchiveItemHeader header, BulkData data) {
			this.Header = header;
			this.Data = data;
		}

		/// <summary>
		/// Writes the payload right after the 64-byte header first, measures the bytes it took,
		/// copies size, compressor and hash into the header, then writes the header and returns the
		/// stream to the payload end.
		/// </summary>
		internal void Save(FileStream stream) {
			Int64 startPos = this.Header.Position + this.mHeader.HeaderSize;

			stream.Seek(startPos, SeekOrigin.Begin);

			Int64 currPos = stream.Position;

			if(this.Data != null) {
				this.Data.Save(stream, false, BulkData.Action.MayDeflate);

				currPos = stream.Position;
				// Example: startPos 1064 and an end position of 1364 give DataLength 300; without
				// BulkData only the header is written.
				this.Header.DataLength = (Int32) (currPos - startPos);

				this.Header.Update(this.Data);
				this.Header.Serialize(stream);
				stream.Position = currPos;
			} else {
				this.Header.Serialize(stream);
			}
		}
	}
}
