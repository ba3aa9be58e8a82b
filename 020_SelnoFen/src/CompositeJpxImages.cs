/*
 * Wraps one Leadtools.Jpeg2000.CompositeJpxImages instance for COM callers and forwards every
 * interface property to it, so the wrapped instance is the only state. Pre-opacity, opacity and
 * color each have a format and an image, which are converted between this library's types and the
 * Leadtools types on every get and set.
 */
using System;
using System.Runtime.InteropServices;

using RalteRex;
using Leadtools.Jpeg2000;

namespace SelnoFen
{
	[ComVisible(true), ProgId("VALNODEXJpeg2000.CompositeJpxImages"),
		Guid("0165135F-B1BA-11CE-ABC6-F5B2E79D9E3F"), ClassInterface(ClassInterfaceType.None)]
   public class CompositeJpxImages : ICompositeJpxImages
   {
      /// <summary>
      /// The wrapped instance, and the only state; replacing it through TheObject changes what
      /// every interface member reads and writes.
      /// </summary>
      private Leadtools.Jpeg2000.CompositeJpxImages _theObject;

      public CompositeJpxImages()
      {
         _theObject = new Leadtools.Jpeg2000.CompositeJpxImages();
      }

      public CompositeJpxImages(object theObject)
      {
         // The cast throws InvalidCastException for any object that is not a Leadtools
         // CompositeJpxImages.
         _theObject = (Leadtools.Jpeg2000.CompositeJpxImages)theObject;
      }

      [ComVisible(false)]
      public virtual object TheObject
      {
         get { return _theObject; }
         set { _theObject = (Leadtools.Jpeg2000.CompositeJpxImages)value; }
      }

      /// <summary>
      /// Converts between the two enum types by their underlying numbers, so their members must
      /// keep matching values.
      /// </summary>
      CompositeJpxImageFormat ICompositeJpxImages.PreOpacityFormat { get { return (SelnoFen.CompositeJpxImageFormat)_theObject.PreOpacityFormat; } set { _theObject.PreOpacityFormat = (Leadtools.Jpeg2000.CompositeJpxImageFormat)value; } }
      
      RasterImage ICompositeJpxImages.PreOpacityImage
      {
         get
         {
            // Each read builds a new RasterImage wrapper around the current Leadtools image, so
            // two reads give different wrapper objects; a null image is returned as null.
            return (_theObject.PreOpacityImage == null) ? null : new RasterImage(_theObject.PreOpacityImage);
         }
         set
         {
            // The value must be a non-null wrapper whose TheObject holds a Leadtools.RasterImage,
            // because the setter reads and casts it.
            _theObject.PreOpacityImage = (Leadtools.RasterImage)value.TheObject;
         }
      }

      CompositeJpxImageFormat ICompositeJpxImages.OpacityFormat { get { return (SelnoFen.CompositeJpxImageFormat)_theObject.OpacityFormat; } set { _theObject.OpacityFormat = (Leadtools.Jpeg2000.CompositeJpxImageFormat)value; } }

      RasterImage ICompositeJpxImages.OpacityImage
      {
         get
         {
            return (_theObject.OpacityImage == null) ? null : new RasterImage(_theObject.OpacityImage);
         }
         set
         {
            _theObject.OpacityImage = (Leadtools.RasterImage)value.TheObject;
         }
      }

      CompositeJpxImageFormat ICompositeJpxImages.ColorFormat { get { return (SelnoFen.CompositeJpxImageFormat)_theObject.ColorFormat; } set { _theObject.ColorFormat = (Leadtools.Jpeg2000.CompositeJpxImageFormat)value; } }

      RasterImage ICompositeJpxImages.ColorImage
      {
         get
         {
            return (_theObject.ColorImage == null) ? null : new RasterImage(_theObject.ColorImage);
         }
         set
         {
            _theObject.ColorImage = (Leadtools.RasterImage)value.TheObject;
         }
      }
   }
}
