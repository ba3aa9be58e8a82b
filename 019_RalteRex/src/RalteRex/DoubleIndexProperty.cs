/*
 * Presents a double array as an indexed property for IDoubleIndexProperty callers. Reads, writes
 * and block copies go straight to the array passed to the constructor, which is kept by reference
 * rather than copied. Any failure, such as an index outside the array or a null array, is rethrown
 * as ArgumentException with only the original message.
 */
namespace RalteRex
{	
	[System.Runtime.InteropServices.ComVisible(false)]
	[System.Runtime.InteropServices.ProgId("RalteRex.DoubleIndxProp")]
	[System.Runtime.InteropServices.Guid("0165121F-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
	public class DoubleIndexProperty : IDoubleIndexProperty
	{
		// private:
		private double[] _DoubleData;
		// public:
		#region "Access Functions"

		public DoubleIndexProperty(double[] DoubleData)
		{
			_DoubleData = DoubleData; 
		}
		#endregion
		#region "Class Interface"
		public double this[int Index]
		{
			
			get
			{
				try
				{
					return _DoubleData[Index];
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
					_DoubleData[Index] = value;
				}
				catch (System.Exception Ex)
				{
					throw new System.ArgumentException(Ex.Message);
				}				
			} // set
		
		} // property Item

		#region IDoubleIndexProperty Members

		void IDoubleIndexProperty.CopyFrom(ref double[] source, int sourceIndex, int destinationIndex, int length)
		{
			try
			{
				// Array.Copy checks both ranges before writing: copying length 3 from sourceIndex
				// 8 of a 10-element source changes nothing, and the failure surfaces as
				// ArgumentException.
				System.Array.Copy(source, sourceIndex, _DoubleData, destinationIndex, length);
			}
			catch (System.Exception Ex)
			{
				throw new System.ArgumentException(Ex.Message);
			}				
		}

		void IDoubleIndexProperty.CopyTo(ref double[] destination, int sourceIndex, int destinationIndex, int length)
		{
			try
			{
				System.Array.Copy(_DoubleData, sourceIndex, destination, destinationIndex, length);
			}
			catch (System.Exception Ex)
			{
				throw new System.ArgumentException(Ex.Message);
			}				
		}

		#endregion

		#endregion // "Class Interface"
	} // class DoubleIndexProperty
}
