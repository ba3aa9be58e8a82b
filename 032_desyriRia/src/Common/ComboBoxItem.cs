/*
 * Specialises the generic ComboBoxItem to string keys, passing the key and display name straight
 * through.
 */
namespace de.syriRia.Common
{
    public class ComboBoxItem : ComboBoxItem<string>
    {
        public ComboBoxItem(string key, string displayName) : base(key, displayName)
        {
        }
    }
}
