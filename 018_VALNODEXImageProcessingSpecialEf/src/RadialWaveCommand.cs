/*
 * Forwards a radial wave effect's Amplitude, WaveLength, Phase, CenterPoint, FillColor and Flags
 * between COM clients and one held Leadtools RadialWaveCommand. Each property converts between the
 * RalteRex and Leadtools types on every access and stores nothing locally. Ctor swaps in a newly
 * built instance, so it must run before property changes that should last. RasterCommand exposes
 * whatever instance is current.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace VALNODEXImageProcessingSpecialEffectsInterop
{
	[Guid("016511E9-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	[ClassInterface(ClassInterfaceType.None)]
	[ProgId("VALNODEXImgProcSpecEffcts.RadialWaveCmd")]
	[ComVisible(true)]
	public class RadialWaveCommand : RalteRex.ObjectSafety, VALNODEXImageProcessingSpecialEffectsInterop.IRadialWaveCommand
	{
		Leadtools.ImageProcessing.SpecialEffects.RadialWaveCommand _theObject;
		public RadialWaveCommand()
		{
			_theObject = new Leadtools.ImageProcessing.SpecialEffects.RadialWaveCommand();
		}

		/// <summary>
		/// Adopts an existing Leadtools RadialWaveCommand. The cast throws InvalidCastException for
		/// any other type before the field is assigned.
		/// </summary>
		internal RadialWaveCommand(Object theObject)
		{
			_theObject = (Leadtools.ImageProcessing.SpecialEffects.RadialWaveCommand) theObject ;
		}

		public virtual Object TheObject 
		{
			get { return _theObject ; }
			internal set { _theObject = (Leadtools.ImageProcessing.SpecialEffects.RadialWaveCommand) value ; }
		}

		#region IRadialWaveCommand Members

		/// <summary>
		/// Amplitude, waveLength and phase are three positional ints, so reordering them slips past
		/// the compiler. centerPoint goes through ToPoint, and fillColor must wrap a
		/// Leadtools.RasterColor or the cast throws.
		/// </summary>
		void VALNODEXImageProcessingSpecialEffectsInterop.IRadialWaveCommand.Ctor(int amplitude, int waveLength, int phase, RalteRex.Point centerPoint, RalteRex.RasterColor fillColor, VALNODEXImageProcessingSpecialEffectsInterop.RadialWaveCommandFlags flags)
		{
			_theObject = new Leadtools.ImageProcessing.SpecialEffects.RadialWaveCommand(amplitude, waveLength, phase, centerPoint.ToPoint(), (Leadtools.RasterColor)fillColor.TheObject, (Leadtools.ImageProcessing.SpecialEffects.RadialWaveCommandFlags) flags);
		}

		/// <summary>
		/// The flags are cast by numeric value in both directions, with no check that the bits are
		/// defined.
		/// </summary>
		VALNODEXImageProcessingSpecialEffectsInterop.RadialWaveCommandFlags VALNODEXImageProcessingSpecialEffectsInterop.IRadialWaveCommand.Flags
		{
			get
			{
				return (VALNODEXImageProcessingSpecialEffectsInterop.RadialWaveCommandFlags)_theObject.Flags;
			}
			set
			{
				_theObject.Flags = (Leadtools.ImageProcessing.SpecialEffects.RadialWaveCommandFlags)value;
			}
		}

		/// <summary>
		/// Each read wraps the color in a new RalteRex.RasterColor. The setter needs a wrapper
		/// whose TheObject is a Leadtools.RasterColor.
		/// </summary>
		RalteRex.RasterColor VALNODEXImageProcessingSpecialEffectsInterop.IRadialWaveCommand.FillColor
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

		RalteRex.Point VALNODEXImageProcessingSpecialEffectsInterop.IRadialWaveCommand.CenterPoint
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

		int VALNODEXImageProcessingSpecialEffectsInterop.IRadialWaveCommand.Phase
		{
			get
			{
				return _theObject.Phase;
			}
			set
			{
				_theObject.Phase = value;
			}
		}

		int VALNODEXImageProcessingSpecialEffectsInterop.IRadialWaveCommand.WaveLength
		{
			get
			{
				return _theObject.WaveLength;
			}
			set
			{
				_theObject.WaveLength = value;
			}
		}

		int VALNODEXImageProcessingSpecialEffectsInterop.IRadialWaveCommand.Amplitude
		{
			get
			{
				return _theObject.Amplitude;
			}
			set
			{
				_theObject.Amplitude = value;
			}
		}

		String VALNODEXImageProcessingSpecialEffectsInterop.IRadialWaveCommand.ToString()
		{
			return _theObject.ToString();
		}

		/// <summary>
		/// Gives FendeNo.RasterCommand the instance held now, so read it again after Ctor rather
		/// than reusing an earlier result.
		/// </summary>
		FendeNo.IRasterCommand VALNODEXImageProcessingSpecialEffectsInterop.IRadialWaveCommand.RasterCommand
		{
			get
			{
				return new FendeNo.RasterCommand(this.TheObject);
			}
		}

		#endregion
	}
}
