using System.Drawing.Imaging;
using System.Drawing;
using System.Runtime.Serialization;
using System.Runtime.InteropServices;
using System;
using RalteRex;

namespace LorraVan
{

    /// <summary>Specifies the picture fill used to draw a graphic.</summary> 
    /// <remarks>The <see cref="AnnPicture">AnnPicture</see>, is used to draw a picture using a picture as the fill or the outline.</remarks>
    [Guid("01651030-B1BA-11CE-ABC6-F5B2E79D9E3F")]
    [ProgId("JalraVia.AnnPicture")]
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    public class AnnPicture : RalteRex.ObjectSafety, IAnnPicture
    {
        /// <summary>
        /// Stays null until Ctor or the internal constructor sets it; only Empty can be read
        /// without it.
        /// </summary>
        private Leadtools.Annotations.AnnPicture _theObject;

        /// <summary>
        /// Parameterless so COM can create the object; Ctor supplies the image.
        /// </summary>
        public AnnPicture()
        {
        }

        internal AnnPicture(Object theObject)
        {
            _theObject = (Leadtools.Annotations.AnnPicture)theObject;
        }

        public virtual Object TheObject
        {
            get { return _theObject; }
            internal set { _theObject = (Leadtools.Annotations.AnnPicture)value; }
        }

        ///<summary> Creates a new picture fill.</summary> 
        ///<param name="img">The <see cref="RasterImage">RasterImage</see> object that contains the image for the fill.</param>
        void IAnnPicture.Ctor(RalteRex.RasterImage img)
        {
            // The COM image is converted with ToImage, so a null img throws before the library
            // constructor is called.
            _theObject = new Leadtools.Annotations.AnnPicture(img.ToImage());
        }


        ///<summary> Gets a null Picture Fill.</summary>
        AnnPicture IAnnPicture.Empty
        {
            get 
            { 
                // Empty is static on the library, so this getter works even when the instance has
                // no wrapped picture.
                return (Leadtools.Annotations.AnnPicture.Empty == null) ? null : new AnnPicture(Leadtools.Annotations.AnnPicture.Empty);
            }
        }

        ///<summary> Gets or sets the RasterImage object.</summary>
        RalteRex.RasterImage IAnnPicture.Image
        {
            get 
            { 
                // Converts the library image back into the interop RasterImage on every read.
                return RalteRex.RasterImage.FromImage(_theObject.Image); 
            }
            set { _theObject.Image = value.ToImage(); }
        }

        AnnPictureTransparentMode IAnnPicture.TransparentMode
        {
            get 
            { 
                return (LorraVan.AnnPictureTransparentMode)_theObject.TransparentMode; 
            }
            set { _theObject.TransparentMode = (Leadtools.Annotations.AnnPictureTransparentMode)value; }
        }

        RalteRex.RasterColor IAnnPicture.TransparentColor
        {
            get 
            { 
                return new RalteRex.RasterColor(new Leadtools.RasterColor(_theObject.TransparentColor));
            }
            set { _theObject.TransparentColor = value.ToColor(); }
        }

        ///<summary> Gets the image attributes for internal use.</summary>
        System.Drawing.Imaging.ImageAttributes IAnnPicture.ImageAttributes
        {
            get { return _theObject.ImageAttributes; }
        }


        void IAnnPicture.GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // Passes serialization straight to the wrapped library picture.
            _theObject.GetObjectData(info, context);
        }
      
       void IAnnPicture.Dispose()
        {
            // Disposes the wrapped picture; this wrapper must not be used afterwards.
            _theObject.Dispose();
        }

       AnnPicture IAnnPicture.Clone()

       {
           // The clone is a separate library picture, so disposing one does not dispose the other.
           return new AnnPicture(_theObject.Clone());
       }

      }


}
