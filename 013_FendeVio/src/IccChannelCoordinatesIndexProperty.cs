using System;
using System.Runtime.InteropServices;
using RalteRex;

namespace FendeVio
{
	/// <summary>
	/// This class provides set/get acccess for IccChannelCoordinates index properties
	/// </summary>
	[Guid("016510FC-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	[ClassInterface(ClassInterfaceType.None)]
	[ProgId("RalteRex.ChannelCordsIndxProp")]
	[ComVisible(false)]
	public class IccChannelCoordinatesIndexProperty : IIccChannelCoordinatesIndexProperty
	{		
		#region Member Variables
		/// <summary>
		/// The caller's array is held and edited in place.
		/// </summary>
		private Leadtools.ColorConversion.IccChannelCoordinates[] _channels;
		#endregion
		
		#region Constructors
		public IccChannelCoordinatesIndexProperty(Leadtools.ColorConversion.IccChannelCoordinates[] channels)
		{
			_channels = channels;
		}
		#endregion

		#region Public Methods
		/// <summary>
		/// Returns object by index
		/// </summary>
		public IccChannelCoordinates this[int Index]
		{
			get
			{
				try
				{
					// All failures surface as ArgumentException carrying the original message.
					return new IccChannelCoordinates(_channels[Index]);
				}
				catch(Exception e)
				{
					throw new ArgumentException(e.Message);
				}
			}
			set
			{
				try
				{
					// A null value throws at TheObject, reported as ArgumentException.
					_channels[Index] = (Leadtools.ColorConversion.IccChannelCoordinates)value.TheObject;
				}
				catch(Exception e)
				{
					throw new ArgumentException(e.Message);
				}
			}
		}

		/// <summary>
		/// Sets value of index property;
		/// </summary>
		/// <param name="source">
		/// Array of IccChannelCoordinates
		/// </param>
		/// <param name="sourceIndex">
		/// Index from which the Copy will start reading data in the array of IccChannelCoordinates
		/// </param>
		/// <param name="destinationIndex">
		/// Index from which Copy will start writing data in the array of Leadtools.ColorConversion.IccChannelCoordinates
		/// </param>
		/// <param name="length">
		/// Number of items that will be set
		/// </param>
		void IIccChannelCoordinatesIndexProperty.CopyFrom(ref IccChannelCoordinates[] source, int sourceIndex, int destinationIndex, int length)
		{
			try
			{
				int destinationJdx = destinationIndex;
				// length is a count from sourceIndex: sourceIndex 0, length 2 copies slots 0 and 1.
				for(int sourceIdx = sourceIndex; sourceIdx < sourceIndex + length; sourceIdx++)
				{
					// Nulls are skipped and the destination index holds, compacting the output.
					if(source[sourceIdx] != null)
					{
						_channels[destinationJdx] = (Leadtools.ColorConversion.IccChannelCoordinates)source[sourceIdx].TheObject;	
						destinationJdx++;
					}
				}
			}
			catch(Exception e)
			{
				// Writes made before the failure remain.
				throw new ArgumentException(e.Message);
			}
		}

		/// <summary>
		/// Gets value of index property;
		/// </summary>
		/// <param name="destination">
		/// Array of IIccChannelCoordinates
		/// </param>
		/// <param name="sourceIndex">
		/// Index from which the Copy will start reading data in the array of Leadtools.ColorConversion.IccChannelCoordinates
		/// </param>
		/// <param name="destinationIndex">
		/// Index from which Copy will start writing data in the array of IIccChannelCoordinates
		/// </param>
		/// <param name="length">
		/// Number of items that will be get
		/// </param>
		void IIccChannelCoordinatesIndexProperty.CopyTo(ref FendeVio.IIccChannelCoordinates[] destination, int sourceIndex, int destinationIndex, int length)
		{
			try
			{
				int destinationJdx = destinationIndex;
				// Bound is length items counted from sourceIndex.
				for(int sourceIdx = sourceIndex; sourceIdx < sourceIndex + length; sourceIdx++)
				{
					// The destination array must be pre-sized; it is never grown.
					destination[destinationJdx] = new IccChannelCoordinates(_channels[sourceIdx]);
					destinationJdx++;
				}
			}
			catch(Exception e)
			{
				throw new ArgumentException(e.Message);
			}
		}

		#endregion
	}
}
