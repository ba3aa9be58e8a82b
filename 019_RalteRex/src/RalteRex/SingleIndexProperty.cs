/*
 * Presents a float array as an indexed property for ISingleIndexProperty callers. Reads, writes
 * and block copies act directly on the array given to the constructor, which is kept by reference,
 * so the owner sees each change. Any failure is rethrown as ArgumentException carrying only the
 * original message.
 */
namespace RalteRex
{	
	[System.Runtime.InteropServices.ComVisible(false)]
	[System.Runtime.InteropServices.ProgId("RalteRex.SingleIndxProp")]
	[System.Runtime.InteropServices.Guid("01651220-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
	public class SingleIndexProperty : ISingleIndexProperty
	{
		// private:
		private float[] _SingleData;
		// public:
		#region "Access Functions"

		public SingleIndexProperty(float[] SingleData)
		{
			_SingleData = SingleData; 
		}
		#endregion
		#region "Class Interface"
		public float this[int Index]
		{
			
			get
			{
				try
				{
					// An Index outside 0 to length - 1 raises IndexOutOfRangeException, reported
					// as ArgumentException.
					return _SingleData[Index];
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
					_SingleData[Index] = value;
				}
				catch (System.Exception Ex)
				{
					throw new System.ArgumentException(Ex.Message);
				}				
			} // set
		
		} // property Item

		#region ISingleIndexProperty Members

		void ISingleIndexProperty.CopyFrom(ref float[] source, int sourceIndex, int destinationIndex, int length)
		{
			try
			{
				System.Array.Copy(source, sourceIndex, _SingleData, destinationIndex, length);
			}
			catch (System.Exception Ex)
			{
				throw new System.ArgumentException(Ex.Message);
			}				
		}

		void ISingleIndexProperty.CopyTo(ref float[] destination, int sourceIndex, int destinationIndex, int length)
		{
			try
			{
				// Array.Copy checks both ranges first, so an out-of-range request writes nothing
				// before it throws.
				System.Array.Copy(_SingleData, sourceIndex, destination, destinationIndex, length);
			}
			catch (System.Exception Ex)
			{
				throw new System.ArgumentException(Ex.Message);
			}				
		}

		#endregion

		#endregion // "Class Interface"
	} // class SingleIndexProperty
}
