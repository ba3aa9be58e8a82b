/*
 * Gives indexed access to a plain array of Leadtools TwainMemoryData blocks, plus bulk copies to
 * and from arrays of wrappers. The array is held by reference, so writes through the indexer or
 * CopyFrom change the caller's array, such as the tables cached by TwainJpegCompression. Failures,
 * including a null array, come back as an ArgumentException with only the original message.
 */
using System;
using RalteRex;
using System.Runtime.InteropServices;

namespace VALNODEXTwainInterop
{
	[ComVisible(false)]
	[ProgId("RalteRex.TwainMemoryData")]
	[Guid("016512D8-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	[ClassInterface(ClassInterfaceType.None)]
public class TwainMemoryDataIndexProperty: ITwainMemoryDataIndexPropertyInterface
	{
		Leadtools.Twain.TwainMemoryData[] _memoryData=null;

		public TwainMemoryDataIndexProperty(Leadtools.Twain.TwainMemoryData[] memoryData)
		{
			_memoryData = memoryData;
		} //TwainMemoryDataIndexProperty

		//
		//	Default Property
		//

		public TwainMemoryData this[int Index]
		{
			get
			{
				try
				{
					return new TwainMemoryData(_memoryData[Index]);
				}
				catch (Exception Exception)
				{
					throw new System.ArgumentException(Exception.Message);
				}
			} //get

			set
			{
				try
				{
					_memoryData[Index] = (Leadtools.Twain.TwainMemoryData)value.TheObject;
				}
				catch (Exception Exception)
				{
					throw new System.ArgumentException(Exception.Message);
				}
			} //set
		} //this

		void ITwainMemoryDataIndexPropertyInterface.CopyFrom(ref TwainMemoryData[] Source, int SourceIndex, int DestinationIndex, int Length)
		{
			try
			{
				int i = DestinationIndex;

				// Length is the number copied: SourceIndex 1 and
				// Length 3 read items 1 to 3.
				for (int j = SourceIndex; j < SourceIndex + Length; j++)
				{
					// Null source entries are skipped and i stays put, so later items move up:
					// with SourceIndex 1, Length 3 and Source[2] null, items 1 and 3 land in two
					// consecutive slots.
					if (Source[j] != null)
					{
						_memoryData[i] = (Leadtools.Twain.TwainMemoryData)Source[j].TheObject;
						i++;
					}
				} //for
			}
			catch (Exception Exception)
			{
				throw new System.ArgumentException(Exception.Message);
			}
		} //CopyFrom

		void ITwainMemoryDataIndexPropertyInterface.CopyTo(ref ITwainMemoryData[] Destination, int SourceIndex, int DestinationIndex, int Length)
		{
			try
			{
				int i = DestinationIndex;

				for (int j = SourceIndex; j < SourceIndex + Length; j++)
				{
					Destination[i] = new TwainMemoryData(_memoryData[j]);
					i++;
				} //for
			}
			catch (Exception Exception)
			{
				throw new System.ArgumentException(Exception.Message);
			}
		} //CopyTo

	} //class

} //namespace
