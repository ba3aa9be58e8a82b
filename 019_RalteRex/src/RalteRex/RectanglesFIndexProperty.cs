/*
 * Presents a System.Drawing.RectangleF array as an indexed property whose elements are exchanged
 * as RalteRex.RectangleF objects. Reads build a new RalteRex.RectangleF from the stored value, and
 * writes store the result of ToRectangleF. The array given to the constructor is kept by
 * reference, so writes change the caller's array. Failures arrive as ArgumentException with only
 * the original message.
 */
namespace RalteRex
{	
	[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
	[System.Runtime.InteropServices.Guid("01651320-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	[System.Runtime.InteropServices.ComVisible(false)]
	[System.Runtime.InteropServices.ProgId("RalteRex.RectanglesFIndxProp")]
	public class RectanglesFIndexProperty : IRectanglesFIndexProperty
	{
		// private:
		private System.Drawing.RectangleF[] _rectanglesF;
		// public:
		#region "Access Functions"

		public RectanglesFIndexProperty(System.Drawing.RectangleF[] rectanglesF)
		{
			_rectanglesF = rectanglesF; 
		}
		#endregion
		#region "Class Interface"
		public RectangleF this[int Index]
		{
			
			get
			{
				try
				{
					return new RalteRex.RectangleF(_rectanglesF[Index]);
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
					// A null value fails at ToRectangleF and is reported as ArgumentException.
					_rectanglesF[Index] = value.ToRectangleF();
				}
				catch (System.Exception Ex)
				{
					throw new System.ArgumentException(Ex.Message);
				}				
			} // set
		
		} // property Item

		#region IRectanglesFIndexProperty Members

		void IRectanglesFIndexProperty.CopyFrom(ref RectangleF[] source, int sourceIndex, int destinationIndex, int length)
		{
			try
			{
				int i = destinationIndex;
				// Null entries are skipped and i moves only on copied ones: with length 4 and one
				// null inside the range, three rectangles fill destinationIndex through
				// destinationIndex + 2.
				for (int j = sourceIndex; j < sourceIndex + length; j++)
				{
					if (source[j] != null)
					{
						_rectanglesF[i] = source[j].ToRectangleF();
						i++;
					}
				}
			}
			catch (System.Exception Ex)
			{
				throw new System.ArgumentException(Ex.Message);
			}				
		}

		void IRectanglesFIndexProperty.CopyTo(ref IRectangleF[] destination, int sourceIndex, int destinationIndex, int length)
		{
			try
			{
				try
				{
					int i = destinationIndex;
					// Every slot in the range gets a new wrapper, and entries written before a
					// failing index stay in destination.
					for (int j = sourceIndex; j < sourceIndex + length; j++)
					{
						destination[i] = new RalteRex.RectangleF(_rectanglesF[j]);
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
	} // class RectanglesFIndexProperty
}
