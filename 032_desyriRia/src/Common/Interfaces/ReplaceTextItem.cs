/*
 * Holds one text replacement: the tag value to look for and the value to put in its place.
 */
namespace de.syriRia.Common.Interfaces
{
    public class ReplaceTextItem
    {
        #region [ Member Variables ]
        public string TagValue;
        public string NewValue;
        #endregion


        #region [ Construction ]
        public ReplaceTextItem()
        {
        }
        public ReplaceTextItem(string tag, string newValue)
        {
            TagValue = tag;
            NewValue = newValue;
        }
        #endregion
    }
}
