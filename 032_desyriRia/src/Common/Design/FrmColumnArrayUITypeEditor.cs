/*
 * Modal form that edits an array of Column objects. The list view shows one entry per column, the
 * property grid edits the selected column, and the buttons add, remove and reorder columns.
 * mColumns and the list view items are kept in the same order, with each item's Tag holding its
 * Column, so every handler changes both and an index means the same column in either. Value copies
 * the array in and out.
 */
using de.syriRia.Common.Controls;
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Windows.Forms;

namespace de.syriRia.Common.Design
{
    internal partial class FrmColumnArrayUITypeEditor : Form {

        private ITypeDescriptorContext mContext;
        private IServiceProvider mProvider;

        private List<Column> mColumns = new List<Column>();

        public FrmColumnArrayUITypeEditor(ITypeDescriptorContext context, IServiceProvider provider, object value) {
            this.InitializeComponent();
            this.mContext = context;
            this.mProvider = provider;
            // The cast throws for a non-null value that is not a Column array; null becomes an
            // empty list in the Value setter.
            this.Value = (Column[])value;
          }

        public Column[] Value {
            // ToArray returns a new array in the current order, including additions, removals and
            // moves.
            get { return this.mColumns.ToArray(); }
            set {
                // Replacing the list and clearing the view together restore the parallel order;
                // the first item is then selected so editing can start on it.
                this.mColumns = new List<Column>(value?? new Column[0]);
                this.listView1.Clear();
                foreach (Column col in this.mColumns) {
                    ListViewItem item = this.listView1.Items.Add(col.ToString());
                    item.Tag = col;
                }
                if (this.listView1.Items.Count > 0) {
                    this.listView1.Items[0].Focused = true;
                    this.listView1.Items[0].Selected = true;
                }
            }
        }

        private void listView1_SelectedIndexChanged(object sender, System.EventArgs e) {
            if (this.listView1.SelectedItems != null && this.listView1.SelectedItems.Count == 1) {
                // With no selection, the grid keeps showing the last selected column.
                this.propertyGrid1.SelectedObject = this.listView1.SelectedItems[0].Tag;
            }
        }

        private void butAdd_Click(object sender, EventArgs e) {
            Column newCol = null;
            if (this.mContext != null && this.mContext.Instance != null 
                && this.mContext.Instance is IBindingContextServiceProvider) {
                // When the edited component implements IBindingContextServiceProvider, it supplies
                // the new column; otherwise a default Column is used.
                newCol= ((IBindingContextServiceProvider)this.mContext.Instance).CreateColumn();
            } else {
                newCol = new Column();
            }
            ListViewItem itemNew = this.listView1.Items.Add(newCol.ToString());
            itemNew.Tag = newCol;
            itemNew.Focused = true;
            itemNew.Selected = true;
            this.mColumns.Add(newCol);
        }

        private void butRemove_Click(object sender, EventArgs e) {
            // The column is taken out of mColumns first; if it is not found there, the view is
            // left untouched.
            if (this.listView1.SelectedItems != null && this.listView1.SelectedItems.Count == 1 
                && this.mColumns.Remove((Column)this.listView1.SelectedItems[0].Tag)) {
               
                ListViewItem itemToBeRemoved = this.listView1.SelectedItems[0];
                
                int selectedIndex = itemToBeRemoved.Index;
                this.listView1.Items.Remove(itemToBeRemoved);
                // Selection moves to the previous item, or to the new first item when the first
                // was removed. For example, removing index 2 of 4 selects index 1, and removing
                // index 0 of 3 selects the former index 1, which is now index 0.
                if (selectedIndex > 0) {
                    this.listView1.Items[selectedIndex-1].Focused = true;
                    this.listView1.Items[selectedIndex-1].Selected = true;
                } else {
                    if (this.listView1.Items.Count > 0) {
                        this.listView1.Items[selectedIndex].Focused = true;
                        this.listView1.Items[selectedIndex].Selected = true;
                    }
                }
            }
        }

        private void butUp_Click(object sender, EventArgs e) {
            if (this.listView1.SelectedItems != null && this.listView1.SelectedItems.Count == 1) {
                ListViewItem item = this.listView1.SelectedItems[0];
                int index = item.Index;
                //move one up in list view
                if (index > 0 &&  this.mColumns.Remove((Column)item.Tag)) {
                    // Removing the item and reinserting it at index - 1 in both collections swaps
                    // it with its predecessor; an item at index 0 stays where it is.
                    this.listView1.Items.Remove(item);
                    this.mColumns.Insert(index - 1, (Column)item.Tag);
                    this.listView1.Items.Insert(index - 1, item);
                 
                    item.Focused = true;
                    item.Selected = true;
                }
            }
        }

        private void butDown_Click(object sender, EventArgs e) {
            if (this.listView1.SelectedItems != null && this.listView1.SelectedItems.Count == 1) {
                ListViewItem item = this.listView1.SelectedItems[0];
                int index = item.Index;
                //move one down in list view
                if (index < this.listView1.Items.Count -1 && this.mColumns.Remove((Column)item.Tag)) {
                    // This mirrors the up move: an item at index 1 of 3 ends at index 2, and the
                    // last item is not moved.
                    this.listView1.Items.Remove(item);
                    this.mColumns.Insert(index + 1, (Column)item.Tag);
                    this.listView1.Items.Insert(index + 1, item);

                    item.Focused = true;
                    item.Selected = true;
                }
            }
        }


    }
}
