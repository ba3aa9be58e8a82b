/*
 * Exposes the Leadtools FrequencyFilterMaskCommand to COM clients. A mask image, a
 * FourierTransformInformation and an on/off switch are forwarded to one library command, which Run
 * executes and whose result it returns. Image and information wrappers are unwrapped to their
 * library objects when passed in and rewrapped when read out, keeping null as null both ways.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Security.Permissions;
using RalteRex;
using Leadtools.ImageProcessing.Core;


namespace VALNODEXImageProcessingCoreInterop
{
	[ClassInterface(ClassInterfaceType.None)]
	[Guid("01651179-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	[ComVisible(true)]
	[ProgId("VALNODEXImgProcCore.FrequencyFilterMaskCmd")]
    public class FrequencyFilterMaskCommand : ObjectSafety, IFrequencyFilterMaskCommand
	{
		private Leadtools.ImageProcessing.Core.FrequencyFilterMaskCommand _theObject;

		public FrequencyFilterMaskCommand()
		{
			_theObject = new Leadtools.ImageProcessing.Core.FrequencyFilterMaskCommand();
		}

		internal FrequencyFilterMaskCommand(object theObject)
		{
			_theObject = (Leadtools.ImageProcessing.Core.FrequencyFilterMaskCommand)theObject;
		}

		public virtual object TheObject
		{
			get
			{
				return _theObject;
			}
			
			internal set
			{
				_theObject = (Leadtools.ImageProcessing.Core.FrequencyFilterMaskCommand)(value);
			}
		}

		void IFrequencyFilterMaskCommand.Ctor(RalteRex.RasterImage maskImage, FourierTransformInformation fourierTransformInformation, System.Boolean onOff)
		{
			// Arguments go to the library in this order: mask image, information, then the switch.
			// Null wrappers become null library arguments.
			_theObject = new Leadtools.ImageProcessing.Core.FrequencyFilterMaskCommand(maskImage == null ? null : (Leadtools.RasterImage)(maskImage.TheObject),  fourierTransformInformation == null ? null : (Leadtools.ImageProcessing.Core.FourierTransformInformation)(fourierTransformInformation.TheObject),  onOff);
		}

		FourierTransformInformation IFrequencyFilterMaskCommand.FourierTransformInformation
		{
			get
			{
				if (_theObject.FourierTransformInformation == null)
					return null;

				return new FourierTransformInformation(_theObject.FourierTransformInformation);
			}

			set
			{
				_theObject.FourierTransformInformation = value == null ? null : (Leadtools.ImageProcessing.Core.FourierTransformInformation)(value.TheObject);
			}
		}

		RalteRex.RasterImage IFrequencyFilterMaskCommand.MaskImage
		{
			get
			{
				// Returns null when no mask is set; otherwise it builds a new RasterImage wrapper
				// on each read.
				if (_theObject.MaskImage == null)
					return null;

				return new RalteRex.RasterImage(_theObject.MaskImage);
			}

			set
			{
				// Assigning null clears the mask on the library command.
				_theObject.MaskImage = value == null ? null : (Leadtools.RasterImage)(value.TheObject);
			}
		}

		bool IFrequencyFilterMaskCommand.OnOff
		{
			get
			{
				return _theObject.OnOff;
			}

			set
			{
				_theObject.OnOff = value;
			}
		}

		int IFrequencyFilterMaskCommand.Run()
		{
			// Returns the library's int result unchanged.
			return _theObject.Run();
		}

		string IFrequencyFilterMaskCommand.ToString()
		{
			return _theObject.ToString();
		}
	}

}
