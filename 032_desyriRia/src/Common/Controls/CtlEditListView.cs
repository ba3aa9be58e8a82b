/*
 * Wraps a details-view ListView with Add, Edit and Delete buttons that do no work themselves: each
 * click is forwarded to handlers the host registers through AddActionHandler, with this control as
 * sender. UpdateButtonState recomputes which buttons are enabled after construction, after each
 * registration and on each selection change. A button stays disabled until a handler exists for
 * it, and Edit and Delete also need exactly one selected row. Columns, Items and SelectedItems
 * expose the inner list's own collections, so hosts fill and read rows directly.
 */
using System.ComponentModel;
using System;
using System.Windows.Forms;
namespace de.syriRia.Common.Controls
{
    public partial class CtlEditListView : UserControl
    {
    
        #region [ Construction ]
        public CtlEditListView()
        {
            InitializeComponent();
            // Runs after InitializeComponent because the buttons exist only then; with no handlers
            // registered yet, all three start disabled.
            UpdateButtonState();
            lstValues.View = View.Details;
        }
        #endregion

        #region [ Properties ]

        /// <summary>
        /// Content serialization makes the designer write out the column entries themselves, since
        /// the property has no setter to assign.
        /// </summary>
        [Localizable(true)]
        [MergableProperty(false),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public ListView.ColumnHeaderCollection Columns
        {
            get { return lstValues.Columns; }
        }
        public ListView.ListViewItemCollection Items
        {
            get { return lstValues.Items; }
        }
        public ListView.SelectedListViewItemCollection SelectedItems
        {
            get { return lstValues.SelectedItems; }
        }
        #endregion

        #region [ Eventhandling ]

        /// <summary>
        /// A null handler returns false and changes nothing. Any other handler returns true, even
        /// when type matches no case and nothing is registered. Handlers can be added here but this
        /// class offers no way to remove them.
        /// </summary>
        public Boolean AddActionHandler(ActionTypes type, VoidHandler<object,EventArgs> handler)
        {
            if (handler == null)
                return false;
            switch (type)
            {
                case ActionTypes.Add:
                    OnAddItem += handler;
                    break;
                case ActionTypes.Edit:
                    OnEditItem += handler;
                    break;
                case ActionTypes.Delete:
                    OnDeleteItem += handler;
                    break;
                default:
                    break;
            }
            UpdateButtonState();
            return true;
        }

        #endregion

        #region Events

        /// <summary>
        /// Private events, so AddActionHandler is the only way to subscribe; a null event keeps its
        /// button disabled.
        /// </summary>
        private event VoidHandler<object, EventArgs> OnAddItem;
        private event VoidHandler<object, EventArgs> OnEditItem;
        private event VoidHandler<object, EventArgs> OnDeleteItem;

        #endregion
        public void AddItem(ListViewItem item)
        {
            lstValues.Items.Add(item);
        }

        #region [ Eventhandling ]

        private void btnAdd_Click(object sender, EventArgs e)
        {
            RaiseEvent(e, OnAddItem);
        }

        private void btnEdit_Click(object sender, EventArgs e)
        {
            RaiseEvent(e, OnEditItem);
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            RaiseEvent(e, OnDeleteItem);
        }

        #endregion
        #region [ Private Methods ]
        /// <summary>
        /// Does nothing when no handler is registered.
        /// </summary>
        private void RaiseEvent(EventArgs args, VoidHandler<object, EventArgs> handler)
        {
            if (handler != null)
                handler(this, args);
        }

        private void UpdateButtonState()
        {
            btnAdd.Enabled = OnAddItem != null;
            // With zero or several rows selected, Edit and Delete are disabled.
            btnEdit.Enabled = OnEditItem != null && lstValues.SelectedItems.Count == 1;
            btnDelete.Enabled = OnDeleteItem != null && lstValues.SelectedItems.Count == 1;
        }
        #endregion
        private void lstValues_SelectedIndexChanged(object sender, EventArgs e)
        {
            UpdateButtonState();
        }

    }
}
