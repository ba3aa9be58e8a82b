/*
 * Exposes the Leadtools HalfToneCommand to COM clients. The type, angle, dimension and an optional
 * user-defined image are forwarded to one library command, either all at once through Ctor or one
 * at a time through properties. The image crosses as a RalteRex.RasterImage wrapper that is
 * unwrapped when passed in and rewrapped when read, keeping null as null. The type enum is cast by
 * numeric value.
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
	[Guid("0165117B-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	[ComVisible(true)]
	[ProgId("VALNODEXImgProcCore.HalfToneCmd")]
    public class HalfToneCommand : ObjectSafety, IHalfToneCommand
	{
		private Leadtools.ImageProcessing.Core.HalfToneCommand _theObject;

		public HalfToneCommand()
		{
			_theObject = new Leadtools.ImageProcessing.Core.HalfToneCommand();
		}

		internal HalfToneCommand(object theObject)
		{
			_theObject = (Leadtools.ImageProcessing.Core.HalfToneCommand)theObject;
		}

		public virtual object TheObject
		{
			get
			{
				return _theObject;
			}
			
			internal set
			{
				_theObject = (Leadtools.ImageProcessing.Core.HalfToneCommand)(value);
			}
		}

		void IHalfToneCommand.Ctor(HalfToneCommandType type, int angle, int dimension, RalteRex.RasterImage userDefinedImage)
		{
			// Arguments follow the library constructor's order, and a null user image is passed as
			// null.
			_theObject = new Leadtools.ImageProcessing.Core.HalfToneCommand((Leadtools.ImageProcessing.Core.HalfToneCommandType)type,  angle,  dimension,  userDefinedImage == null ? null : (Leadtools.RasterImage)(userDefinedImage.TheObject));
		}

		RalteRex.RasterImage IHalfToneCommand.UserDefinedImage
		{
			get
			{
				// Returns null when no user image is set; otherwise it builds a new wrapper on
				// each read.
				if(_theObject.UserDefinedImage == null)
					return null;
				return new RasterImage(_theObject.UserDefinedImage);
			}

			set
			{
				_theObject.UserDefinedImage = value == null ? null : (Leadtools.RasterImage)(value.TheObject);
			}
		}

		int IHalfToneCommand.Dimension
		{
			get
			{
				return _theObject.Dimension;
			}

			set
			{
				_theObject.Dimension = value;
			}
		}

		int IHalfToneCommand.Angle
		{
			get
			{
				return _theObject.Angle;
			}

			set
			{
				_theObject.Angle = value;
			}
		}

		HalfToneCommandType IHalfToneCommand.Type
		{
			get
			{
				// The type enum is cast by numeric value, so both enums must keep matching member
				// values.
				return (VALNODEXImageProcessingCoreInterop.HalfToneCommandType)_theObject.Type;
			}

			set
			{
				_theObject.Type = (Leadtools.ImageProcessing.Core.HalfToneCommandType)value;
			}
		}

		string IHalfToneCommand.ToString()
		{
			return _theObject.ToString();
		}

		FendeNo.IRasterCommand IHalfToneCommand.RasterCommand
		{
			get
			{
				// Builds a new FendeNo.RasterCommand around TheObject on every read.
				return new RasterCommand(TheObject);
			}
		}

	}

}
