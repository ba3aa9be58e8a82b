using System;
using System.Runtime.InteropServices;
using RalteRex;

namespace FendeVio
{
	/// <summary>
	/// This class provides set/get acccess for IccNameRecord index properties
	/// </summary>
	[Guid("01651101-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	[ComVisible(false)]
	[ClassInterface(ClassInterfaceType.None)]
	[ProgId("RalteRex.NameRecordIndxProp")]
	public class IccNameRecordIndexProperty : IIccNameRecordIndexProperty
	{		
		#region Member Variables
		/// <summary>
		/// The caller's array is kept by reference and changed in place.
		/// </summary>
		private Leadtools.ColorConversion.IccNameRecord[] _nameRecordsData;
		#endregion
		
		#region Constructors
		public IccNameRecordIndexProperty(Leadtools.ColorConversion.IccNameRecord[] nameRecordsData)
		{
			_nameRecordsData = nameRecordsData;
		}
		#endregion

		#region Public Methods
		/// <summary>
		/// Returns object by index
		/// </summary>
		public IccNameRecord this[int Index]
		{
			get
			{
				try
				{
					// Any failure reaches COM callers as ArgumentException with the original
					// message.
					return new IccNameRecord(_nameRecordsData[Index]);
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
					// A null value throws at TheObject, rethrown as ArgumentException.
					_nameRecordsData[Index] = (Leadtools.ColorConversion.IccNameRecord)value.TheObject;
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
		/// Array of IccNameRecord
		/// </param>
		/// <param name="sourceIndex">
		/// Index from which the Copy will start reading data in the array of IccNameRecord
		/// </param>
		/// <param name="destinationIndex">
		/// Index from which Copy will start writing data in the array of Leadtools.ColorConversion.IccNameRecord
		/// </param>
		/// <param name="length">
		/// Number of items that will be set
		/// </param>
		void IIccNameRecordIndexProperty.CopyFrom(ref IccNameRecord[] source, int sourceIndex, int destinationIndex, int length)
		{
			try
			{
				int destinationJdx = destinationIndex;
				// length is the item count: sourceIndex 1, length 4 reads slots 1 to 4.
				for(int sourceIdx = sourceIndex; sourceIdx < sourceIndex + length; sourceIdx++)
				{
					// Skipped nulls leave the destination index unchanged, packing the output.
					if(source[sourceIdx] != null)
					{
						_nameRecordsData[destinationJdx] = (Leadtools.ColorConversion.IccNameRecord)source[sourceIdx].TheObject;	
						destinationJdx++;
					}
				}
			}
			catch(Exception e)
			{
				// Items copied before the error are kept.
				throw new ArgumentException(e.Message);
			}
		}

		/// <summary>
		/// Gets value of index property;
		/// </summary>
		/// <param name="destination">
		/// Array of IIccNameRecord
		/// </param>
		/// <param name="sourceIndex">
		/// Index from which the Copy will start reading data in the array of Leadtools.ColorConversion.IccNameRecord
		/// </param>
		/// <param name="destinationIndex">
		/// Index from which Copy will start writing data in the array of IIccNameRecord
		/// </param>
		/// <param name="length">
		/// Number of items that will be get
		/// </param>
		void IIccNameRecordIndexProperty.CopyTo(ref FendeVio.IIccNameRecord[] destination, int sourceIndex, int destinationIndex, int length)
		{
			try
			{
				int destinationJdx = destinationIndex;
				// Runs to the end index sourceIndex plus length.
				for(int sourceIdx = sourceIndex; sourceIdx < sourceIndex + length; sourceIdx++)
				{
					// The destination must be pre-sized; a too-short array ends in
					// ArgumentException after partial writes.
					destination[destinationJdx] = new IccNameRecord(_nameRecordsData[sourceIdx]);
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
