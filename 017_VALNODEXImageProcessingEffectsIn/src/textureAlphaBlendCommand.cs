/*
 * Exposes a Leadtools texture alpha-blend command to COM clients through
 * ITextureAlphaBlendCommand. It holds one
 * Leadtools.ImageProcessing.Effects.TextureAlphaBlendCommand in _theObject and forwards every
 * interface member to it. A client creates the wrapper with the public constructor, may replace
 * the inner command through Ctor, sets properties, and then reads RasterCommand to pass the
 * command on as a FendeNo.IRasterCommand. Image, point and rectangle values are converted between
 * RalteRex and Leadtools types on each access, so the wrapper keeps no state besides the inner
 * command.
 */
using System;

namespace VALNODEXImageProcessingEffectsInterop
{
    [System.Runtime.InteropServices.ProgId("VALNODEXImgProcEffects.TxtureAlphaBlendCmd")]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.Guid("016511C0-B1BA-11CE-ABC6-F5B2E79D9E3F")]
    [System.Runtime.InteropServices.ComVisible(true)]
    public class TextureAlphaBlendCommand : RalteRex.ObjectSafety, ITextureAlphaBlendCommand
    {
        /// <summary>
        /// This is the only state in the class: every property reads and writes it directly, and
        /// Ctor replaces it.
        /// </summary>
        Leadtools.ImageProcessing.Effects.TextureAlphaBlendCommand _theObject;

        public TextureAlphaBlendCommand()
        {
            this._theObject = new Leadtools.ImageProcessing.Effects.TextureAlphaBlendCommand();
        }

        /// <summary>
        /// Wraps an existing inner command. A non-null argument of another type throws
        /// InvalidCastException, and a null argument leaves _theObject null.
        /// </summary>
        internal TextureAlphaBlendCommand(object theObject)
        {
            this._theObject = (Leadtools.ImageProcessing.Effects.TextureAlphaBlendCommand)theObject;
        }


        /// <summary>
        /// Returns the inner command as object so that RasterCommand can wrap it. The internal
        /// setter applies the same cast as the internal constructor.
        /// </summary>
        public virtual object TheObject
        {
            get { return this._theObject; }
            internal set { this._theObject = (Leadtools.ImageProcessing.Effects.TextureAlphaBlendCommand)value; }
        }

        void ITextureAlphaBlendCommand.Ctor(RalteRex.RasterImage sourceImage, RalteRex.Point sourcePoint, RalteRex.Rectangle destinationRectangle, System.Int32 opacity, RalteRex.RasterImage maskImage, RalteRex.RasterImage underlayImage, RalteRex.Point underlayOffset)
        {
            // Replaces the command built by the default constructor with a new one. Each null
            // RalteRex image is passed as null rather than unwrapped, and the points and the
            // rectangle are converted with ToPoint and ToRectangle.
            this._theObject = new Leadtools.ImageProcessing.Effects.TextureAlphaBlendCommand(sourceImage == null ? null :(Leadtools.RasterImage)sourceImage.TheObject, sourcePoint.ToPoint(), destinationRectangle.ToRectangle(), opacity, maskImage == null ? null :(Leadtools.RasterImage)maskImage.TheObject, underlayImage == null ? null :(Leadtools.RasterImage)underlayImage.TheObject, underlayOffset.ToPoint());
        }

        System.Int32 ITextureAlphaBlendCommand.Opacity
        {
            get { return this._theObject.Opacity; }
            set { this._theObject.Opacity = value; }
        }

        RalteRex.Point ITextureAlphaBlendCommand.UnderlayOffset
        {
            get { return RalteRex.Point.FromPoint(this._theObject.UnderlayOffset); }
            set { this._theObject.UnderlayOffset = value.ToPoint(); }
        }

        RalteRex.Point ITextureAlphaBlendCommand.SourcePoint
        {
            get { return RalteRex.Point.FromPoint(this._theObject.SourcePoint); }
            set { this._theObject.SourcePoint = value.ToPoint(); }
        }

        RalteRex.Rectangle ITextureAlphaBlendCommand.DestinationRectangle
        {
            get { return RalteRex.Rectangle.FromRectangle(this._theObject.DestinationRectangle); }
            set { this._theObject.DestinationRectangle = value.ToRectangle(); }
        }

        RalteRex.RasterImage ITextureAlphaBlendCommand.UnderlayImage
        {
            // Each read builds a new RalteRex.RasterImage around the inner image, so two reads
            // return distinct wrapper objects. A null inner image gives null, and a null value on
            // write clears the inner image.
            get { return this._theObject.UnderlayImage == null ? null :new RalteRex.RasterImage(this._theObject.UnderlayImage); }
            set { this._theObject.UnderlayImage = value == null ? null :(Leadtools.RasterImage)value.TheObject; }
        }

        RalteRex.RasterImage ITextureAlphaBlendCommand.MaskImage
        {
            get { return this._theObject.MaskImage == null ? null :new RalteRex.RasterImage(this._theObject.MaskImage); }
            set { this._theObject.MaskImage = value == null ? null :(Leadtools.RasterImage)value.TheObject; }
        }

        RalteRex.RasterImage ITextureAlphaBlendCommand.SourceImage
        {
            get { return this._theObject.SourceImage == null ? null :new RalteRex.RasterImage(this._theObject.SourceImage); }
            set { this._theObject.SourceImage = value == null ? null :(Leadtools.RasterImage)value.TheObject; }
        }
        #region ILTRasterCommand

        string ITextureAlphaBlendCommand.ToString()
        {
            return this._theObject.ToString();
        }

        /// <summary>
        /// Each read wraps the current inner command in a new FendeNo.RasterCommand.
        /// </summary>
        FendeNo.IRasterCommand ITextureAlphaBlendCommand.RasterCommand { get { return new FendeNo.RasterCommand(this.TheObject); } }  
        #endregion
    }
}
