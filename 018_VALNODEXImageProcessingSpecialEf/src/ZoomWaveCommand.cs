/*
 * Exposes a Leadtools ZoomWaveCommand to COM under a fixed GUID and ProgId, holding one inner
 * instance that every IZoomWaveCommand member reads or writes. An instance is created by default,
 * adopted from an existing object, or rebuilt by Ctor. Points pass through ToPoint and FromPoint,
 * colors through RalteRex.RasterColor, and the type through an enum cast.
 */
using System;
using System.Runtime.InteropServices;
using RalteRex;
using FendeNo;
using Leadtools;
using Leadtools.ImageProcessing;
using Leadtools.ImageProcessing.SpecialEffects;
namespace VALNODEXImageProcessingSpecialEffectsInterop
{
	[ComVisible(true), Guid("016511F7-B1BA-11CE-ABC6-F5B2E79D9E3F"), ClassInterface(ClassInterfaceType.None)]
	[ProgId("VALNODEXImgProcSpecEffcts.ZoomWaveCmd")]
	public class ZoomWaveCommand :
		RalteRex.ObjectSafety,
		VALNODEXImageProcessingSpecialEffectsInterop.IZoomWaveCommand
	{
		Leadtools.ImageProcessing.SpecialEffects.ZoomWaveCommand _theObject = null;

		public ZoomWaveCommand()
		{
			this._theObject = new Leadtools.ImageProcessing.SpecialEffects.ZoomWaveCommand();
		}
		internal ZoomWaveCommand(object theObject)
		{
			this._theObject = (Leadtools.ImageProcessing.SpecialEffects.ZoomWaveCommand)theObject;
		}

		public virtual object TheObject
		{
			get
			{
				return this._theObject;
			}
			internal set
			{
				this._theObject = (Leadtools.ImageProcessing.SpecialEffects.ZoomWaveCommand)value;
			}
		}

		/// <summary>
		/// Builds a new inner command from all seven arguments and drops any earlier settings.
		/// fillColor.TheObject must hold a Leadtools.RasterColor, or the cast throws.
		/// </summary>
		void IZoomWaveCommand.Ctor(int amplitude, int frequency, int phase, int zoomFactor,
			RalteRex.Point centerPoint, RalteRex.RasterColor fillColor, ZoomWaveCommandType type)
		{
			this._theObject = new Leadtools.ImageProcessing.SpecialEffects.ZoomWaveCommand(amplitude, frequency,
				phase, zoomFactor, centerPoint.ToPoint(), (Leadtools.RasterColor)(fillColor.TheObject), (Leadtools.ImageProcessing.SpecialEffects.ZoomWaveCommandType)type);
		}


		/// <summary>
		/// Enum casts keep the underlying integer, so each member here must share its number with
		/// its Leadtools counterpart; an unmatched number passes through unchecked.
		/// </summary>
		ZoomWaveCommandType IZoomWaveCommand.Type
		{
			get
			{
				return (VALNODEXImageProcessingSpecialEffectsInterop.ZoomWaveCommandType)this._theObject.Type;
			}
			set
			{
				this._theObject.Type = (Leadtools.ImageProcessing.SpecialEffects.ZoomWaveCommandType)value;
			}
		}
		RalteRex.RasterColor IZoomWaveCommand.FillColor
		{
			get
			{
				// Each read wraps the current color in a new RalteRex.RasterColor.
				return new RalteRex.RasterColor(this._theObject.FillColor);
			}
			set
			{
				this._theObject.FillColor = (Leadtools.RasterColor)(value.TheObject);
			}
		}
		RalteRex.Point IZoomWaveCommand.CenterPoint
		{
			get
			{
				return RalteRex.Point.FromPoint(this._theObject.CenterPoint);
			}
			set
			{
				this._theObject.CenterPoint = value.ToPoint();
			}
		}
		int IZoomWaveCommand.ZoomFactor
		{
			get
			{
				return this._theObject.ZoomFactor;
			}
			set
			{
				this._theObject.ZoomFactor = value;
			}
		}
		int IZoomWaveCommand.Phase
		{
			get
			{
				return this._theObject.Phase;
			}
			set
			{
				this._theObject.Phase = value;
			}
		}
		int IZoomWaveCommand.Frequency
		{
			get
			{
				return this._theObject.Frequency;
			}
			set
			{
				this._theObject.Frequency = value;
			}
		}
		int IZoomWaveCommand.Amplitude
		{
			get
			{
				return this._theObject.Amplitude;
			}
			set
			{
				this._theObject.Amplitude = value;
			}
		}

		// Base Object
		string IZoomWaveCommand.ToString()
		{
			return this._theObject.ToString();
		}

		FendeNo.IRasterCommand IZoomWaveCommand.RasterCommand
		{
			get
			{
				// Each read builds a new FendeNo.RasterCommand from the instance held now; one
				// taken before a later Ctor call was built from the earlier instance.
				return new FendeNo.RasterCommand(this.TheObject);
			}
		}
	}
}
