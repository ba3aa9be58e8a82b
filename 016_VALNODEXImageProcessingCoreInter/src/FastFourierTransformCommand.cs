/*
 * Exposes the Leadtools FastFourierTransformCommand to COM clients, configured by a
 * FourierTransformInformation and a flag set. Each wrapper holds one library command. Information
 * wrappers are unwrapped to their library object when passed in and rewrapped when read out, with
 * null passed through both ways. The RasterCommand property hands the wrapped command to a
 * FendeNo.RasterCommand so it can be run.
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
	[Guid("01651174-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	[ComVisible(true)]
	[ProgId("VALNODEXImgProcCore.FastFourierTransfCmd")]
    public class FastFourierTransformCommand : ObjectSafety, IFastFourierTransformCommand
	{
		private Leadtools.ImageProcessing.Core.FastFourierTransformCommand _theObject;

		public FastFourierTransformCommand()
		{
			_theObject = new Leadtools.ImageProcessing.Core.FastFourierTransformCommand();
		}

		internal FastFourierTransformCommand(object theObject)
		{
			_theObject = (Leadtools.ImageProcessing.Core.FastFourierTransformCommand)theObject;
		}

		public virtual object TheObject
		{
			get
			{
				return _theObject;
			}
			
			internal set
			{
				_theObject = (Leadtools.ImageProcessing.Core.FastFourierTransformCommand)(value);
			}
		}

		void IFastFourierTransformCommand.Ctor(FourierTransformInformation fourierTransformInformation, FastFourierTransformCommandFlags flags)
		{
			// Replaces the wrapped command entirely, so settings made earlier through the setters
			// are lost. A null information argument is passed on as null rather than unwrapped.
			_theObject = new Leadtools.ImageProcessing.Core.FastFourierTransformCommand(fourierTransformInformation == null ? null : (Leadtools.ImageProcessing.Core.FourierTransformInformation)(fourierTransformInformation.TheObject),  (Leadtools.ImageProcessing.Core.FastFourierTransformCommandFlags)flags);
		}

		FourierTransformInformation IFastFourierTransformCommand.FourierTransformInformation
		{
			get
			{
				if(_theObject.FourierTransformInformation == null)
					return null;
				// Each read returns a new wrapper, so two reads give different COM objects even
				// when the library returns the same information.
				return new FourierTransformInformation(_theObject.FourierTransformInformation);
			}

			set
			{
				_theObject.FourierTransformInformation = value == null ? null : (Leadtools.ImageProcessing.Core.FourierTransformInformation)(value.TheObject);
			}
		}

		FastFourierTransformCommandFlags IFastFourierTransformCommand.Flags
		{
			get
			{
				// Flags are cast by numeric value in both directions, so the two enums must keep
				// matching member values.
				return (VALNODEXImageProcessingCoreInterop.FastFourierTransformCommandFlags)_theObject.Flags;
			}

			set
			{
				_theObject.Flags = (Leadtools.ImageProcessing.Core.FastFourierTransformCommandFlags)value;
			}
		}

		string IFastFourierTransformCommand.ToString()
		{
			return _theObject.ToString();
		}

		FendeNo.IRasterCommand IFastFourierTransformCommand.RasterCommand
		{
			get
			{
				return new RasterCommand(TheObject);
			}
		}
	}

}
