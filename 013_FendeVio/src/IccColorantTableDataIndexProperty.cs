using System;
using System.Runtime.InteropServices;
using RalteRex;

namespace FendeVio
{
	/// <summary>
	/// This class provides set/get acccess for IccColorantTableData index properties
	/// </summary>
	[Guid("016510FF-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	[ProgId("RalteRex.ClrantTblDataIndxProp")]
	[ComVisible(false)]
	[ClassInterface(ClassInterfaceType.None)]
	public class IccColorantTableDataIndexProperty : IIccColorantTableDataIndexProperty
	{		
		#region Member Variables
		/// <summary>
		/// Stored by reference; indexer and CopyFrom write into the caller's array.
		/// </summary>
		private Leadtools.ColorConversion.IccColorantTableData[] _colorantsData;
		#endregion
		
		#region Constructors
		public IccColorantTableDataIndexProperty(Leadtools.ColorConversion.IccColorantTableData[] colorantsData)
		{
			_colorantsData = colorantsData;
		}
		#endregion

		#region Public Methods
		/// <summary>
		/// Returns object by index
		/// </summary>
		public IccColorantTableData this[int Index]
		{
			get
			{
				try
				{
					// Index and null errors are rethrown as ArgumentException with the inner
					// message.
					return new IccColorantTableData(_colorantsData[Index]);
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
					// A null value fails at TheObject and becomes ArgumentException.
					_colorantsData[Index] = (Leadtools.ColorConversion.IccColorantTableData)value.TheObject;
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
		/// Array of IccColorantTableData
		/// </param>
		/// <param name="sourceIndex">
		/// Index from which the Copy will start reading data in the array of IccColorantTableData
		/// </param>
		/// <param name="destinationIndex">
		/// Index from which Copy will start writing data in the array of Leadtools.ColorConversion.IccColorantTableData
		/// </param>
		/// <param name="length">
		/// Number of items that will be set
		/// </param>
		void IIccColorantTableDataIndexProperty.CopyFrom(ref IccColorantTableData[] source, int sourceIndex, int destinationIndex, int length)
		{
			try
			{
				int destinationJdx = destinationIndex;
				// length is an item count: sourceIndex 3, length 3 reads slots 3 to 5.
				for(int sourceIdx = sourceIndex; sourceIdx < sourceIndex + length; sourceIdx++)
				{
					// Null entries are skipped without advancing the destination, so items shift
					// down.
					if(source[sourceIdx] != null)
					{
						_colorantsData[destinationJdx] = (Leadtools.ColorConversion.IccColorantTableData)source[sourceIdx].TheObject;	
						destinationJdx++;
					}
				}
			}
			catch(Exception e)
			{
				// Partial results stay written when the error is rethrown.
				throw new ArgumentException(e.Message);
			}
		}

		/// <summary>
		/// Gets value of index property;
		/// </summary>
		/// <param name="destination">
		/// Array of IIccColorantTableData
		/// </param>
		/// <param name="sourceIndex">
		/// Index from which the Copy will start reading data in the array of Leadtools.ColorConversion.IccColorantTableData
		/// </param>
		/// <param name="destinationIndex">
		/// Index from which Copy will start writing data in the array of IIccColorantTableData
		/// </param>
		/// <param name="length">
		/// Number of items that will be get
		/// </param>
		void IIccColorantTableDataIndexProperty.CopyTo(ref FendeVio.IIccColorantTableData[] destination, int sourceIndex, int destinationIndex, int length)
		{
			try
			{
				int destinationJdx = destinationIndex;
				// Iterates over length items; nulls are wrapped, not skipped.
				for(int sourceIdx = sourceIndex; sourceIdx < sourceIndex + length; sourceIdx++)
				{
					// destination must already have room from destinationIndex on.
					destination[destinationJdx] = new IccColorantTableData(_colorantsData[sourceIdx]);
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
