// Stand-in for Infragistics.Win (the commercial WinForms suite): Appearance, ValueList, display styles, the Office 2007
// colour table. Only the members the product's code calls.
using System;
using System.Collections.Generic;
using System.Drawing;

namespace Infragistics.Win
{
    public enum EmbeddableElementDisplayStyle { Default, Standard, Office2000, OfficeXP, Office2003, VisualStudio2005, Office2007 }

    /// <summary>Appearance of a tool or element: colours, font and image.</summary>
    public class Appearance
    {
        public Appearance() { }
        public Appearance(string key) { Key = key; }
        public string Key { get; set; }
        public Color BackColor { get; set; }
        public Color ForeColor { get; set; }
        public object Image { get; set; }
        public Font Font { get; set; }
    }

    public enum DropDownStyle { Default, DropDown, DropDownList }
    public enum ValueListSortStyle { None, Ascending, Descending }

    /// <summary>An entry of a value list: the value and the text shown for it (the value's text when none is given).</summary>
    public class ValueListItem
    {
        private string mDisplayText;
        public ValueListItem(object dataValue) { DataValue = dataValue; }
        public ValueListItem(object dataValue, string displayText) { DataValue = dataValue; mDisplayText = displayText; }
        public object DataValue { get; set; }
        public string DisplayText
        {
            get { return mDisplayText ?? (DataValue == null ? "" : DataValue.ToString()); }
            set { mDisplayText = value; }
        }
        public override string ToString() { return DisplayText; }
    }

    public class ValueListItemsCollection : List<ValueListItem>
    {
        /// <summary>Called for every item added (the combo editor shows it).</summary>
        internal Action<ValueListItem> Added;

        public ValueListItem Add(object dataValue)
        {
            return Add(new ValueListItem(dataValue));
        }

        public ValueListItem Add(object dataValue, string displayText)
        {
            return Add(new ValueListItem(dataValue, displayText));
        }

        private new ValueListItem Add(ValueListItem item)
        {
            base.Add(item);
            if (Added != null) Added(item);
            return item;
        }
    }

    /// <summary>List of values offered by a combo tool.</summary>
    public class ValueList
    {
        private readonly ValueListItemsCollection mItems = new ValueListItemsCollection();
        public ValueList() { }
        public ValueList(int key) { }
        public ValueListItemsCollection ValueListItems { get { return mItems; } }
    }

    /// <summary>The suite's Office 2007 colour scheme.</summary>
    public class Office2007ColorTable
    {
        private static readonly Office2007ColorTable sColors = new Office2007ColorTable();
        public static Office2007ColorTable Colors { get { return sColors; } }
        public Color HighlightPopupMenuItem { get { return Color.FromArgb(255, 231, 162); } }
        public Color PressedGradientLight { get { return Color.FromArgb(252, 151, 61); } }
    }
}
