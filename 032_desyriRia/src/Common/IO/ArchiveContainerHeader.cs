/*
 * Reads and writes the fixed 256-byte header at the start of an archive container stream. A
 * version, a zero word and a four-byte magic identify the format. They are followed by mode,
 * domain GUID, container ID and number, two timestamps, the committed write position and the item
 * count. Load builds a blank header and Deserialize fills it from offset 0, validating version and
 * magic before reading the rest and leaving the stream at byte 256, where item data begins.
 * Serialize rewrites the header at offset 0 and zero-pads it to 256 bytes, and failures in either
 * direction are logged through Verboser and rethrown.
 */
using System;
using System.IO;
using de.syriRia.Diagnostics;

namespace de.syriRia.Common.IO {

	/// <summary>
	/// ArchiveContainerHeader.
	///
	/// Fields in stored order: Version, Zero, Magic, Mode, Domain, ContainerID,
	/// ContainerNumber, Created, Modified, WritePosition, Items.
	/// The header is padded with zeros to 256 bytes.
	/// </summary>
	public class ArchiveContainerHeader {

		/// <summary>
		/// Compared byte by byte in ValidateContainer; after Initialize, Magic refers to this
		/// array, so Serialize writes these four bytes.
		/// </summary>
		internal static readonly byte[] MdArMagic = System.Text.Encoding.ASCII.GetBytes("MDAR");
		internal static readonly Int16 ExpectedVersion = 2;
		public static readonly int HeaderSizeConst = 256;

		private Int16 mVersion;
		private Int16 mZeroMagic;
		private Byte[] mMagic;
		private ArchiveContainer.Mode mMode;
		private Guid mDomain;
		private Int32 mID;
		private Int32 mNumber;
		private DateTime mCreated;
		private DateTime mModified;
		/// <summary>
		/// Offset up to which content is committed; 0 means nothing is committed yet, and Serialize
		/// replaces it with the header size.
		/// </summary>
		private Int64 mCommitedWritePosition;
		private Int32 mItems;

		public Int16 Version {
			get { return mVersion; }
			private set { mVersion = value; }
		}

		public Int16 ZeroMagic {
			get { return mZeroMagic; }
			private set { mZeroMagic = value; }
		}

		public Byte[] Magic {
			get { return mMagic; }
			private set { mMagic = value; }
		}

		public ArchiveContainer.Mode Mode {
			get { return mMode; }
			internal set { mMode = value; }
		}

		public Guid Domain {
			get { return mDomain; }
			protected set { mDomain = value; }
		}

		public Int32 ID {
			get { return mID; }
			protected set { mID = value; }
		}

		public Int32 Number {
			get { return mNumber; }
			protected set { mNumber = value; }
		}

		public DateTime Created {
			get { return mCreated; }
			set { mCreated = value; }
		}

		public DateTime Modified {
			get { return mModified; }
			set { mModified = value; }
		}

		public Int64 WritePosition {
			get { return mCommitedWritePosition; }
			set { mCommitedWritePosition = value; }
		}

		public Int32 Items {
			get { return mItems; }
			set { mItems = value; }
		}

		public Int32 HeaderSize {
			get { return HeaderSizeConst; }
		}

		/// <summary>
		/// Sets version and magic to the expected values, so a fresh header that is serialized and
		/// loaded again passes ValidateContainer.
		/// </summary>
		private void Initialize() {
			this.Version = ArchiveContainerHeader.ExpectedVersion;
			this.ZeroMagic = 0;
			this.Magic = ArchiveContainerHeader.MdArMagic;
			this.Mode = ArchiveContainer.Mode.Undefined;

			this.Created = DateTime.MinValue;
			this.Modified = DateTime.MinValue;
			this.WritePosition = 0;
			this.Items = 0;
			this.WritePosition = 0;
		}

