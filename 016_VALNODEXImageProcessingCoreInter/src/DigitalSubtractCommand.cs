/*
 * Wraps a Leadtools DigitalSubtractCommand for COM, holding one instance whose mask image and
 * flags are forwarded in both directions. Images cross the boundary by unwrapping a
 * RalteRex.RasterImage to its Leadtools image and wrapping it again on read. Null passes through
 * as null on both sides. Ctor replaces the instance with one built from a mask image and flags.
 */
using System;
using System.Runtime.InteropServices;
using RalteRex;

namespace VALNODEXImageProcessingCoreInterop
{
	[
	ComVisible(true),
	ClassInterface(ClassInterfaceType.None),
	Guid("01651170-B1BA-11CE-ABC6-F5B2E79D9E3F"),
	ProgId("VALNODEXImgProcCore.DigitalSubtractCmd")
	]
	public class DigitalSubtractCommand : RalteRex.ObjectSafety
   , IDigitalSubtractCommand
	{
      private Leadtools.ImageProcessing.Core.DigitalSubtractCommand _theObject;
		
		public DigitalSubtractCommand( )
		{
         _theObject = new Leadtools.ImageProcessing.Core.DigitalSubtractCommand( );
		}

		internal DigitalSubtractCommand(object theObject)
		{
         _theObject = (Leadtools.ImageProcessing.Core.DigitalSubtractCommand)theObject;
		}

		public virtual object TheObject
		{
			get
			{
				return _theObject;
			}
			internal set
			{
            _theObject = (Leadtools.ImageProcessing.Core.DigitalSubtractCommand)value;
			}
		}


		void IDigitalSubtractCommand.Ctor(RalteRex.RasterImage maskImage, DigitalSubtractCommandFlags flags)
		{
         // A null mask is handed to the Leadtools constructor as null instead of being unwrapped;
         // settings on the replaced instance are lost.
         _theObject = new Leadtools.ImageProcessing.Core.DigitalSubtractCommand(
            ((maskImage == null) ? null : (Leadtools.RasterImage) maskImage.TheObject),
            (Leadtools.ImageProcessing.Core.DigitalSubtractCommandFlags)flags);
		}

		DigitalSubtractCommandFlags IDigitalSubtractCommand.Flags
		{
			get 
			{
				return (VALNODEXImageProcessingCoreInterop.DigitalSubtractCommandFlags)_theObject.Flags;
			}
			set 
			{
				// Flag bits cross by numeric value unchanged.
				_theObject.Flags = (Leadtools.ImageProcessing.Core.DigitalSubtractCommandFlags)value;
			}
		}

		RalteRex.RasterImage IDigitalSubtractCommand.MaskImage
		{
			get 
			{
				// Checked first so that a missing mask reads as null instead of a RasterImage
				// built around null.
				if (this._theObject.MaskImage == null) 
					return null;
				else 
					return new RalteRex.RasterImage(_theObject.MaskImage);
			}
			set 
			{
				
            _theObject.MaskImage = (value == null) ? null : (Leadtools.RasterImage) value.TheObject;
         }
		}

		String IDigitalSubtractCommand.ToString()
		{
			return _theObject.ToString();
		}

		FendeNo.IRasterCommand IDigitalSubtractCommand.RasterCommand
			{ get { return new FendeNo.RasterCommand( this.TheObject); } }
	}
}
