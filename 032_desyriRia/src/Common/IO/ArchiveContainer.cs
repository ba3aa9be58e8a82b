/*
 * Manages one archive container file on disk: a header followed by items appended one after
 * another. Reads go through a shared reader stream, and when the container is writeable, writes go
 * through a separate writer stream. CreateNew builds and preallocates a new file. Open attaches to
 * an existing file, loading its header and checking it against the expected domain and number.
 * Closed streams are reopened lazily by EnsureOpen, which LoadItem and LoadItemHeader call before
 * reading. Item counts and end positions are kept twice: committed values that match the header on
 * disk, and uncommitted ones that subclasses advance as they append.
 */
using System;
using System.IO;
using System.Diagnostics;
using de.syriRia.Diagnostics;

namespace de.syriRia.Common.IO
{
	public class ArchiveContainer
	{
		const string CAT = "ARCHIVE";

		public enum Mode : short
		{
			Undefined = 0,
			Prepared = 1,
			Sealed
		}

		#region Fields
		/// <summary>
		/// Decides whether a writer stream is opened next to the reader; subclasses set it before
		/// Open or CreateNew runs.
		/// </summary>
		private bool mWriteable;
		private int mVolumeID;
		private bool mReadOnly;
		private string mFilePath;
		private FileStream mReaderStream;
		private FileStream mWriterStream;
		private ArchiveContainerHeader mHeader;

		/// <summary>
		/// Committed values mirror the item count and write position stored in the header;
		/// uncommitted ones also cover items appended since the last commit. Open and RepairState
		/// set both pairs to the same values.
		/// </summary>
		private int mCommitedItems;
		private int mUncommitedItems;
		private long mCommitedEndPosition;
		private long mUncommitedEndPosition;
		#endregion

		#region Properties
		protected bool Writeable
		{
			get
			{
				return mWriteable;
			}
			set
			{
				mWriteable = value;
			}
		}

		protected FileStream ReaderStream
		{
			get
			{
				return mReaderStream;
			}
			private set
			{
				mReaderStream = value;
			}
		}

		protected FileStream WriterStream
		{
			get { return mWriterStream; }
			private set { mWriterStream = value; }
		}

		/// <summary>
		/// Reads and moves the writer stream, so it can only be used while a writer is open.
		/// </summary>
		public long Position
		{
			get 
			{
				return WriterStream.Position;
			}
			protected set 
			{
				WriterStream.Position = value;
			}
		}

		public int VolumeID
		{
			get { return mVolumeID; }
			set { mVolumeID = value; }
		}

		/// <summary>
		/// Prefers the open writer's length, falls back to the file's length on disk, and returns
		/// -1 when the file is missing or its size cannot be read.
		/// </summary>
		public long Size
		{
			get
			{
				if (WriterStream != null)
					return WriterStream.Length;
				else if (System.IO.File.Exists(FilePath))
				{
					try
					{
						System.IO.FileInfo fi = new System.IO.FileInfo(FilePath);
						return fi.Length;
					}
					catch { }
				}
				return -1;
			}
		}
		public bool ReadOnly
		{
			get
			{
				return mReadOnly;
			}
			set
			{
				mReadOnly = value;
			}
		}

		public int CommitedItems
		{
			get
			{
				return mCommitedItems;
			}
			protected set
			{
				mCommitedItems = value;
			}
		}

		public int UncommitedItems
		{
			get
			{
				return mUncommitedItems;
			}
			protected set
			{
				mUncommitedItems = value;
			}
		}

		public long CommitedEndPosition
		{
			get 
			{
				return mCommitedEndPosition;
			}
			protected set 
			{
				mCommitedEndPosition = value;
			}
		}

		public long UncommitedEndPosition
		{
			get
			{
				return mUncommitedEndPosition;
			}
			protected set
			{
				mUncommitedEndPosition = value;
			}
		}

		public ArchiveContainerHeader Header
		{
			get
			{
				return mHeader;
			}
			protected set
			{
				mHeader = value;
			}
		}

		public string FilePath
		{
			get
			{
				return mFilePath;
			}
			protected set
			{
				mFilePath = value;
			}
		}

