/*
 * Wraps a Leadtools DeskewExtendedCommand for COM, forwarding angle resolution, angle range, fill
 * color and flags to one held instance. The command's Angle is exposed read-only. Ctor replaces
 * that instance with one built from all four settings in a single call. RasterCommand hands the
 * held object to FendeNo.RasterCommand.
 */
using System;
using System.Runtime.InteropServices;

namespace VALNODEXImageProcessingCoreInterop
{
	[
	ComVisible(true),
	ClassInterface(ClassInterfaceType.None),
	Guid("0165116E-B1BA-11CE-ABC6-F5B2E79D9E3F"),
	ProgId("VALNODEXImgProcCore.DeskewExtendedCmd")
	]
	public class DeskewExtendedCommand : RalteRex.ObjectSafety
	, IDeskewExtendedCommand
	{
		private Leadtools.ImageProcessing.Core.DeskewExtendedCommand _theObject;
		
		public DeskewExtendedCommand()
		{
			this._theObject = new Leadtools.ImageProcessing.Core.DeskewExtendedCommand();
		}

		internal DeskewExtendedCommand(object theObject)
		{
			this._theObject = (Leadtools.ImageProcessing.Core.DeskewExtendedCommand)theObject;
		}

		public virtual object TheObject
		{
			get
			{
				return _theObject;
			}
			internal set
			{
				_theObject = (Leadtools.ImageProcessing.Core.DeskewExtendedCommand)value;
			}
		}

		void IDeskewExtendedCommand.Ctor(Int32 angleResolution, Int32 angleRange, RalteRex.RasterColor fillColor, DeskewExtendedCommandFlags flags)
		{
			// The Int32 angle arguments are passed on without range checks here, and any settings
			// made on the replaced instance are lost.
			_theObject = new Leadtools.ImageProcessing.Core.DeskewExtendedCommand(angleResolution, 
            angleRange, 
            (Leadtools.RasterColor)fillColor.TheObject, 
            (Leadtools.ImageProcessing.Core.DeskewExtendedCommandFlags)flags);
		}

		Int32 IDeskewExtendedCommand.AngleRange 
		{
			get 
			{
				return _theObject.AngleRange;
			}
			set 
			{
				_theObject.AngleRange = value;
			}
		}

		Int32 IDeskewExtendedCommand.AngleResolution 
		{
			get 
			{
				return _theObject.AngleResolution;
			}
			set 
			{
				_theObject.AngleResolution = value;
			}
		}

		DeskewExtendedCommandFlags IDeskewExtendedCommand.Flags
		{
			get 
			{
				// Flag bits are cast by value in both directions, so combined flags survive the
				// round trip.
				return (DeskewExtendedCommandFlags)_theObject.Flags;
			}
			set 
			{
				_theObject.Flags = (Leadtools.ImageProcessing.Core.DeskewExtendedCommandFlags)value;
			}
		}

		RalteRex.RasterColor IDeskewExtendedCommand.FillColor
		{
			get 
			{
				return new RalteRex.RasterColor(_theObject.FillColor);
			}
			set 
			{
				// value must be non-null and wrap a Leadtools.RasterColor, or the cast throws.
				_theObject.FillColor = (Leadtools.RasterColor)(value.TheObject);
			}
		}

		Int32 IDeskewExtendedCommand.Angle
		{
			get
			{
				return _theObject.Angle;
			}
		}

		String IDeskewExtendedCommand.ToString()
		{
			return _theObject.ToString();
		}

		FendeNo.IRasterCommand IDeskewExtendedCommand.RasterCommand
			{ get { return new FendeNo.RasterCommand( this.TheObject); } }
	}
}
