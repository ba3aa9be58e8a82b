/*
 * Exposes the Leadtools HalfTonePatternCommand to COM clients, forwarding five integer settings,
 * two colours and a pattern type to one library command. Colours cross as RalteRex.RasterColor
 * wrappers. Setters and Ctor unwrap them to the library colour, and getters wrap the library
 * colour in a new RasterColor each time. Colour arguments must not be null, since their TheObject
 * is read directly.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Security.Permissions;
using RalteRex;
using Leadtools.ImageProcessing.Core;

using FendeNo;



namespace VALNODEXImageProcessingCoreInterop
{
	[ClassInterface(ClassInterfaceType.None)]
	[Guid("0165117C-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	[ComVisible(true)]
	[ProgId("VALNODEXImgProcCore.HalfTonePatternCmd")]
    public class HalfTonePatternCommand : ObjectSafety, IHalfTonePatternCommand
	{
		private Leadtools.ImageProcessing.Core.HalfTonePatternCommand _theObject;

		public HalfTonePatternCommand()
		{
			_theObject = new Leadtools.ImageProcessing.Core.HalfTonePatternCommand();
		}

		internal HalfTonePatternCommand(object theObject)
		{
			_theObject = (Leadtools.ImageProcessing.Core.HalfTonePatternCommand)theObject;
		}

		public virtual object TheObject
		{
			get
			{
				return _theObject;
			}
			
			internal set
			{
				_theObject = (Leadtools.ImageProcessing.Core.HalfTonePatternCommand)(value);
			}
		}

		void IHalfTonePatternCommand.Ctor(int contrast, int ripple, int angleContrast, int angleRipple, int angleOffset, RalteRex.RasterColor foreGroundColor, RalteRex.RasterColor backGroundColor, HalfTonePatternCommandType type)
		{
			// Eight arguments go to the library in this exact order. Both colours are unwrapped
			// through TheObject, so neither may be null.
			_theObject = new Leadtools.ImageProcessing.Core.HalfTonePatternCommand(contrast,  ripple,  angleContrast,  angleRipple,  angleOffset,  (Leadtools.RasterColor)(foreGroundColor.TheObject),  (Leadtools.RasterColor)(backGroundColor.TheObject),  (Leadtools.ImageProcessing.Core.HalfTonePatternCommandType)type);
		}

		HalfTonePatternCommandType IHalfTonePatternCommand.Type
		{
			get
			{
				// The type enum is cast by numeric value, so both enums must keep matching member
				// values.
				return (VALNODEXImageProcessingCoreInterop.HalfTonePatternCommandType)_theObject.Type;
			}

			set
			{
				_theObject.Type = (Leadtools.ImageProcessing.Core.HalfTonePatternCommandType)value;
			}
		}

		RalteRex.RasterColor IHalfTonePatternCommand.ForeGroundColor
		{
			get
			{
				// Returns a new RasterColor wrapper on each read, so changes to it do not reach
				// the command unless it is assigned back.
				return new RasterColor(_theObject.ForeGroundColor);
			}

			set
			{
				// The value must be a non-null RasterColor whose TheObject holds a
				// Leadtools.RasterColor, otherwise this setter throws.
				_theObject.ForeGroundColor = (Leadtools.RasterColor)(value.TheObject);
			}
		}

		RalteRex.RasterColor IHalfTonePatternCommand.BackGroundColor
		{
			get
			{
				return new RasterColor(_theObject.BackGroundColor);
			}

			set
			{
				// Follows the same rule as the foreground setter: the value must be a non-null
				// RasterColor wrapping a Leadtools.RasterColor.
				_theObject.BackGroundColor = (Leadtools.RasterColor)(value.TheObject);
			}
		}

		int IHalfTonePatternCommand.AngleOffset
		{
			get
			{
				return _theObject.AngleOffset;
			}

			set
			{
				_theObject.AngleOffset = value;
			}
		}

		int IHalfTonePatternCommand.AngleRipple
		{
			get
			{
				return _theObject.AngleRipple;
			}

			set
			{
				_theObject.AngleRipple = value;
			}
		}

		int IHalfTonePatternCommand.AngleContrast
		{
			get
			{
				return _theObject.AngleContrast;
			}

			set
			{
				_theObject.AngleContrast = value;
			}
		}

		int IHalfTonePatternCommand.Ripple
		{
			get
			{
				return _theObject.Ripple;
			}

			set
			{
				_theObject.Ripple = value;
			}
		}

		int IHalfTonePatternCommand.Contrast
		{
			get
			{
				return _theObject.Contrast;
			}

			set
			{
				_theObject.Contrast = value;
			}
		}

		string IHalfTonePatternCommand.ToString()
		{
			return _theObject.ToString();
		}
		
		FendeNo.IRasterCommand IHalfTonePatternCommand.RasterCommand
		{
			get
			{
				// Builds a new FendeNo.RasterCommand around TheObject on every read.
				return new RasterCommand(TheObject);
			}
		}


	}

}
