/*
 * A list-view user control that edits the ordered item list of one toolbar. Init fills the list
 * from the stored bar and the extended item catalogue, then hides keys already recorded as
 * deleted. The move, remove and add methods rearrange the ListView, and GetConfiguration reads it
 * back in display order. Every row carries its ExtendedMenuItemHolder in Tag and its key in Name,
 * so key lookups, removal and the selection event all work on the same objects. Removed keys
 * collect in mDeletedKeys, which Init or SetDeletedKeys must set before RemoveSelected or
 * AddSelectedNode use it.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;

using de.syriRia.Diagnostics;

namespace de.syriria.VB.Settings
{
    [ComVisible(false)]
    public partial class CtlCustomizeToolbar : UserControl
    {
        /// <summary>
        /// Raised on every selection change of the list. ActionAllowed is true only when exactly
        /// one row is selected, and NodeInformation is that row's Tag.
        /// </summary>
        public event EventHandler<NodeStateEventArgs> NodeStateChanged;

        /// <summary>
        /// Small-image list for the rows. CreateItem adds each menu image under the item's key so
        /// that the row can refer to it by ImageKey.
        /// </summary>
        private ImageList mImages;
        /// <summary>
        /// Keys the user has removed. Init or SetDeletedKeys seeds it, RemoveSelected adds to it
        /// and AddSelectedNode takes keys out of it.
        /// </summary>
        private List<string> mDeletedKeys;

        public CtlCustomizeToolbar()
        {
            InitializeComponent();
            mImages = new ImageList();
            // Selection changes are passed on as NodeStateChanged so the hosting form can enable
            // or disable its buttons.
            lvElements.ItemSelectionChanged += new ListViewItemSelectionChangedEventHandler(lvElements_ItemSelectionChanged);
            lvElements.MultiSelect = false;
            lvElements.FullRowSelect = true;
            lvElements.HideSelection = false;
            lvElements.SmallImageList = mImages;
        }
        
        /// <summary>
        /// Shows only the top-level entries (empty OwnerKey) of the bar whose key matches barKey,
        /// sorted by OrderID. A keyed entry appears only if extendedSettings holds an
        /// ExtendedMenuItemHolder for it, and an entry with an empty key becomes a separator row.
        /// Rows already in the list are kept. Any exception is logged and swallowed, leaving
        /// whatever rows were added up to that point.
        /// </summary>
        public void Init(MultibarSettings multibarSettings, String barKey, ToolbarSettings extendedSettings, IEnumerable<string> deletedKeys)
        {
            try
            {
                // A private copy, so later removals and additions do not change the caller's
                // sequence; null yields an empty list.
                mDeletedKeys = deletedKeys != null ? new List<string>(deletedKeys) : new List<string>(); 

                ToolbarSettings settings = (from bar in multibarSettings.Settings where Utility.IsEqualKey(bar.Key, barKey) select bar).FirstOrDefault();

                if (settings != null)
                {
                    foreach (MenuItemHolder item in (from item in settings.ItemCollection orderby item.OrderID select item))
                    {
                        if (String.IsNullOrEmpty(item.OwnerKey))
                        {
                            if (!String.IsNullOrEmpty(item.Key))
                            {
                                ExtendedMenuItemHolder eitem = GetElement(extendedSettings, item.Key);
                                if (eitem != null)
                                    lvElements.Items.Add(CreateItem(item.Key, eitem));
                            }
                            else
                                lvElements.Items.Add(CreateSeperatorItem());
                        }
                    }
                }

                // Rows are named by key, so RemoveByKey hides each entry the user deleted earlier;
                // keys with no matching row are ignored.
                foreach (string key in mDeletedKeys)
                {
                    lvElements.Items.RemoveByKey(key);
                }
            }
            catch (Exception ex)
            {
                Verboser.WriteLineError(ex);
            }
        }

        public void MoveSelectedUp()
        {
            if (SelectedIndex != -1)
            {
                // Clamped at the top: index 1 moves to 0, while index 0 stays at 0 and MoveItem
                // does nothing.
                int nextIndex = (SelectedIndex - 1) > 0 ? SelectedIndex - 1 : 0; 
                MoveItem(SelectedIndex, nextIndex);
            }
        }

        public void MoveSelectedDown()
        {
            if (SelectedIndex != -1)
            {
                // Clamped at the bottom: with 5 rows, index 3 moves to 4, while index 4 stays and
                // MoveItem returns early.
                int nextIndex = (SelectedIndex + 1) <= lvElements.Items.Count - 1 ? SelectedIndex + 1 : lvElements.Items.Count - 1; 
                MoveItem(SelectedIndex, nextIndex);
            }
        }

        

        public void RemoveSelected()
        {
            if (SelectedIndex != -1)
            {
                int nextSelectedIndex = SelectedIndex;
                lvElements.BeginUpdate();
                // A row whose holder has CanCustomize false stays, and nothing is recorded for it.
                if (CanRemove(nextSelectedIndex))
                {
                    string key = GetKey(nextSelectedIndex);
                    // Recording the key lets a later Init that receives GetDeletedKeys hide this
                    // entry again.
                    mDeletedKeys.Add(key);
                    lvElements.Items.RemoveAt(nextSelectedIndex);
                    // The row above takes the selection: removing index 3 selects 2, and removing
                    // 0 or 1 selects 0. When no rows are left, nothing is selected.
                    int tmp = nextSelectedIndex - 1 > 0 ? nextSelectedIndex - 1 : 0;
                    if (lvElements.Items.Count > 0)
                        lvElements.Items[tmp].Selected = true;
                }
                lvElements.EndUpdate();
            }
        }

        /// <summary>
        /// Reads CanCustomize from the row's holder; the index must point to an existing row.
        /// </summary>
        public bool CanRemove(int selectedIndex)
        {
            ExtendedMenuItemHolder element = lvElements.Items[selectedIndex].Tag as ExtendedMenuItemHolder;
            return element.CanCustomize;
        }

        private string GetKey(int selectedIndex)
        {
            ExtendedMenuItemHolder element = lvElements.Items[selectedIndex].Tag as ExtendedMenuItemHolder;
            return element.Key;
        }

        internal void SetDeletedKeys(IEnumerable<string> deletedKeys)
        {
            mDeletedKeys = deletedKeys != null ? new List<string>(deletedKeys) : new List<string>(); 
        }

        /// <summary>
        /// Never returns null, so the result can be passed straight back into Init.
        /// </summary>
        internal IEnumerable<string> GetDeletedKeys()
        {
            return mDeletedKeys != null ? mDeletedKeys : new List<string>();
        }

        /// <summary>
        /// Takes the key out of the deleted list, appends a row at the end, selects it and scrolls
        /// to it. A holder with an empty key becomes a separator row, and null is ignored.
        /// </summary>
        public void AddSelectedNode(ExtendedMenuItemHolder value)
        {
            if(value !=null)
            {
                mDeletedKeys.Remove(value.Key); 
                ListViewItem item = CreateItem(value.Key, value);
                lvElements.Items.Add(item);
                item.Selected = true;
                lvElements.EnsureVisible(lvElements.Items.Count - 1);
            }
        }

        /// <summary>
        /// Walks the rows in display order and renumbers OrderID from 0 on the holder objects
        /// themselves, so rows [A, separator, B] get OrderIDs 0, 1 and 2. Separators are included
        /// because their Tag is also a holder.
        /// </summary>
        public IEnumerable<ExtendedMenuItemHolder> GetConfiguration()
        {
            List<ExtendedMenuItemHolder> ret = new List<ExtendedMenuItemHolder>();
            int orderIndex = 0;
            foreach(ListViewItem item in lvElements.Items)
            {
                ExtendedMenuItemHolder tmpItem = item.Tag as ExtendedMenuItemHolder;
                if(tmpItem != null)
                {
                    tmpItem.OrderID = orderIndex;
                    ret.Add(tmpItem);
                    orderIndex++;
                }
            }
            return ret;
        }

        /// <summary>
        /// Equal indexes return early. Otherwise the row is taken out, reinserted at the new index,
        /// selected and scrolled into view, all between BeginUpdate and EndUpdate.
        /// </summary>
        private void MoveItem(int currentIndex, int nextIndex)
        {
            if (currentIndex == nextIndex)
                return; 

            lvElements.BeginUpdate();
            ListViewItem item = lvElements.Items[currentIndex];
            lvElements.Items.RemoveAt(currentIndex);
            lvElements.Items.Insert(nextIndex, item);
            item.Selected = true;
            lvElements.EnsureVisible(nextIndex);
            lvElements.EndUpdate();
        }

        /// <summary>
        /// An empty key yields a separator row. Otherwise the row's Name is the holder key, which
        /// ContainsKey and RemoveByKey rely on. The display text goes into the second column with
        /// ampersands removed, since WinForms uses them as mnemonic markers. Non-customizable items
        /// get a light gray background.
        /// </summary>
        private ListViewItem CreateItem(string key, ExtendedMenuItemHolder extendedInfo)
        {
            ListViewItem item = null; 

            if (String.IsNullOrEmpty(key))
                return CreateSeperatorItem();

            item = new ListViewItem();
            item.Tag = extendedInfo;
            item.Name = extendedInfo.Key; 
            item.SubItems.Add(extendedInfo.DisplayText.Replace("&","")); 
            if(!extendedInfo.CanCustomize)
                item.BackColor = Color.LightGray; 

            if(extendedInfo.MenuImage != null)
            {
                mImages.Images.Add(key, extendedInfo.MenuImage);
                item.ImageKey = key; 
            }
            return item; 
        }

        private ListViewItem CreateSeperatorItem()
        {
            ListViewItem item = new ListViewItem(); 
            // The separator's holder has an empty owner and key, with CanCustomize and CanMove
            // set, so it can be moved and removed like any other row; the row itself has no Name.
            item.Tag = new ExtendedMenuItemHolder("","","-----------", null, true, true);
            ListViewItem.ListViewSubItem subitem = new ListViewItem.ListViewSubItem(item, "-------------");
            item.SubItems.Add(subitem); 
            return item; 
        }

        private ExtendedMenuItemHolder GetElement(ToolbarSettings settings, String key)
        {
            // Matches with Utility.IsEqualKey and returns the first hit. It returns null when
            // nothing matches or when the hit is a plain MenuItemHolder.
            return settings.ItemCollection.Where(item => Utility.IsEqualKey(item.Key, key)).FirstOrDefault() as ExtendedMenuItemHolder;
        }

        /// <summary>
        /// Index of the first selected row, or -1 when nothing is selected; each public move and
        /// remove method checks for -1.
        /// </summary>
        private int SelectedIndex
        {
            get
            {
                return (lvElements.SelectedItems.Count > 0 && lvElements.SelectedItems[0] != null) ? lvElements.Items.IndexOf(lvElements.SelectedItems[0]) : -1; 
            }
        }

        /// <summary>
        /// Rejects null, entries whose display text or OwnerKey matches the listed exclusions, and
        /// any holder whose key already names a row, so the form cannot add a keyed item twice.
        /// </summary>
        public bool CanAdd(ExtendedMenuItemHolder extendedMenuItemHolder)
        {
            if (extendedMenuItemHolder != null)
            {
                //Nicht zulässig: 
                if (extendedMenuItemHolder.DisplayText.Contains("bitte wählen"))
                    return false;

                if (extendedMenuItemHolder.OwnerKey == "IDPersonen")
                    return false;

                if (extendedMenuItemHolder.DisplayText.Contains("Ausnahmenzeiten festlegen"))
                    return false;

                if (extendedMenuItemHolder.OwnerKey == "ID_Ausnahmen")
                    return false;

                if (extendedMenuItemHolder.DisplayText.Contains("TESTNEWFRM"))
                    return false;


                return !lvElements.Items.ContainsKey(extendedMenuItemHolder.Key);
            }
            return false;
        }

        /// <summary>
        /// Fires for both selection and deselection. When no row or several rows are selected,
        /// handlers receive false and null.
        /// </summary>
        private void lvElements_ItemSelectionChanged(object sender, ListViewItemSelectionChangedEventArgs e)
        {
            bool actionAllowed = lvElements.SelectedItems.Count == 1;
            ExtendedMenuItemHolder nodeData = null; 
            if (actionAllowed)
                nodeData = lvElements.SelectedItems[0].Tag as ExtendedMenuItemHolder;

            //notify
            RaiseNodeStateChanged(actionAllowed, nodeData); 

        }

        private void RaiseNodeStateChanged(bool removeAllowed, ExtendedMenuItemHolder nodeData)
        {
            OnNodeStateChanged(new NodeStateEventArgs(removeAllowed, nodeData)); 
        }


        protected virtual void OnNodeStateChanged(NodeStateEventArgs e)
        {
            if (NodeStateChanged != null)
                NodeStateChanged(this, e); 
        }
    }
}
