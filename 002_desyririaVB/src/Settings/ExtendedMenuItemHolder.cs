/*
 * Menu-item data extended for the customize dialog. It adds display text, an image, whether the
 * item can be removed (CanCustomize) and moved (CanMove), and a keyed store of arbitrary state.
 * The base order starts at -1 until GetConfiguration assigns a position.
 */
using System;
using System.Collections.Generic;
using System.Drawing;


namespace de.syriria.VB.Settings
{
    /// <summary>
    /// Erweitert den MenuItemHolder um Bezeichnung, Bild, sowie Informationen
    /// ob diese entfernt bzw. verschoben werden kann. 
    /// </summary>
    public class ExtendedMenuItemHolder : MenuItemHolder
    {
        /// <summary>
        /// Per-key values for GetState, HasState and SetState, created empty in the constructor.
        /// </summary>
        private Dictionary<string, object> mObjectState;

        private string mDisplayText;
        private Image mMenuImage;
        private bool mCanCustomize;
        private bool mCanMove;
        

        public ExtendedMenuItemHolder(String ownerKey, string itemKey, string displayText, Image image, bool canCustomize, bool canMove)
            : base(-1, ownerKey, itemKey)
        {
            mObjectState = new Dictionary<string, object>();
            mDisplayText = displayText;
            mMenuImage = image; 
            mCanCustomize = canCustomize;
            mCanMove = canMove;
            
        }

        public string DisplayText
        {
            get { return mDisplayText; }
            set { mDisplayText = value; }
        }

        public Image MenuImage
        {
            get { return mMenuImage; }
            set { mMenuImage = value; }
        }

        public bool CanCustomize
        {
            get { return mCanCustomize; }
            set { mCanCustomize = value; }
        }

        public bool CanMove
        {
            get { return mCanMove; }
            set { mCanMove = value; }
        }

        /// <summary>
        /// Returns default(T) for a missing key; a stored value of a different type makes the cast
        /// throw InvalidCastException.
        /// </summary>
        public T GetState<T>(string key)
        {
            if (mObjectState.ContainsKey(key))
                return (T)mObjectState[key];
            return default(T); 
        }

        public bool HasState(string key)
        {
            return mObjectState.ContainsKey(key); 
        }

        /// <summary>
        /// Overwrites an existing key instead of throwing, as Dictionary.Add would for a duplicate.
        /// </summary>
        public void SetState<T>(string key, T value)
        {
            if (mObjectState.ContainsKey(key))
                mObjectState[key] = value;
            else
                mObjectState.Add(key, value); 
        }
    }
}
