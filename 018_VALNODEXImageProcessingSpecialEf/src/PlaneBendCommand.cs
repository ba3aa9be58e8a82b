/*
 * Wraps one Leadtools PlaneBendCommand for COM use. Every IPlaneBendCommand property reads or
 * writes the matching property on the held command, converting points through RalteRex.Point and
 * colors through RalteRex.RasterColor. The held instance comes from the parameterless constructor
 * or the internal constructor, or is replaced wholesale by Ctor. RasterCommand hands the current
 * instance to FendeNo.RasterCommand.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace VALNODEXImageProcessingSpecialEffectsInterop
{
	[Guid("016511E1-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	[ClassInterface(ClassInterfaceType.None)]
	[ProgId("VALNODEXImgProcSpecEffcts.PlaneBendCmd")]
	[ComVisible(true)]
	public class PlaneBendCommand : RalteRex.ObjectSafety, VALNODEXImageProcessingSpecialEffectsInterop.IPlaneBendCommand
	{
		/// <summary>
		/// This field is the only state, and all members act on whatever instance it holds at the
		/// time of the call.
		/// </summary>
		Leadtools.ImageProcessing.SpecialEffects.PlaneBendCommand _theObject;
		public PlaneBendCommand()
		{
			_theObject = new Leadtools.ImageProcessing.SpecialEffects.PlaneBendCommand();
		}

		internal PlaneBendCommand(Object theObject)
		{
			_theObject = (Leadtools.ImageProcessing.SpecialEffects.PlaneBendCommand) theObject ;
		}

		/// <summary>
		/// Returned as Object. The internal setter casts back, so assigning any other type throws
		/// InvalidCastException and leaves the field unchanged.
		/// </summary>
		public virtual Object TheObject 
		{
			get { return _theObject ; }
			internal set { _theObject = (Leadtools.ImageProcessing.SpecialEffects.PlaneBendCommand) value ; }
		}

		#region IPlaneBendCommand Members

		/// <summary>
		/// All ten int arguments go to the Leadtools constructor by position, so reordering them
		/// here compiles but silently swaps settings. Both colors must wrap Leadtools.RasterColor
		/// values, or the cast throws InvalidCastException before anything is replaced.
		/// </summary>
		void VALNODEXImageProcessingSpecialEffectsInterop.IPlaneBendCommand.Ctor(RalteRex.Point centerPoint, int zValue, int distance, int planeOffset, int repeat, int pyramidAngle, int stretch, int bendFactor, int startBright, int endBright, int brightLength, RalteRex.RasterColor brightColor, RalteRex.RasterColor fillColor, VALNODEXImageProcessingSpecialEffectsInterop.PlaneCommandFlags flags)
		{
			_theObject = new Leadtools.ImageProcessing.SpecialEffects.PlaneBendCommand(centerPoint.ToPoint(), zValue, distance, planeOffset, repeat, pyramidAngle, stretch, bendFactor, startBright, endBright, brightLength, (Leadtools.RasterColor)brightColor.TheObject, (Leadtools.RasterColor)fillColor.TheObject, (Leadtools.ImageProcessing.SpecialEffects.PlaneCommandFlags) flags);
		}

		/// <summary>
		/// The flags are cast straight across by numeric value. The cast checks nothing, so any
		/// combination a COM client sends reaches the Leadtools command unchanged.
		/// </summary>
		VALNODEXImageProcessingSpecialEffectsInterop.PlaneCommandFlags VALNODEXImageProcessingSpecialEffectsInterop.IPlaneBendCommand.Flags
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
		/// Each read builds a new RalteRex.RasterColor around the current fill color, so two reads
		/// return different wrapper objects.
		/// </summary>
		RalteRex.RasterColor VALNODEXImageProcessingSpecialEffectsInterop.IPlaneBendCommand.FillColor
		{
			get
			{
				return new RalteRex.RasterColor(_theObject.FillColor);
			}
			// The incoming wrapper must hold a Leadtools.RasterColor; any other content throws
			// InvalidCastException.
			set
			{
				_theObject.FillColor = (Leadtools.RasterColor)value.TheObject;
			}
		}

		RalteRex.RasterColor VALNODEXImageProcessingSpecialEffectsInterop.IPlaneBendCommand.BrightColor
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

		int VALNODEXImageProcessingSpecialEffectsInterop.IPlaneBendCommand.BrightLength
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

		int VALNODEXImageProcessingSpecialEffectsInterop.IPlaneBendCommand.EndBright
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

		int VALNODEXImageProcessingSpecialEffectsInterop.IPlaneBendCommand.StartBright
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

		int VALNODEXImageProcessingSpecialEffectsInterop.IPlaneBendCommand.BendFactor
		{
			get
			{
				return _theObject.BendFactor;
			}
			set
			{
				_theObject.BendFactor = value;
			}
		}

		int VALNODEXImageProcessingSpecialEffectsInterop.IPlaneBendCommand.Stretch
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

		int VALNODEXImageProcessingSpecialEffectsInterop.IPlaneBendCommand.PyramidAngle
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

		int VALNODEXImageProcessingSpecialEffectsInterop.IPlaneBendCommand.Repeat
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

		int VALNODEXImageProcessingSpecialEffectsInterop.IPlaneBendCommand.PlaneOffset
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

		int VALNODEXImageProcessingSpecialEffectsInterop.IPlaneBendCommand.Distance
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

		int VALNODEXImageProcessingSpecialEffectsInterop.IPlaneBendCommand.ZValue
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
		/// The getter converts with FromPoint and the setter with ToPoint, so the held command
		/// always receives the Leadtools point type.
		/// </summary>
		RalteRex.Point VALNODEXImageProcessingSpecialEffectsInterop.IPlaneBendCommand.CenterPoint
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

		/// <summary>
		/// This is an explicit interface member, so only calls made through IPlaneBendCommand
		/// return the Leadtools text. Calling ToString on a class reference does not reach this
		/// method.
		/// </summary>
		String VALNODEXImageProcessingSpecialEffectsInterop.IPlaneBendCommand.ToString()
		{
			return _theObject.ToString();
		}

		/// <summary>
		/// Passes the instance held at the moment of the read. Because Ctor assigns a new instance,
		/// a result read before Ctor was built from the earlier one.
		/// </summary>
		FendeNo.IRasterCommand VALNODEXImageProcessingSpecialEffectsInterop.IPlaneBendCommand.RasterCommand
		{
			get
			{
				return new FendeNo.RasterCommand(this.TheObject);
			}
		}
		#endregion
	}
}
