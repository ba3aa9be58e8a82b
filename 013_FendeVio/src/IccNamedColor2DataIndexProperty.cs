using System;
using System.Runtime.InteropServices;
using RalteRex;

namespace FendeVio
{
	/// <summary>
	/// This class provides set/get acccess for IccNamedColor2Date index properties
	/// </summary>
	[Guid("016510F3-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	[ClassInterface(ClassInterfaceType.None)]
	[ProgId("RalteRex.NamedClr2DataIndxProp")]
	[ComVisible(false)]
	public class IccNamedColor2DataIndexProperty : IIccNamedColor2DataIndexProperty
	{		
		#region Member Variables
		/// <summary>
		/// Holds the array reference given in the constructor, so writes through this indexer
		/// change the caller's array in place.
		/// </summary>
		private Leadtools.ColorConversion.IccNamedColor2Data[] _IccNameColor2Data;
		#endregion
		
		#region Constructors
		public IccNamedColor2DataIndexProperty(Leadtools.ColorConversion.IccNamedColor2Data[] IccNameColor2Data)
		{
			_IccNameColor2Data = IccNameColor2Data;
		}
		#endregion

		#region Public Methods
		/// <summary>
		/// Returns object by index
		/// </summary>
		public IccNamedColor2Data this[int Index]
		{
			get
			{
				try
				{
					// Out-of-range and null-array errors all become ArgumentException carrying
					// only the inner message.
					return new IccNamedColor2Data(_IccNameColor2Data[Index]);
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
					// A null value throws NullReferenceException here, which is also rethrown as
					// ArgumentException.
					_IccNameColor2Data[Index] = (Leadtools.ColorConversion.IccNamedColor2Data)value.TheObject;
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
		/// Array of IccNamedColor2Data
		/// </param>
		/// <param name="sourceIndex">
		/// Index from which the Copy will start reading data in the array of IccNamedColor2Data
		/// </param>
		/// <param name="destinationIndex">
		/// Index from which Copy will start writing data in the array of Leadtools.ColorConversion.IccNamedColor2Data
		/// </param>
		/// <param name="length">
		/// Number of items that will be set
		/// </param>
		void IIccNamedColor2DataIndexProperty.CopyFrom(ref IccNamedColor2Data[] source, int sourceIndex, int destinationIndex, int length)
		{
			try
			{
				int destinationJdx = destinationIndex;
				// length is a count: sourceIndex 2, length 3 reads slots 2, 3
				// and 4.
				for(int sourceIdx = sourceIndex; sourceIdx < sourceIndex + length; sourceIdx++)
				{
					// Null source entries are skipped without advancing the destination, so later
					// items move down to close the gap.
					if(source[sourceIdx] != null)
					{
						_IccNameColor2Data[destinationJdx] = (Leadtools.ColorConversion.IccNamedColor2Data)source[sourceIdx].TheObject;	
						destinationJdx++;
					}
				}
			}
			catch(Exception e)
			{
				// Items copied before a failure stay written; the copy is not rolled back.
				throw new ArgumentException(e.Message);
			}
		}

		/// <summary>
		/// Gets value of index property;
		/// </summary>
		/// <param name="destination">
		/// Array of IIccNamedColor2Data
		/// </param>
		/// <param name="sourceIndex">
		/// Index from which the Copy will start reading data in the array of Leadtools.ColorConversion.IccNamedColor2Data
		/// </param>
		/// <param name="destinationIndex">
		/// Index from which Copy will start writing data in the array of IIccNamedColor2Data
		/// </param>
		/// <param name="length">
		/// Number of items that will be get
		/// </param>
		void IIccNamedColor2DataIndexProperty.CopyTo(ref FendeVio.IIccNamedColor2Data[] destination, int sourceIndex, int destinationIndex, int length)
		{
			try
			{
				int destinationJdx = destinationIndex;
				// As in CopyFrom, length is a count; null library entries are still
				// wrapped, not skipped.
				for(int sourceIdx = sourceIndex; sourceIdx < sourceIndex + length; sourceIdx++)
				{
					// The destination must already be large enough; the ref array is written into,
					// never resized.
					destination[destinationJdx] = new IccNamedColor2Data(_IccNameColor2Data[sourceIdx]);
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
