/*
 * Wraps a Leadtools DiscreteFourierTransformCommand for COM, forwarding its Fourier transform
 * information, range and flags to one held instance. This assembly's FourierTransformInformation
 * is unwrapped to the Leadtools one on the way in and wrapped again on read. The range is
 * converted with ToRectangle going in and Rectangle.FromRectangle coming out. Ctor replaces the
 * held instance with one built from all three settings.
 */
using System;
using System.Runtime.InteropServices;
using RalteRex;

namespace VALNODEXImageProcessingCoreInterop
{
   
   [
	ComVisible(true),
	ClassInterface(ClassInterfaceType.None),
	Guid("01651171-B1BA-11CE-ABC6-F5B2E79D9E3F"),
	ProgId("VALNODEXImgProcCore.DiscreteFourierTransfCmd")
	]
	public class DiscreteFourierTransformCommand : RalteRex.ObjectSafety
	, IDiscreteFourierTransformCommand
	{
		private Leadtools.ImageProcessing.Core.DiscreteFourierTransformCommand _theObject;
		
		public DiscreteFourierTransformCommand()
		{
         _theObject = new Leadtools.ImageProcessing.Core.DiscreteFourierTransformCommand();
		}

		internal DiscreteFourierTransformCommand(object theObject)
		{
			this._theObject = (Leadtools.ImageProcessing.Core.DiscreteFourierTransformCommand)theObject;
		}

		public virtual object TheObject
		{
			get
			{
				return _theObject;
			}
			internal set
			{
				_theObject = (Leadtools.ImageProcessing.Core.DiscreteFourierTransformCommand)value;
			}
		}

      void IDiscreteFourierTransformCommand.Ctor(FourierTransformInformation fourierTransformInformation,
         Rectangle range,
         DiscreteFourierTransformCommandFlags flags)
      {
         // A null information object is passed to the Leadtools constructor as null, and the
         // previous instance and its settings are discarded.
         _theObject = new Leadtools.ImageProcessing.Core.DiscreteFourierTransformCommand(
            (fourierTransformInformation == null) ? null : (Leadtools.ImageProcessing.Core.FourierTransformInformation) fourierTransformInformation.TheObject,
            range.ToRectangle(), 
            (Leadtools.ImageProcessing.Core.DiscreteFourierTransformCommandFlags)flags);
      }

      FourierTransformInformation IDiscreteFourierTransformCommand.FourierTransformInformation
      {
         get
         {
            // Returns null instead of wrapping a missing object, so callers can test for an unset
            // value.
            if (this._theObject.FourierTransformInformation == null)
               return null;
            else
               return new FourierTransformInformation(this._theObject.FourierTransformInformation);
         }
         set
         {
            // Stores the Leadtools object inside the wrapper, or null when value is null.
            this._theObject.FourierTransformInformation = (value == null) ? null : (Leadtools.ImageProcessing.Core.FourierTransformInformation)value.TheObject;
         }
      }

		Rectangle IDiscreteFourierTransformCommand.Range
		{
			get 
			{
				return Rectangle.FromRectangle(_theObject.Range);
			}
			set 
			{
				// The held range is replaced by the converted copy of value's coordinates.
				_theObject.Range = value.ToRectangle();
			}
		}

		DiscreteFourierTransformCommandFlags IDiscreteFourierTransformCommand.Flags
		{
			get 
			{
				return (VALNODEXImageProcessingCoreInterop.DiscreteFourierTransformCommandFlags)_theObject.Flags;
			}
			set 
			{
				// Combined flag bits cross by numeric value unchanged.
				_theObject.Flags = (Leadtools.ImageProcessing.Core.DiscreteFourierTransformCommandFlags)value;
			}
		}

		String IDiscreteFourierTransformCommand.ToString()
		{
			return _theObject.ToString();
		}

		FendeNo.IRasterCommand IDiscreteFourierTransformCommand.RasterCommand
			{ get { return new FendeNo.RasterCommand( this.TheObject); } }
	}
}
