/*
 * FolderLocationAttribute whose description text is a resource key; both constructors pass their
 * arguments to the base unchanged. The first read of Description swaps the key for the result of
 * ResourceManager.GetResourceString and sets mLocalized, so the lookup happens once per instance.
 */
using System.ComponentModel;

using de.syriRia.Common.Design;


namespace de.syriRia.Common
{
  /// <summary>
  /// Spezialisiertes FolderLocationAttribute Attribut
  /// </summary>
  public class LFolderLocationAttribute : FolderLocationAttribute
  {
    private bool mLocalized;

    public LFolderLocationAttribute(string description)
      : base(description)
    {
      mLocalized = false;
    }

    public LFolderLocationAttribute(string description, bool allowNewFolder)
      : base(description, allowNewFolder)
    {
      mLocalized = false;
    }

    public override string Description
    {
      get
      {
        if (!mLocalized)
        {
          mLocalized = true;
          DescriptionValue = ResourceManager.GetResourceString(DescriptionValue, true);
        }

        return base.Description;
      }
    }
  }
}
