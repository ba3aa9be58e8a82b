/*
 * Exposes the Leadtools FrequencyFilterCommand to COM clients, configured by a
 * FourierTransformInformation, a rectangle and flags. Unlike the raster-command wrappers, it runs
 * through its own Run method, which returns the library result. Information wrappers are unwrapped
 * when passed in and rewrapped when read, keeping null as null. Rectangles are converted between
 * the RalteRex.Rectangle type and the library's rectangle type in both directions.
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
	[Guid("01651178-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	[ComVisible(true)]
	[ProgId("VALNODEXImgProcCore.FrequencyFilterCmd")]
    public class FrequencyFilterCommand : ObjectSafety, IFrequencyFilterCommand
	{
		private Leadtools.ImageProcessing.Core.FrequencyFilterCommand _theObject;

		public FrequencyFilterCommand()
		{
			_theObject = new Leadtools.ImageProcessing.Core.FrequencyFilterCommand();
		}

		internal FrequencyFilterCommand(object theObject)
		{
			_theObject = (Leadtools.ImageProcessing.Core.FrequencyFilterCommand)theObject;
		}

		public virtual object TheObject
		{
			get
			{
				return _theObject;
			}
			
			internal set
			{
				_theObject = (Leadtools.ImageProcessing.Core.FrequencyFilterCommand)(value);
			}
		}

		void IFrequencyFilterCommand.Ctor(FourierTransformInformation fourierTransformInformation, RalteRex.Rectangle rectangle, FrequencyFilterCommandFlags flags)
		{
			// Replaces the wrapped command. The rectangle is converted through ToRectangle, and
			// the information is unwrapped or passed as null.
			_theObject = new Leadtools.ImageProcessing.Core.FrequencyFilterCommand(fourierTransformInformation == null ? null : (Leadtools.ImageProcessing.Core.FourierTransformInformation)(fourierTransformInformation.TheObject),  rectangle.ToRectangle(),  (Leadtools.ImageProcessing.Core.FrequencyFilterCommandFlags)flags);
		}

		FourierTransformInformation IFrequencyFilterCommand.FourierTransformInformation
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

		RalteRex.Rectangle IFrequencyFilterCommand.Rectangle
		{
			get
			{
				// Converts the library rectangle into a RalteRex.Rectangle on every read.
				return RalteRex.Rectangle.FromRectangle(_theObject.Rectangle);
			}

			set
			{
				_theObject.Rectangle = value.ToRectangle();
			}
		}

		FrequencyFilterCommandFlags IFrequencyFilterCommand.Flags
		{
			get
			{
				// Flags are cast by numeric value, so the two enums must keep matching member
				// values.
				return (VALNODEXImageProcessingCoreInterop.FrequencyFilterCommandFlags)_theObject.Flags;
			}

			set
			{
				_theObject.Flags = (Leadtools.ImageProcessing.Core.FrequencyFilterCommandFlags)value;
			}
		}

		int IFrequencyFilterCommand.Run()
		{
			// Passes the library's int result back unchanged.
			return _theObject.Run();
		}

		string IFrequencyFilterCommand.ToString()
		{
			return _theObject.ToString();
		}
	}

}
