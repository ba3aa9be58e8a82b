/*
 * Wraps the Leadtools combine command for COM, holding one inner command built by default or
 * rebuilt by Ctor from a source image, destination rectangle, source point and flags. Images are
 * unwrapped from RalteRex.RasterImage.TheObject and rewrapped on read, with null kept as null.
 * Points and rectangles go through the RalteRex conversion helpers. Flags are cast by value
 * between this namespace's CombineCommandFlags and the Leadtools enum.
 */
using System;
using System.Runtime.InteropServices;

using RalteRex;
using FendeNo;

namespace VALNODEXImageProcessingEffectsInterop
{
   [Guid("0165119F-B1BA-11CE-ABC6-F5B2E79D9E3F"), ClassInterface(ClassInterfaceType.None), ProgId("VALNODEXImgProcEffects.CombineCmd")]
   [ComVisible(true)]
    public class CombineCommand : ObjectSafety, ICombineCommand
    {
		Leadtools.ImageProcessing.Effects.CombineCommand _theObject;

        public CombineCommand()
        {
            _theObject = new Leadtools.ImageProcessing.Effects.CombineCommand();
        }

        internal CombineCommand(object theObject)
        {
            _theObject = (Leadtools.ImageProcessing.Effects.CombineCommand)theObject;
        }

        public virtual object TheObject
        {
            get
            {
                return _theObject;
            }
            internal set
            {
                _theObject = (Leadtools.ImageProcessing.Effects.CombineCommand) value;
            }
        }

		#region ICombineCommand Members

        /// <summary>
        /// The argument order differs from AlphaBlendCommand.Ctor, because here the rectangle comes
        /// before the point. A null image is forwarded as null.
        /// </summary>
        void ICombineCommand.Ctor(RalteRex.RasterImage sourceImage, RalteRex.Rectangle destinationRectangle, RalteRex.Point sourcePoint, CombineCommandFlags flags)
		{
            _theObject = new Leadtools.ImageProcessing.Effects.CombineCommand(
                sourceImage == null ? null : (Leadtools.RasterImage)sourceImage.TheObject,
                destinationRectangle.ToRectangle(),
				sourcePoint.ToPoint(),
				(Leadtools.ImageProcessing.Effects.CombineCommandFlags)flags);
		}

		/// <summary>
		/// A flag combination not defined in either enum still survives the cast, since enum casts
		/// keep the raw bits.
		/// </summary>
		CombineCommandFlags ICombineCommand.Flags
		{
			get
			{
				return (VALNODEXImageProcessingEffectsInterop.CombineCommandFlags)_theObject.Flags;
			}
			set
			{
				_theObject.Flags = (Leadtools.ImageProcessing.Effects.CombineCommandFlags)value;
			}
		}

        RalteRex.Point ICombineCommand.SourcePoint
        {
            get
            {
                return RalteRex.Point.FromPoint(_theObject.SourcePoint);
            }
            set
            {
                _theObject.SourcePoint = value.ToPoint();
            }
        }

        RalteRex.Rectangle ICombineCommand.DestinationRectangle
        {
            get
            {
                return RalteRex.Rectangle.FromRectangle(_theObject.DestinationRectangle);
            }
            set
            {
                _theObject.DestinationRectangle = value.ToRectangle();
            }
        }

        /// <summary>
        /// Each read wraps the current inner image in a new RalteRex.RasterImage. A write stores
        /// the unwrapped inner image, not the wrapper.
        /// </summary>
        RalteRex.RasterImage ICombineCommand.SourceImage
		{
			get
			{
				if(_theObject.SourceImage == null)
					return null;
                return new RalteRex.RasterImage(_theObject.SourceImage);
			}
			set
			{
                _theObject.SourceImage = value == null ? null : (Leadtools.RasterImage)value.TheObject;
			}
		}

		string ICombineCommand.ToString()
		{
			return _theObject.ToString();
		}

		#endregion

		#region IRasterCommand Members

		FendeNo.IRasterCommand ICombineCommand.RasterCommand
		{
			get
			{
				return new RasterCommand(TheObject);
			}
		}

		#endregion
	}
}
