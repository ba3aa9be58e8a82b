/*
 * Exposes a polar effect to COM by forwarding its two settings, the fill color and the flags, to
 * one held Leadtools PolarCommand. Ctor swaps in a freshly built instance. RasterCommand wraps
 * whichever instance is held when it is read.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace VALNODEXImageProcessingSpecialEffectsInterop
{
	/// <summary>
	/// This is the class's COM identity. No class interface is generated, so IPolarCommand is the
	/// only route COM clients have to the members.
	/// </summary>
	[Guid("016511E5-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	[ClassInterface(ClassInterfaceType.None)]
	[ProgId("VALNODEXImgProcSpecEffcts.PolarCmd")]
	[ComVisible(true)]
	public class PolarCommand : RalteRex.ObjectSafety, VALNODEXImageProcessingSpecialEffectsInterop.IPolarCommand
	{
		Leadtools.ImageProcessing.SpecialEffects.PolarCommand _theObject;
		public PolarCommand()
		{
			_theObject = new Leadtools.ImageProcessing.SpecialEffects.PolarCommand();
		}

		internal PolarCommand(Object theObject)
		{
			_theObject = (Leadtools.ImageProcessing.SpecialEffects.PolarCommand) theObject ;
		}

		public virtual Object TheObject 
		{
			get { return _theObject ; }
			internal set { _theObject = (Leadtools.ImageProcessing.SpecialEffects.PolarCommand) value ; }
		}

		#region IPolarCommand Members

		/// <summary>
		/// Takes the fill color before the flags, matching the Leadtools constructor. Anything set
		/// through the properties before this call is discarded.
		/// </summary>
		void VALNODEXImageProcessingSpecialEffectsInterop.IPolarCommand.Ctor(RalteRex.RasterColor fillColor, VALNODEXImageProcessingSpecialEffectsInterop.PolarCommandFlags flags)
		{
			_theObject = new Leadtools.ImageProcessing.SpecialEffects.PolarCommand((Leadtools.RasterColor)fillColor.TheObject, (Leadtools.ImageProcessing.SpecialEffects.PolarCommandFlags) flags);
		}

		/// <summary>
		/// A numeric cast in both directions with no validation, so values outside the defined
		/// flags pass through unchanged.
		/// </summary>
		VALNODEXImageProcessingSpecialEffectsInterop.PolarCommandFlags VALNODEXImageProcessingSpecialEffectsInterop.IPolarCommand.Flags
		{
			get
			{
				return (VALNODEXImageProcessingSpecialEffectsInterop.PolarCommandFlags)_theObject.Flags;
			}
			set
			{
				_theObject.Flags = (Leadtools.ImageProcessing.SpecialEffects.PolarCommandFlags)value;
			}
		}

		RalteRex.RasterColor VALNODEXImageProcessingSpecialEffectsInterop.IPolarCommand.FillColor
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

		String VALNODEXImageProcessingSpecialEffectsInterop.IPolarCommand.ToString()
		{
			return _theObject.ToString();
		}

		FendeNo.IRasterCommand VALNODEXImageProcessingSpecialEffectsInterop.IPolarCommand.RasterCommand
		{
			get
			{
				return new FendeNo.RasterCommand(this.TheObject);
			}
		}

		#endregion
	}
}