		private bool CanRead
		{
			get
			{
				return mReaderStream != null && mReaderStream.CanRead;
			}
		}

		private bool CanWrite
		{
			get
			{
				return (mWriteable && mWriterStream != null && mWriterStream.CanWrite);
			}
		}

		public bool IsOpen
		{
			get
			{
				// A read-only container counts as open with just a reader; a writeable one also
				// needs a usable writer.
				return CanRead && (!mWriteable || CanWrite);
			}
		}
		#endregion

		protected System.Diagnostics.Stopwatch mStopWatch = new System.Diagnostics.Stopwatch();


		protected ArchiveContainer()
		{
			// init num values
			CommitedItems = 0;
			UncommitedItems = 0;

			CommitedEndPosition = 0;
			UncommitedEndPosition = 0;
		}


		#region Utility functions
		/// <summary>
		/// Check if given file is an Archive
		/// </summary>
		public static bool IsArchiveContainer(string path, bool isSealed, out Exception exInner)
		{
			exInner = null;
			FileStream myStream = null;

			try
			{
				myStream = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
				ArchiveContainerHeader header = ArchiveContainerHeader.Load(myStream);

				// A header that loads counts as an archive. When isSealed is requested and the
				// mode is not Sealed, the method returns false and hands the reason back in
				// exInner instead of throwing. Failures while opening or loading are logged and
				// rethrown.
				if (isSealed && header.Mode != ArchiveContainer.Mode.Sealed)
					exInner = ArchiveException.ContainerIsNotSealed(path);

				return exInner == null;
			}
			catch (Exception ex)
			{
				Verboser.WriteLineError(ex);
				throw ex;
			}
			finally
			{
				if (myStream != null)
					myStream.Close();
			}
		}

		/// <summary>
		/// Get the relative path within the volume 
		/// </summary>
		/// <param name="id">ContainerID</param>
		public static string GetRelativePath(int id)
		{
			// Path.Combine with an empty first part returns the second, so id 7 gives "MDAR7".
			return Path.Combine("", "MDAR" + id.ToString());
		}
		#endregion


		#region Target stream functions
		private void ReOpenReader()
		{
			// Requires Header to be set, because the expected domain and number are taken from it
			// before Deserialize overwrites it with the file's header. An empty Guid or a number
			// of 0 turns the matching check off, which is how ReadHeader opens any container. On
			// failure the reader is closed and nulled before rethrowing, so CanRead stays false.
			try
			{
				// FileShare.ReadWrite lets the writer stream open the same file at the same time.
				ReaderStream = new FileStream(FilePath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite, 65536);

				// Prüfe Domain und ContainerID
				Guid domain = Header.Domain;
				int number = Header.Number;
				Header.Deserialize(ReaderStream);

				if (domain.CompareTo(Guid.Empty) != 0 && domain.CompareTo(Header.Domain) != 0)
					throw ArchiveException.WrongDomainInContainer(Header.Domain, domain);

				if (number != 0 && number != Header.Number)
					throw ArchiveException.WrongContainer(Header.Number, number);
			}
			catch (Exception ex)
			{
				Verboser.WriteLineError(ex);

				if (ReaderStream != null)
					ReaderStream.Close();
				ReaderStream = null;

				throw ex;
			}
		}

		private void ReOpenWriter()
		{
			try
			{
				// Handelt es sich um keinen read-only-Container?, dann entferne read-only-Schutz...
				if (Utility.IsWriteProtected(FilePath))
				{
					Utility.RemoveWriteProtection(FilePath);
					Verboser.WriteLineWarning("Container '{0}' war readonly und wurde schreibbar gesetzt.", FilePath);
				}

				// Write access with FileShare.Read, so the container's own reader, which only
				// reads, can keep the file open alongside.
				WriterStream = new FileStream(FilePath, FileMode.Open, FileAccess.Write, FileShare.Read, 65536);
			}
			catch (Exception ex)
			{
				Verboser.WriteLineError(ex);

				if (WriterStream != null)
					WriterStream.Close();
				WriterStream = null;

				throw ex;
			}
		}

