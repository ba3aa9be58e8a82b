/*
 * Wraps the library's bend special-effect command for COM clients, forwarding each IBendCommand
 * property to the library object in _theObject. Ctor replaces that object entirely, points cross
 * the boundary through ToPoint and Point.FromPoint, and the fill color through
 * RalteRex.RasterColor. RasterCommand exposes the current object as a general command.
 */
using System;

namespace VALNODEXImageProcessingSpecialEffectsInterop
{
	//==========================================================================
	[System.Runtime.InteropServices.ComVisible(true)]
	[System.Runtime.InteropServices.Guid("016511C4-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
	[System.Runtime.InteropServices.ProgId("VALNODEXImgProcSpecEffcts.BendCmd")]
	public class BendCommand : RalteRex.ObjectSafety, IBendCommand
	{
		/// <summary>
		/// Single source of truth for all settings; Ctor and the TheObject setter replace it rather
		/// than update it.
		/// </summary>
		private Leadtools.ImageProcessing.SpecialEffects.BendCommand _theObject;

		//--------------------------------------------------------------------------
		public BendCommand()
		{
			_theObject = new Leadtools.ImageProcessing.SpecialEffects.BendCommand();
		}
		//--------------------------------------------------------------------------
		internal BendCommand(Object theObject)
		{
			_theObject = (Leadtools.ImageProcessing.SpecialEffects.BendCommand) theObject;
		}
		//--------------------------------------------------------------------------
		public virtual object TheObject
		{
			get
			{
				return _theObject;
			}
			internal set
			{
				_theObject = (Leadtools.ImageProcessing.SpecialEffects.BendCommand) value;
			}
		}
		//--------------------------------------------------------------------------
		void IBendCommand.Ctor(int value, RalteRex.Point centerPoint, RalteRex.RasterColor fillColor, BendCommandFlags flags)
		{
			// Replaces the wrapped object, dropping earlier property changes; the center point is
			// converted with ToPoint and the fill color is unwrapped through TheObject, which must
			// not be null.
			_theObject = new Leadtools.ImageProcessing.SpecialEffects.BendCommand(value, centerPoint.ToPoint(), (Leadtools.RasterColor)fillColor.TheObject, (Leadtools.ImageProcessing.SpecialEffects.BendCommandFlags)flags);
		}
		//--------------------------------------------------------------------------
		BendCommandFlags IBendCommand.Flags
		{
			get
			{
				return (VALNODEXImageProcessingSpecialEffectsInterop.BendCommandFlags)_theObject.Flags;
			}
			set
			{
				_theObject.Flags = (Leadtools.ImageProcessing.SpecialEffects.BendCommandFlags)value;
			}
		}
		//--------------------------------------------------------------------------
		RalteRex.RasterColor IBendCommand.FillColor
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
		//--------------------------------------------------------------------------
		RalteRex.Point IBendCommand.CenterPoint
		{
			get
			{
					// Returns a converted copy of the library point, so changing the returned
					// value does not move the stored center until it is assigned back.
					return RalteRex.Point.FromPoint(_theObject.CenterPoint);
			}
			set
			{
				// The point is converted once here; later changes to the caller's value are not
				// seen by the library object.
				_theObject.CenterPoint = value.ToPoint();
			}
		}
		//--------------------------------------------------------------------------
		int IBendCommand.Value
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
		//--------------------------------------------------------------------------
		string IBendCommand.ToString()
		{
			// Reached only through IBendCommand; the class's own ToString is not overridden.
			return _theObject.ToString();
		}
		//--------------------------------------------------------------------------
		FendeNo.IRasterCommand IBendCommand.RasterCommand
		{
			get
			{
					// A wrapper obtained before a later Ctor call keeps referring to the replaced
					// object.
					return new FendeNo.RasterCommand(this.TheObject);
			}
		}
	}
}
