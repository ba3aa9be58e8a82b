/*
 * Display-name attribute whose constructor text is treated as a resource key. On the first read of
 * DisplayName, the key is replaced by the result of ResourceManager.GetResourceString and
 * mLocalized is set, so each instance looks its text up once.
 */
using System;
using System.ComponentModel;

namespace de.syriRia.Common
{
  /// <summary>
  /// Localized version of DisplayNameAttributes
  /// </summary>
  [AttributeUsageAttribute(AttributeTargets.All)]
  public class LDisplayNameAttribute : DisplayNameAttribute
  {
    private bool mLocalized;

    public LDisplayNameAttribute(string text)
      : base(text)
    {
      mLocalized = false;
    }

    public override string DisplayName
    {
      get
      {
        if (!mLocalized)
        {
          mLocalized = true;
          DisplayNameValue = ResourceManager.GetResourceString(DisplayNameValue, true);
        }

        return base.DisplayName;
      }
    }
  }
}
