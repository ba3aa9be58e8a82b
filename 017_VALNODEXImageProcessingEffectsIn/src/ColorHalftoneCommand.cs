/*
 * Exposes the Leadtools color halftone command to COM clients through IColorHalftoneCommand. One
 * inner command is built by default at creation and can be rebuilt by Ctor from a maximum radius
 * and one angle each for cyan, magenta, yellow and black. The five int properties then read and
 * write that inner command without conversion or range checks. RasterCommand passes the inner
 * command to a generic RasterCommand wrapper.
 */
using System;
using System.Runtime.InteropServices;

using RalteRex;
using FendeNo;

namespace VALNODEXImageProcessingEffectsInterop
{
   [Guid("0165119E-B1BA-11CE-ABC6-F5B2E79D9E3F"), ClassInterface(ClassInterfaceType.None), ProgId("VALNODEXImgProcEffects.ClrHalftoneCmd")]
   [ComVisible(true)]
    public class ColorHalftoneCommand : ObjectSafety, IColorHalftoneCommand
    {
		/// <summary>
		/// The wrapped command. Ctor and the internal TheObject setter replace it, and each
		/// property reads and writes it.
		/// </summary>
		Leadtools.ImageProcessing.Effects.ColorHalftoneCommand _theObject;

        public ColorHalftoneCommand()
        {
            _theObject = new Leadtools.ImageProcessing.Effects.ColorHalftoneCommand();
        }

        internal ColorHalftoneCommand(object theObject)
        {
            _theObject = (Leadtools.ImageProcessing.Effects.ColorHalftoneCommand)theObject;
        }

        public virtual object TheObject
        {
            get
            {
                return _theObject;
            }
            internal set
            {
                _theObject = (Leadtools.ImageProcessing.Effects.ColorHalftoneCommand) value;
            }
        }

		#region IColorHalftoneCommand Members

		/// <summary>
		/// Replaces the inner command, so any angle or radius set earlier through the properties is
		/// lost. The argument order is radius, then cyan, magenta, yellow and black, matching the
		/// inner constructor call.
		/// </summary>
		void IColorHalftoneCommand.Ctor(
			int maximumRadius, 
			int cyanAngle, 
			int magentaAngle, 
			int yellowAngle, 
			int blackAngle)
		{
            _theObject = new Leadtools.ImageProcessing.Effects.ColorHalftoneCommand(
				maximumRadius,
				cyanAngle,
				magentaAngle,
				yellowAngle,
				blackAngle);
		}

		int IColorHalftoneCommand.BlackAngle
		{
			get
			{
				return _theObject.BlackAngle;
			}
			set
			{
				_theObject.BlackAngle = value;
			}
		}

		int IColorHalftoneCommand.YellowAngle
		{
			get
			{
				return _theObject.YellowAngle;
			}
			set
			{
				_theObject.YellowAngle = value;
			}
		}

		int IColorHalftoneCommand.MagentaAngle
		{
			get
			{
				return _theObject.MagentaAngle;
			}
			set
			{
				_theObject.MagentaAngle = value;
			}
		}

		int IColorHalftoneCommand.CyanAngle
		{
			get
			{
				return _theObject.CyanAngle;
			}
			set
			{
				_theObject.CyanAngle = value;
			}
		}

		int IColorHalftoneCommand.MaximumRadius
		{
			get
			{
				return _theObject.MaximumRadius;
			}
			set
			{
				_theObject.MaximumRadius = value;
			}
		}


		string IColorHalftoneCommand.ToString()
		{
			return _theObject.ToString();
		}
		#endregion

		#region IRasterCommand Members

		FendeNo.IRasterCommand IColorHalftoneCommand.RasterCommand
		{
			get
			{
				return new RasterCommand(TheObject);
			}
		}

		#endregion
	}
}
