/*
 * Description attribute whose constructor text is treated as a resource key. On the first read of
 * Description, the key is replaced by the result of ResourceManager.GetResourceString and
 * mLocalized is set, so each instance looks its text up once.
 */
using System;
using System.ComponentModel;

namespace de.syriRia.Common
{
  /// <summary>
  /// Localized version of DescriptionAttributes
  /// </summary>
  [AttributeUsageAttribute(AttributeTargets.All)]
  public class LDescriptionAttribute : DescriptionAttribute
  {
    private bool mLocalized;

    public LDescriptionAttribute(string text)
      : base(text)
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
