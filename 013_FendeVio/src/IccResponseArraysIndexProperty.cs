using System;
using System.Runtime.InteropServices;
using RalteRex;

namespace FendeVio
{
	/// <summary>
	/// This class provides set/get acccess for Icc Response Array Index properties
	/// </summary>
	[Guid("016510F6-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	[ClassInterface(ClassInterfaceType.None)]
	[ComVisible(false)]
	[ProgId("RalteRex.RespArrsIndxProp")]
	public class IccResponseArraysIndexProperty : IIccResponseArraysIndexProperty
	{		
		#region Member Variables
		/// <summary>
		/// The wrapped array is the caller's own instance, so updates are visible to it.
		/// </summary>
		private Leadtools.ColorConversion.IccResponseArrays[] _IccResponseArr;
		#endregion
		
		#region Constructors
		public IccResponseArraysIndexProperty(Leadtools.ColorConversion.IccResponseArrays[] IccResponseArr)
		{
			_IccResponseArr = IccResponseArr;
		}
		#endregion

		#region Public methods
		/// <summary>
		/// Returns object by index
		/// </summary>
		public IccResponseArrays this[int Index]
		{
			get
			{
				try
				{
					// Index and null-array errors reach COM callers as ArgumentException with the
					// inner message.
					return new IccResponseArrays(_IccResponseArr[Index]);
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
					// A null value throws at TheObject and is rethrown as ArgumentException.
					_IccResponseArr[Index] = (Leadtools.ColorConversion.IccResponseArrays)value.TheObject;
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
		/// Array of IccResponseArrays
		/// </param>
		/// <param name="sourceIndex">
		/// Index from which the Copy will start reading data in the array of IccResponseArrays
		/// </param>
		/// <param name="destinationIndex">
		/// Index from which Copy will start writing data in the array of Leadtools.ColorConversion.IccResponseArrays
		/// </param>
		/// <param name="length">
		/// Number of items that will be set
		/// </param>
		void IIccResponseArraysIndexProperty.CopyFrom(ref IccResponseArrays[] source, int sourceIndex, int destinationIndex, int length)
		{
			try
			{
				int destinationJdx = destinationIndex;
				// length is an item count: sourceIndex 1, length 3 reads slots 1 to 3.
				for(int sourceIdx = sourceIndex; sourceIdx < sourceIndex + length; sourceIdx++)
				{
					// Skipping null entries without moving destinationJdx compacts the output.
					if(source[sourceIdx] != null)
					{
						_IccResponseArr[destinationJdx] = (Leadtools.ColorConversion.IccResponseArrays)source[sourceIdx].TheObject;	
						destinationJdx++;
					}
				}
			}
			catch(Exception e)
			{
				// Partial writes are kept when an exception is rethrown.
				throw new ArgumentException(e.Message);
			}
		}

		/// <summary>
		/// Gets value of index property;
		/// </summary>
		/// <param name="destination">
		/// Array of IIccResponseArrays
		/// </param>
		/// <param name="sourceIndex">
		/// Index from which the Copy will start reading data in the array of Leadtools.ColorConversion.IccResponseArrays
		/// </param>
		/// <param name="destinationIndex">
		/// Index from which Copy will start writing data in the array of IIccResponseArrays
		/// </param>
		/// <param name="length">
		/// Number of items that will be get
		/// </param>
		void IIccResponseArraysIndexProperty.CopyTo(ref IIccResponseArrays[] destination, int sourceIndex, int destinationIndex, int length)
		{
			try
			{
				int destinationJdx = destinationIndex;
				// Iterates over length items; null entries are wrapped, not skipped.
				for(int sourceIdx = sourceIndex; sourceIdx < sourceIndex + length; sourceIdx++)
				{
					// destination must be pre-sized by the caller.
					destination[destinationJdx] = new IccResponseArrays(_IccResponseArr[sourceIdx]);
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
