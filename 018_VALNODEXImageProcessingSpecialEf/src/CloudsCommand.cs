/*
 * Wraps the library's clouds command for COM clients, forwarding each ICloudsCommand property to
 * the library object in _theObject. Ctor replaces that object using all seven settings at once;
 * the two colors cross the boundary as RalteRex.RasterColor and the type by an enum cast.
 * RasterCommand exposes the current object as a general command.
 */
using System;

namespace VALNODEXImageProcessingSpecialEffectsInterop
{
	//==========================================================================
	[System.Runtime.InteropServices.ComVisible(true)]
	[System.Runtime.InteropServices.Guid("016511C8-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
	[System.Runtime.InteropServices.ProgId("VALNODEXImgProcSpecEffcts.CloudsCmd")]
	public class CloudsCommand : RalteRex.ObjectSafety, ICloudsCommand
	{
		/// <summary>
		/// The single holder of all settings; Ctor and the TheObject setter replace it instead of
		/// updating it.
		/// </summary>
		private Leadtools.ImageProcessing.SpecialEffects.CloudsCommand _theObject;

		//--------------------------------------------------------------------------
		public CloudsCommand()
		{
			// Library defaults apply until Ctor or the setters change them.
			_theObject = new Leadtools.ImageProcessing.SpecialEffects.CloudsCommand();
		}
		//--------------------------------------------------------------------------
		internal CloudsCommand(Object theObject)
		{
			_theObject = (Leadtools.ImageProcessing.SpecialEffects.CloudsCommand) theObject;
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
				_theObject = (Leadtools.ImageProcessing.SpecialEffects.CloudsCommand) value;
			}
		}
		//--------------------------------------------------------------------------
		void ICloudsCommand.Ctor(int seed, int frequency, int density, int opacity, RalteRex.RasterColor backColor, RalteRex.RasterColor cloudsColor, CloudsCommandType type)
		{
			// Discards any earlier property changes; backColor and cloudsColor are unwrapped
			// through TheObject, so neither may be null.
			_theObject = new Leadtools.ImageProcessing.SpecialEffects.CloudsCommand(seed, frequency, density, opacity, (Leadtools.RasterColor)backColor.TheObject, (Leadtools.RasterColor)cloudsColor.TheObject, (Leadtools.ImageProcessing.SpecialEffects.CloudsCommandType)type);
		}
		//--------------------------------------------------------------------------
		CloudsCommandType ICloudsCommand.Type
		{
			get
			{
				// The numeric value passes through unchanged, so the two CloudsCommandType enums
				// match by value rather than by name.
				return (VALNODEXImageProcessingSpecialEffectsInterop.CloudsCommandType)_theObject.Type;
			}
			set
			{
				_theObject.Type = (Leadtools.ImageProcessing.SpecialEffects.CloudsCommandType)value;
			}
		}
		//--------------------------------------------------------------------------
		RalteRex.RasterColor ICloudsCommand.CloudsColor
		{
			get
			{
					// Each read wraps the current color in a new RalteRex.RasterColor.
					return new RalteRex.RasterColor(_theObject.CloudsColor);
			}
			set
			{
				_theObject.CloudsColor = (Leadtools.RasterColor)value.TheObject;
			}
		}
		//--------------------------------------------------------------------------
		RalteRex.RasterColor ICloudsCommand.BackColor
		{
			get
			{
					return new RalteRex.RasterColor(_theObject.BackColor);
			}
			set
			{
				// Unwraps by casting TheObject; a null value throws before anything is stored.
				_theObject.BackColor = (Leadtools.RasterColor)value.TheObject;
			}
		}
		//--------------------------------------------------------------------------
		int ICloudsCommand.Opacity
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
		//--------------------------------------------------------------------------
		int ICloudsCommand.Density
		{
			get
			{
				return _theObject.Density;
			}
			set
			{
				_theObject.Density = value;
			}
		}
		//--------------------------------------------------------------------------
		int ICloudsCommand.Frequency
		{
			get
			{
				return _theObject.Frequency;
			}
			set
			{
				_theObject.Frequency = value;
			}
		}
		//--------------------------------------------------------------------------
		int ICloudsCommand.Seed
		{
			get
			{
				return _theObject.Seed;
			}
			set
			{
				// Integer settings are forwarded with no range check in this wrapper.
				_theObject.Seed = value;
			}
		}
		//--------------------------------------------------------------------------
		string ICloudsCommand.ToString()
		{
			// Only a call through ICloudsCommand returns the library's text.
			return _theObject.ToString();
		}
		//--------------------------------------------------------------------------
		FendeNo.IRasterCommand ICloudsCommand.RasterCommand
		{
			get
			{
					// Each read creates a new wrapper over the object held at that moment.
					return new FendeNo.RasterCommand(this.TheObject);
			}
		}
	}
}
