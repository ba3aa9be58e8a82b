/*
 * Wraps the Leadtools cubism command for COM, keeping one inner command built by default or
 * rebuilt by Ctor from space, length, brightness, angle, a fill color and flags. Int properties
 * pass straight through. The fill color is unwrapped from RalteRex.RasterColor.TheObject on write
 * and wrapped in a new RalteRex.RasterColor on read. Flags are cast by value between the local and
 * Leadtools enums.
 */
using System;
using System.Runtime.InteropServices;

using RalteRex;
using FendeNo;

namespace VALNODEXImageProcessingEffectsInterop
{
   [Guid("016511A1-B1BA-11CE-ABC6-F5B2E79D9E3F"), ClassInterface(ClassInterfaceType.None), ProgId("VALNODEXImgProcEffects.CubismCmd")]
   [ComVisible(true)]
    public class CubismCommand : ObjectSafety, ICubismCommand
    {
		Leadtools.ImageProcessing.Effects.CubismCommand _theObject;

        public CubismCommand()
        {
            _theObject = new Leadtools.ImageProcessing.Effects.CubismCommand();
        }

        internal CubismCommand(object theObject)
        {
            _theObject = (Leadtools.ImageProcessing.Effects.CubismCommand)theObject;
        }

        public virtual object TheObject
        {
            get
            {
                return _theObject;
            }
            internal set
            {
                _theObject = (Leadtools.ImageProcessing.Effects.CubismCommand) value;
            }
        }

		#region ICubismCommand Members

		/// <summary>
		/// Unlike the image arguments in the other commands, the fill color is unwrapped through
		/// TheObject with no null test. The call replaces the inner command along with any settings
		/// made before it.
		/// </summary>
		void ICubismCommand.Ctor(int space, int length, int brightness, int angle, RalteRex.RasterColor fillColor, CubismCommandFlags flags)
		{
            _theObject = new Leadtools.ImageProcessing.Effects.CubismCommand(space, length, brightness, angle, (Leadtools.RasterColor)fillColor.TheObject, (Leadtools.ImageProcessing.Effects.CubismCommandFlags)flags);
		}

		CubismCommandFlags ICubismCommand.Flags
		{
			get
			{
				return (VALNODEXImageProcessingEffectsInterop.CubismCommandFlags)_theObject.Flags;
			}
			set
			{
				_theObject.Flags = (Leadtools.ImageProcessing.Effects.CubismCommandFlags)value;
			}
		}

        /// <summary>
        /// Every read builds a new RalteRex.RasterColor from the inner color. A write stores the
        /// value unwrapped from the given wrapper's TheObject.
        /// </summary>
        RalteRex.RasterColor ICubismCommand.FillColor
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

		int ICubismCommand.Angle
		{
			get
			{
				return _theObject.Angle;
			}
			set
			{
				_theObject.Angle = value;
			}
		}

		int ICubismCommand.Brightness
		{
			get
			{
				return _theObject.Brightness;
			}
			set
			{
				_theObject.Brightness = value;
			}
		}

		int ICubismCommand.Length
		{
			get
			{
				return _theObject.Length;
			}
			set
			{
				_theObject.Length = value;
			}
		}

		int ICubismCommand.Space
		{
			get
			{
				return _theObject.Space;
			}
			set
			{
				_theObject.Space = value;
			}
		}

		string ICubismCommand.ToString()
		{
			return _theObject.ToString();
		}

		#endregion

		#region IRasterCommand Members

		FendeNo.IRasterCommand ICubismCommand.RasterCommand
		{
			get
			{
				return new RasterCommand(TheObject);
			}
		}

		#endregion
	}
}
