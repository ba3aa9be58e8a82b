/*
 * Presents an array of LEADTOOLS RasterCommand objects as an indexed property whose elements
 * travel as FendeNo.RasterCommand wrappers. Reads wrap the stored command in a new wrapper, while
 * writes and CopyFrom unwrap TheObject. The array from the constructor is stored by reference, so
 * all writes land in the caller's array. Failures surface as ArgumentException with only the
 * original message.
 */
namespace RalteRex
{	
	[System.Runtime.InteropServices.ComVisible ( false )]
	[System.Runtime.InteropServices.Guid("01651218-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	[System.Runtime.InteropServices.ProgId("RalteRex.RasCmdIndxProp")]
	[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
	public class RasterCommandIndexProperty : IRasterCommandIndexProperty
	{
		// private:
		private Leadtools.ImageProcessing.RasterCommand[] _rasterCommands;
		// public:
		#region "Access Functions"

		public RasterCommandIndexProperty(Leadtools.ImageProcessing.RasterCommand[] rasterCommands)
		{
			_rasterCommands = rasterCommands; 
		}
		#endregion
		#region "Class Interface"
		public FendeNo.RasterCommand this[int Index]
		{
			
			get
			{
				try
				{
					// Nothing checks for null here, so an empty slot is passed to the wrapper
					// constructor as null.
					return new FendeNo.RasterCommand(_rasterCommands[Index]);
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
					// Assigning null clears the slot; a wrapper whose TheObject is not a Leadtools
					// RasterCommand fails the cast.
					_rasterCommands[Index] = value == null ? null : (Leadtools.ImageProcessing.RasterCommand)value.TheObject;
				}
				catch (System.Exception Ex)
				{
					throw new System.ArgumentException(Ex.Message);
				}				
			} // set
		
		} // property Item

		#region IRasterCommandIndexProperty Members

		void IRasterCommandIndexProperty.CopyFrom(ref FendeNo.RasterCommand[] source, int sourceIndex, int destinationIndex, int length)
		{
			try
			{
				int i = destinationIndex;
				// Null wrappers in source are skipped without advancing i, so the copied commands
				// are packed together starting at destinationIndex.
				for (int j = sourceIndex; j < sourceIndex + length; j++)
				{
					if (source[j] != null)
					{
						_rasterCommands[i] = (Leadtools.ImageProcessing.RasterCommand)source[j].TheObject;
						i++;
					}
				}
			}
			catch (System.Exception Ex)
			{
				throw new System.ArgumentException(Ex.Message);
			}				
		}

		void IRasterCommandIndexProperty.CopyTo(ref FendeNo.IRasterCommand[] destination, int sourceIndex, int destinationIndex, int length)
		{
			try
			{
				// The outer handler catches the inner ArgumentException and throws a new one with
				// the same message, so the caller still sees a single ArgumentException.
				try
				{
					int i = destinationIndex;
					for (int j = sourceIndex; j < sourceIndex + length; j++)
					{
						destination[i] = new FendeNo.RasterCommand(_rasterCommands[j]);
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
	} // class RasterCommandIndexProperty
}
