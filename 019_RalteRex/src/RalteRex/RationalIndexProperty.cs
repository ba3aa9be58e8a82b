/*
 * Presents a RasterMetadataRational array as an indexed property. The indexer reads and writes
 * elements directly, CopyFrom copies a block into the held array, and CopyTo copies a block out
 * into an IRasterMetadataRational array. The held array is the constructor's argument, kept by
 * reference. Failures are rethrown as ArgumentException with only the original message.
 */
namespace RalteRex
{	
	[System.Runtime.InteropServices.ComVisible(false)]
	[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
	[System.Runtime.InteropServices.ProgId("RalteRex.RationalIndxProp")]
	[System.Runtime.InteropServices.Guid("0165121E-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	public class RationalIndexProperty : IRationalIndexProperty
	{
		// private:
		private RasterMetadataRational[] _RationalData;
		// public:
		#region "Access Functions"

		public RationalIndexProperty(RasterMetadataRational[] RationalData)
		{
			_RationalData = RationalData; 
		}
		#endregion
		#region "Class Interface"
		public RasterMetadataRational this[int Index]
		{
			
			get
			{
				try
				{
					return _RationalData[Index];
				}
				catch (System.Exception Ex)
				{
					throw new System.ArgumentException(Ex.Message);
				}				
			} // get
			set
			{
				try
				{
					_RationalData[Index] = value;
				}
				catch (System.Exception Ex)
				{
					throw new System.ArgumentException(Ex.Message);
				}				
			} // set
		
		} // property Item

		#region IRationalIndexProperty Members

		void IRationalIndexProperty.CopyFrom(ref RasterMetadataRational[] source, int sourceIndex, int destinationIndex, int length)
		{
			try
			{
				// Array.Copy validates sourceIndex, destinationIndex and length against both
				// arrays; a null source also fails and is reported as ArgumentException.
				System.Array.Copy(source, sourceIndex, _RationalData, destinationIndex, length);
			}
			catch (System.Exception Ex)
			{
				throw new System.ArgumentException(Ex.Message);
			}				
		}

		void IRationalIndexProperty.CopyTo(ref IRasterMetadataRational[] destination, int sourceIndex, int destinationIndex, int length)
		{
			try
			{
				// Array.Copy stores each element into the interface-typed destination; an element
				// that cannot be stored as IRasterMetadataRational makes the copy throw, reported
				// as ArgumentException.
				System.Array.Copy(_RationalData, sourceIndex, destination, destinationIndex, length);
			}
			catch (System.Exception Ex)
			{
				throw new System.ArgumentException(Ex.Message);
			}				
		}

		#endregion

		#endregion // "Class Interface"
	} // class RationalIndexProperty
}
