/*
 * Presents a uint array as an indexed property whose values are exchanged as long, which holds the
 * full uint range. Reads and CopyTo widen without loss, while writes and CopyFrom narrow with a
 * cast into the constructor's array, kept by reference. Failures arrive as ArgumentException
 * carrying only the original message.
 */
namespace RalteRex
{	
	[System.Runtime.InteropServices.ComVisible(false)]
	[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
	[System.Runtime.InteropServices.Guid("0165121A-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	[System.Runtime.InteropServices.ProgId("RalteRex.UInt32IndxProp")]
	public class UInt32IndexProperty : IUInt32IndexProperty
	{
		// private:
		private uint[] _UInt32Data;
		// public:
		#region "Access Functions"

		[System.CLSCompliant ( false )]
		public UInt32IndexProperty(uint[] UInt32Data)
		{
			_UInt32Data = UInt32Data; 
		}
		#endregion
		#region "Class Interface"
		public long this[int Index]
		{
			
			get
			{
				try
				{
					return _UInt32Data[Index];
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
					// In C#'s default unchecked context the cast keeps the low 32 bits: 4294967296
					// is stored as 0 and -1 as 4294967295.
					_UInt32Data[Index] = (uint)value;
				}
				catch (System.Exception Ex)
				{
					throw new System.ArgumentException(Ex.Message);
				}				
			} // set
		
		} // property Item

		#region IUInt32IndexProperty Members

		void IUInt32IndexProperty.CopyFrom(ref long[] source, int sourceIndex, int destinationIndex, int length)
		{
			try
			{
				// Uses the same narrowing cast per element as the setter; elements written before
				// a failing index stay written.
				for (int i = 0; i < length; i++)
					_UInt32Data[destinationIndex + i] = (uint)source[sourceIndex + i];
			}
			catch (System.Exception Ex)
			{
				throw new System.ArgumentException(Ex.Message);
			}				
		}

		void IUInt32IndexProperty.CopyTo(ref long[] destination, int sourceIndex, int destinationIndex, int length)
		{
			try
			{
				// Array.Copy widens each uint to long, so 4294967295 arrives unchanged.
				System.Array.Copy(_UInt32Data, sourceIndex, destination, destinationIndex, length);
			}
			catch (System.Exception Ex)
			{
				throw new System.ArgumentException(Ex.Message);
			}				
		}

		#endregion

		#endregion // "Class Interface"
	} // class UInt32IndexProperty
}
