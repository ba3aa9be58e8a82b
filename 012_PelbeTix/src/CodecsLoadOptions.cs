using System;
using System.Runtime.InteropServices;

namespace PelbeTix
{
  //-- Codecs Load Options --
  [ComVisible(true)]
  [ClassInterface(ClassInterfaceType.None)]
  [ProgId("VALNODEXCodecs.CodecsLdOpts")]
  [Guid("01651081-B1BA-11CE-ABC6-F5B2E79D9E3F")]
  public class CodecsLoadOptions : RalteRex.ObjectSafety, ICodecsLoadOptions
  {
    /// <summary>
    /// Left null by the public constructor; only wrappers built around a native object work.
    /// </summary>
    private Leadtools.Codecs.CodecsLoadOptions _theObject;

    public CodecsLoadOptions()
    {
    }

    /// <summary>
    /// For internal use only
    /// </summary>
    /// <param name="theObject">Leadtools.Codecs.CodecsLoadOptions</param>
    internal CodecsLoadOptions(Object theObject)
    {
      _theObject = (Leadtools.Codecs.CodecsLoadOptions)theObject;
    }

    /// <summary>
    /// For internal use only
    /// </summary>
    /// Return: TheObject.
    ///
    public virtual Object TheObject
    {
      get { return _theObject; }
      internal set { _theObject = (Leadtools.Codecs.CodecsLoadOptions)value; }
    }

    /// <summary>
    /// Disables automatic disk memory caching
    /// </summary>
    bool ICodecsLoadOptions.NoDiskMemory
    {
      get
      {
        // NoDiskMemory and DiskMemory are separate native flags; this wrapper does not keep them
        // opposite, so clients must set both consistently.
        return _theObject.NoDiskMemory;
      }
      set
      {
        _theObject.NoDiskMemory = value;
      }
    }

    /// <summary>
    /// Enables automatic disk memory caching
    /// </summary>
    bool ICodecsLoadOptions.DiskMemory
    {
      get
      {
        return _theObject.DiskMemory;
      }
      set
      {
        _theObject.DiskMemory = value;
      }
    }

    /// <summary>
    /// Disables automatic use of tiled bitmaps.
    /// </summary>
    bool ICodecsLoadOptions.NoTiledMemory
    {
      get
      {
        // NoTiledMemory and TiledMemory are likewise forwarded separately and are not kept
        // opposite here.
        return _theObject.NoTiledMemory;
      }
      set
      {
        _theObject.NoTiledMemory = value;
      }
    }

    /// <summary>
    /// Enables automatic use of tiled bitmaps.
    /// </summary>
    bool ICodecsLoadOptions.TiledMemory
    {
      get
      {
        return _theObject.TiledMemory;
      }
      set
      {
        _theObject.TiledMemory = value;
      }
    }

    /// <summary>
    /// Avoids image quality loss when loading an image with LeadRawDataFormatRLESuperCompressed
    /// data format or load a LeadRawDataFormatCompressed image as LeadRawDataFormatUncompressed format
    /// </summary>
    bool ICodecsLoadOptions.SuperCompressed
    {
      get
      {
        return _theObject.SuperCompressed;
      }
      set
      {
        _theObject.SuperCompressed = value;
      }
    }

    /// <summary>
    /// Cause load function to return image in compressed format, if possible. Even if set, only 8-bit or 16-bit
    /// grayscale Tiff, JPEG2000, or JPEG images may be loaded as LeadRawDataFormatCompressed data.
    /// </summary>
    bool ICodecsLoadOptions.Compressed
    {
      get
      {
        // Even when set, only some formats load compressed, per the note above; others load
        // normally.
        return _theObject.Compressed;
      }
      set
      {
        _theObject.Compressed = value;
      }
    }

    /// <summary>
    /// Disables interlacing
    /// </summary>
    bool ICodecsLoadOptions.NoInterlace
    {
      get
      {
        return _theObject.NoInterlace;
      }
      set
      {
        _theObject.NoInterlace = value;
      }
    }

    /// <summary>
    /// Sets fixed color palette flag to force the destination bitmap to have the
    /// STANDARD_256_COLOR_PALETTE color palette regardless of the actual palette
    /// of the source image
    /// </summary>
    bool ICodecsLoadOptions.FixedPalette
    {
      get
      {
        return _theObject.FixedPalette;
      }
      set
      {
        _theObject.FixedPalette = value;
      }
    }

    /// <summary>
    /// Gets / sets signed flag in the case of 16 bit images
    /// </summary>
    bool ICodecsLoadOptions.Signed
    {
      get
      {
        return _theObject.Signed;
      }
      set
      {
        _theObject.Signed = value;
      }
    }

    /// <summary>
    /// Gets / sets rotated flag
    /// </summary>
    bool ICodecsLoadOptions.Rotated
    {
      get
      {
        return _theObject.Rotated;
      }
      set
      {
        _theObject.Rotated = value;
      }
    }


