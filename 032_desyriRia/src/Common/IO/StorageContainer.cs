/*
 * Manages one container file on disk, a header followed by item records; when created with a
 * capacity, the file is pre-extended to that size. The static Create and Open methods build
 * instances and report failures through an out exception instead of throwing, except Open(path,
 * access), which throws. LoadItem, GetItemHeader, SaveItem, Clear and UpdateStatus first call
 * EnsureOpen, which opens a closed stream or reopens one that raises an IOException. Writes run
 * while holding a SyncToken acquired for the file path, and a null token is reported as the file
 * being unavailable.
 */
using System;
using System.IO;
using System.Diagnostics;

using de.syriRia.Common.Concurrency;
using de.syriRia.Diagnostics;

namespace de.syriRia.Common.IO
{
	public class StorageContainer: IDisposable
	{
        #region Fields
        /// <summary>
        /// Category passed to the verbose trace in LoadItem and SaveItem.
        /// </summary>
        const string VCAT = "STRG";

		FileStream		mStream;
		int				mVolumeID;
		int				mID;
		bool			mReadOnly;
		StorageContainerHeader	mHeader;
		string			mFilePath;
		FileAccess		mFileAccess;
		#endregion
		#region Properties
		public int ID
		{
			get { return mID; }
			set { mID = value; }
		}
		public int VolumeID
		{
			get { return mVolumeID; }
			set { mVolumeID = value; }
		}
        /// <summary>
        /// Prefers the open stream's length, then the file's length on disk, and returns -1 when
        /// neither is available or the file query throws; lengths are cast to int.
        /// </summary>
        public int Size
        {
            get
            {
                if (Stream != null)
                {
                    return (int)Stream.Length;
                }
                if (File.Exists(FilePath))
                {
                    try
                    {
                        FileInfo fi = new FileInfo(FilePath);
                        return (int)fi.Length;
                    }
                    catch { }
                }
                return -1;
            }
        }
		public bool ReadOnly
		{
			get { return mReadOnly; }
			set { mReadOnly = value; }
		}
		public StorageContainerHeader Header
		{
			get { return mHeader; }
			private	set { mHeader = value; }
		}
		FileStream Stream
		{
			get { return mStream; }
			set { mStream = value; }
		}
		public string FilePath
		{
			get { return mFilePath; }
			private set { mFilePath = value; }
		}
		public FileAccess FileAccess
		{
			get { return mFileAccess; }
			private set { mFileAccess = value; }
		}
		#endregion
		#region Constructors
		StorageContainer()
		{
		}
		private StorageContainer(int volumeID, StorageContainerHeader header, FileStream stream)
		{
			VolumeID	= volumeID;
			Header		= header;
			mStream		= stream;
		}
		#endregion
		#region Static methods
		/// <summary>
		/// Example: root "r", name "n" and id 5 give r, n and MDSC5 joined with the platform's
		/// directory separator.
		/// </summary>
		public static string GetPath(string root, string name, int id)
		{
			return Path.Combine(root, GetPath(name, id));
		}
		public static string GetPath(string name, int id)
		{
			return Path.Combine(name, "MDSC" + id.ToString());
		}
		/// <summary>
		/// Returns null and sets exOut on failure; this path does not set the container's ID.
		/// </summary>
		public static StorageContainer Create(int volumeID, DataTypeConstants type, int sizeInMB, string path, out Exception exOut)
		{
			exOut = null;
			StorageContainer result = null;
			Create(volumeID, type, sizeInMB, path, ref result, out exOut);
			return result;
		}
		/// <summary>
		/// Passes a size of zero, so Create saves only the header and does not extend the file.
		/// </summary>
		public static StorageContainer CreateStub(int volumeID, DataTypeConstants type, string path, out Exception ex)
		{
			ex = null;
			return Create(volumeID, type, 0, path, out ex);
		}
		static void Create(int volumeID, DataTypeConstants type, int sizeInMB, string path, ref StorageContainer container, out Exception exOut)
		{
			exOut						= null;
			FileStream		fileStream	= null;
			try
			{
				if (!Directory.Exists(Path.GetDirectoryName(path)))
				{
					Directory.CreateDirectory(Path.GetDirectoryName(path));
				}
				// CreateNew fails if the file already exists; that exception ends up in exOut,
				// which is why ResizeEmpty deletes the file first.
				fileStream = new FileStream(path, FileMode.CreateNew, FileAccess.ReadWrite, FileShare.ReadWrite, 65536);
				int capacityInBytes;
				
				// 2047 MB is 2,146,435,072 bytes and fits in an int, while 2048 MB would overflow,
				// so any larger request uses int.MaxValue.
				if (sizeInMB > 2047)
				{
					capacityInBytes = int.MaxValue;
				}
				else
				{
					capacityInBytes = sizeInMB * 1024 * 1024;
				}
				fileStream.Seek(0L, SeekOrigin.Begin);
				StorageContainerHeader header	= new StorageContainerHeader(capacityInBytes);
				header.Type	= type;
				header.Save(fileStream);
				// Writing one byte at capacity - 1 makes the file length equal the capacity; a
				// capacity of zero or less skips this.
				if (capacityInBytes > 0)
				{
					fileStream.Seek(capacityInBytes - 1, SeekOrigin.Begin);
					fileStream.Write(new byte[1], 0, 1);
				}
				fileStream.Flush();
				// ResizeEmpty passes its existing container by ref, so that same object, with its
				// IDs, receives the new header and stream.
				if (container == null)
				{
					container	= new StorageContainer(volumeID, header, fileStream);
				}
				else
				{
					container.Header	= header;
					container.Stream	= fileStream;
				}
				container.FilePath	= path;
				container.FileAccess	= FileAccess.ReadWrite;
			}
			catch (Exception ex)
			{
				// The stream is closed only on failure; on success the container keeps it.
				if (fileStream != null)
				{
					fileStream.Close();
				}
				exOut = ex;
			}
		}
		public static StorageContainer Open(int volumeID, string root, string name, int id, FileAccess access, out Exception exOut)
		{
			exOut = null;
			StorageContainer result = null;
			try
			{
				string path	= GetPath(root, name, id);
				result				= new StorageContainer();
				result.VolumeID		= volumeID;
				result.ID			= id;
				result.FilePath		= path;
				result.FileAccess	= access;
				// Open reports its error through exOut, which reaches the caller along with a null
				// container.
				if (!result.Open(out exOut))
				{
					result			= null;
				}
				if (result != null)
				{
					Trace.WriteLine(string.Format("XXX: Open Container {0}", result.FilePath));
				}
			}
			catch (Exception ex)
			{
				result	= null;
				exOut	= ex;
			}
			return result;
		}
		public static StorageContainer Open(string path, FileAccess access)
		{
			Exception exOut				= null;
			StorageContainer	result	= new StorageContainer();
			result.FilePath				= path;
			result.FileAccess			= access;
			// Open(out) returns false only with a non-null exception, so this overload either
			// throws or returns an open container.
			if (!result.Open(out exOut))
			{
				result			= null;
				if (exOut != null)
				{
					throw exOut;
				}
			}
			if (result != null)
			{
				Trace.WriteLine(string.Format("XXX: Open Container {0}", result.FilePath));
			}
			return result;
		}
		#endregion
		#region Convenience methods
		public bool IsStub
		{
			// A closed container whose file is missing has a Size of -1 and so is never a stub.
			get { return Size == 40; }
		}
		public static bool ResizeEmpty(StorageContainer container, int sizeInMB, out Exception ex)
		{
			ex = null;
			// A container whose header is not empty is left untouched, and the method returns
			// true.
			if (container.Header.IsEmpty)
			{
                // Free space is converted to whole MB and must be strictly greater than the
                // request. Example: 3,000,000,000 free bytes give 2861 MB, enough for 2048 MB but
                // not for 2861.
                int refsize = (int)(Utility.AvailableDiskSpace(container.FilePath) / 1048576f);
                if(refsize > sizeInMB) 
                {
                    if (container.IsOpen)
                    {
                        container.Close();
                    }
                    if (File.Exists(container.FilePath))
                    {
                        File.Delete(container.FilePath);
                    }
                    StorageContainer.Create(container.VolumeID, container.Header.Type, sizeInMB,
		                container.FilePath, ref container, out ex);
                } 
                else
                {
                    ex = ContainerException.CannotCreate(sizeInMB);
                }
			}
			return ex == null;
		}
		public bool IsOpen
		{
			// A closed FileStream reports both CanRead and CanWrite as false, so a closed stream
			// that was never set to null does not count as open.
			get { return mStream != null && (mStream.CanRead || mStream.CanWrite); }
		}
		public void Close()
		{
			if (IsOpen)
			{
				Trace.WriteLine(string.Format("XXX: Close Container {0}", FilePath));
				mStream.Close();
			}
			// Cleared even when the stream was already closed, so the next call through EnsureOpen
			// reopens the file.
			mStream	= null;
		}
		public bool Open(out Exception exOut)
		{
			exOut = null;
			using (SyncToken syncToken = SyncToken.Acquire(FilePath))
			{
				try
				{
					if (syncToken != null)
					{
						if (!File.Exists(FilePath))
						{
							exOut = ContainerException.NotFoundOnDisk(FilePath);
						}
						else
						{
							FileInfo fileInfo = new FileInfo(FilePath);
							bool isReadOnly = fileInfo.IsReadOnly;
							int capacity = (int)(fileInfo.Length / 1024 / 1024);// MB

							// A read-only file is opened for reading only, whatever FileAccess
							// asks for; otherwise the requested access is used and other handles
							// may both read and write.
							FileShare fileShare	= isReadOnly ? FileShare.Read : (FileShare.Read|FileShare.Write);
							FileAccess fileAccess	= isReadOnly ? FileAccess.Read : FileAccess;
							Stream = new FileStream(FilePath, FileMode.Open, fileAccess, fileShare, 65536);
							
							// An existing Header object is reused and reloaded from the file.
							if (Header == null)
							{
								Header = new StorageContainerHeader();
							}
							Header.Load(Stream);
						}
					}
					else
					{
						exOut = ContainerException.NotAvailableOnDisk(FilePath);
					}
				}
				catch (Exception ex)
				{
					exOut = ex;
				}
			}
			return exOut == null;
		}
		#endregion
		#region Basic Data Access
		bool Validate(out Exception exOut)
		{
			exOut = null;
			long position	= 0L;
			try
			{
				try
				{
					// Reading Position and Length surfaces an IOException on a stream that has
					// failed; on that error the file is closed, reopened and moved back to the old
					// position.
					if (IsOpen)
					{
						position = mStream.Position;
						long streamLen = mStream.Length;
					}
				}
				catch (IOException ex)
				{
					Close();
					if (Open(out exOut))
					{
						Stream.Seek(position, SeekOrigin.Begin);
						ex			= null;
					}
					// After a successful reopen ex is null and the call succeeds; otherwise the
					// original IOException replaces any error from Open.
					exOut			= ex;
				}
			}
			catch (Exception ex)
			{
				exOut = ex;
			}
			return exOut == null;
		}
		bool EnsureOpen(out Exception exOut)
		{
			exOut = null;
			if (!IsOpen)
			{
				return Open(out exOut) && IsOpen;
			}
			else
			{
				return Validate(out exOut);
			}
			
		}
		public StorageItem LoadItem(int pos, int id, out Exception exOut)
		{
			exOut			= null;
			StorageItem	result	= null;
			try
			{
				de.syriRia.Diagnostics.Verboser.WriteLineVerbose(VCAT, 
					string.Format("CONTAINER:LoadItem: Container = {0}, ID = {1}, POSITION = {2}", ID, id, pos));
				if (EnsureOpen(out exOut))
				{
					// An out-of-range position only records the error here; the loaded result is
					// dropped below.
					if (pos > Stream.Length)
					{
						exOut = ContainerException.PositionBehindStream(FilePath);
					}
					result	= StorageItem.Get(ID, mStream, pos);
					// An id of 0 accepts whatever item is stored at pos.
					if(id != 0 && result.Header.ID != id)
					{
						exOut = ContainerException.IdMismatch(FilePath, id, result.Header.ID);
					}
					if (exOut != null)
					{
						result	= null;
					}
				}
			}
			catch (Exception ex)
			{
				exOut	= ex;
				result	= null;
				de.syriRia.Diagnostics.Verboser.WriteLineError(ex);
			}
			return result;
		}
		public StorageItemHeader GetItemHeader(int pos, int id, out Exception exOut)
		{
			exOut			= null;
			StorageItemHeader result	= null;
			try
			{
				if (EnsureOpen(out exOut))
				{
					if (pos > Stream.Length)
					{
						exOut = ContainerException.PositionBehindStream(FilePath);
					}
					result	= StorageItem.LoadHeader(mStream, pos);
					// Unlike LoadItem, this always compares the id, so an id of 0 matches only an
					// item whose header id is 0.
					if(result.ID != id)
					{
						exOut = ContainerException.IdMismatch(FilePath, result.ID, id);
					}
				}
				if (exOut != null)
				{
					result	= null;
				}
			}
			catch (Exception ex)
			{
				exOut = ex;
				result = null;
				de.syriRia.Diagnostics.Verboser.WriteLineError(ex);
			}
			return result;
		}
		public StorageItem SaveItem(int id, BulkData data, out Exception exOut)
		{
			exOut			= null;
			StorageItem	result	= null;
			try
			{
				int itemSize	= data.SerializedSize;
				// The capacity check uses the current Header before the stream is opened, and its
				// exception is turned into exOut by the catch below.
				if(!CanStoreBytes(itemSize))
				{
					throw ContainerException.ToSmallToKeepBytes(FilePath, itemSize);
				}
				if (EnsureOpen(out exOut))
				{
					de.syriRia.Diagnostics.Verboser.WriteLineVerbose(VCAT, 
						string.Format("CONTAINER:SaveItem: CONTAINER = {0}, ID = {1}, POSITION = {2}, LENGTH = {3} ",
						ID, id, Header.InsertPosition, itemSize));
					using (SyncToken syncToken = SyncToken.Acquire(FilePath))
					{
						if (syncToken != null)
						{
							// The item is written at the header's current insert position, and
							// UpdateHeader then receives its size.
							result	= new StorageItem(new StorageItemHeader(Header.InsertPosition, id, itemSize, null), data);
							result.Save(Stream);
							// Gives the saved data a provider built from this container's ID, the
							// item header and the file path.
							data.Extension	= new StorageStreamProvider(ID, result.Header, FilePath);
							UpdateHeader(StorageItemStatus.Invalid, StorageItemStatus.Undefined, result.Size);
						}
						else
						{
							exOut = ContainerException.NotAvailableOnDisk(FilePath);
						}
					}
				}
				if (exOut != null)
				{
					result	= null;
				}
			}
			catch (Exception ex)
			{
				exOut	= ex;
				result	= null;
				de.syriRia.Diagnostics.Verboser.WriteLineError(ex);
			}
			return result;
		}
		public bool Clear(out Exception exOut)
		{
			exOut			= null;
			bool result		= true;

			try
			{
				result	= EnsureOpen(out exOut);
				if (result)
				{
					using(SyncToken syncToken = SyncToken.Acquire(FilePath))
					{
						if (syncToken != null)
						{
							Header.Clear(Stream);
						}
						else
						{
							exOut = ContainerException.NotAvailableOnDisk(FilePath);
							result	= false;
						}
					}
				}
			}
			catch (Exception ex)
			{
				exOut	= ex;
				result	= false;
				de.syriRia.Diagnostics.Verboser.WriteLineError(ex);
			}
			return result;
		}
		void	UpdateHeader(StorageItemStatus status, StorageItemStatus oldStatus, int itemSize)
		{
			Header.Update(Stream, status, oldStatus, itemSize);
		}
		public bool UpdateStatus(int position, int id, StorageItemStatus status, out Exception exOut)
		{
			exOut = null;
			bool result = false;
			try
			{
				if (EnsureOpen(out exOut))
				{
					using (SyncToken syncToken = SyncToken.Acquire(FilePath))
					{
						if (syncToken != null)
						{
							StorageItemStatus oldStatus	= StorageItemStatus.Undefined;
							// SaveStatus reports the status it replaced, so UpdateHeader gets both
							// the new and the previous status together with the item's total size.
							StorageItemHeader update	= StorageItem.SaveStatus(Stream, position, id, status, out oldStatus);
							UpdateHeader(status, oldStatus, update.TotalSize);
							result	= true;
						}
						else
						{
							exOut = ContainerException.NotAvailableOnDisk(FilePath);
						}
					}
				}
			}
			catch (Exception ex)
			{
				result	= false;
				exOut	= ex;
				de.syriRia.Diagnostics.Verboser.WriteLineError(ex);
			}
			return result;
		}

        /// <summary>
        /// Passes 0 as the id; success is judged by exOut, not by the inner return value.
        /// </summary>
        public bool UpdateStatus(int position, StorageItemStatus status, out Exception exOut)
        {
            exOut = null;
            UpdateStatus(position, 0, status, out exOut);
            return (exOut == null);
        }
		public bool CanStoreBytes(int size)
		{
			// Requires 40 bytes beyond the item size; for example, a 1000-byte item needs
			// FreeBytes of at least 1040.
			return Header.FreeBytes >= (size + 40);
		}
		#endregion
		#region IDisposable members
		public void Dispose()
		{
			Close();
		}
		#endregion
	}

}
