/*
 * Gives indexed read and write access to a Leadtools collection of TwainElement8 items, plus bulk
 * copies to and from arrays of wrappers. Reads wrap each stored item in a new TwainElement8, while
 * writes and CopyFrom store the item that each wrapper holds in TheObject. Every failure,
 * including a bad index or a null value, surfaces as an ArgumentException with only the original
 * message.
 */
using System;
using RalteRex;
using System.Runtime.InteropServices;

namespace VALNODEXTwainInterop
{
	[ComVisible(false)]
	[ProgId("RalteRex.TwainElement8")]
	[Guid("016512DA-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	[ClassInterface(ClassInterfaceType.None)]
public class TwainElement8IndexProperty : ITwainElement8IndexPropertyInterface
	{
		Leadtools.RasterCollection<Leadtools.Twain.TwainElement8> _twainElement8 = null;

		public TwainElement8IndexProperty(Leadtools.RasterCollection<Leadtools.Twain.TwainElement8> twainElement8)
		{
			_twainElement8 = twainElement8;
		} //TwainElement8IndexProperty

		//
		//	Default Property
		//

		public TwainElement8 this[int Index]
		{
			get
			{
				try
				{
					return new TwainElement8(_twainElement8[Index]);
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
					// A null value throws when TheObject is read, and that is reported as an
					// ArgumentException like any other failure.
					_twainElement8[Index] = (Leadtools.Twain.TwainElement8)value.TheObject;
				}
				catch (Exception Exception)
				{
					throw new System.ArgumentException(Exception.Message);
				}
			} //set
		} //this

		void ITwainElement8IndexPropertyInterface.CopyFrom(ref TwainElement8[] Source, int SourceIndex, int DestinationIndex, int Length)
		{
			try
			{
				int i = DestinationIndex;

				// The loop runs while the source position is below SourceIndex + Length, so Length
				// is a count.
				for (int j = SourceIndex; j < SourceIndex + Length; j++)
				{
					// Null entries are skipped without moving the destination position, so the
					// copied items close up: Source [a, null, b] with SourceIndex 0, Length 3 and
					// DestinationIndex 0 writes a to slot 0 and b to slot 1, and leaves slot 2
					// unchanged.
					if (Source[j] != null)
					{
						_twainElement8[i] = (Leadtools.Twain.TwainElement8)Source[j].TheObject;
						i++;
					}
				} //for
			}
			catch (Exception Exception)
			{
				throw new System.ArgumentException(Exception.Message);
			}
		} //CopyFrom

		void ITwainElement8IndexPropertyInterface.CopyTo(ref ITwainElement8[] Destination, int SourceIndex, int DestinationIndex, int Length)
		{
			try
			{
				int i = DestinationIndex;

				// Copies source items SourceIndex to SourceIndex+Length-1 into consecutive destination slots
				// starting at DestinationIndex.
				for (int j = SourceIndex; j < SourceIndex + Length; j++)
				{
					Destination[i] = new TwainElement8(_twainElement8[j]);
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
