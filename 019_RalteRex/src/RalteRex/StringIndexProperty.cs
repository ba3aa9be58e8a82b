/*
 * Presents a string array as an indexed property for IStringIndexProperty callers. Reads, writes
 * and block copies work directly on the array passed to the constructor, which is stored by
 * reference rather than copied. Any failure is rethrown as ArgumentException with only the
 * original message.
 */
namespace RalteRex
{	
	[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
	[System.Runtime.InteropServices.Guid("01651228-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	[System.Runtime.InteropServices.ProgId("RalteRex.StrIndxProp")]
	[System.Runtime.InteropServices.ComVisible(false)]
	public class StringIndexProperty : IStringIndexProperty
	{
		// private:
		private string[] _stringData;
		// public:
		#region "Access Functions"

		public StringIndexProperty(string[] stringData)
		{
			_stringData = stringData; 
		}
		#endregion
		#region "Class Interface"
		public string this[int Index]
		{
			
			get
			{
				try
				{
					return _stringData[Index]; 
				}
				catch (System.Exception ex)
				{
					throw new System.ArgumentException(ex.Message);
				}				
			} // get
			set
			{
				try
				{
					// The value is stored as given, so null is accepted.
					_stringData[Index] = value; 
				}
				catch (System.Exception ex)
				{
					throw new System.ArgumentException(ex.Message);
				}				
			} // set
		
		} // property Item

		#region IStringIndexProperty Members

		void IStringIndexProperty.CopyFrom(ref string[] source, int sourceIndex, int destinationIndex, int length)
		{
			try
			{
				// Array.Copy copies the string references, and it validates both ranges before
				// writing, so an out-of-range request changes nothing.
				System.Array.Copy(source, sourceIndex, _stringData, destinationIndex, length);
			}
			catch (System.Exception ex)
			{
				throw new System.ArgumentException(ex.Message);
			}				
		}

		void IStringIndexProperty.CopyTo(ref string[] destination, int sourceIndex, int destinationIndex, int length)
		{
			try
			{
				System.Array.Copy(_stringData, sourceIndex, destination, destinationIndex, length);
			}
			catch (System.Exception ex)
			{
				throw new System.ArgumentException(ex.Message);
			}				
		}

		#endregion

		#endregion // "Class Interface"
	} // class StringIndexProperty
}
