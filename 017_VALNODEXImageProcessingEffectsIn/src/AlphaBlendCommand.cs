/*
 * Exposes the Leadtools alpha-blend command to COM. It wraps one inner command, built by default
 * at creation or rebuilt by Ctor from a source image, source point, destination rectangle and
 * opacity. Images cross the boundary by unwrapping RalteRex.RasterImage.TheObject on the way in
 * and wrapping the inner image in a new RalteRex.RasterImage on the way out, with null mapped to
 * null both ways. Points and rectangles are converted with ToPoint/ToRectangle and
 * FromPoint/FromRectangle.
 */
using System;
using System.Runtime.InteropServices;
using RalteRex;
using FendeNo;

namespace VALNODEXImageProcessingEffectsInterop
{
   [Guid("0165119A-B1BA-11CE-ABC6-F5B2E79D9E3F"), ClassInterface(ClassInterfaceType.None), ProgId("VALNODEXImgProcEffects.AlphaBlendCmd")]
   [ComVisible(true)]
   public class AlphaBlendCommand : ObjectSafety, IAlphaBlendCommand
   {
		Leadtools.ImageProcessing.Effects.AlphaBlendCommand _theObject;

		public AlphaBlendCommand()
		{
            _theObject = new Leadtools.ImageProcessing.Effects.AlphaBlendCommand();
		}

        internal AlphaBlendCommand(object theObject)
        {
            _theObject = (Leadtools.ImageProcessing.Effects.AlphaBlendCommand)theObject;
        }

        public virtual object TheObject
        {
            get
            {
                return _theObject;
            }
            internal set
            {
                _theObject = (Leadtools.ImageProcessing.Effects.AlphaBlendCommand) value;
            }
        }

		#region IAlphaBlendCommand Members

        /// <summary>
        /// A null source image is passed on as null rather than dereferenced, and the inner
        /// constructor receives it as is. Calling this discards earlier property settings.
        /// </summary>
        void IAlphaBlendCommand.Ctor(RalteRex.RasterImage sourceImage, RalteRex.Point sourcePoint, RalteRex.Rectangle destinationRect, int opacity)
		{
            _theObject = new Leadtools.ImageProcessing.Effects.AlphaBlendCommand(
                sourceImage == null ? null : (Leadtools.RasterImage)sourceImage.TheObject,
				sourcePoint.ToPoint(),
                destinationRect.ToRectangle(),
				opacity);
		}

		int IAlphaBlendCommand.Opacity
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

        RalteRex.Point IAlphaBlendCommand.SourcePoint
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

        RalteRex.Rectangle IAlphaBlendCommand.DestinationRectangle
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
        /// Each read wraps the current inner image in a new RalteRex.RasterImage, so two reads give
        /// distinct wrapper objects. An empty image slot reads back as null.
        /// </summary>
        RalteRex.RasterImage IAlphaBlendCommand.SourceImage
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

		string IAlphaBlendCommand.ToString()
		{
			return _theObject.ToString();
		}

		#endregion

		#region IRasterCommand Members

		FendeNo.IRasterCommand IAlphaBlendCommand.RasterCommand
		{
			get
			{
				return new RasterCommand(TheObject);
			}
		}

		#endregion
	}
}
