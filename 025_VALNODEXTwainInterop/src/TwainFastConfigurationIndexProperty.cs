/*
 * Wraps a Leadtools collection of fast scan configurations for indexed reading and writing, and
 * for bulk copies between it and arrays of wrappers. Reads create a new TwainFastConfiguration
 * around each stored item, and writes unwrap the TheObject of the given wrapper back into the
 * collection. Every exception is rethrown as an ArgumentException that keeps just the message.
 */
using System;
using RalteRex;
using System.Runtime.InteropServices;

namespace VALNODEXTwainInterop
{
	[ComVisible(false)]
	[ProgId("RalteRex.TwainFastConfig")]
	[Guid("016512D7-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	[ClassInterface(ClassInterfaceType.None)]
public class TwainFastConfigurationIndexProperty : ITwainFastConfigurationIndexPropertyInterface
	{
		Leadtools.RasterCollection<Leadtools.Twain.TwainFastConfiguration> _twainFastConfig = null;

		public TwainFastConfigurationIndexProperty(Leadtools.RasterCollection<Leadtools.Twain.TwainFastConfiguration> twainFastConfig)
		{
			_twainFastConfig = twainFastConfig;
		} //TwainFastConfigurationIndexProperty

		//
		//	Default Property
		//
		public TwainFastConfiguration this[int Index]
		{
			get
			{
				try
				{
					return new TwainFastConfiguration(_twainFastConfig[Index]);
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
					// The cast requires value to wrap a Leadtools TwainFastConfiguration; any
					// other object, or a null value, fails and is reported as an
					// ArgumentException.
					_twainFastConfig[Index] = (Leadtools.Twain.TwainFastConfiguration)value.TheObject;
				}
				catch (Exception Exception)
				{
					throw new System.ArgumentException(Exception.Message);
				}
			} //set
		} //this

		/// <summary>
		/// Length is a count of source entries from SourceIndex.
		/// </summary>
		void ITwainFastConfigurationIndexPropertyInterface.CopyFrom(ref TwainFastConfiguration[] Source, int SourceIndex, int DestinationIndex, int Length)
		{
			try
			{
				int i = DestinationIndex;

				for (int j = SourceIndex; j < SourceIndex + Length; j++)
				{
					// A null source entry is skipped and i is not advanced, so with Length 3 and
					// one null entry only two collection slots are written.
					if (Source[j] != null)
					{
						_twainFastConfig[i] = (Leadtools.Twain.TwainFastConfiguration)Source[j].TheObject;
						i++;
					}
				} //for
			}
			catch (Exception Exception)
			{
				throw new System.ArgumentException(Exception.Message);
			}
		} //CopyFrom

		void ITwainFastConfigurationIndexPropertyInterface.CopyTo(ref ITwainFastConfiguration[] Destination, int SourceIndex, int DestinationIndex, int Length)
		{
			try
			{
				int i = DestinationIndex;

				// Length is a count of source items: SourceIndex 2 and Length 3 copy items
				// 2, 3 and 4 to Destination[DestinationIndex..].
				for (int j = SourceIndex; j < SourceIndex + Length; j++)
				{
					Destination[i] = new TwainFastConfiguration(_twainFastConfig[j]);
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