		public ArchiveContainerHeader(Guid domain, Int32 containerID, Int32 containerNumber) {
			this.Domain = domain;
			this.ID = containerID;
			this.Number = containerNumber;
			this.Initialize();
		}

		/// <summary>
		/// True only when zero is 0, magic is exactly the four MDAR bytes and version is 2; if both
		/// checks fail, the version exception overwrites the magic one in ex.
		/// </summary>
		internal static bool ValidateContainer(Int16 version, Int16 zero, Byte[] magic, out Exception ex) {
			ex = null;
			if(zero != 0 || magic.Length != 4 || magic[0] != ArchiveContainerHeader.MdArMagic[0] || magic[1] != ArchiveContainerHeader.MdArMagic[1] || magic[2] != ArchiveContainerHeader.MdArMagic[2] || magic[3] != ArchiveContainerHeader.MdArMagic[3]) {
				ex = ArchiveException.NotAnArchiveContainer();
			}

			if(version != ArchiveContainerHeader.ExpectedVersion)
				ex = ArchiveException.UnexpectedVersion(version, ArchiveContainerHeader.ExpectedVersion);

			return ex == null;
		}

		public static ArchiveContainerHeader Load(Stream stream) {
			// Domain, ID and Number start as empty values and are overwritten by Deserialize.
			ArchiveContainerHeader header = new ArchiveContainerHeader(Guid.Empty, 0, 0);
			header.Deserialize(stream);
			return header;
		}

		public void Serialize(Stream stream) {
			Int32 n = 0;
			try {
				// A first save therefore records 256, so the first item is placed directly after
				// the header.
				if(this.WritePosition == 0)
					this.WritePosition = this.HeaderSize;

				stream.Seek(0, SeekOrigin.Begin);

				n += StreamFormatter.WriteValue(stream, Version);
				n += StreamFormatter.WriteValue(stream, ZeroMagic);
				n += StreamFormatter.WriteValue(stream, Magic, 0, Magic.Length);
				n += StreamFormatter.WriteValue(stream, (Int16)Mode);
				n += StreamFormatter.WriteValue(stream, Domain);
				n += StreamFormatter.WriteValue(stream, ID);
				n += StreamFormatter.WriteValue(stream, Number);
				n += StreamFormatter.WriteValue(stream, Created);
				n += StreamFormatter.WriteValue(stream, Modified);
				n += StreamFormatter.WriteValue(stream, WritePosition);
				n += StreamFormatter.WriteValue(stream, Items);

				// Fills the rest with zero bytes so the header always occupies exactly HeaderSize
				// bytes, whatever the fields took.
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
				// A null stream or one shorter than 256 bytes is rejected as not a container
				// before anything is read.
				if(stream != null && stream.Length >= HeaderSizeConst) {
					stream.Seek(0, SeekOrigin.Begin);

					Version = StreamFormatter.ReadInt16(stream);
					ZeroMagic = StreamFormatter.ReadInt16(stream);
					Magic = StreamFormatter.ReadBytes(stream, 4);

					Exception x = null;
					if(!ValidateContainer(Version, ZeroMagic, Magic, out x))
						throw x;

					Mode = (ArchiveContainer.Mode)StreamFormatter.ReadInt16(stream);
					Domain = StreamFormatter.ReadGuid(stream);
					ID = StreamFormatter.ReadInt32(stream);
					Number = StreamFormatter.ReadInt32(stream);
					Created = StreamFormatter.ReadDateTime(stream);
					Modified = StreamFormatter.ReadDateTime(stream);
					WritePosition = StreamFormatter.ReadInt64(stream);
					Items = StreamFormatter.ReadInt32(stream);

					// Skips the padding independently of how many bytes the fields consumed,
					// leaving the stream at the first item.
					stream.Seek(HeaderSizeConst, SeekOrigin.Begin);
				} else
					throw ArchiveException.NotAnArchiveContainer();
			} catch(Exception x) {
				Verboser.WriteLineError(x);
				throw x;
			}
		}
	}
}
