using System;
using System.Runtime.InteropServices;
using RalteRex;

namespace FendeVio
{
	/// <summary>
	/// This class provides set/get acccess for IccCurveStructure index properties
	/// </summary>
	[Guid("016510F9-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	[ComVisible(false)]
	[ClassInterface(ClassInterfaceType.None)]
	[ProgId("RalteRex.CrvStructureIndxProp")]
	public class IccCurveStructureIndexProperty : IIccCurveStructureIndexProperty
	{		
		#region Member Variables
		/// <summary>
		/// Kept by reference; writes here change the caller's array.
		/// </summary>
		private Leadtools.ColorConversion.IccCurveStructure[] _IccCurveStruct;
		#endregion
		#region Constructors
		public IccCurveStructureIndexProperty(Leadtools.ColorConversion.IccCurveStructure[] IccCurveStruct)
		{
			_IccCurveStruct = IccCurveStruct;
		}
		#endregion

		#region Public Methods
		/// <summary>
		/// Returns object by index
		/// </summary>
		public IccCurveStructure this[int Index]
		{
			get
			{
				try
				{
					// Index errors become ArgumentException with the inner message only.
					return new IccCurveStructure(_IccCurveStruct[Index]);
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
					// A null value fails at TheObject and is rethrown as ArgumentException.
					_IccCurveStruct[Index] = (Leadtools.ColorConversion.IccCurveStructure)value.TheObject;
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
		/// Array of IccCurveStructure
		/// </param>
		/// <param name="sourceIndex">
		/// Index from which the Copy will start reading data in the array of IccCurveStructure
		/// </param>
		/// <param name="destinationIndex">
		/// Index from which Copy will start writing data in the array of Leadtools.ColorConversion.IccCurveStructure
		/// </param>
		/// <param name="length">
		/// Number of items that will be set
		/// </param>
		void IIccCurveStructureIndexProperty.CopyFrom(ref IccCurveStructure[] source, int sourceIndex, int destinationIndex, int length)
		{
			try
			{
				int destinationJdx = destinationIndex;
				// length is an item count: sourceIndex 1, length 2 reads slots 1 and 2.
				for(int sourceIdx = sourceIndex; sourceIdx < sourceIndex + length; sourceIdx++)
				{
					// Skipped nulls leave destinationJdx unchanged, so items are packed together.
					if(source[sourceIdx] != null)
					{
						_IccCurveStruct[destinationJdx] = (Leadtools.ColorConversion.IccCurveStructure)source[sourceIdx].TheObject;	
						destinationJdx++;
					}
				}
			}
			catch(Exception e)
			{
				// No rollback of items written before the error.
				throw new ArgumentException(e.Message);
			}
		}

		/// <summary>
		/// Gets value of index property;
		/// </summary>
		/// <param name="destination">
		/// Array of IIccCurveStructure
		/// </param>
		/// <param name="sourceIndex">
		/// Index from which the Copy will start reading data in the array of Leadtools.ColorConversion.IccCurveStructure
		/// </param>
		/// <param name="destinationIndex">
		/// Index from which Copy will start writing data in the array of IIccCurveStructure
		/// </param>
		/// <param name="length">
		/// Number of items that will be get
		/// </param>
		void IIccCurveStructureIndexProperty.CopyTo(ref FendeVio.IIccCurveStructure[] destination, int sourceIndex, int destinationIndex, int length)
		{
			try
			{
				int destinationJdx = destinationIndex;
				// Runs over length items; destination must be large enough.
				for(int sourceIdx = sourceIndex; sourceIdx < sourceIndex + length; sourceIdx++)
				{
					// Null library entries are still wrapped, not skipped.
					destination[destinationJdx] = new IccCurveStructure(_IccCurveStruct[sourceIdx]);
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
