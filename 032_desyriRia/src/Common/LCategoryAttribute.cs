/*
 * Category attribute whose constructor text serves as a resource key. The category name it
 * supplies is looked up with ResourceManager.GetResourceString for that key, stored in mCategory
 * and returned.
 */
using System;
using System.ComponentModel;

namespace de.syriRia.Common
{
  /// <summary>
  /// Localized version of CategoryAttribute
  /// </summary>
  [AttributeUsageAttribute(AttributeTargets.All)]
  public class LCategoryAttribute : CategoryAttribute
  {
    private bool mLocalized;
    private string mCategory;

    public LCategoryAttribute(string text)
      : base(text)
    {
      mLocalized = false;
    }

    protected override string GetLocalizedString(string value)
    {
      if (!mLocalized)
      {
        mCategory = ResourceManager.GetResourceString(value, true);
      }

      return mCategory;
    }
  }
}
