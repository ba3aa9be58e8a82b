/*
 * Presents a short array as an indexed property for IInt16IndexProperty callers. Element access
 * and block copies work directly on the array given to the constructor, which is kept by
 * reference. Any failure is rethrown as ArgumentException carrying only the original message.
 */
namespace RalteRex
{	
	[System.Runtime.InteropServices.ComVisible(false)]
	[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
	[System.Runtime.InteropServices.Guid("0165121C-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	[System.Runtime.InteropServices.ProgId("RalteRex.Int16IndxProp")]
	public class Int16IndexProperty : IInt16IndexProperty
	{
		// private:
		private short[] _Int16Data;
		// public:
		#region "Access Functions"

		public Int16IndexProperty(short[] Int16Data)
		{
			_Int16Data = Int16Data; 
		}
		#endregion
		#region "Class Interface"
		public short this[int Index]
		{
			
			get
			{
				try
				{
					// A negative Index, or one at or past the array length, raises
					// IndexOutOfRangeException, which is reported to the caller as
					// ArgumentException.
					return _Int16Data[Index];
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
					_Int16Data[Index] = value;
				}
				catch (System.Exception Ex)
				{
					throw new System.ArgumentException(Ex.Message);
				}				
			} // set
		
		} // property Item

		#region IInt16IndexProperty Members

		void IInt16IndexProperty.CopyFrom(ref short[] source, int sourceIndex, int destinationIndex, int length)
		{
			try
			{
				System.Array.Copy(source, sourceIndex, _Int16Data, destinationIndex, length);
			}
			catch (System.Exception Ex)
			{
				throw new System.ArgumentException(Ex.Message);
			}				
		}

		void IInt16IndexProperty.CopyTo(ref short[] destination, int sourceIndex, int destinationIndex, int length)
		{
			try
			{
				// Copies length shorts from sourceIndex of the held array into destination at
				// destinationIndex; the ref parameter is never reassigned, so only the contents of
				// the caller's array change.
				System.Array.Copy(_Int16Data, sourceIndex, destination, destinationIndex, length);
			}
			catch (System.Exception Ex)
			{
				throw new System.ArgumentException(Ex.Message);
			}				
		}

		#endregion

		#endregion // "Class Interface"
	} // class Int16IndexProperty
}
