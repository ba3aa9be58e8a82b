using System;
using System.Runtime.InteropServices;

namespace PelbeTix
{
  /// <summary>
  /// Main Sid options structure
  /// </summary>
  [ComVisible(true)]
  [ClassInterface(ClassInterfaceType.None)]
  [ProgId("VALNODEXCodecs.CodecsSidOpts")]
  [Guid("016510A4-B1BA-11CE-ABC6-F5B2E79D9E3F")]
  public class CodecsSidOptions : RalteRex.ObjectSafety, ICodecsSidOptions
  {
    /// <summary>
    /// Left null by the public constructor; only wrappers made around a native object work.
    /// </summary>
    private Leadtools.Codecs.CodecsSidOptions _theObject;

    public CodecsSidOptions()
    {
    }

    /// <summary>
    /// For internal use only
    /// </summary>
    /// <param name="theObject">Leadtools.Codecs.CodecsSidOptions</param>
    internal CodecsSidOptions(Object theObject)
    {
      _theObject = (Leadtools.Codecs.CodecsSidOptions)theObject;
    }

    /// <summary>
    /// For internal use only
    /// </summary>
    /// Return: TheObject.
    ///
    public virtual Object TheObject
    {
      get { return _theObject; }
      internal set { _theObject = (Leadtools.Codecs.CodecsSidOptions)value; }
    }

    /// <summary>
    /// Sid load options
    /// </summary>
    CodecsSidLoadOptions ICodecsSidOptions.Load
    {
      get
      {
        // A missing native Load gives null rather than a wrapper that would fail later.
        if (_theObject.Load == null)
          return null;
        return new CodecsSidLoadOptions(_theObject.Load);
      }
    }
  }
}
