/*
 * Presents a RasterMetadataURational array as an indexed property. The indexer reads and writes
 * elements directly, CopyFrom copies a block into the held array, and CopyTo copies a block out
 * into an IRasterMetadataURational array. The array from the constructor is kept by reference, so
 * writes reach its owner. Failures are rethrown as ArgumentException with only the original
 * message.
 */
namespace RalteRex
{	
	[System.Runtime.InteropServices.ProgId("RalteRex.URationalIndxProp")]
	[System.Runtime.InteropServices.Guid("0165121D-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	[System.Runtime.InteropServices.ComVisible ( false )]
	[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
	public class URationalIndexProperty : IURationalIndexProperty
	{
		// private:
		private RasterMetadataURational[] _URationalData;
		// public:
		#region "Access Functions"

		public URationalIndexProperty(RasterMetadataURational[] URationalData)
		{
			_URationalData = URationalData; 
		}
		#endregion
		#region "Class Interface"
		public RasterMetadataURational this[int Index]
		{
			
			get
			{
				try
				{
					return _URationalData[Index];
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
					_URationalData[Index] = value;
				}
				catch (System.Exception Ex)
				{
					throw new System.ArgumentException(Ex.Message);
				}				
			} // set
		
		} // property Item

		#region IURationalIndexProperty Members

		void IURationalIndexProperty.CopyFrom(ref RasterMetadataURational[] source, int sourceIndex, int destinationIndex, int length)
		{
			try
			{
				// Array.Copy validates the ranges against both arrays before copying; a null
				// source or bad range surfaces as ArgumentException.
				System.Array.Copy(source, sourceIndex, _URationalData, destinationIndex, length);
			}
			catch (System.Exception Ex)
			{
				throw new System.ArgumentException(Ex.Message);
			}				
		}

		void IURationalIndexProperty.CopyTo(ref IRasterMetadataURational[] destination, int sourceIndex, int destinationIndex, int length)
		{
			try
			{
				// Each element is stored into the interface-typed destination; one that cannot be
				// stored as IRasterMetadataURational makes Array.Copy throw, reported as
				// ArgumentException.
				System.Array.Copy(_URationalData, sourceIndex, destination, destinationIndex, length);
			}
			catch (System.Exception Ex)
			{
				throw new System.ArgumentException(Ex.Message);
			}				
		}

		#endregion

		#endregion // "Class Interface"
	} // class URationalIndexProperty
}
