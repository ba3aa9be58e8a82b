using System;
using System.Runtime.InteropServices;

namespace PelbeTix
{
  /// <summary>
  /// Main Codecs options structure
  /// </summary>
  [ComVisible(true)]
  [ClassInterface(ClassInterfaceType.None)]
  [ProgId("VALNODEXCodecs.CodecsOpts")]
  [Guid("0165107F-B1BA-11CE-ABC6-F5B2E79D9E3F")]
  public class CodecsOptions : RalteRex.ObjectSafety, ICodecsOptions
  {
    /// <summary>
    /// Unlike the other wrappers, the public constructor builds its own native options, so a
    /// COM-created instance works at once.
    /// </summary>
    private Leadtools.Codecs.CodecsOptions _theObject;

    public CodecsOptions()
    {
      // Each COM client that creates this object gets a separate native options instance, so
      // settings are not shared between clients.
      _theObject = new Leadtools.Codecs.CodecsOptions();
    }

    /// <summary>
    /// For internal use only
    /// </summary>
    /// <param name="theObject">Leadtools.Codecs.CodecsOptions</param>
    internal CodecsOptions(Object theObject)
    {
      _theObject = (Leadtools.Codecs.CodecsOptions)theObject;
    }

    /// <summary>
    /// For internal use only
    /// </summary>
    /// Return: TheObject.
    ///
    public virtual Object TheObject
    {
      get { return _theObject; }
      internal set { _theObject = (Leadtools.Codecs.CodecsOptions)value; }
    }

    /// <summary>
    /// Txt options
    /// </summary>
    CodecsTxtOptions ICodecsOptions.Txt
    {
      get
      {
        // Each sub-option getter returns null when the native group is missing, instead of a
        // wrapper around null.
        if (_theObject.Txt == null)
          return null;
        // A new wrapper is made on every read, but it wraps the same native Txt options, so
        // changes made through it persist in this object.
        return new CodecsTxtOptions(_theObject.Txt);
      }
    }

    /// <summary>
    /// Wmf/Emf options
    /// </summary>
    CodecsWmfOptions ICodecsOptions.Wmf
    {
      get
      {
        if (_theObject.Wmf == null)
          return null;
        return new CodecsWmfOptions(_theObject.Wmf);
      }
    }

    /// <summary>
    /// Sid options
    /// </summary>
    CodecsSidOptions ICodecsOptions.Sid
    {
      get
      {
        if (_theObject.Sid == null)
          return null;
        return new CodecsSidOptions(_theObject.Sid);
      }
    }

    /// <summary>
    /// Tiff options
    /// </summary>
    CodecsTiffOptions ICodecsOptions.Tiff
    {
      get
      {
        if (_theObject.Tiff == null)
          return null;
        return new CodecsTiffOptions(_theObject.Tiff);
      }
    }

    /// <summary>
    /// Rtf options
    /// </summary>
    CodecsRtfOptions ICodecsOptions.Rtf
    {
      get
      {
        if (_theObject.Rtf == null)
          return null;
        return new CodecsRtfOptions(_theObject.Rtf);
      }
    }

    /// <summary>
    /// Raw options
    /// </summary>
    CodecsRawOptions ICodecsOptions.Raw
    {
      get
      {
        if (_theObject.Raw == null)
          return null;
        return new CodecsRawOptions(_theObject.Raw);
      }
    }

    /// <summary>
    /// Ptoka options
    /// </summary>
    CodecsPtokaOptions ICodecsOptions.Ptoka
    {
      get
      {
        if (_theObject.Ptoka == null)
          return null;
        return new CodecsPtokaOptions(_theObject.Ptoka);
      }
    }

    /// <summary>
    /// Png options
    /// </summary>
    CodecsPngOptions ICodecsOptions.Png
    {
      get
      {
        if (_theObject.Png == null)
          return null;
        return new CodecsPngOptions(_theObject.Png);
      }
    }

    /// <summary>
    /// Pdf options
    /// </summary>
    CodecsPdfOptions ICodecsOptions.Pdf
    {
      get
      {
        if (_theObject.Pdf == null)
          return null;
        return new CodecsPdfOptions(_theObject.Pdf);
      }
    }

    /// <summary>
    /// Pcd options
    /// </summary>
    CodecsPcdOptions ICodecsOptions.Pcd
    {
      get
      {
        if (_theObject.Pcd == null)
          return null;
        return new CodecsPcdOptions(_theObject.Pcd);
      }
    }

