using System;
using System.Runtime.InteropServices;

namespace PelbeTix
{
  /// <summary>
  /// Main Ecw options structure
  /// </summary>
  [ComVisible(true)]
  [ClassInterface(ClassInterfaceType.None)]
  [ProgId("VALNODEXCodecs.CodecsEcwOpts")]
  [Guid("01651082-B1BA-11CE-ABC6-F5B2E79D9E3F")]
  public class CodecsEcwOptions : RalteRex.ObjectSafety, ICodecsEcwOptions
  {
    /// <summary>
    /// Left null by the public constructor; only wrappers made around a native object work.
    /// </summary>
    private Leadtools.Codecs.CodecsEcwOptions _theObject;

    public CodecsEcwOptions()
    {
    }

    /// <summary>
    /// For internal use only
    /// </summary>
    /// <param name="theObject">Leadtools.Codecs.CodecsEcwOptions</param>
    internal CodecsEcwOptions(Object theObject)
    {
      _theObject = (Leadtools.Codecs.CodecsEcwOptions)theObject;
    }

    /// <summary>
    /// For internal use only
    /// </summary>
    /// Return: TheObject.
    ///
    public virtual Object TheObject
    {
      get { return _theObject; }
      internal set { _theObject = (Leadtools.Codecs.CodecsEcwOptions)value; }
    }

    /// <summary>
    /// Ecw save options
    /// </summary>
    CodecsEcwSaveOptions ICodecsEcwOptions.Save
    {
      get
      {
        // A missing native Save gives null; otherwise a new wrapper shares the same native save
        // options.
        if (_theObject.Save == null)
          return null;
        return new CodecsEcwSaveOptions(_theObject.Save);
      }
    }

  }
}
