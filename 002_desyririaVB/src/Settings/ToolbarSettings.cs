/*
 * Serializable item list of one bar, identified by Key. AddElement guards against duplicates when
 * elements are added one at a time.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using System.Runtime.InteropServices;



namespace de.syriria.VB.Settings
{
    [Serializable]
    [ComVisible(false)]
    public class ToolbarSettings
    {
        private String mKey;
        private List<MenuItemHolder> mCollection;



        public ToolbarSettings()
            : this("")
        {
        }

        public ToolbarSettings(String toolbarKey)
        {
            Key = toolbarKey;
            mCollection = new List<MenuItemHolder>();
        }

        public string Key
        {
            get
            {
                return mKey;
            }
            set
            {
                mKey = value;
            }
        }

        public List<MenuItemHolder> ItemCollection
        {
            get
            {
                return mCollection;
            }
            set
            {
                mCollection = value;
            }
        }

        public void AddElement(int order, String ownerKey, String key)
        {
            AddElement(new MenuItemHolder(order, ownerKey, key));
        }

        /// <summary>
        /// Adds the element when the list is empty, when its non-empty key is not yet present
        /// (exact string comparison), or when it is an empty-key separator that does not follow
        /// another separator. With [A, separator], adding A or another separator is refused, and
        /// adding B succeeds.
        /// </summary>
        public void AddElement(MenuItemHolder element)
        {
            //Doppleten Eintrag verhindern
            if (mCollection.Count == 0 || (!String.IsNullOrEmpty(element.Key) && mCollection.Where(item => item.Key == element.Key).FirstOrDefault() == null) || (String.IsNullOrEmpty(element.Key) && mCollection[mCollection.Count-1].Key != ""))
                mCollection.Add(element);
        }
    }
}
