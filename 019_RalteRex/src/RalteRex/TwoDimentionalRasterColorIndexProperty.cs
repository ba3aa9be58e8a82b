/*
 * Presents a two-dimensional LEADTOOLS RasterColor array as an indexer taking x and y, exchanging
 * elements as RasterColor wrappers from this namespace. The array from the constructor is kept by
 * reference, so writes change it for its owner.
 */
namespace RalteRex
{	
	[System.Runtime.InteropServices.ComVisible ( false )]
	[System.Runtime.InteropServices.Guid("0165123D-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	[System.Runtime.InteropServices.ProgId("RalteRex.TwoDimentionalRasClrIndxProp")]
	[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
	public class TwoDimentionalRasterColorIndexProperty : ITwoDimentionalRasterColorIndexProperty
	{
		// private:
		private Leadtools.RasterColor[,] _rasterColorData;
		// public:
		#region "Access Functions"

		public TwoDimentionalRasterColorIndexProperty(Leadtools.RasterColor[,] rasterColorData)
		{
			_rasterColorData = rasterColorData; 
		}
		#endregion
		#region "Class Interface"
		public RasterColor this[int x, int y]
		{
			
			get
			{
				try
				{
					// x selects the first dimension and y the second; either out of range raises
					// IndexOutOfRangeException, reported as ArgumentException.
					return new RasterColor(_rasterColorData[x, y]);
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
					// A null value or a TheObject of another type fails here and reaches the
					// caller as ArgumentException.
					_rasterColorData[x, y] = (Leadtools.RasterColor)value.TheObject;
				}
				catch (System.Exception Ex)
				{
					throw new System.ArgumentException(Ex.Message);
				}				
			} // set
		
		} // property Item
		#endregion // "Class Interface"
	} // class TwoDimentionalRasterColorIndexProperty
}