    /// <summary>
    /// Jpeg2000 options
    /// </summary>
    CodecsJpeg2000Options ICodecsOptions.Jpeg2000
    {
      get
      {
        if (_theObject.Jpeg2000 == null)
          return null;
        return new CodecsJpeg2000Options(_theObject.Jpeg2000);
      }
    }

    /// <summary>
    /// Jpeg options
    /// </summary>
    CodecsJpegOptions ICodecsOptions.Jpeg
    {
      get
      {
        if (_theObject.Jpeg == null)
          return null;
        return new CodecsJpegOptions(_theObject.Jpeg);
      }
    }

    /// <summary>
    /// Jbig2 options
    /// </summary>
    CodecsJbig2Options ICodecsOptions.Jbig2
    {
      get
      {
        if (_theObject.Jbig2 == null)
          return null;
        return new CodecsJbig2Options(_theObject.Jbig2);
      }
    }

    /// <summary>
    /// Jbig options
    /// </summary>
    CodecsJbigOptions ICodecsOptions.Jbig
    {
      get
      {
        if (_theObject.Jbig == null)
          return null;
        return new CodecsJbigOptions(_theObject.Jbig);
      }
    }

    /// <summary>
    /// Gif options
    /// </summary>
    CodecsGifOptions ICodecsOptions.Gif
    {
      get
      {
        if (_theObject.Gif == null)
          return null;
        return new CodecsGifOptions(_theObject.Gif);
      }
    }

    /// <summary>
    /// Fpx options
    /// </summary>
    CodecsFpxOptions ICodecsOptions.Fpx
    {
      get
      {
        if (_theObject.Fpx == null)
          return null;
        return new CodecsFpxOptions(_theObject.Fpx);
      }
    }

    /// <summary>
    /// Eps options
    /// </summary>
    CodecsEpsOptions ICodecsOptions.Eps
    {
      get
      {
        if (_theObject.Eps == null)
          return null;
        return new CodecsEpsOptions(_theObject.Eps);
      }
    }

    /// <summary>
    /// Ecw options
    /// </summary>
    CodecsEcwOptions ICodecsOptions.Ecw
    {
      get
      {
        if (_theObject.Ecw == null)
          return null;
        return new CodecsEcwOptions(_theObject.Ecw);
      }
    }

    /// <summary>
    /// ABC options
    /// </summary>
    CodecsAbcOptions ICodecsOptions.Abc
    {
      get
      {
        if (_theObject.Abc == null)
          return null;
        return new CodecsAbcOptions(_theObject.Abc);
      }
    }

    /// <summary>
    /// Save options
    /// </summary>
    CodecsSaveOptions ICodecsOptions.Save
    {
      get
      {
        if (_theObject.Save == null)
          return null;
        // Save and Load wrappers share the native objects, so settings made through them apply to
        // later codec calls that use these options.
        return new CodecsSaveOptions(_theObject.Save);
      }
    }

    /// <summary>
    /// Load options
    /// </summary>
    CodecsLoadOptions ICodecsOptions.Load
    {
      get
      {
        if (_theObject.Load == null)
          return null;
        return new CodecsLoadOptions(_theObject.Load);
      }
    }

    /// <summary>
    /// Clone the current codecs options
    /// </summary>
    /// <returns>CodecsOptions with the same attribute values as the current object</returns>
    CodecsOptions ICodecsOptions.Clone()
    {
      // Clone gives a separate native copy, so changes to the clone do not affect this object.
      Leadtools.Codecs.CodecsOptions codecsOpts = _theObject.Clone();
      if (codecsOpts == null)
        return null;
      // The clone is wrapped through the internal constructor, so it owns its own native options.
      return new CodecsOptions(codecsOpts);
    }

    /// <summary>
    /// Disposes the wrapped codecs options object
    /// </summary>
    void ICodecsOptions.Dispose()
    {
      // After this call every property still forwards to the disposed native object; the wrapper
      // is not cleared.
      _theObject.Dispose();
    }

    /// <summary>
    /// XPS options
    /// </summary>
    CodecsXpsOptions ICodecsOptions.Xps
    {
      get
      {
        if (_theObject.Xps == null)
          return null;
        return new CodecsXpsOptions(_theObject.Xps);
      }
    }
  }
}