		private void ReOpen()
		{
			// The reader goes first so the header is loaded and checked before any writer is
			// opened; a read-only container gets no writer.
			ReOpenReader();
			if (Writeable)
				ReOpenWriter();
		}
		#endregion


		#region Close
		private void CloseReader()
		{
			if (CanRead)
			{
				Trace.WriteLine(string.Format("AR: Close Container {0} (Reader)", FilePath));
				mReaderStream.Close();
			}
			mReaderStream = null;
		}

		private void CloseWriter()
		{
			if (CanWrite)
			{
				Trace.WriteLine(string.Format("AR: Close Container {0} (Writer)", FilePath));
				mWriterStream.Close();
			}
			mWriterStream = null;
		}
		#endregion


		#region Validate
		protected void ValidateReader()
		{
			// Probes the reader by reading its position and length. An IOException there is taken
			// as a broken stream, which is closed, reopened and sought back to the last known
			// position. If reading the position itself fails, reOpenPos stays 0 and the reader
			// restarts at the beginning.
			long reOpenPos = 0;
			long length = 0;
			try
			{
				try
				{
					// Wenn IsOpen == true, ist mReaderStream != null!
					if (IsOpen)
					{
						reOpenPos = ReaderStream.Position;
						length = ReaderStream.Length;
					}
				}
				catch (IOException)
				{
					// Streamreader defekt, Reader reopenen, Position wiederherstellen...
					Close();
					ReOpenReader();
					ReaderStream.Seek(reOpenPos, SeekOrigin.Begin);
				}
			}
			catch (Exception ex)
			{
				Verboser.WriteLineError(ex);
				throw ex;				
			}
		}

		protected void ValidateWriter()
		{
			// Same probe as ValidateReader, but only the writer is closed and reopened, so the
			// reader keeps its position.
			long reOpenPos = 0;
			long length = 0;
			try
			{
				try
				{
					// Wenn IsOpen == true, ist mWriterStream != null!
					if (IsOpen)
					{
						reOpenPos = WriterStream.Position;
						length = WriterStream.Length;
					}
				}
				catch (IOException)
				{
					// Stream defekt, Writer reopenen, Position wiederherstellen...
					CloseWriter();
					ReOpenWriter();
					WriterStream.Seek(reOpenPos, SeekOrigin.Begin);
				}
			}
			catch (Exception ex)
			{
				Verboser.WriteLineError(ex);
				throw ex;
			}
		}

		public void EnsureOpen()
		{
			// Ist denn Container geschlossen?
			if (!CanRead)
			{
				// Reopening also reloads and rechecks the header; the writer is only touched for
				// writeable containers.
				ReOpenReader();
				ValidateReader();
			}

			if (Writeable)
			{
				if (!CanWrite)
				{
					ReOpenWriter();
					ValidateWriter();
				}
			}
		}

		public virtual void Close()
		{
			CloseReader();
			CloseWriter();
		}
		#endregion
		
