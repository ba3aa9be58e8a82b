/*
 * Forwards every IPlasmaCommand member of a COM-visible plasma effect to one held Leadtools
 * PlasmaCommand, with no conversion beyond casting the flags enum. The six int settings and the
 * flags are all kept in the Leadtools instance rather than here. RasterCommand exposes that same
 * instance as a FendeNo.IRasterCommand.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace VALNODEXImageProcessingSpecialEffectsInterop
{
	[Guid("016511E3-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	[ClassInterface(ClassInterfaceType.None)]
	[ProgId("VALNODEXImgProcSpecEffcts.PlasmaCmd")]
	[ComVisible(true)]
	public class PlasmaCommand : RalteRex.ObjectSafety, VALNODEXImageProcessingSpecialEffectsInterop.IPlasmaCommand
	{
		Leadtools.ImageProcessing.SpecialEffects.PlasmaCommand _theObject;
		public PlasmaCommand()
		{
			_theObject = new Leadtools.ImageProcessing.SpecialEffects.PlasmaCommand();
		}

		/// <summary>
		/// Lets code in this assembly adopt an existing Leadtools PlasmaCommand. A non-matching
		/// type fails at once with InvalidCastException.
		/// </summary>
		internal PlasmaCommand(Object theObject)
		{
			_theObject = (Leadtools.ImageProcessing.SpecialEffects.PlasmaCommand) theObject ;
		}

		public virtual Object TheObject 
		{
			get { return _theObject ; }
			internal set { _theObject = (Leadtools.ImageProcessing.SpecialEffects.PlasmaCommand) value ; }
		}

		#region IPlasmaCommand Members

		/// <summary>
		/// The arguments run opacity, size, shift, then red, green and blue frequency, matching the
		/// Leadtools constructor position by position; the properties below being declared in
		/// another order has no effect. Earlier property values are dropped because a new instance
		/// replaces the old one.
		/// </summary>
		void VALNODEXImageProcessingSpecialEffectsInterop.IPlasmaCommand.Ctor(int opacity, int size, int shift, int redFrequency, int greenFrequency, int blueFrequency, VALNODEXImageProcessingSpecialEffectsInterop.PlasmaCommandFlags flags)
		{
			_theObject = new Leadtools.ImageProcessing.SpecialEffects.PlasmaCommand(opacity, size, shift, redFrequency, greenFrequency, blueFrequency, (Leadtools.ImageProcessing.SpecialEffects.PlasmaCommandFlags) flags);
		}

		/// <summary>
		/// This is a plain pass-through with no range check, so out-of-range values reach the
		/// Leadtools command as given.
		/// </summary>
		int VALNODEXImageProcessingSpecialEffectsInterop.IPlasmaCommand.Shift
		{
			get
			{
				return _theObject.Shift;
			}
			set
			{
				_theObject.Shift = value;
			}
		}

		int VALNODEXImageProcessingSpecialEffectsInterop.IPlasmaCommand.Size
		{
			get
			{
				return _theObject.Size;
			}
			set
			{
				_theObject.Size = value;
			}
		}

		int VALNODEXImageProcessingSpecialEffectsInterop.IPlasmaCommand.Opacity
		{
			get
			{
				return _theObject.Opacity;
			}
			set
			{
				_theObject.Opacity = value;
			}
		}

		int VALNODEXImageProcessingSpecialEffectsInterop.IPlasmaCommand.BlueFrequency
		{
			get
			{
				return _theObject.BlueFrequency;
			}
			set
			{
				_theObject.BlueFrequency = value;
			}
		}

		int VALNODEXImageProcessingSpecialEffectsInterop.IPlasmaCommand.GreenFrequency
		{
			get
			{
				return _theObject.GreenFrequency;
			}
			set
			{
				_theObject.GreenFrequency = value;
			}
		}

		int VALNODEXImageProcessingSpecialEffectsInterop.IPlasmaCommand.RedFrequency
		{
			get
			{
				return _theObject.RedFrequency;
			}
			set
			{
				_theObject.RedFrequency = value;
			}
		}

		/// <summary>
		/// Converted by numeric value in both directions, so bit combinations survive the round
		/// trip unchanged.
		/// </summary>
		VALNODEXImageProcessingSpecialEffectsInterop.PlasmaCommandFlags VALNODEXImageProcessingSpecialEffectsInterop.IPlasmaCommand.Flags
		{
			get
			{
				return (VALNODEXImageProcessingSpecialEffectsInterop.PlasmaCommandFlags)_theObject.Flags;
			}
			set
			{
				_theObject.Flags = (Leadtools.ImageProcessing.SpecialEffects.PlasmaCommandFlags)value;
			}
		}

		String VALNODEXImageProcessingSpecialEffectsInterop.IPlasmaCommand.ToString()
		{
			return _theObject.ToString();
		}

		FendeNo.IRasterCommand VALNODEXImageProcessingSpecialEffectsInterop.IPlasmaCommand.RasterCommand
		{
			get
			{
				return new FendeNo.RasterCommand(this.TheObject);
			}
		}

		#endregion
	}
}
