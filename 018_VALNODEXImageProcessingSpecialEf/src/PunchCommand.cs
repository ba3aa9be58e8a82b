/*
 * Wraps one Leadtools PunchCommand for COM clients, passing Value, Stress, CenterPoint, FillColor
 * and Flags straight through to it. Points are converted with RalteRex.Point.FromPoint and
 * ToPoint, colors through RalteRex.RasterColor, and flags by numeric cast. Ctor replaces the held
 * instance, so it belongs before any property changes that should survive.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace VALNODEXImageProcessingSpecialEffectsInterop
{
	[Guid("016511E6-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	[ClassInterface(ClassInterfaceType.None)]
	[ProgId("VALNODEXImgProcSpecEffcts.PunchCmd")]
	[ComVisible(true)]
	public class PunchCommand : RalteRex.ObjectSafety, VALNODEXImageProcessingSpecialEffectsInterop.IPunchCommand
	{
		Leadtools.ImageProcessing.SpecialEffects.PunchCommand _theObject;
		public PunchCommand()
		{
			_theObject = new Leadtools.ImageProcessing.SpecialEffects.PunchCommand();
		}

		internal PunchCommand(Object theObject)
		{
			_theObject = (Leadtools.ImageProcessing.SpecialEffects.PunchCommand) theObject ;
		}

		public virtual Object TheObject 
		{
			get { return _theObject ; }
			internal set { _theObject = (Leadtools.ImageProcessing.SpecialEffects.PunchCommand) value ; }
		}

		#region IPunchCommand Members

		/// <summary>
		/// The first two ints are value and stress, in that order, and swapping them compiles but
		/// exchanges the settings. The cast of fillColor.TheObject throws InvalidCastException when
		/// the wrapper holds any other type.
		/// </summary>
		void VALNODEXImageProcessingSpecialEffectsInterop.IPunchCommand.Ctor(int value, int stress, RalteRex.Point centerPoint, RalteRex.RasterColor fillColor, VALNODEXImageProcessingSpecialEffectsInterop.PunchCommandFlags flags)
		{
			_theObject = new Leadtools.ImageProcessing.SpecialEffects.PunchCommand(value, stress, centerPoint.ToPoint(), (Leadtools.RasterColor)fillColor.TheObject, (Leadtools.ImageProcessing.SpecialEffects.PunchCommandFlags) flags);
		}

		VALNODEXImageProcessingSpecialEffectsInterop.PunchCommandFlags VALNODEXImageProcessingSpecialEffectsInterop.IPunchCommand.Flags
		{
			get
			{
				return (VALNODEXImageProcessingSpecialEffectsInterop.PunchCommandFlags)_theObject.Flags;
			}
			set
			{
				_theObject.Flags = (Leadtools.ImageProcessing.SpecialEffects.PunchCommandFlags)value;
			}
		}

		RalteRex.RasterColor VALNODEXImageProcessingSpecialEffectsInterop.IPunchCommand.FillColor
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
		/// The getter converts the Leadtools point with FromPoint and the setter converts back with
		/// ToPoint, so the held command is never given a RalteRex.Point.
		/// </summary>
		RalteRex.Point VALNODEXImageProcessingSpecialEffectsInterop.IPunchCommand.CenterPoint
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

		int VALNODEXImageProcessingSpecialEffectsInterop.IPunchCommand.Stress
		{
			get
			{
				return _theObject.Stress;
			}
			set
			{
				_theObject.Stress = value;
			}
		}

		/// <summary>
		/// Because the property is named Value, inside the setter the keyword value is the incoming
		/// int that is assigned to _theObject.Value.
		/// </summary>
		int VALNODEXImageProcessingSpecialEffectsInterop.IPunchCommand.Value
		{
			get
			{
				return _theObject.Value;
			}
			set
			{
				_theObject.Value = value;
			}
		}

		String VALNODEXImageProcessingSpecialEffectsInterop.IPunchCommand.ToString()
		{
			return _theObject.ToString();
		}

		/// <summary>
		/// Each read builds a new FendeNo.RasterCommand from the instance held at that moment. An
		/// instance replaced later by Ctor is not the one an earlier result received.
		/// </summary>
		FendeNo.IRasterCommand VALNODEXImageProcessingSpecialEffectsInterop.IPunchCommand.RasterCommand
		{
			get
			{
				return new FendeNo.RasterCommand(this.TheObject);
			}
		}

		#endregion
	}
}
