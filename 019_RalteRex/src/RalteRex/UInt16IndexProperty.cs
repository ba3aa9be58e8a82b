/*
 * Presents a ushort array as an indexed property whose values are exchanged as long. Reads and
 * CopyTo widen without loss, while writes and CopyFrom narrow with a cast into the array given to
 * the constructor, which is kept by reference. Failures arrive as ArgumentException with only the
 * original message.
 */
namespace RalteRex
{	
	[System.Runtime.InteropServices.ProgId("RalteRex.UInt16IndxProp")]
	[System.Runtime.InteropServices.Guid("0165121B-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
	[System.Runtime.InteropServices.ComVisible(false)]
	public class UInt16IndexProperty : IUInt16IndexProperty
	{
		// private:
		private ushort[] _UInt16Data;
		// public:
		#region "Access Functions"

		[System.CLSCompliant ( false )]
		public UInt16IndexProperty(ushort[] UInt16Data)
		{
			_UInt16Data = UInt16Data; 
		}
		#endregion
		#region "Class Interface"
		public long this[int Index]
		{
			
			get
			{
				try
				{
					return _UInt16Data[Index];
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
					// In C#'s default unchecked context the cast keeps the low 16 bits: 70000 is
					// stored as 4464 and -1 as 65535.
					_UInt16Data[Index] = (ushort)value;
				}
				catch (System.Exception Ex)
				{
					throw new System.ArgumentException(Ex.Message);
				}				
			} // set
		
		} // property Item

		#region IUInt16IndexProperty Members

		void IUInt16IndexProperty.CopyFrom(ref long[] source, int sourceIndex, int destinationIndex, int length)
		{
			try
			{
				// Each element goes through the same narrowing cast as the setter; elements
				// written before a failing index remain written.
				for (int i = 0; i < length; i++)
					_UInt16Data[destinationIndex + i] = (ushort)source[sourceIndex + i];
			}
			catch (System.Exception Ex)
			{
				throw new System.ArgumentException(Ex.Message);
			}				
		}

		void IUInt16IndexProperty.CopyTo(ref long[] destination, int sourceIndex, int destinationIndex, int length)
		{
			try
			{
				// Array.Copy widens each ushort to long, so 65535 arrives unchanged.
				System.Array.Copy(_UInt16Data, sourceIndex, destination, destinationIndex, length);
			}
			catch (System.Exception Ex)
			{
				throw new System.ArgumentException(Ex.Message);
			}				
		}

		#endregion

		#endregion // "Class Interface"
	} // class UInt16IndexProperty
}
