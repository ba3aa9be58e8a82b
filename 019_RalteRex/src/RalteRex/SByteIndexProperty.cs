/*
 * Presents an sbyte array as an indexed property whose values are exchanged as short, so callers
 * see each element as a 16-bit integer. Reads and CopyTo widen without loss, while writes and
 * CopyFrom narrow with a cast. The array from the constructor is kept by reference, and failures
 * arrive as ArgumentException.
 */
namespace RalteRex
{	
	[System.Runtime.InteropServices.ComVisible(false)]
	[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
	[System.Runtime.InteropServices.Guid("01651219-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	[System.Runtime.InteropServices.ProgId("RalteRex.SByteIndxProp")]
	public class SByteIndexProperty : ISByteIndexProperty
	{
		// private:
		private sbyte[] _sByteData;
		// public:
		#region "Access Functions"

		[System.CLSCompliant(false)]
		public SByteIndexProperty(sbyte[] sByteData)
		{
			_sByteData = sByteData; 
		}
		#endregion
		#region "Class Interface"
		public short this[int Index]
		{
			
			get
			{
				try
				{
					return _sByteData[Index];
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
					// In C#'s default unchecked context narrowing keeps the low 8 bits: 200 is
					// stored as -56 and -129 as 127.
					_sByteData[Index] = (sbyte)value;
				}
				catch (System.Exception Ex)
				{
					throw new System.ArgumentException(Ex.Message);
				}				
			} // set
		
		} // property Item

		#region ISByteIndexProperty Members

		void ISByteIndexProperty.CopyFrom(ref short[] source, int sourceIndex, int destinationIndex, int length)
		{
			try
			{
				// Uses the same narrowing cast per element as the setter; elements written before
				// a failing index stay written.
				for (int i = 0; i < length; i++)
					_sByteData[destinationIndex + i] = (sbyte)source[sourceIndex + i];
			}
			catch (System.Exception Ex)
			{
				throw new System.ArgumentException(Ex.Message);
			}				
		}

		void ISByteIndexProperty.CopyTo(ref short[] destination, int sourceIndex, int destinationIndex, int length)
		{
			try
			{
				// Array.Copy widens each sbyte to short, so -5 arrives as -5.
				System.Array.Copy(_sByteData, sourceIndex, destination, destinationIndex, length);
			}
			catch (System.Exception Ex)
			{
				throw new System.ArgumentException(Ex.Message);
			}				
		}

		#endregion

		#endregion // "Class Interface"
	} // class SByteIndexProperty
}
