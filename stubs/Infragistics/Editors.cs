// Stand-in for Infragistics.Win.UltraWinEditors (UltraComboEditor, UltraTextEditor), UltraWinProgressBar and UltraWinScrollBar, derived from the
// matching WinForms controls.
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinEditors
{
    /// <summary>Combo box whose entries are value list items (a value and its text).</summary>
    public class UltraComboEditor : ComboBox, ISupportInitialize
    {
        private readonly ValueListItemsCollection mItems = new ValueListItemsCollection();

        public UltraComboEditor()
        {
            // Only items added through Items.Add reach the WinForms list, so removing or clearing
            // Items leaves the shown entries in place. In Infragistics, Items is the list the
            // editor shows.
            mItems.Added = item => base.Items.Add(item);
        }

        public EmbeddableElementDisplayStyle DisplayStyle { get; set; }

        public new ValueListItemsCollection Items { get { return mItems; } }

        public new ValueListItem SelectedItem
        {
            get { return base.SelectedItem as ValueListItem; }
            set { base.SelectedItem = value; }
        }

        public new Infragistics.Win.DropDownStyle DropDownStyle
        {
            get { return base.DropDownStyle == ComboBoxStyle.DropDownList ? Infragistics.Win.DropDownStyle.DropDownList : Infragistics.Win.DropDownStyle.DropDown; }
            set { base.DropDownStyle = value == Infragistics.Win.DropDownStyle.DropDownList ? ComboBoxStyle.DropDownList : ComboBoxStyle.DropDown; }
        }

        public ValueListSortStyle SortStyle
        {
            get { return Sorted ? ValueListSortStyle.Ascending : ValueListSortStyle.None; }
            // Descending turns on the WinForms ascending sort here and reads back as Ascending.
            // Infragistics sorts the items in descending order.
            set { Sorted = value != ValueListSortStyle.None; }
        }

        public void BeginInit() { }
        public void EndInit() { }
    }

    /// <summary>Text box; AlwaysInEditMode is kept (a WinForms text box is always editable).</summary>
    public class UltraTextEditor : TextBox, ISupportInitialize
    {
        public bool AlwaysInEditMode { get; set; }
        public void BeginInit() { }
        public void EndInit() { }
    }
}

namespace Infragistics.Win.UltraWinProgressBar
{
    public class UltraProgressBar : ProgressBar
    {
    }
}

namespace Infragistics.Win.UltraWinScrollBar
{
    public enum ScrollBarViewStyle { Default, Standard, Office2000, OfficeXP, Office2003, VisualStudio2005, Office2007 }

    /// <summary>A scroll bar whose direction is chosen by Orientation; it hosts a WinForms scroll bar.</summary>
    public class UltraScrollBar : UserControl
    {
        private ScrollBar mBar = new VScrollBar();
        private Orientation mOrientation = Orientation.Vertical;

        public UltraScrollBar()
        {
            mBar.Dock = DockStyle.Fill;
            mBar.ValueChanged += OnBarValueChanged;
            Controls.Add(mBar);
            Width = SystemInformation.VerticalScrollBarWidth;
        }

        public event EventHandler ValueChanged;

        public ScrollBarViewStyle ViewStyle { get; set; }

        public Orientation Orientation
        {
            get { return mOrientation; }
            set
            {
                if (value == mOrientation) return;
                ScrollBar bar = value == Orientation.Horizontal ? (ScrollBar)new HScrollBar() : new VScrollBar();
                bar.Minimum = mBar.Minimum; bar.Maximum = mBar.Maximum; bar.SmallChange = mBar.SmallChange;
                bar.LargeChange = mBar.LargeChange; bar.Value = mBar.Value; bar.Dock = DockStyle.Fill;
                bar.ValueChanged += OnBarValueChanged;
                Controls.Remove(mBar); mBar.Dispose();
                mBar = bar; Controls.Add(mBar);
                mOrientation = value;
                if (value == Orientation.Horizontal) Height = SystemInformation.HorizontalScrollBarHeight;
            }
        }

        public int Minimum { get { return mBar.Minimum; } set { mBar.Minimum = value; } }
        public int Maximum { get { return mBar.Maximum; } set { mBar.Maximum = value; } }
        public int SmallChange { get { return mBar.SmallChange; } set { mBar.SmallChange = value; } }
        public int LargeChange { get { return mBar.LargeChange; } set { mBar.LargeChange = value; } }
        public int Value { get { return mBar.Value; } set { mBar.Value = value; } }

        private void OnBarValueChanged(object sender, EventArgs e)
        {
            if (ValueChanged != null) ValueChanged(this, e);
        }
    }
}
