/*
 * Presents a System.DateTime array as an indexed property whose elements are read and written as
 * RalteRex.DateTime wrappers. The array passed to the constructor is stored by reference, so each
 * write through the indexer or CopyFrom changes the caller's array. Any failure in the indexer or
 * the copy methods reaches the caller as an ArgumentException that carries only the original
 * message.
 */
namespace RalteRex
{	
	[System.Runtime.InteropServices.ComVisible(false)]
	[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
	[System.Runtime.InteropServices.ProgId("RalteRex.DateTimeIndxProp")]
	[System.Runtime.InteropServices.Guid("01651376-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	public class DateTimeIndexProperty : IDateTimeIndexProperty
	{
		// private:
		private System.DateTime[] _dateTime;
		// public:
		#region "Access Functions"

		public DateTimeIndexProperty(System.DateTime[] dateTime)
		{
			_dateTime = dateTime; 
		}
		#endregion
		#region "Class Interface"
		public DateTime this[int Index]
		{
			
			get
			{
				try
				{
					// System.DateTime is a value type, so each read builds a new wrapper over a
					// copy, and changing the returned object does not change the array.
					return new DateTime(_dateTime[Index]);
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
					// A null value fails here with NullReferenceException, which the catch turns
					// into ArgumentException.
					_dateTime[Index] = (System.DateTime)value.TheObject;
				}
				catch (System.Exception Ex)
				{
					throw new System.ArgumentException(Ex.Message);
				}				
			} // set
		
		} // property Item

		#region IDateTimeIndexProperty Members

		void IDateTimeIndexProperty.CopyFrom(ref DateTime[] source, int sourceIndex, int destinationIndex, int length)
		{
			try
			{
				int i = destinationIndex;
				// Null source entries are skipped and i advances only on copied ones: source [a,
				// null, b] from 0, with destinationIndex 5 and length 3, writes a at 5 and b at 6
				// and leaves 7 untouched.
				for (int j = sourceIndex; j < sourceIndex + length; j++)
				{
					if (source[j] != null)
					{
						_dateTime[i] = (System.DateTime)source[j].TheObject;
						i++;
					}
				}
			}
			catch (System.Exception Ex)
			{
				throw new System.ArgumentException(Ex.Message);
			}				
		}

		void IDateTimeIndexProperty.CopyTo(ref IDateTime[] destination, int sourceIndex, int destinationIndex, int length)
		{
			try
			{
				try
				{
					int i = destinationIndex;
					for (int j = sourceIndex; j < sourceIndex + length; j++)
					{
						destination[i] = new RalteRex.DateTime(_dateTime[j]);
						i++;
					}
				}
				catch (System.Exception Ex)
				{
					throw new System.ArgumentException(Ex.Message);
				}				
			}
			catch (System.Exception Ex)
			{
				throw new System.ArgumentException(Ex.Message);
			}				
		}

		#endregion

		#endregion // "Class Interface"
	} // class DateTimeIndexProperty
}
