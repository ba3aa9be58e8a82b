/*
 * Wraps one Leadtools PlaneCommand for COM clients, forwarding each IPlaneCommand member to the
 * held instance so that reads reflect the command's current values. Its settings match the plane
 * bend wrapper except that there is no BendFactor. Ctor replaces the instance, so it must come
 * before any property changes that should survive.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace VALNODEXImageProcessingSpecialEffectsInterop
{
	[Guid("016511E2-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	[ClassInterface(ClassInterfaceType.None)]
	[ProgId("VALNODEXImgProcSpecEffcts.PlaneCmd")]
	[ComVisible(true)]
	public class PlaneCommand : RalteRex.ObjectSafety, VALNODEXImageProcessingSpecialEffectsInterop.IPlaneCommand
	{
		Leadtools.ImageProcessing.SpecialEffects.PlaneCommand _theObject;
		public PlaneCommand()
		{
			_theObject = new Leadtools.ImageProcessing.SpecialEffects.PlaneCommand();
		}

		/// <summary>
		/// Adopts an instance that already exists. The cast accepts only a Leadtools PlaneCommand
		/// and throws InvalidCastException for anything else.
		/// </summary>
		internal PlaneCommand(Object theObject)
		{
			_theObject = (Leadtools.ImageProcessing.SpecialEffects.PlaneCommand) theObject ;
		}

		public virtual Object TheObject 
		{
			get { return _theObject ; }
			internal set { _theObject = (Leadtools.ImageProcessing.SpecialEffects.PlaneCommand) value ; }
		}

		#region IPlaneCommand Members

		/// <summary>
		/// Takes the same arguments as the plane bend Ctor minus bendFactor, so here stretch is
		/// followed directly by startBright. The nine ints are positional and are not checked by
		/// the compiler for order. Any earlier property changes are discarded with the old
		/// instance.
		/// </summary>
		void VALNODEXImageProcessingSpecialEffectsInterop.IPlaneCommand.Ctor(RalteRex.Point centerPoint, int zValue, int distance, int planeOffset, int repeat, int pyramidAngle, int stretch, int startBright, int endBright, int brightLength, RalteRex.RasterColor brightColor, RalteRex.RasterColor fillColor, VALNODEXImageProcessingSpecialEffectsInterop.PlaneCommandFlags flags)
		{
			_theObject = new Leadtools.ImageProcessing.SpecialEffects.PlaneCommand(centerPoint.ToPoint(), zValue, distance, planeOffset, repeat, pyramidAngle, stretch, startBright, endBright, brightLength, (Leadtools.RasterColor)brightColor.TheObject, (Leadtools.RasterColor)fillColor.TheObject, (Leadtools.ImageProcessing.SpecialEffects.PlaneCommandFlags) flags);
		}

		/// <summary>
		/// The enum is converted by its numeric value in both directions, with no validation, so
		/// undefined bit combinations pass through as given.
		/// </summary>
		VALNODEXImageProcessingSpecialEffectsInterop.PlaneCommandFlags VALNODEXImageProcessingSpecialEffectsInterop.IPlaneCommand.Flags
		{
			get
			{
				return (VALNODEXImageProcessingSpecialEffectsInterop.PlaneCommandFlags)_theObject.Flags;
			}
			set
			{
				_theObject.Flags = (Leadtools.ImageProcessing.SpecialEffects.PlaneCommandFlags)value;
			}
		}

		/// <summary>
		/// Every read wraps the value in a fresh RalteRex.RasterColor. Writing requires a wrapper
		/// whose TheObject is a Leadtools.RasterColor.
		/// </summary>
		RalteRex.RasterColor VALNODEXImageProcessingSpecialEffectsInterop.IPlaneCommand.FillColor
		{
			get
			{
				return new RalteRex.RasterColor(_theObject.FillColor);
			}
			set
			{
				_theObject.FillColor = (Leadtools.RasterColor)value.TheObject;
			}
		}

		/// <summary>
		/// Converts the same way as FillColor. brightColor and fillColor sit next to each other in
		/// Ctor, so swapping them there is a mistake the compiler will not catch.
		/// </summary>
		RalteRex.RasterColor VALNODEXImageProcessingSpecialEffectsInterop.IPlaneCommand.BrightColor
		{
			get
			{
				return new RalteRex.RasterColor(_theObject.BrightColor);
			}
			set
			{
				_theObject.BrightColor = (Leadtools.RasterColor)value.TheObject;
			}
		}

		/// <summary>
		/// This wrapper does no range check on this or the int properties that follow; each value
		/// is handed to the Leadtools property unchanged.
		/// </summary>
		int VALNODEXImageProcessingSpecialEffectsInterop.IPlaneCommand.BrightLength
		{
			get
			{
				return _theObject.BrightLength;
			}
			set
			{
				_theObject.BrightLength = value;
			}
		}

		int VALNODEXImageProcessingSpecialEffectsInterop.IPlaneCommand.EndBright
		{
			get
			{
				return _theObject.EndBright;
			}
			set
			{
				_theObject.EndBright = value;
			}
		}

		int VALNODEXImageProcessingSpecialEffectsInterop.IPlaneCommand.StartBright
		{
			get
			{
				return _theObject.StartBright;
			}
			set
			{
				_theObject.StartBright = value;
			}
		}

		int VALNODEXImageProcessingSpecialEffectsInterop.IPlaneCommand.Stretch
		{
			get
			{
				return _theObject.Stretch;
			}
			set
			{
				_theObject.Stretch = value;
			}
		}

		int VALNODEXImageProcessingSpecialEffectsInterop.IPlaneCommand.PyramidAngle
		{
			get
			{
				return _theObject.PyramidAngle;
			}
			set
			{
				_theObject.PyramidAngle = value;
			}
		}

		int VALNODEXImageProcessingSpecialEffectsInterop.IPlaneCommand.Repeat
		{
			get
			{
				return _theObject.Repeat;
			}
			set
			{
				_theObject.Repeat = value;
			}
		}

		int VALNODEXImageProcessingSpecialEffectsInterop.IPlaneCommand.PlaneOffset
		{
			get
			{
				return _theObject.PlaneOffset;
			}
			set
			{
				_theObject.PlaneOffset = value;
			}
		}

		int VALNODEXImageProcessingSpecialEffectsInterop.IPlaneCommand.Distance
		{
			get
			{
				return _theObject.Distance;
			}
			set
			{
				_theObject.Distance = value;
			}
		}

		int VALNODEXImageProcessingSpecialEffectsInterop.IPlaneCommand.ZValue
		{
			get
			{
				return _theObject.ZValue;
			}
			set
			{
				_theObject.ZValue = value;
			}
		}

		/// <summary>
		/// FromPoint converts on read and ToPoint on write, so the stored center is always in the
		/// Leadtools point type.
		/// </summary>
		RalteRex.Point VALNODEXImageProcessingSpecialEffectsInterop.IPlaneCommand.CenterPoint
		{
			get
			{
				return RalteRex.Point.FromPoint(_theObject.CenterPoint);
			}
			set
			{
				_theObject.CenterPoint = value.ToPoint();
			}
		}

		String VALNODEXImageProcessingSpecialEffectsInterop.IPlaneCommand.ToString()
		{
			return _theObject.ToString();
		}

		/// <summary>
		/// Each read builds a new FendeNo.RasterCommand, and every one is given the same held
		/// instance unless Ctor ran in between.
		/// </summary>
		FendeNo.IRasterCommand VALNODEXImageProcessingSpecialEffectsInterop.IPlaneCommand.RasterCommand
		{
			get
			{
				return new FendeNo.RasterCommand(this.TheObject);
			}
		}

		#endregion
	}
}
