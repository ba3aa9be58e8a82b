/*
 * Appends items to a preallocated container file and maintains its header. SaveItem writes each
 * item at the uncommitted end and advances the in-memory counters. Commit then stores the new
 * write position and item count in the header on disk. Seal checks a dictionary against the stored
 * items, appends it after them, marks the header Sealed, closes the streams and write-protects the
 * file.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using de.syriRia.Diagnostics;

namespace de.syriRia.Common.IO
{
	public class WriteableArchiveContainer : ArchiveContainer
	{
		#region Constructor
		/// <summary>
		/// Set before Open or CreateNew so the base class also opens a writer stream.
		/// </summary>
		public WriteableArchiveContainer() : base() { Writeable = true; }
		#endregion

		public void SaveHeader()
		{
			Header.Serialize(WriterStream);
			Flush();
		}

		public bool CanStore(long size)
		{
			// Moves the writer to the uncommitted end as a side effect; the free space is the
			// preallocated tail after it. Example: a 10,485,760-byte file with its end at
			// 1,048,576 can take 9,437,184 bytes.
			if (Position != UncommitedEndPosition)
				Position = UncommitedEndPosition;
			long actSize = WriterStream.Length - WriterStream.Position;

			return size <= actSize;
		}

		public bool CanStore(params BulkData[] datas)
		{
			long size = 0;
			for (int i = 0; i < datas.Length; i++)
				size += 64 + datas[i].SerializedSize;
			return CanStore(size);
		}

		public bool Resize(params BulkData[] datas)
		{
			long size = 0;
			for (int i = 0; i < datas.Length; i++)
				size += 64 + datas[i].SerializedSize;
			return Resize(size);
		}

		public bool Resize(long size)
		{
			EnsureOpen();

			if (Position != UncommitedEndPosition)
				Position = UncommitedEndPosition;
			long actSize = WriterStream.Length - WriterStream.Position;
			// When space is short, the file is grown by writing one zero byte at a new end; the
			// method returns true in both cases.
			if (actSize < size)
			{
				long newPos = Position + size;
				long step = 1024 * 1024;
				newPos = (newPos + step) / step * (step + 1);
				WriterStream.Seek(newPos - 1, SeekOrigin.Begin);
				WriterStream.Write(new byte[] { 0x00 }, 0, 1);
			}
				
			return true;
		}

		private void Flush()
		{
			// Both streams must be open; SaveItem, SaveItemHeader and AppendDictionary call
			// EnsureOpen first.
			ReaderStream.Flush();
			WriterStream.Flush();
		}

		public ArchiveItem SaveItem(int imageID, int dataID, BulkData data)
		{
			ArchiveItem addItem = null;
			try
			{
				EnsureOpen();

				// Prüfe, ob noch genügend Platz in Container...
				if (!CanStore(data))
					throw ContainerException.ToSmallToKeepBytes(FilePath, data.SerializedSize);

				// An den geschriebenen Bereich positionieren
				Position = UncommitedEndPosition;

				// Alle wichtigen Informationen zum Header übertragen
				ArchiveItemHeader header = new ArchiveItemHeader(Position);
				// The header is created at the append position, which is the offset LoadItem later
				// expects for this item.
				header.OwnerID = imageID;
				header.ID = dataID;
				header.Type = data.Type;
				header.OriginalLength = data.OriginalSize;

				// Neues Item, den gesamten Datensatz zurückliefern
				addItem = new ArchiveItem(header, data);
				
				mStopWatch.Start();
				
					addItem.Save(WriterStream);
				
				mStopWatch.Stop();

				Trace.WriteLine(string.Format("AR:PERF:SAVE TYPE={0}, SIZE={1}, ORIGSIZE={2}, {3} ms", 
					header.Type, header.DataLength, header.OriginalLength, mStopWatch.ElapsedMilliseconds));

				// Write-Pos und # Items in Container aktualisieren (nur im Cache)
				UncommitedEndPosition = Position;
				// The writer position after Save has become the new end; the item stays
				// uncommitted and absent from the header on disk until Commit.
				UncommitedItems++;

				// Extension setzen
				data.Extension = new ArchiveStreamProvider(Header.ID, Header.Number, FilePath, addItem, data.Compressed, data.OriginalSize);

				Flush();
			}
			catch (Exception ex)
			{
				addItem = null;

				Verboser.WriteLineError(ex);
				throw ex;
			}

			return addItem;
		}

		private void SaveItemHeader(ArchiveItemHeader header)
		{
			try
			{
				EnsureOpen();

				long orgPos = WriterStream.Position;
				
					WriterStream.Position = header.Position;
					header.Serialize(WriterStream);

				WriterStream.Position = orgPos;
				Flush();
			}
			catch (Exception ex)
			{
				Verboser.WriteLineError(ex);
				throw ex;
			}
		}

		public void UpdateItemHeader(long position, int ownerID, int dataID)
		{
			if (Writeable)
			{
				ArchiveItemHeader header = LoadItemHeader(position);

				// OwnerID und ID aktualisieren
				header.OwnerID = ownerID;
				header.ID = dataID;

				// This writes at the loaded header's position and restores the writer's position.
				SaveItemHeader(header);
			}
			else
				throw new Exception();
		}

		/// <summary>
		/// Übernimmt die noch nicht bestätigten Datensätze in den Header.
		/// </summary>
		public void Commit()
		{
			try
			{
				// Nothing happens when no items are pending. Otherwise the header is written once
				// with the new write position and date. Items is then raised by the pending count,
				// and SaveHeader writes and flushes the header again with that count.
				if (UncommitedItems > 0)
				{
					EnsureOpen();

					Header.WritePosition = UncommitedEndPosition;
					Header.Modified = DateTime.Now;
					Header.Serialize(WriterStream);

					Header.Items += UncommitedItems;

					// Werte als bestätigt übernehmen
					CommitedEndPosition = UncommitedEndPosition;
					CommitedItems = Header.Items;

					SaveHeader();

					UncommitedItems = 0;
				}
			}
			catch (Exception ex)
			{
				Verboser.WriteLineError(ex);
				throw ex;
			}
		}

		public void Seal(ArchiveDictionary dictionary)
		{
			if (dictionary != null)
			{
				// Dictionary mit Status "versiegelt" speichern...
				dictionary.Seal();
				// Check reloads Header from the reader stream before comparing. ReadDictionary
				// looks for the dictionary at Header.WritePosition while AppendDictionary writes
				// it at UncommitedEndPosition, so the two match only when everything was committed
				// first.
				Check(dictionary);
				AppendDictionary(dictionary);
			}

			ArchiveTest.Abort(SourceOutTestOption.SealContainer);
			// Container versiegeln...
			Header.Mode = ArchiveContainer.Mode.Sealed;
			Header.Serialize(WriterStream);

			// After closing, the file is write-protected; ReOpenWriter removes that protection
			// again if the container is later opened for writing.
			Close();

			// Write protection for the archive container...
			Utility.SetWriteProtection(FilePath);
		}

		public void Check(ArchiveDictionary dictionary)
		{
			Header.Deserialize(ReaderStream);
			CheckRedundentValues(dictionary);
		}

		private void CheckRedundentValues(ArchiveDictionary dictionary)
		{
			long offsetLast = 0, offset = 0;
			int lengthLast = 0, length = 0;
			string id = "";
			int imageID, ownerID;

			// Only node types that point at stored items are checked; all others are skipped.
			foreach (ArchiveDictionaryNode node in dictionary.Nodes)
			{
				switch (node.Type)
				{
					case ArchiveDictionaryNode.NodeType.Pixel:
					case ArchiveDictionaryNode.NodeType.Meta:
					case ArchiveDictionaryNode.NodeType.Thumb:
					case ArchiveDictionaryNode.NodeType.Settings:
					case ArchiveDictionaryNode.NodeType.SeriesSettings:
						id = node.Key;
						// The unboxing casts need the property values stored as long for Offset
						// and int for the others, or they throw.
						offset = (long)node.Properties[ArchiveDictionary.PropertyTag.Offset.ToString()];
						length = (int)node.Properties[ArchiveDictionary.PropertyTag.Length.ToString()];
						imageID = (int)node.Properties[ArchiveDictionary.PropertyTag.ImageID.ToString()];
						// For SeriesSettings the expected owner comes from SeriesID, for the other
						// checked types from ImageID.
						ownerID = node.Type == ArchiveDictionaryNode.NodeType.SeriesSettings ? 
							(int)node.Properties[ArchiveDictionary.PropertyTag.SeriesID.ToString()] : 
							(int)node.Properties[ArchiveDictionary.PropertyTag.ImageID.ToString()];

						// Tracks the item with the greatest offset, whose end must match the
						// header's write position.
						if (offset > offsetLast)
						{
							offsetLast = offset;
							lengthLast = length;
						}

						ArchiveItem item = LoadItem(offset);
						
						if (item.Header.DataLength != length)
							throw ArchiveException.DataInconsistencyWithDictionary(Header.Number, offset, "DataLength", item.Header.DataLength.ToString(), length.ToString());
						if (item.Header.ID.ToString() != id)
							throw ArchiveException.DataInconsistencyWithDictionary(Header.Number, offset, "ID", item.Header.ID.ToString(), id.ToString());
						if (item.Header.OwnerID != ownerID)
							throw ArchiveException.DataInconsistencyWithDictionary(Header.Number, offset, "OwnerID", item.Header.OwnerID.ToString(), ownerID.ToString());
						
						break;
				}
			}

			// Example: a last item at 1,048,576 with length 1,000 requires a WritePosition of
			// 1,049,640.
			long shouldLength = offsetLast + 64 + lengthLast;
			if (Header.WritePosition != shouldLength)
				throw ArchiveException.DataInconsistencyWithDictionary(Header.Number, offset, "Length", Header.WritePosition.ToString(), shouldLength.ToString());
		}

		public void AppendDictionary(ArchiveDictionary dictionary)
		{
			EnsureOpen();

			// The dictionary is written where the next item would go; UncommitedEndPosition is not
			// advanced.
			WriterStream.Position = UncommitedEndPosition;

			// Add dictionary header
			StreamFormatter.WriteValue(WriterStream, "DICTIONARY");
			StreamFormatter.WriteValue(WriterStream, dictionary.Header.WritePosition);

			// Calculate and ensure dictionaryLength in WriteStream
			long dictionaryLength = dictionary.Serialize(null);
			long start = WriterStream.Position;
			EnlargeWriterStreamIfNecessary(start, dictionaryLength);

			// Serialize dictionary directly to WriteStream
			WriteableRegionStream section = new WriteableRegionStream(WriterStream, WriterStream.Position, dictionaryLength);
			dictionary.Serialize(section);

			ArchiveTest.Abort(SourceOutTestOption.AppendDictionary);

			Flush();
		}

		private void EnlargeWriterStreamIfNecessary(long offset, long size)
		{
			long pos = WriterStream.Position;
			try
			{
				// Writing the last byte of the region makes the file at least offset + size bytes
				// long: offset 2,000 and size 500 put the byte at 2,499. The old position is
				// restored even on failure.
				WriterStream.Position = offset + (size - 1);
				WriterStream.WriteByte(0x00);
			}
			finally
			{
				WriterStream.Position = pos;
			}
		}

		#region Create and Open routines
		public static WriteableArchiveContainer Create(Guid domain, int volumeID, int containerID, int containerNumber, int sizeInMB, string path, DateTime now)
		{
			WriteableArchiveContainer container = new WriteableArchiveContainer();
			// CreateNew leaves the container closed; methods that call EnsureOpen reopen both
			// streams.
			container.CreateNew(domain, volumeID, containerID, containerNumber, sizeInMB, path, now);

			return container;
		}

		public static WriteableArchiveContainer Open(Guid domain, int volumeID, int containerID, int containerNumber, string path)
		{
			WriteableArchiveContainer container = null;
			try
			{
				container = new WriteableArchiveContainer();
				container.Open(domain, volumeID, containerID, containerNumber, path, true);
			}
			catch(Exception ex)
			{
				Verboser.WriteLineError(ex);
				throw ex;
			}

			return container;
		}

		#endregion
	}
}
