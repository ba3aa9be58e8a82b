/*
 * Wraps a LEADTOOLS ClearNegativePixelsCommand for COM callers in the same way as the other
 * command wrappers: it holds one instance, ToString forwards to it, and RasterCommand gives a view
 * built from TheObject.
 */
using System;
using System.Runtime.InteropServices;

namespace FendeNo
{	
	[ClassInterface(ClassInterfaceType.None)]
	[Guid ("0165125F-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	[ComVisible(true)]
	[ProgId("VALNODEXImgProc.ClearNegativePixelsCmd")]
	public class ClearNegativePixelsCommand : RalteRex.ObjectSafety, FendeNo.IClearNegativePixelsCommand
    {
		#region "Class Interface"
		public virtual object TheObject
		{
			get {return _theObject;}
			// Only a Leadtools ClearNegativePixelsCommand passes this cast; null is accepted and
			// makes RasterCommand return null.
			internal set {_theObject = (Leadtools.ImageProcessing.ClearNegativePixelsCommand)value;}
		}
		#region private

		private Leadtools.ImageProcessing.ClearNegativePixelsCommand _theObject;
        #endregion
		public ClearNegativePixelsCommand()
		{
			_theObject = new Leadtools.ImageProcessing.ClearNegativePixelsCommand(); 
		}
		/// <summary>
		/// Shares the given object instead of creating one; a wrong type throws
		/// InvalidCastException at construction.
		/// </summary>
		internal ClearNegativePixelsCommand(object theObject)
		{
			_theObject = (Leadtools.ImageProcessing.ClearNegativePixelsCommand)theObject; 
		}
        string FendeNo.IClearNegativePixelsCommand.ToString()
        {
            return _theObject.ToString();
        }

        FendeNo.IRasterCommand FendeNo.IClearNegativePixelsCommand.RasterCommand
        {
            get
            {
                if (TheObject == null)
                    return null;
                else
                    return new FendeNo.RasterCommand(TheObject);
            }
        }
		#endregion // "Class Interface"
} // class ClearNegativePixelsCommand
}
