using System;
using System.Runtime.InteropServices;
using RalteRex;

namespace FendeVio
{
	/// <summary>
	/// This class provides set/get acccess for IccXyzNumber Index properties
	/// </summary>
	[Guid("016510F7-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	[ClassInterface(ClassInterfaceType.None)]
	[ProgId("RalteRex.XyzNumIndxProp")]
	[ComVisible(false)]
	public class IccXyzNumberIndexProperty : IIccXyzNumberIndexProperty
	{		
		#region Member Variables
		/// <summary>
		/// The caller's array is kept by reference and edited in place.
		/// </summary>
		private Leadtools.ColorConversion.IccXyzNumber[] _IccXyzNum;
		#endregion
		
		#region Constructors
		public IccXyzNumberIndexProperty(Leadtools.ColorConversion.IccXyzNumber[] IccXyzNum)
		{
			_IccXyzNum = IccXyzNum;
		}
		#endregion

		#region Public Methods
		/// <summary>
		/// Returns object by index
		/// </summary>
		public IccXyzNumber this[int Index]
		{
			get
			{
				try
				{
					// Every failure becomes ArgumentException with the original message only.
					return new IccXyzNumber(_IccXyzNum[Index]);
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
					// A null value throws at TheObject, surfacing as ArgumentException.
					_IccXyzNum[Index] = (Leadtools.ColorConversion.IccXyzNumber)value.TheObject;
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
		/// Array of IccXyzNumber
		/// </param>
		/// <param name="sourceIndex">
		/// Index from which the Copy will start reading data in the array of IccXyzNumber
		/// </param>
		/// <param name="destinationIndex">
		/// Index from which Copy will start writing data in the array of Leadtools.ColorConversion.IccXyzNumber
		/// </param>
		/// <param name="length">
		/// Number of items that will be set
		/// </param>
		void IIccXyzNumberIndexProperty.CopyFrom(ref IccXyzNumber[] source, int sourceIndex, int destinationIndex, int length)
		{
			try
			{
				int destinationJdx = destinationIndex;
				// length is the number of source items: sourceIndex 2, length 3 gives slots 2 to 4.
				for(int sourceIdx = sourceIndex; sourceIdx < sourceIndex + length; sourceIdx++)
				{
					// Null entries are skipped without advancing the destination, closing gaps.
					if(source[sourceIdx] != null)
					{
						_IccXyzNum[destinationJdx] = (Leadtools.ColorConversion.IccXyzNumber)source[sourceIdx].TheObject;	
						destinationJdx++;
					}
				}
			}
			catch(Exception e)
			{
				// Items already copied stay in place after a failure.
				throw new ArgumentException(e.Message);
			}
		}

		/// <summary>
		/// Gets value of index property;
		/// </summary>
		/// <param name="destination">
		/// Array of IIccXyzNumber
		/// </param>
		/// <param name="sourceIndex">
		/// Index from which the Copy will start reading data in the array of Leadtools.ColorConversion.IccXyzNumber
		/// </param>
		/// <param name="destinationIndex">
		/// Index from which Copy will start writing data in the array of IIccXyzNumber
		/// </param>
		/// <param name="length">
		/// Number of items that will be get
		/// </param>
		void IIccXyzNumberIndexProperty.CopyTo(ref FendeVio.IIccXyzNumber[] destination, int sourceIndex, int destinationIndex, int length)
		{
			try
			{
				int destinationJdx = destinationIndex;
				// length is the item count; destination must have room from destinationIndex
				// on.
				for(int sourceIdx = sourceIndex; sourceIdx < sourceIndex + length; sourceIdx++)
				{
					// Each slot gets a new wrapper around the library item.
					destination[destinationJdx] = new IccXyzNumber(_IccXyzNum[sourceIdx]);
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
