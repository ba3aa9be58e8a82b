/*
 * Exposes a LEADTOOLS ChangeViewPerspectiveCommand to COM callers by holding one instance in
 * _theObject and forwarding each interface member to it. A client creates the wrapper with the
 * public constructor, may rebuild the held command through Ctor, and then sets ViewPerspective and
 * InPlace. After that it can read DestinationImage, or take a RasterCommand view of the same held
 * object. Values cross between the RalteRex and Leadtools types by plain casts, and by new wrapper
 * objects built on each read.
 */
using System;
using System.Runtime.InteropServices;

namespace FendeNo
{	

    [ProgId("VALNODEXImgProc.ChngViewPerspectiveCmd")]
	[ComVisible(true)]
	[Guid ("0165125D-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	[ClassInterface(ClassInterfaceType.None)]
	public class ChangeViewPerspectiveCommand : RalteRex.ObjectSafety, FendeNo.IChangeViewPerspectiveCommand
{
		#region "Class Interface"
		public virtual object TheObject
		{
			get {return _theObject;}
			// The setter casts, so assigning anything other than a Leadtools
			// ChangeViewPerspectiveCommand throws InvalidCastException; null passes the cast and
			// leaves the wrapper holding nothing.
			internal set {_theObject = (Leadtools.ImageProcessing.ChangeViewPerspectiveCommand)value;}
		}
		#region private

		private Leadtools.ImageProcessing.ChangeViewPerspectiveCommand _theObject;
        #endregion
        
		public ChangeViewPerspectiveCommand()
		{
			_theObject = new Leadtools.ImageProcessing.ChangeViewPerspectiveCommand(); 
		}
		/// <summary>
		/// Adopts an existing Leadtools command instead of creating one, so the wrapper and the
		/// code that built that object work on one instance.
		/// </summary>
		internal ChangeViewPerspectiveCommand(object theObject)
		{
			_theObject = (Leadtools.ImageProcessing.ChangeViewPerspectiveCommand)theObject; 
		}
		#region "Access Functions"

		void FendeNo.IChangeViewPerspectiveCommand.Ctor(bool inPlace, RalteRex.RasterViewPerspective viewPerspective)
		{
			// Replaces the held command with a new one, discarding any ViewPerspective or InPlace
			// values set earlier; the perspective value is cast straight across between the two
			// RasterViewPerspective types.
			_theObject = new Leadtools.ImageProcessing.ChangeViewPerspectiveCommand(inPlace, (Leadtools.RasterViewPerspective)viewPerspective);
		}

		RalteRex.RasterViewPerspective FendeNo.IChangeViewPerspectiveCommand.ViewPerspective
		{

			get { return (RalteRex.RasterViewPerspective)_theObject.ViewPerspective; }
			set { _theObject.ViewPerspective = (Leadtools.RasterViewPerspective)value; }
		}
		bool FendeNo.IChangeViewPerspectiveCommand.InPlace
		{

			get { return _theObject.InPlace; }
			set { _theObject.InPlace = value; }
		}
        RalteRex.RasterImage FendeNo.IChangeViewPerspectiveCommand.DestinationImage
		{
			get 
            {
                // Returns null when no destination image exists; otherwise a fresh
                // RalteRex.RasterImage wrapper is built on every read.
                if (_theObject.DestinationImage == null)
					return null;
				return new RalteRex.RasterImage(_theObject.DestinationImage); 
			}
		}
		
        string FendeNo.IChangeViewPerspectiveCommand.ToString()
        {
            return _theObject.ToString();
        }

        FendeNo.IRasterCommand FendeNo.IChangeViewPerspectiveCommand.RasterCommand
        {
            get
            {
                // Goes through the virtual TheObject, so an override of TheObject decides what the
                // wrapper is built over; a null object gives null.
                if (TheObject == null)
                    return null;
                else
                    return new FendeNo.RasterCommand(TheObject);
            }
        }


		#endregion // "Access Functions"
		#endregion // "Class Interface"
} // class ChangeViewPerspectiveCommand
}