		#region Create, Open
		protected void CreateNew(Guid domain, int volumeID, int containerID, int containerNumber, int sizeInMB, string path, DateTime now)
		{
			try
			{
				// The header is built in memory first; the domain and numbers it carries are what
				// later reopens check the file against.
				Header = new ArchiveContainerHeader(domain, containerID, containerNumber);
				Header.Created = now;
				Header.Modified = now;

				// Ensure, that the destination path exists...
				if (!Directory.Exists(Path.GetDirectoryName(path)))
					Directory.CreateDirectory(Path.GetDirectoryName(path));

				// Ziel soll noch nicht vorhanden sein
				if (File.Exists(path))
					throw ArchiveException.FileAlreadyExists(path);

				// Datei erstellen
				WriterStream = new FileStream(path, FileMode.CreateNew, FileAccess.ReadWrite, FileShare.ReadWrite, 65536);

				// Variables and methods for the new target stream...
				long size = 0; 
				// Example: sizeInMB 10 gives 10,485,760 bytes; the cast to long comes first so
				// large sizes are not computed in int arithmetic.
				size = (long)sizeInMB * 1024 * 1024;

				WriterStream.Seek(0, SeekOrigin.Begin);
				VolumeID = volumeID;
				FilePath = path;

				ArchiveTest.Abort(SourceOutTestOption.CreateContaineronFS);

				// Header schreiben
				Header.Serialize(WriterStream);

				// Datei auf Zielgröße erweitern
				if (size > 0)
				{
					// Writing one zero byte at size - 1 preallocates the file: for 10 MB the byte
					// lands at 10,485,759 and the length becomes 10,485,760. A size of 0 or less
					// leaves the file holding only the header.
					WriterStream.Seek(size - 1, SeekOrigin.Begin);
					WriterStream.Write(new byte[] { 0x00 }, 0, 1);
				}
				WriterStream.Flush();

				// The first item will be appended directly after the fixed-size header.
				UncommitedEndPosition = ArchiveContainerHeader.HeaderSizeConst; // Write Container-Header
			}
			catch (Exception ex)
			{
				Verboser.WriteLineError(ex);
			
				if (WriterStream != null) 
					WriterStream.Close(); 
				
				throw ex;
			}
			finally
			{
				// The new container is left closed on success too; callers reopen it through
				// EnsureOpen.
				Close();
			}
		}

		protected void Open(Guid domain, int volumeID, int containerID, int containerNumber, string path, bool canWrite)
		{
			try
			{
				// This header only carries the expected domain and numbers; ReOpen replaces its
				// contents with those read from the file and checks them.
				Header = new ArchiveContainerHeader(domain, containerID, containerNumber);

				// Quelle soll vorhanden sein
				if (!File.Exists(path))
					throw ContainerException.NotFoundOnDisk(path);

				// Init variables
				FilePath = path;
				VolumeID = volumeID;

				// Quell- und Zielstream für Container öffnen
				ReOpen();

				// After ReOpen the header holds the stored values, so committed and uncommitted
				// state both start at the stored write position and item count, with nothing
				// pending.
				CommitedEndPosition = Header.WritePosition;
				UncommitedEndPosition = Header.WritePosition;

				CommitedItems = Header.Items;
				UncommitedItems = 0;
			}
			catch(Exception ex)
			{
				Verboser.WriteLineError(ex);
				throw ex;
			}
		}

		#endregion

		#region Load

		public void RepairState(long writePosition, int items, DateTime modified)
		{
			// Overwrites the header and both counter pairs in memory only; nothing is written to
			// the file here.
			Header.WritePosition = writePosition;
			Header.Items = items;
			Header.Modified = modified;

			CommitedEndPosition = writePosition;
			UncommitedEndPosition = writePosition;

			CommitedItems = items;
			UncommitedItems = 0;
		}
		#endregion

		protected ArchiveItem LoadItem(long pos)
		{
			ArchiveItem item = null;
			try
			{
				EnsureOpen();

				// A position equal to the stream length passes this check; only positions beyond
				// the end are rejected.
				if (pos > ReaderStream.Length)
					throw ContainerException.PositionBehindStream(FilePath);

				ArchiveItemHeader header = new ArchiveItemHeader(pos);
				header.Deserialize(ReaderStream);
				// The item's data is exposed as a region of the shared reader stream, starting
				// right after the item header and spanning DataLength bytes.
				item =
					new ArchiveItem(header, new ReadableRegionStream(ReaderStream, ReaderStream.Position, header.DataLength, true));
			}
			catch (Exception ex)
			{
				item = null;

				Verboser.WriteLineError(ex);
				throw ex;
			}

			return item;
		}

		protected ArchiveItemHeader LoadItemHeader(long pos)
		{
			ArchiveItemHeader header = null;
			try
			{
				EnsureOpen();

				if (pos > ReaderStream.Length)
					throw ContainerException.PositionBehindStream(FilePath);

				header = new ArchiveItemHeader(pos);
				header.Deserialize(ReaderStream);
				return header;
			}
			catch (Exception ex)
			{
				header = null;

				Verboser.WriteLineError(ex);
				throw ex;
			}
		}
	}

}
