/*
 * Gives read-only access to a container. The static Open methods attach with Writeable left false,
 * so only the reader stream is opened. The instance methods then read items, item headers and the
 * dictionary appended when the container was sealed.
 */
using System;
using de.syriRia.Diagnostics;

namespace de.syriRia.Common.IO
{
	public class ReadonlyArchiveContainer : ArchiveContainer
	{
		public ArchiveItem ReadItem(long pos)
		{
			return LoadItem(pos);
		}

		public ArchiveItemHeader ReadItemHeader(long pos)
		{
			return LoadItemHeader(pos);
		}

		public static ArchiveContainerHeader ReadHeader(string path)
		{
			ArchiveContainerHeader header = null;

			// Guid.Empty and 0 switch off the domain and number checks, so any container's header
			// can be read.
			ArchiveContainer container = Open(Guid.Empty, 0, 0, path);

			header = container.Header;
			container.Close();

			return header;
		}

		public static ReadonlyArchiveContainer Open(Guid domain, int containerID, int containerNumber, string path)
		{
			ReadonlyArchiveContainer container = null;
			try
			{
				container = new ReadonlyArchiveContainer();
				container.Open(domain, 0, containerID, containerNumber, path, false);
			}
			catch (Exception ex)
			{
				Verboser.WriteLineError(ex);
				throw ex;
			}

			return container;
		}

		public static ReadonlyArchiveContainer Open(string path)
		{
			return Open(Guid.Empty, 0, 0, path);
		}

		public ArchiveDictionary ReadDictionary()
		{
			ArchiveDictionary dictionary = null;
			// Unsealed containers return null without touching the stream.
			if (Header.Mode == Mode.Sealed)
			{
				// Go to end of last item
				ReaderStream.Position = Header.WritePosition;
				
				// The dictionary sits right after the last item: a marker string, an Int32 size
				// and then the serialized data; anything else yields null.
				string id = StreamFormatter.ReadString(ReaderStream);
				if (id == "DICTIONARY")
				{
					int size = StreamFormatter.ReadInt32(ReaderStream);
					// The dictionary is accepted only when it ends within the file; a missing
					// marker or a bad size returns null.
					if (size >= 0 && ReaderStream.Position + size <= ReaderStream.Length)
					{
						ReadableRegionStream section = new ReadableRegionStream(ReaderStream, ReaderStream.Position, size);
						dictionary = new ArchiveDictionary();
						dictionary.Deserialize(section);
					}
				}
			}

			return dictionary;
		}
	}
}
