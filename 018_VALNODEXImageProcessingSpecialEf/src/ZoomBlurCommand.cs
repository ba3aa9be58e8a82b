/*
 * Exposes a Leadtools ZoomBlurCommand to COM under a fixed GUID and ProgId by holding one inner
 * instance and forwarding every IZoomBlurCommand member to it. The public constructor creates a
 * default instance, the internal one adopts an existing object, and Ctor replaces it with one
 * built from dimension, stress and center. Points cross through ToPoint and FromPoint.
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
	[ComVisible(true), Guid("016511F6-B1BA-11CE-ABC6-F5B2E79D9E3F"), ClassInterface(ClassInterfaceType.None)]
	[ProgId("VALNODEXImgProcSpecEffcts.ZoomBlurCmd")]
	public class ZoomBlurCommand :
		RalteRex.ObjectSafety,
		VALNODEXImageProcessingSpecialEffectsInterop.IZoomBlurCommand
	{
		Leadtools.ImageProcessing.SpecialEffects.ZoomBlurCommand _theObject = null;

		public ZoomBlurCommand()
		{
			this._theObject = new Leadtools.ImageProcessing.SpecialEffects.ZoomBlurCommand();
		}
		internal ZoomBlurCommand(object theObject)
		{
			this._theObject = (Leadtools.ImageProcessing.SpecialEffects.ZoomBlurCommand)theObject;
		}

		public virtual object TheObject
		{
			get
			{
				return this._theObject;
			}
			internal set
			{
				this._theObject = (Leadtools.ImageProcessing.SpecialEffects.ZoomBlurCommand)value;
			}
		}

		/// <summary>
		/// Replaces the held instance instead of updating it, so any values set before this call
		/// are lost; set the properties after it.
		/// </summary>
		void IZoomBlurCommand.Ctor(int dimension, int stress, RalteRex.Point centerPoint)
		{
			this._theObject = new Leadtools.ImageProcessing.SpecialEffects.ZoomBlurCommand(dimension, stress, centerPoint.ToPoint());
		}


		RalteRex.Point IZoomBlurCommand.CenterPoint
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
		int IZoomBlurCommand.Stress
		{
			get
			{
				return this._theObject.Stress;
			}
			set
			{
				this._theObject.Stress = value;
			}
		}
		int IZoomBlurCommand.Dimension
		{
			get
			{
				return this._theObject.Dimension;
			}
			set
			{
				this._theObject.Dimension = value;
			}
		}

		// Base Object
		string IZoomBlurCommand.ToString()
		{
			// Only calls through IZoomBlurCommand reach this; ToString on the class itself is not
			// overridden and keeps object's default.
			return this._theObject.ToString();
		}

		FendeNo.IRasterCommand IZoomBlurCommand.RasterCommand
		{
			get
			{
				return new FendeNo.RasterCommand(this.TheObject);
			}
		}
	}
}
