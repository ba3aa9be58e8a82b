/*
 * Exposes the Leadtools displacement command to COM, keeping one inner command built by default or
 * rebuilt by Ctor from a displacement map image, horizontal and vertical factors, a fill color and
 * flags. The map image is unwrapped from RalteRex.RasterImage.TheObject, with null passed as null,
 * and reads back as a new RalteRex.RasterImage or null. The fill color is unwrapped and rewrapped
 * the same way but without the null mapping. Flags are cast by value between the local and
 * Leadtools enums.
 */
using System;
using System.Runtime.InteropServices;

using RalteRex;
using FendeNo;

namespace VALNODEXImageProcessingEffectsInterop
{
   [Guid("016511A4-B1BA-11CE-ABC6-F5B2E79D9E3F"), ClassInterface(ClassInterfaceType.None), ProgId("VALNODEXImgProcEffects.DisplacementCmd")]
   [ComVisible(true)]
    public class DisplacementCommand : ObjectSafety, IDisplacementCommand
    {
		Leadtools.ImageProcessing.Effects.DisplacementCommand _theObject;

        public DisplacementCommand()
        {
            _theObject = new Leadtools.ImageProcessing.Effects.DisplacementCommand();
        }

        internal DisplacementCommand(object theObject)
        {
            _theObject = (Leadtools.ImageProcessing.Effects.DisplacementCommand)theObject;
        }

        public virtual object TheObject
        {
            get
            {
                return _theObject;
            }
            internal set
            {
                _theObject = (Leadtools.ImageProcessing.Effects.DisplacementCommand) value;
            }
        }

		#region IDisplacementCommand Members

        /// <summary>
        /// The map image is null-checked before unwrapping, but the fill color is not. The call
        /// discards any settings made on the previous inner command.
        /// </summary>
        void IDisplacementCommand.Ctor(RalteRex.RasterImage displacementMapImage, int horizontalFactor, int verticalFactor, RalteRex.RasterColor fillColor, DisplacementCommandFlags flags)
		{
            _theObject = new Leadtools.ImageProcessing.Effects.DisplacementCommand(
                displacementMapImage == null ? null : (Leadtools.RasterImage)displacementMapImage.TheObject,
				horizontalFactor,
				verticalFactor,
				(Leadtools.RasterColor)fillColor.TheObject,
				(Leadtools.ImageProcessing.Effects.DisplacementCommandFlags)flags);
		}

		DisplacementCommandFlags IDisplacementCommand.Flags
		{
			get
			{
				return (VALNODEXImageProcessingEffectsInterop.DisplacementCommandFlags)_theObject.Flags;
			}
			set
			{
				_theObject.Flags = (Leadtools.ImageProcessing.Effects.DisplacementCommandFlags)value;
			}
		}

        RalteRex.RasterColor IDisplacementCommand.FillColor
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

		/// <summary>
		/// Forwarded as is, so the factor reaches the inner command without scaling or checks.
		/// </summary>
		int IDisplacementCommand.VerticalFactor
		{
			get
			{
				return _theObject.VerticalFactor;
			}
			set
			{
				_theObject.VerticalFactor = value;
			}
		}

		int IDisplacementCommand.HorizontalFactor
		{
			get
			{
				return _theObject.HorizontalFactor;
			}
			set
			{
				_theObject.HorizontalFactor = value;
			}
		}

        /// <summary>
        /// An empty map slot reads back as null rather than as a wrapper around null. Each non-null
        /// read builds a fresh RalteRex.RasterImage.
        /// </summary>
        RalteRex.RasterImage IDisplacementCommand.DisplacementMapImage
		{
			get
			{
				if(_theObject.DisplacementMapImage == null)
					return null;
                return new RalteRex.RasterImage(_theObject.DisplacementMapImage);
			}
			set
			{
                _theObject.DisplacementMapImage = value == null ? null : (Leadtools.RasterImage)value.TheObject;
			}
		}

		string IDisplacementCommand.ToString()
		{
			return _theObject.ToString();
		}

		#endregion

		#region IRasterCommand Members

		FendeNo.IRasterCommand IDisplacementCommand.RasterCommand
		{
			get
			{
				return new RasterCommand(TheObject);
			}
		}

		#endregion
	}
}