    /// <summary>
    /// Gets / sets the Number of passes
    /// </summary>
    int ICodecsLoadOptions.Passes
    {
      get
      {
        // The value goes straight to the native object with no range check here.
        return _theObject.Passes;
      }
      set
      {
        _theObject.Passes = value;
      }
    }

    /// <summary>
    /// Gets / sets the y resolution
    /// </summary>
    int ICodecsLoadOptions.YResolution
    {
      get
      {
        // No range check is done here; whatever the native object accepts is kept.
        return _theObject.YResolution;
      }
      set
      {
        _theObject.YResolution = value;
      }
    }

    /// <summary>
    /// Gets / sets the x resolution
    /// </summary>
    int ICodecsLoadOptions.XResolution
    {
      get
      {
        return _theObject.XResolution;
      }
      set
      {
        _theObject.XResolution = value;
      }
    }

    /// <summary>
    /// Gets / sets the image format
    /// </summary>
    /// Value must be one of the following RasterImageFormat Values:
    /// vbRasterImageFormatBinary, vbRasterImageFormatGray2, vbRasterImageFormatGray4, vbRasterImageFormatGray4,
    /// vbRasterImageFormatGray8, vbRasterImageFormatRgb1X1, vbRasterImageFormatBgr1X1, vbRasterImageFormat16GrayNormal,
    /// vbRasterImageFormatIndexed1, vbRasterImageFormatIndexed4, vbRasterImageFormatRgb4X4, vbRasterImageFormatBgr4X4,
    /// vbRasterImageFormatIndexed8, vbRasterImageFormatGray8Inverted, vbRasterImageFormatRgb6X5, vbRasterImageFormatBgr6X5,
    /// vbRasterImageFormatGray12, vbRasterImageFormatRgb8X8, vbRasterImageFormatBgr8X8, vbRasterImageFormatRgb8X8X8, vbRasterImageFormatBgr8X8X8,
    /// vbRasterImageFormatRgb8X8X8X8, vbRasterImageFormatBgr8X8X8X8, vbRasterImageFormat16Gray, vbRasterImageFormatRgb8X8X8X8Interleaved,
    /// vbRasterImageFormatBgr8X8X8X8Interleaved, vbRasterImageFormatRgb10X10X10X2, vbRasterImageFormatRgb16X16X16, vbRasterImageFormatRgb16X16X16Normal,
    /// vbRasterImageFormatBgr16X16X16, vbRasterImageFormatBgr16X16X16Normal, vbRasterImageFormatRgb16X16X16X16, vbRasterImageFormatBgr16X16X16X16,
    /// vbRasterImageFormatBgr16X16X16X16Normal, vbRasterImageFormatRgb32X32X32F, vbRasterImageFormatBgr32X32X32F, vbRasterImageFormatRgb32X32X32X32F,
    /// vbRasterImageFormatBgr32X32X32X32F, vbRasterImageFormatCmyk2, vbRasterImageFormatCmyk4, vbRasterImageFormatCmyk4,
    /// vbRasterImageFormatCmyk8, vbRasterImageFormatCmyk12, vbRasterImageFormat16Cmyk, vbRasterImageFormatCmyk16, vbRasterImageFormatCmyk16Normal,
    /// vbRasterImageFormatCmyk32F, vbRasterImageFormat16CmykPlanar, vbRasterImageFormat16CmyPlanar, vbRasterImageFormatCmyk16PlanarNormal,
    /// vbRasterImageFormatCmyk32FPlanar, vbRasterImageFormatCmyk8Invisible or vbRasterImageFormatCmyk8SeparationTrap
    RalteRex.RasterImageFormat ICodecsLoadOptions.Format
    {
      get
      {
        // The listed formats are checked, if at all, by the native object and not in this wrapper.
        return (RalteRex.RasterImageFormat)_theObject.Format;
      }
      set
      {
        _theObject.Format = (Leadtools.RasterImageFormat)value;
      }
    }

    /// <summary>
    /// If set when loading raster images, then the created raster image will also contain any data stored in the source image.
    /// </summary>
    bool ICodecsLoadOptions.StoreDataInImage
    {
      get
      {
        return _theObject.StoreDataInImage;
      }
      set
      {
        _theObject.StoreDataInImage = value;
      }
    }

    /// <summary>
    /// If set, the codecs will allocate the RasterImage based on the properties of the RasterImage passed to the function.
    /// </summary>
    bool ICodecsLoadOptions.AllocateImage
    {
      get
      {
        return _theObject.AllocateImage;
      }
      set
      {
        _theObject.AllocateImage = value;
      }
    }

    /// <summary>
    /// If set, markers stored in the file are also loaded and stored in the RasterImage returned.
    /// </summary>
    bool ICodecsLoadOptions.Markers
    {
      get
      {
        return _theObject.Markers;
      }
      set
      {
        _theObject.Markers = value;
      }
    }

    /// <summary>
    /// Reset all the properties to their default value.
    /// </summary>
    void ICodecsLoadOptions.Reset()
    {
      // Unlike the save options Reset, this restores every property, and no local state needs
      // clearing.
      _theObject.Reset();
    }
  }
}
