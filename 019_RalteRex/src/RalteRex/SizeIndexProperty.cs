/*
 * Presents a System.Drawing.Size array as an indexed property whose elements are returned as
 * RalteRex.Size objects behind ISize. The indexer can only read; changes go through CopyFrom,
 * which stores ToSize of each non-null source entry into the array given to the constructor, kept
 * by reference. CopyTo fills an ISize array with new wrappers. Failures arrive as
 * ArgumentException carrying only the original message.
 */
namespace RalteRex
{	
	[System.Runtime.InteropServices.Guid("01651223-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	[System.Runtime.InteropServices.ProgId("RalteRex.SizeIndxProp")]
	[System.Runtime.InteropServices.ComVisible(false)]
	[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
	public class SizeIndexProperty : ISizeIndexProperty
	{
		// private:
		private System.Drawing.Size[] _sizeData;
		// public:
		#region "Access Functions"

		public SizeIndexProperty(System.Drawing.Size[] sizeData)
		{
			_sizeData = sizeData; 
		}
		#endregion
		#region "Class Interface"
		public ISize this[int Index]
		{
			
			get
			{
				try
				{
					return new RalteRex.Size(_sizeData[Index]);
				}
				catch (System.Exception Ex)
				{
					throw new System.ArgumentException(Ex.Message);
				}				
			} // get
		} // property Item

		#region ISizeIndexProperty Members

		void ISizeIndexProperty.CopyFrom(ref Size[] source, int sourceIndex, int destinationIndex, int length)
		{
			try
			{
				int i = destinationIndex;
				// i moves only when an entry is copied, so null entries in source leave no gap:
				// source [s, null] with length 2 writes only destinationIndex.
				for (int j = sourceIndex; j < sourceIndex + length; j++)
				{
					if (source[j] != null)
					{
						_sizeData[i] = source[j].ToSize();
						i++;
					}
				}
			}
			catch (System.Exception Ex)
			{
				throw new System.ArgumentException(Ex.Message);
			}				
		}

		void ISizeIndexProperty.CopyTo(ref ISize[] destination, int sourceIndex, int destinationIndex, int length)
		{
			try
			{
				try
				{
					int i = destinationIndex;
					for (int j = sourceIndex; j < sourceIndex + length; j++)
					{
						// Each element is wrapped in a new RalteRex.Size; slots filled before a
						// failing index stay filled.
						destination[i] = new RalteRex.Size(_sizeData[j]);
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
	} // class SizeIndexProperty
}
