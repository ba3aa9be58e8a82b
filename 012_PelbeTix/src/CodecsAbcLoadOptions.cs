using System;
using System.Runtime.InteropServices;

namespace PelbeTix
{
  /// <summary>
  /// ABC Load option structure
  /// </summary>
  [ComVisible(true)]
  [ClassInterface(ClassInterfaceType.None)]
  [ProgId("VALNODEXCodecs.CodecsAbcLdOpts")]
  [Guid("0165107E-B1BA-11CE-ABC6-F5B2E79D9E3F")]
  public class CodecsAbcLoadOptions : RalteRex.ObjectSafety, ICodecsAbcLoadOptions
  {
    /// <summary>
    /// Left null by the public constructor, so FastLoad throws until a native object is attached.
    /// </summary>
    private Leadtools.Codecs.CodecsAbcLoadOptions _theObject;

    public CodecsAbcLoadOptions()
    {
    }

    /// <summary>
    /// For internal use only
    /// </summary>
    /// <param name="theObject">Leadtools.Codecs.CodecsAbcLoadOptions</param>
    internal CodecsAbcLoadOptions(Object theObject)
    {
      _theObject = (Leadtools.Codecs.CodecsAbcLoadOptions)theObject;
    }

    /// <summary>
    /// For internal use only
    /// </summary>
    /// Return: TheObject.
    ///
    public virtual Object TheObject
    {
      get { return _theObject; }
      internal set { _theObject = (Leadtools.Codecs.CodecsAbcLoadOptions)value; }
    }

    /// <summary>
    /// Faster loading when decompressing
    /// </summary>
    bool ICodecsAbcLoadOptions.FastLoad
    {
      get
      {
        // Reads and writes go straight to the native object, so the setting is shared with every
        // other wrapper around it.
        return _theObject.FastLoad;
      }
      set
      {
        _theObject.FastLoad = value;
      }
    }
  }
}
