/*
 * Builds a tree of one toolbar's customizable items so the user can pick one, and reports each
 * selection through the NodeStateChanged event. Init finds the toolbar by key, takes items with no
 * owner key as roots and recursively attaches items whose owner key equals a parent's key, each
 * level ordered by OrderID. The text, tag and image of each node come from the matching item in a
 * second settings object. An item missing there or not customizable is skipped together with its
 * whole subtree. A shared image list holds one image per item key plus a blank "empty" image.
 */
using de.syriRia.Diagnostics;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace de.syriria.VB.Settings
{
    [System.Runtime.InteropServices.ComVisible(false)]
    public class CtlCustomize : UserControl
    {
        private ImageList mImages = new ImageList();

        public CtlCustomize()
        {
            InitializeComponent();
            // The blank image is added before any item image, so it sits at index 0 of the list.
            this.mImages.Images.Add("empty", new Bitmap(32, 32));
            this.tvElements.ImageList = this.mImages;
            this.tvElements.BeforeSelect += new TreeViewCancelEventHandler(this.tvElements_BeforeSelect);
            this.tvElements.AfterSelect += new TreeViewEventHandler(this.tvElements_AfterSelect);
        }


        public void Init(MultibarSettings multibarSettings, string barKey, ToolbarSettings extendedSettings)
        {
            try
            {
                this.tvElements.BeginUpdate();
                // Only the first toolbar with a matching key is used; if none matches, the tree
                // stays empty.
                ToolbarSettings toolbarSettings = multibarSettings.Settings.Where(bar => Utility.IsEqualKey(bar.Key, barKey)).FirstOrDefault();
                if (toolbarSettings != null)
                {
                    foreach (var rootItem in toolbarSettings.ItemCollection.OrderBy(item => item.OrderID))
                    {
                        if (string.IsNullOrEmpty(rootItem.OwnerKey))
                        {
                            TreeNode node = this.CreateNodeItem(rootItem.Key, extendedSettings);
                            if(node != null)
                            {
                                // Children are built before the node is added to the tree, while
                                // updates are suspended.
                                this.CreateChildNodeItems(node, toolbarSettings, extendedSettings, rootItem.Key);
                                this.tvElements.Nodes.Add(node);
                            }
                        }
                    }
                }
                this.tvElements.EndUpdate();
            }
            catch (Exception ex)
            {
                Verboser.WriteLineError(ex);
            }
        }

        public ExtendedMenuItemHolder GetSelectedNode()
        {
            return this.tvElements.SelectedNode != null 
                ? this.tvElements.SelectedNode.Tag as ExtendedMenuItemHolder 
                : null;
        }

        private void CreateChildNodeItems(TreeNode node, ToolbarSettings settings, ToolbarSettings extendedInfo, string key)
        {
           // Children match the parent key with plain string equality, and items with a null or
           // empty key are skipped.
           var childItems =
           (from item in settings.ItemCollection
            where item.OwnerKey == key && !string.IsNullOrEmpty(item.Key)
            orderby item.OrderID
            select item);

            foreach(var item in childItems)
            {
                TreeNode child = this.CreateNodeItem(item.Key, extendedInfo);
                if(child != null)
                {
                    node.Nodes.Add(child);
                    // Recursion continues only under nodes that were created, so a skipped item
                    // hides all its descendants.
                    this.CreateChildNodeItems(child, settings, extendedInfo, item.Key);
                }
                    
            }
        }

        private TreeNode CreateNodeItem(string key, ToolbarSettings extendedInfo)
        {
            TreeNode node = null;
            ExtendedMenuItemHolder item = this.GetElement(extendedInfo, key);
            if (item != null)
            {
                // Returning null makes both callers drop this item and everything below it.
                if (!item.CanCustomize)
                    return node;

                // Access-key ampersands are removed for display, e.g. "&Save" becomes "Save".
                node = new TreeNode(item.DisplayText.Replace("&", ""));
                node.Tag = item;
                node.Name = key;

                // check if element has an image
                if (item.MenuImage != null)
                {
                    // The image is stored under the item key, so AfterSelect can use the key as
                    // the selected image key.
                    this.mImages.Images.Add(key, item.MenuImage);
                    node.ImageKey = key;
                }
            }

            return node;
        }

        private ExtendedMenuItemHolder GetElement(ToolbarSettings settings, string key)
        {
            // The as cast yields null for items of another type, which CreateNodeItem treats like
            // a missing item.
            return settings.ItemCollection.Where(item => Utility.IsEqualKey(item.Key, key)).FirstOrDefault() as ExtendedMenuItemHolder;
        }


        private void tvElements_BeforeSelect(object sender, TreeViewCancelEventArgs e)
        {
            ExtendedMenuItemHolder item = e.Node.Tag as ExtendedMenuItemHolder;
            if (item != null)
            {
                // Adding is allowed only on leaf nodes, e.g. a node with two children reports
                // false.
                bool isAddAllowed = e.Node.Nodes.Count == 0;
                RaiseNodeStateChanged(isAddAllowed, e.Node.Tag as ExtendedMenuItemHolder);
            }
        }

        private void RaiseNodeStateChanged(bool addAllowed, ExtendedMenuItemHolder nodeData)
        {
            this.OnNodeStateChanged(new NodeStateEventArgs(addAllowed, nodeData));
        }


        public event EventHandler<NodeStateEventArgs> NodeStateChanged;


        protected virtual void OnNodeStateChanged(NodeStateEventArgs e)
        {
            // Copying the delegate first keeps a handler removed after the null check from causing
            // a null call.
            EventHandler<NodeStateEventArgs> handler = this.NodeStateChanged;
            if (handler != null) handler(this, e);
        }

        private void tvElements_AfterSelect(object sender, TreeViewEventArgs e)
        {
            ExtendedMenuItemHolder item = e.Node.Tag as ExtendedMenuItemHolder;
            if (item != null)
            {
                // SelectedImageKey applies to the whole tree, so it is reset on each selection to
                // show this item's image or the blank one.
                if (item.MenuImage != null)
                    this.tvElements.SelectedImageKey = item.Key;
                else
                    this.tvElements.SelectedImageKey = "empty";
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Settings Controls

        private TreeView tvElements;

        private void InitializeComponent()
        {
            this.tvElements = new TreeView();
            this.SuspendLayout();

            this.tvElements.Anchor = AnchorStyles.Top|AnchorStyles.Bottom|AnchorStyles.Left|AnchorStyles.Right;
            this.tvElements.HideSelection = false;
            this.tvElements.Location = new System.Drawing.Point(0, 0);
            this.tvElements.Name = "tvElements";
            this.tvElements.Size = new Size(245, 208);
            this.tvElements.TabIndex = 0;

            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.tvElements);
            this.Name = "CtlCustomize";
            this.Size = new Size(245, 208);
            this.ResumeLayout(false);
        }

        private System.ComponentModel.IContainer components = null;

        #endregion
    }
}
