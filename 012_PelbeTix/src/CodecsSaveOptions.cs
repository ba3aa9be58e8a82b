using System;
using System.Drawing;
using System.Runtime.InteropServices;

namespace PelbeTix
{
  //-- Codecs Save Options -
  [ComVisible(true)]
  [ClassInterface(ClassInterfaceType.None)]
  [ProgId("VALNODEXCodecs.CodecsSvOpts")]
  [Guid("01651080-B1BA-11CE-ABC6-F5B2E79D9E3F")]
  public class CodecsSaveOptions : RalteRex.ObjectSafety, ICodecsSaveOptions
  {
    private Leadtools.Codecs.CodecsSaveOptions _theObject;
    /// <summary>
    /// This buffer holds resolutions between calls; it starts null and is filled by GetResolutions
    /// or sized by ResolutionsCount.
    /// </summary>
    Size[] _resolutions = null;

    public CodecsSaveOptions()
    {
    }

    /// <summary>
    /// For internal use only
    /// </summary>
    /// <param name="theObject">Leadtools.Codecs.CodecsSaveOptions</param>
    internal CodecsSaveOptions(Object theObject)
    {
      _theObject = (Leadtools.Codecs.CodecsSaveOptions)theObject;
    }

    /// <summary>
    /// For internal use only
    /// </summary>
    /// Return: TheObject.
    ///
    public virtual Object TheObject
    {
      get { return _theObject; }
      internal set { _theObject = (Leadtools.Codecs.CodecsSaveOptions)value; }
    }

    //
    // Properties
    //

    /// <summary>
    /// Dithering method to use
    /// </summary>
    bool ICodecsSaveOptions.UseImageDitheringMethod
    {
      get
      {
        return _theObject.UseImageDitheringMethod;
      }
      set
      {
        _theObject.UseImageDitheringMethod = value;
      }
    }

    /// <summary>
    /// For 8 - bit monochrome only, saves gray scale data
    /// </summary>
    bool ICodecsSaveOptions.GrayOutput
    {
      get
      {
        return _theObject.GrayOutput;
      }
      set
      {
        _theObject.GrayOutput = value;
      }
    }

    /// <summary>
    /// Gets / sets optimized color palette flag
    /// </summary>
    bool ICodecsSaveOptions.OptimizedPalette
    {
      get
      {
        return _theObject.OptimizedPalette;
      }
      set
      {
        _theObject.OptimizedPalette = value;
      }
    }

    /// <summary>
    /// Gets / sets fixed color palette flag
    /// </summary>
    bool ICodecsSaveOptions.FixedPalette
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
    /// Flips the byte order of the image data
    /// </summary>
    bool ICodecsSaveOptions.MotorolaOrder
    {
      get
      {
        return _theObject.MotorolaOrder;
      }
      set
      {
        _theObject.MotorolaOrder = value;
      }
    }

    /// <summary>
    /// Gets / sets password for saving protected vector documents
    /// </summary>
    string ICodecsSaveOptions.Password
    {
      get
      {
        return _theObject.Password;
      }
      set
      {
        _theObject.Password = value;
      }
    }

    /// <summary>
    /// If set comments stored in an Image will also be saved in the file
    /// </summary>
    bool ICodecsSaveOptions.Comments
    {
      get
      {
        return _theObject.Comments;
      }
      set
      {
        _theObject.Comments = value;
      }
    }

    /// <summary>
    /// If set GeoKeys stored in an Image will also be saved to TIFF and GeoTIFF files
    /// </summary>
    bool ICodecsSaveOptions.GeoKeys
    {
      get
      {
        return _theObject.GeoKeys;
      }
      set
      {
        _theObject.GeoKeys = value;
      }
    }

    /// <summary>
    /// if set tags stored in an Image will also be saved to TIFF and GeoTIFF files
    /// </summary>
    bool ICodecsSaveOptions.Tags
    {
      get
      {
        return _theObject.Tags;
      }
      set
      {
        _theObject.Tags = value;
      }
    }

    /// <summary>
    /// Works when set and supported by the format being saved
    /// </summary>
    bool ICodecsSaveOptions.Markers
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
    /// Reset all resolution values to zero.
    /// </summary>
    void ICodecsSaveOptions.Reset()
    {
      // This resets only the native object and leaves the local resolutions buffer alone.
      _theObject.Reset();
    }

    //
    // Functions
    //

    /// <summary>
    /// Get the image resolution. You may call out to ICodecsSaveOptions.Resolutions
    /// after calling this method.
    /// </summary>
    void ICodecsSaveOptions.GetResolutions()
    {
      try
      {
        // This replaces the buffer with the library's array, so a size set earlier through
        // ResolutionsCount is dropped.
        _resolutions = _theObject.GetResolutions();
      }
      catch (Exception exc)
      {
        throw new ArgumentException(exc.Message);
      }
    }

    /// <summary>
    /// Sets the resolutions from those stored within the CodecsOptions object
    /// </summary>
    void ICodecsSaveOptions.SetResolutions()
    {
      try
      {
        // The local buffer is passed as it stands; if nothing has set it, null is passed to the
        // library.
        _theObject.SetResolutions(_resolutions);
      }
      catch (Exception exc)
      {
        throw new ArgumentException(exc.Message);
      }
    }

    /// <summary>
    /// Returns the resolutions of the image to save. There will be one entry in the array
    /// for each page to save. Set ResolutionsCount to the number of resolution values to get
    /// before calling ICodecsSaveOptions.GetResolutions. Note that some formats may not
    /// have resolution values. In that case the value will be x=y=0.
    /// </summary>
    RalteRex.ISizeIndexProperty ICodecsSaveOptions.Resolutions
    {
      get
      {
        // Null until GetResolutions or ResolutionsCount has run, so clients must test for nothing.
        if (_resolutions == null)
          return null;
        // The index wrapper is given the buffer itself, so edits made through it change what
        // SetResolutions later sends.
        return new RalteRex.SizeIndexProperty(_resolutions);
      }
    }

    /// <summary>
    /// Determines how many sets of resolutions are returns in the Resolutions property
    /// when ICodecsSaveOptions.GetResolutions is called.
    /// </summary>
    int ICodecsSaveOptions.ResolutionsCount
    {
      get
      {
        if (_resolutions != null)
          return _resolutions.Length;
        // Zero here means no buffer exists yet, not an empty array.
        return 0;
      }
      set
      {
        // A new zero-filled array replaces the old one, dropping any values read before; a
        // negative value throws OverflowException.
        _resolutions = new Size[value];
      }
    }
  }
}
