/*
 * Shows in a list view every class that is BaseType or derives from it, taken from the assemblies
 * that GetAssemblies returns and AssemblyFilter accepts, and raises ItemSelected with the Type of
 * a double-clicked row. The constructor fills the list while BaseType is still null, which leaves
 * it empty, so callers set BaseType, ShowFullname or the delegates and then call UpdateList. Each
 * row is keyed by the type's ToString() text and tagged with the Type itself; the SelectedType
 * setter uses that key to find and highlight a row, and the double-click handler reads the tag
 * back.
 */
using System;
using System.Windows.Forms;
using System.Reflection;

namespace de.syriRia.Common.Design
{
    public partial class CtlTypesSelector : UserControl
    {
        private Type mBaseType;
        private bool mShowFullname;
        /// <summary>
        /// Backing fields for the two delegate properties; a null value is replaced by a default
        /// the first time the property is read.
        /// </summary>
        private Handler<bool, Assembly> mAssemblyFilter;
        private Handler<Assembly[], Type> mGetAssemblies;

        public event EventHandler<Common.EventArgs<Type>> ItemSelected;

        public CtlTypesSelector()
        {
            InitializeComponent();

            FillList();
        }

        /// <summary>
        /// Rebuilds the list from scratch. Each assembly is handled inside its own try block, so if
        /// the filter or GetTypes throws for one assembly, that assembly contributes no rows and
        /// the remaining assemblies are still listed.
        /// </summary>
        private void FillList()
        {
            listView1.Items.Clear();

            if (BaseType != null)
            {
                Assembly[] assemblies = GetAssemblies(BaseType);
                if (assemblies != null)
                {
                    foreach (Assembly asm in assemblies)
                    {
                        try
                        {
                            if (AssemblyFilter(asm))
                            {
                                Type[] types = asm.GetTypes();
                                if (types != null)
                                {
                                    foreach (Type type in types)
                                    {
                                        if (type.IsClass)
                                        {
                                            // BaseType itself is included. If BaseType is an
                                            // interface, no class is its subclass and the
                                            // interface fails the IsClass check, so the list stays
                                            // empty.
                                            if (type.IsSubclassOf(BaseType)
                                                || type == BaseType)
                                            {
                                                string displayText = ShowFullname ? type.FullName : type.Name;
                                                // The key is type.ToString(), which the SelectedType
                                                // setter looks up later. The list sorts ascending by
                                                // the displayed text.
                                                ListViewItem newItem = listView1.Items.Add(type.ToString(), displayText, 0);
                                                newItem.Tag = type;

                                            }
                                        }

                                    }
                                }
                            }

                        }
                        catch
                        {
                        }
                    }
                }
            }
        }

        public virtual Type BaseType
        {
            get { return mBaseType; }
            // Setting this does not refresh the rows; UpdateList must be called afterwards.
            set { mBaseType = value; }
        }

        public virtual bool ShowFullname
        {
            get { return mShowFullname; }
            set { mShowFullname = value; }
        }

        public void UpdateList()
        {
            FillList();
        }

        /// <summary>
        /// This delagate can be used to filter the assemblys to load
        /// </summary>
        public virtual Handler<bool, Assembly> AssemblyFilter
        {
            get
            {
                // The default filter accepts every assembly.
                if (mAssemblyFilter == null)
                    mAssemblyFilter = (asm) => true;
                return mAssemblyFilter;
            }
            set
            {
                mAssemblyFilter = value;
            }
        }

        public virtual Handler<Assembly[], Type> GetAssemblies
        {
            get
            {
                // The default source is only the assembly that defines the given type, so
                // subclasses in other assemblies appear only with a replacement delegate.
                if (mGetAssemblies == null)
                    mGetAssemblies = (type) => new Assembly[] { Assembly.GetAssembly(type) };
                return mGetAssemblies;
            }
            set
            {
                mGetAssemblies = value;
            }
        }

        private void listView1_DoubleClick(object sender, EventArgs e)
        {
            // MultiSelect is off, so a count of exactly 1 means that a row is selected.
            if (listView1.SelectedItems != null && listView1.SelectedItems.Count == 1)
            {
                // Written to the field rather than through the property, because the row is
                // already selected and need not be looked up again.
                mSelectedType = (Type)listView1.SelectedItems[0].Tag;
                OnItemSelected(new Common.EventArgs<Type>(SelectedType));
            }
        }

        protected virtual void OnItemSelected(Common.EventArgs<Type> e)
        {
            if (ItemSelected != null)
            {
                ItemSelected(this, e);
            }
        }

        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            // When the control is shown again, the selected row is scrolled back into view.
            if (this.Visible && listView1.SelectedItems != null && listView1.SelectedItems.Count == 1)
            {
                listView1.SelectedItems[0].EnsureVisible();
            }
        }

        private Type mSelectedType;

        public Type SelectedType
        {
            get { return mSelectedType; }
            set
            {
                // The value is stored even when no row has its key, for example before the list is
                // filled; in that case the list view's string indexer returns null and nothing is
                // highlighted.
                mSelectedType = value;
                if (value != null)
                {
                    ListViewItem item = listView1.Items[value.ToString()];
                    if (item != null)
                    {
                        item.Selected = true;
                        item.Focused = true;
                        item.EnsureVisible();
                    }
                }
            }
        }

    }
}
