using System;
using System.Runtime.InteropServices;

namespace PelbeTix
{
  /// <summary>
  /// Sid Load option structure
  /// </summary>
  [ComVisible(true)]
  [ClassInterface(ClassInterfaceType.None)]
  [ProgId("VALNODEXCodecs.CodecsSidLdOpts")]
  [Guid("016510A3-B1BA-11CE-ABC6-F5B2E79D9E3F")]
  public class CodecsSidLoadOptions : RalteRex.ObjectSafety, ICodecsSidLoadOptions
  {
    /// <summary>
    /// Left null by the public constructor, so Resolution throws until a native object is attached.
    /// </summary>
    private Leadtools.Codecs.CodecsSidLoadOptions _theObject;

    public CodecsSidLoadOptions()
    {
    }

    /// <summary>
    /// For internal use only
    /// </summary>
    /// <param name="theObject">Leadtools.Codecs.CodecsSidLoadOptions</param>
    internal CodecsSidLoadOptions(Object theObject)
    {
      _theObject = (Leadtools.Codecs.CodecsSidLoadOptions)theObject;
    }

    /// <summary>
    /// For internal use only
    /// </summary>
    /// Return: TheObject.
    ///
    public virtual Object TheObject
    {
      get { return _theObject; }
      internal set { _theObject = (Leadtools.Codecs.CodecsSidLoadOptions)value; }
    }

    /// <summary>
    /// Horizontal and vertical resolution of the loaded desination image
    /// </summary>
    RalteRex.Size ICodecsSidLoadOptions.Resolution
    {
      get
      {
        // Each read returns a new size object, so changing it does nothing until it is assigned
        // back.
        return new RalteRex.Size(_theObject.Resolution);
      }
      set
      {
        // A null value throws here when it is converted to a size.
        _theObject.Resolution = value.ToSize();
      }
    }
  }
}
