using System;
using System.Runtime.InteropServices;
using RalteRex;

namespace FendeVio
{
	/// <summary>
	/// This class provides set/get acccess for Icc Response 16 number Index properties
	/// </summary>
	[Guid("016510F5-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	[ComVisible(false)]
	[ClassInterface(ClassInterfaceType.None)]
	[ProgId("RalteRex.Resp16NumIndxProp")]
	public class IccResponse16NumberIndexProperty : IIccResponse16NumberIndexProperty
	{
        #region Member Variables
		/// <summary>
		/// Holds the caller's array itself; the indexer and CopyFrom write into it directly.
		/// </summary>
		private Leadtools.ColorConversion.IccResponse16Number[] _IccResponse16Num;
		#endregion
		
		#region Constructor
		public IccResponse16NumberIndexProperty(Leadtools.ColorConversion.IccResponse16Number[] IccResponse16Num)
		{
			_IccResponse16Num = IccResponse16Num;
		}
		#endregion

		#region Public Methods 
	
		/// <summary>
		/// Returns object by index
		/// </summary>
		public IccResponse16Number this[int Index]
		{
			get
			{
				try
				{
					// Any failure, including an out-of-range index, is rethrown as
					// ArgumentException with the original message only.
					return new IccResponse16Number(_IccResponse16Num[Index]);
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
					// A null value fails at TheObject and reaches the caller as ArgumentException.
					_IccResponse16Num[Index] = (Leadtools.ColorConversion.IccResponse16Number)value.TheObject;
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
		/// Array of IccResponse16Number
		/// </param>
		/// <param name="sourceIndex">
		/// Index from which the Copy will start reading data in the array of IccResponse16Number
		/// </param>
		/// <param name="destinationIndex">
		/// Index from which Copy will start writing data in the array of Leadtools.ColorConversion.IccResponse16Number
		/// </param>
		/// <param name="length">
		/// Number of items that will be set
		/// </param>
		void IIccResponse16NumberIndexProperty.CopyFrom(ref IccResponse16Number[] source, int sourceIndex, int destinationIndex, int length)
		{
			try
			{
				int destinationJdx = destinationIndex;
				// length is an item count: sourceIndex 1, length 4 copies slots 1 to 4.
				for(int sourceIdx = sourceIndex; sourceIdx < sourceIndex + length; sourceIdx++)
				{
					// Null entries are skipped and the destination index holds, so the copied
					// items end up packed together.
					if(source[sourceIdx] != null)
					{
						_IccResponse16Num[destinationJdx] = (Leadtools.ColorConversion.IccResponse16Number)source[sourceIdx].TheObject;	
						destinationJdx++;
					}
				}
			}
			catch(Exception e)
			{
				// Writes made before the failure remain; no rollback.
				throw new ArgumentException(e.Message);
			}
		}

		/// <summary>
		/// Gets value of index property;
		/// </summary>
		/// <param name="destination">
		/// Array of IIccResponse16Number
		/// </param>
		/// <param name="sourceIndex">
		/// Index from which the Copy will start reading data in the array of Leadtools.ColorConversion.IccResponse16Number
		/// </param>
		/// <param name="destinationIndex">
		/// Index from which Copy will start writing data in the array of IIccResponse16Number
		/// </param>
		/// <param name="length">
		/// Number of items that will be get
		/// </param>
		void IIccResponse16NumberIndexProperty.CopyTo(ref FendeVio.IIccResponse16Number[] destination, int sourceIndex, int destinationIndex, int length)
		{
			try
			{
				int destinationJdx = destinationIndex;
				// Loop bound is sourceIndex plus length.
				for(int sourceIdx = sourceIndex; sourceIdx < sourceIndex + length; sourceIdx++)
				{
					// The destination array must already exist with enough room; it is never
					// reallocated.
					destination[destinationJdx] = new IccResponse16Number(_IccResponse16Num[sourceIdx]);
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
