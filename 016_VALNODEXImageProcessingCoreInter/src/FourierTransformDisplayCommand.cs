/*
 * Exposes the Leadtools FourierTransformDisplayCommand to COM clients, configured by a
 * FourierTransformInformation and display flags. Like the other command wrappers here, it holds
 * one library command and converts information wrappers to and from their library objects, keeping
 * null as null. Flag enums are cast by numeric value. RasterCommand hands the wrapped command to a
 * FendeNo.RasterCommand wrapper so it can be run.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Security.Permissions;
using RalteRex;
using Leadtools.ImageProcessing.Core;
using FendeNo;



namespace VALNODEXImageProcessingCoreInterop
{
	[ClassInterface(ClassInterfaceType.None)]
	[Guid("01651175-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	[ComVisible(true)]
	[ProgId("VALNODEXImgProcCore.FourierTransfDisplayCmd")]
    public class FourierTransformDisplayCommand : ObjectSafety, IFourierTransformDisplayCommand
	{
		private Leadtools.ImageProcessing.Core.FourierTransformDisplayCommand _theObject;

		public FourierTransformDisplayCommand()
		{
			_theObject = new Leadtools.ImageProcessing.Core.FourierTransformDisplayCommand();
		}

		internal FourierTransformDisplayCommand(object theObject)
		{
			_theObject = (Leadtools.ImageProcessing.Core.FourierTransformDisplayCommand)theObject;
		}

		public virtual object TheObject
		{
			get
			{
				return _theObject;
			}
			
			internal set
			{
				_theObject = (Leadtools.ImageProcessing.Core.FourierTransformDisplayCommand)(value);
			}
		}

		void IFourierTransformDisplayCommand.Ctor(FourierTransformInformation fourierTransformInformation, FourierTransformDisplayCommandFlags flags)
		{
			// Builds a fresh library command, which discards any information or flags set earlier
			// through the property setters.
			_theObject = new Leadtools.ImageProcessing.Core.FourierTransformDisplayCommand(fourierTransformInformation == null ? null : (Leadtools.ImageProcessing.Core.FourierTransformInformation)(fourierTransformInformation.TheObject),  (Leadtools.ImageProcessing.Core.FourierTransformDisplayCommandFlags)flags);
		}

		FourierTransformInformation IFourierTransformDisplayCommand.FourierTransformInformation
		{
			get
			{
				// Returns null instead of wrapping a null library object; otherwise it builds a
				// new wrapper on each read.
				if(_theObject.FourierTransformInformation == null)
					return null;
				return new FourierTransformInformation(_theObject.FourierTransformInformation);
			}

			set
			{
				// Assigning null clears the library command's information instead of throwing
				// here.
				_theObject.FourierTransformInformation = value == null ? null : (Leadtools.ImageProcessing.Core.FourierTransformInformation)(value.TheObject);
			}
		}

		FourierTransformDisplayCommandFlags IFourierTransformDisplayCommand.Flags
		{
			get
			{
				return (VALNODEXImageProcessingCoreInterop.FourierTransformDisplayCommandFlags)_theObject.Flags;
			}

			set
			{
				_theObject.Flags = (Leadtools.ImageProcessing.Core.FourierTransformDisplayCommandFlags)value;
			}
		}

		string IFourierTransformDisplayCommand.ToString()
		{
			return _theObject.ToString();
		}

		FendeNo.IRasterCommand IFourierTransformDisplayCommand.RasterCommand
		{
			get
			{
				// Builds a new FendeNo.RasterCommand around TheObject on every read.
				return new RasterCommand(TheObject);
			}
		}
	}

}
