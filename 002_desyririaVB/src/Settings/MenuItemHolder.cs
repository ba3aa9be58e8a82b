/*
 * Serializable record for one menu or toolbar entry: its position, its own key and the key of the
 * entry that owns it. Elsewhere an empty key is treated as a separator.
 */
using System;
using System.Runtime.InteropServices;

namespace de.syriria.VB.Settings
{
    [Serializable]
    [ComVisible(false)]
    public class MenuItemHolder
    {
        private int mOrderID;
        private string mKey;
        private string mOwnerKey; 
        
        public MenuItemHolder()
            : this(0, "", "")
        {
        }

        public MenuItemHolder(int orderID, String ownerKey, string itemKey)
        {
            this.OrderID = orderID;
            this.Key = itemKey;
            this.OwnerKey = ownerKey;
        }

        public int OrderID
        {
            get { return mOrderID; }
            set { mOrderID = value; }
        }

        public String Key
        {
            get { return mKey; }
            set { mKey = value; }
        }

        public String OwnerKey
        {
            get { return mOwnerKey;  }
            set { mOwnerKey = value;  }
        }

        /// <summary>
        /// Joins owner and key, so owner File and key Open give File:Open; ToString appends the
        /// order, giving File:Open:3.
        /// </summary>
        public string UniqeKey
        {
            get { return String.Format("{0}:{1}", OwnerKey, Key); }
        }

        public override string ToString()
        {
            return String.Format("{0}:{1}", UniqeKey, OrderID); 
        }
    }
}
