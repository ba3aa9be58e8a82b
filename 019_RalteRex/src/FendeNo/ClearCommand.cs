/*
 * Wraps a LEADTOOLS ClearCommand for COM callers. The held instance in _theObject is either
 * created by the public constructor or adopted by the internal one. ToString forwards to it, and
 * RasterCommand exposes it through a FendeNo.RasterCommand wrapper.
 */
using System;
using System.Runtime.InteropServices;

namespace FendeNo
{	
	
	[ComVisible(true)]
	[Guid ("0165125E-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	[ProgId("VALNODEXImgProc.ClearCmd")]
	[ClassInterface(ClassInterfaceType.None)]
	public class ClearCommand : RalteRex.ObjectSafety, FendeNo.IClearCommand
{
		#region "Class Interface"
		public virtual object TheObject
		{
			get {return _theObject;}
			// The setter casts, so a value of another type throws InvalidCastException.
			internal set {_theObject = (Leadtools.ImageProcessing.ClearCommand)value;}
		}
		#region private

		private Leadtools.ImageProcessing.ClearCommand _theObject;
        #endregion
		public ClearCommand()
		{
			_theObject = new Leadtools.ImageProcessing.ClearCommand(); 
		}
		internal ClearCommand(object theObject)
		{
			_theObject = (Leadtools.ImageProcessing.ClearCommand)theObject; 
		}

        string FendeNo.IClearCommand.ToString()
        {
            return _theObject.ToString();
        }

        FendeNo.IRasterCommand FendeNo.IClearCommand.RasterCommand
        {
            // Builds a new wrapper on each read and returns null when TheObject is null.
            get
            {
                if (TheObject == null)
                    return null;
                else
                    return new FendeNo.RasterCommand(TheObject);
            }
        }
		#endregion // "Class Interface"
} // class ClearCommand
}
