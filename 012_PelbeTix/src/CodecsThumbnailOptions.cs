/*
 * Exposes LEADTOOLS thumbnail options to COM callers through the explicit members of
 * ICodecsThumbnailOptions. Each property reads or writes straight through to the wrapped
 * Leadtools.Codecs.CodecsThumbnailOptions and keeps no state of its own. Enum values are converted
 * by casting, and colors are converted by wrapping and unwrapping RalteRex.RasterColor. The
 * wrapped object must be supplied through the internal constructor or the TheObject setter before
 * any member is used.
 */
using System;
using System.Runtime.InteropServices;

namespace PelbeTix
{
  // -- Codecs Thumbnail Options --
  [ComVisible(true)]
  [ClassInterface(ClassInterfaceType.None)]
  [ProgId("VALNODEXCodecs.CodecsThumbnailOpts")]
  [Guid("01651074-B1BA-11CE-ABC6-F5B2E79D9E3F")]
  public class CodecsThumbnailOptions : RalteRex.ObjectSafety, ICodecsThumbnailOptions
  {
    /// <summary>
    /// The single backing object for every member. Changes made through this wrapper land directly
    /// on it.
    /// </summary>
    private Leadtools.Codecs.CodecsThumbnailOptions _theObject;

    /// <summary>
    /// Leaves _theObject null, so every interface member throws NullReferenceException until
    /// TheObject is assigned.
    /// </summary>
    public CodecsThumbnailOptions()
    {
    }

    /// <summary>
    /// For internal use only
    /// </summary>
    /// <param name="theObject">Leadtools.Codecs.CodecsThumbnailOptions</param>
    internal CodecsThumbnailOptions(Object theObject)
    {
      // Throws InvalidCastException for any other type; null passes the cast.
      _theObject = (Leadtools.Codecs.CodecsThumbnailOptions)theObject;
    }

    /// <summary>
    /// For internal use only
    /// </summary>
    /// Return: TheObject.
    ///
    public virtual Object TheObject
    {
      get { return _theObject; }
      internal set { _theObject = (Leadtools.Codecs.CodecsThumbnailOptions)value; }
    }

    bool ICodecsThumbnailOptions.Resample
    {
      get
      {
        return _theObject.Resample;
      }
      set
      {
        _theObject.Resample = value;
      }
    }

    bool ICodecsThumbnailOptions.LoadStamp
    {
      get
      {
        return _theObject.LoadStamp;
      }
      set
      {
        _theObject.LoadStamp = value;
      }
    }

    RalteRex.RasterColor ICodecsThumbnailOptions.BackColor
    {
      get
      {
        // Each read builds a new RalteRex.RasterColor from the current Leadtools value.
        return new RalteRex.RasterColor(_theObject.BackColor);
      }
      set
      {
        // The value is unwrapped through TheObject, so a null value throws NullReferenceException
        // here.
        _theObject.BackColor = (Leadtools.RasterColor)value.TheObject;
      }
    }

    bool ICodecsThumbnailOptions.ForceSize
    {
      get
      {
        return _theObject.ForceSize;
      }
      set
      {
        _theObject.ForceSize = value;
      }
    }

    bool ICodecsThumbnailOptions.MaintainAspectRatio
    {
      get
      {
        return _theObject.MaintainAspectRatio;
      }
      set
      {
        _theObject.MaintainAspectRatio = value;
      }
    }

    /// <summary>
    /// The cast maps members by underlying number, so both enums must keep matching values.
    /// </summary>
    FendeNo.ColorResolutionCommandPaletteFlags ICodecsThumbnailOptions.PaletteFlags
    {
      get
      {
        return (FendeNo.ColorResolutionCommandPaletteFlags)_theObject.PaletteFlags;
      }
      set
      {
        _theObject.PaletteFlags = (Leadtools.ImageProcessing.ColorResolutionCommandPaletteFlags)value;
      }
    }

    RalteRex.RasterDitheringMethod ICodecsThumbnailOptions.DitheringMethod
    {
      get
      {
        return (RalteRex.RasterDitheringMethod)_theObject.DitheringMethod;
      }
      set
      {
        _theObject.DitheringMethod = (Leadtools.RasterDitheringMethod)value;
      }
    }

    RalteRex.RasterByteOrder ICodecsThumbnailOptions.Order
    {
      get
      {
        return (RalteRex.RasterByteOrder)_theObject.Order;
      }
      set
      {
        _theObject.Order = (Leadtools.RasterByteOrder)value;
      }
    }

    int ICodecsThumbnailOptions.BitsPerPixel
    {
      get
      {
        return _theObject.BitsPerPixel;
      }
      set
      {
        _theObject.BitsPerPixel = value;
      }
    }

    int ICodecsThumbnailOptions.Height
    {
      get
      {
        return _theObject.Height;
      }
      set
      {
        _theObject.Height = value;
      }
    }

    int ICodecsThumbnailOptions.Width
    {
      get
      {
        return _theObject.Width;
      }
      set
      {
        _theObject.Width = value;
      }
    }


    CodecsThumbnailOptions ICodecsThumbnailOptions.Default
    {
      get
      {
        // Each read creates a new wrapper around the object returned by the static Leadtools
        // Default property.
        return new CodecsThumbnailOptions(Leadtools.Codecs.CodecsThumbnailOptions.Default);
      }
    }
  }
}
