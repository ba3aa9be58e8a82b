using System;
using System.Runtime.InteropServices;

namespace PelbeTix
{
  /// <summary>
  /// Main Codecs ABC options structure
  /// </summary>
  [ComVisible(true)]
  [ClassInterface(ClassInterfaceType.None)]
  [ProgId("VALNODEXCodecs.CodecsAbcOpts")]
  [Guid("0165107C-B1BA-11CE-ABC6-F5B2E79D9E3F")]
  public class CodecsAbcOptions : RalteRex.ObjectSafety, ICodecsAbcOptions
  {
    /// <summary>
    /// Only the internal constructor or the TheObject setter binds this; a wrapper from the public
    /// constructor fails on the first member access.
    /// </summary>
    private Leadtools.Codecs.CodecsAbcOptions _theObject;

    public CodecsAbcOptions()
    {
    }

    /// <summary>
    /// For internal use only
    /// </summary>
    /// <param name="theObject">Leadtools.Codecs.CodecsAbcOptions</param>
    internal CodecsAbcOptions(Object theObject)
    {
      _theObject = (Leadtools.Codecs.CodecsAbcOptions)theObject;
    }

    /// <summary>
    /// For internal use only
    /// </summary>
    /// Return: TheObject.
    ///
    public virtual Object TheObject
    {
      get { return _theObject; }
      internal set { _theObject = (Leadtools.Codecs.CodecsAbcOptions)value; }
    }

    /// <summary>
    /// Save options
    /// </summary>
    CodecsAbcSaveOptions ICodecsAbcOptions.Save
    {
      get
      {
        // A null native Save maps to a null result instead of a wrapper around null.
        if (_theObject.Save == null)
          return null;
        return new CodecsAbcSaveOptions(_theObject.Save);
      }
    }

    /// <summary>
    /// Load options
    /// </summary>
    CodecsAbcLoadOptions ICodecsAbcOptions.Load
    {
      get
      {
        if (_theObject.Load == null)
          return null;
        // A new wrapper is made on every read but still points at the same native load options, so
        // changes made through it persist.
        return new CodecsAbcLoadOptions(_theObject.Load);
      }
    }
  }
}
