using System;
using System.Runtime.InteropServices;

namespace PelbeTix
{
  /// <summary>
  /// ABC save options structure
  /// </summary>
  [ComVisible(true)]
  [ClassInterface(ClassInterfaceType.None)]
  [ProgId("VALNODEXCodecs.CodecsAbcSvOpts")]
  [Guid("0165107D-B1BA-11CE-ABC6-F5B2E79D9E3F")]
  public class CodecsAbcSaveOptions : RalteRex.ObjectSafety, ICodecsAbcSaveOptions
  {
    /// <summary>
    /// Left null by the public constructor, so QualityFactor throws until a native object is
    /// attached.
    /// </summary>
    private Leadtools.Codecs.CodecsAbcSaveOptions _theObject;

    public CodecsAbcSaveOptions()
    {
    }

    /// <summary>
    /// For internal use only
    /// </summary>
    /// <param name="theObject">Leadtools.Codecs.CodecsAbcSaveOptions</param>
    internal CodecsAbcSaveOptions(Object theObject)
    {
      _theObject = (Leadtools.Codecs.CodecsAbcSaveOptions)theObject;
    }

    /// <summary>
    /// For internal use only
    /// </summary>
    /// Return: TheObject.
    ///
    public virtual Object TheObject
    {
      get { return _theObject; }
      internal set { _theObject = (Leadtools.Codecs.CodecsAbcSaveOptions)value; }
    }

    /// <summary>
    /// Quality factor when saving
    /// </summary>
    CodecsAbcQualityFactor ICodecsAbcSaveOptions.QualityFactor
    {
      get
      {
        // The quality factor enum passes straight through to and from the native value without
        // being checked here.
        return (CodecsAbcQualityFactor)_theObject.QualityFactor;
      }
      set
      {
        _theObject.QualityFactor = (Leadtools.Codecs.CodecsAbcQualityFactor)value;
      }
    }
  }
}
