/*
 * Presents a System.Drawing.Rectangle array as an indexed property whose elements are exchanged as
 * RalteRex.Rectangle objects. Reads wrap the stored value in a new object, and writes and CopyFrom
 * convert back with ToRectangle into the array given to the constructor, which is kept by
 * reference. Failures arrive as ArgumentException carrying only the original message.
 */
namespace RalteRex
{	
	[System.Runtime.InteropServices.ComVisible(false)]
	[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
	[System.Runtime.InteropServices.Guid("0165131F-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	[System.Runtime.InteropServices.ProgId("RalteRex.RectanglesIndxProp")]
	public class RectanglesIndexProperty : IRectanglesIndexProperty
	{
		// private:
		private System.Drawing.Rectangle[] _rectangles;
		// public:
		#region "Access Functions"

		public RectanglesIndexProperty(System.Drawing.Rectangle[] rectangles)
		{
			_rectangles = rectangles; 
		}
		#endregion
		#region "Class Interface"
		public Rectangle this[int Index]
		{
			
			get
			{
				try
				{
					// System.Drawing.Rectangle is a value type, so the new wrapper receives a
					// copy, and edits to it do not reach the array.
					return new RalteRex.Rectangle(_rectangles[Index]);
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
					_rectangles[Index] = value.ToRectangle();
				}
				catch (System.Exception Ex)
				{
					throw new System.ArgumentException(Ex.Message);
				}				
			} // set
		
		} // property Item

		#region IRectanglesIndexProperty Members

		void IRectanglesIndexProperty.CopyFrom(ref Rectangle[] source, int sourceIndex, int destinationIndex, int length)
		{
			try
			{
				int i = destinationIndex;
				// Null entries leave no gap because i advances only on a copy: source [r, null, s]
				// with length 3 fills destinationIndex and destinationIndex + 1.
				for (int j = sourceIndex; j < sourceIndex + length; j++)
				{
					if (source[j] != null)
					{
						_rectangles[i] = source[j].ToRectangle();
						i++;
					}
				}
			}
			catch (System.Exception Ex)
			{
				throw new System.ArgumentException(Ex.Message);
			}				
		}

		void IRectanglesIndexProperty.CopyTo(ref IRectangle[] destination, int sourceIndex, int destinationIndex, int length)
		{
			try
			{
				try
				{
					int i = destinationIndex;
					// Each slot in the range receives a new wrapper; entries written before a
					// failing index remain in destination.
					for (int j = sourceIndex; j < sourceIndex + length; j++)
					{
						destination[i] = new RalteRex.Rectangle(_rectangles[j]);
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
	} // class RectanglesIndexProperty
}
