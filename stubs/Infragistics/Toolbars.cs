// Stand-in for Infragistics.Win.UltraWinToolbars: a toolbars manager holding tools by key, and dock areas that show the
// manager's toolbars as a WinForms ToolStrip. Clicking a tool raises ToolClick; a state button toggles Checked.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinToolbars
{
    public enum DockedPosition { Floating = 0, Left, Right, Top, Bottom }
    public enum ToolbarStyle { Default, Office2000, OfficeXP, Office2003, VisualStudio2005, Office2007 }
    public enum FormDisplayStyle { Default, Standard, RoundedFixed, RoundedSizable }

    public class AppearancesHolder
    {
        public Appearance Appearance { get; set; }
    }

    /// <summary>Properties shared by every instance of a tool.</summary>
    public class SharedProps
    {
        private readonly AppearancesHolder mAppearancesSmall = new AppearancesHolder();
        public SharedProps() { Visible = true; Enabled = true; }
        public string Caption { get; set; }
        public bool Visible { get; set; }
        public bool Enabled { get; set; }
        public Shortcut Shortcut { get; set; }
        public AppearancesHolder AppearancesSmall { get { return mAppearancesSmall; } }
    }

    public class InstanceProps
    {
        public int Width { get; set; }
    }

    public abstract class ToolBase
    {
        private readonly SharedProps mSharedProps = new SharedProps();
        private readonly InstanceProps mInstanceProps = new InstanceProps();
        protected ToolBase(string key) { Key = key; }
        public string Key { get; private set; }
        public SharedProps SharedProps { get { return mSharedProps; } }
        public InstanceProps InstanceProps { get { return mInstanceProps; } }
    }

    public class ButtonTool : ToolBase
    {
        public ButtonTool(string key) : base(key) { }
    }

    public class StateButtonTool : ButtonTool
    {
        public StateButtonTool(string key) : base(key) { }
        public StateButtonTool(string key, string optionSetKey) : base(key) { OptionSetKey = optionSetKey; }
        public string OptionSetKey { get; private set; }
        public bool Checked { get; set; }
    }

    public class ComboBoxTool : ToolBase
    {
        private ValueList mValueList = new ValueList();
        public ComboBoxTool(string key) : base(key) { }
        public ValueList ValueList { get { return mValueList; } set { mValueList = value; } }
        public object Value { get; set; }

        /// <summary>Index of Value in the value list (-1: none); setting it selects that item's value.</summary>
        public int SelectedIndex
        {
            get { return mValueList.ValueListItems.FindIndex(i => Equals(i.DataValue, Value)); }
            set { Value = value >= 0 && value < mValueList.ValueListItems.Count ? mValueList.ValueListItems[value].DataValue : null; }
        }

        public event ToolDropdownEventHandler AfterToolCloseup;
        public void RaiseAfterToolCloseup()
        {
            if (AfterToolCloseup != null) AfterToolCloseup(this, new ToolDropdownEventArgs(this));
        }
    }

    /// <summary>Combo tool listing the installed font families.</summary>
    public class FontListTool : ComboBoxTool
    {
        public FontListTool(string key) : base(key)
        {
            foreach (FontFamily family in FontFamily.Families)
                ValueList.ValueListItems.Add(family.Name);
        }
    }

    public class PopupColorPickerTool : ToolBase
    {
        public PopupColorPickerTool(string key) : base(key) { SelectedColor = Color.Black; }
        public Color SelectedColor { get; set; }
        public event ToolDropdownEventHandler AfterToolCloseup;
        public void RaiseAfterToolCloseup()
        {
            if (AfterToolCloseup != null) AfterToolCloseup(this, new ToolDropdownEventArgs(this));
        }
    }

    public class ToolsCollection : List<ToolBase>
    {
        public ToolBase this[string key]
        {
            get { return Find(t => string.Equals(t.Key, key, StringComparison.OrdinalIgnoreCase)); }
        }
    }

    public class UltraToolbar
    {
        private readonly ToolsCollection mTools = new ToolsCollection();
        public UltraToolbar(string key) { Key = key; Text = key; }
        public string Key { get; private set; }
        public string Text { get; set; }
        public int DockedColumn { get; set; }
        public int DockedRow { get; set; }
        public Size FloatingSize { get; set; }
        public DockedPosition DockedPosition { get; set; }
        public ToolsCollection NonInheritedTools { get { return mTools; } }
        public ToolsCollection Tools { get { return mTools; } }
    }

    public class ToolbarsCollection : List<UltraToolbar>
    {
    }

    public class ToolEventArgs : EventArgs
    {
        public ToolEventArgs(ToolBase tool) { Tool = tool; }
        public ToolBase Tool { get; private set; }
    }

    public class ToolClickEventArgs : ToolEventArgs
    {
        public ToolClickEventArgs(ToolBase tool) : base(tool) { }
    }

    public class ToolDropdownEventArgs : ToolEventArgs
    {
        public ToolDropdownEventArgs(ToolBase tool) : base(tool) { }
    }

    public class BeforeToolDropdownEventArgs : ToolEventArgs
    {
        public BeforeToolDropdownEventArgs(ToolBase tool) : base(tool) { }
        public bool Cancel { get; set; }
    }

    public delegate void ToolClickEventHandler(object sender, ToolClickEventArgs e);
    public delegate void ToolDropdownEventHandler(object sender, ToolDropdownEventArgs e);

    public class RibbonPart
    {
        public bool Visible { get; set; }
    }

    public class Ribbon
    {
        private readonly RibbonPart mApplicationMenu = new RibbonPart();
        private readonly RibbonPart mQuickAccessToolbar = new RibbonPart();
        public RibbonPart ApplicationMenu { get { return mApplicationMenu; } }
        public RibbonPart QuickAccessToolbar { get { return mQuickAccessToolbar; } }
        public bool Visible { get; set; }
    }

    /// <summary>Holds the tools and toolbars of a form; the dock areas show them.</summary>
    public class UltraToolbarsManager : Component, ISupportInitialize
    {
        private readonly ToolsCollection mTools = new ToolsCollection();
        private readonly ToolbarsCollection mToolbars = new ToolbarsCollection();
        private readonly Ribbon mRibbon = new Ribbon();
        private readonly List<UltraToolbarsDockArea> mDockAreas = new List<UltraToolbarsDockArea>();
        private bool mVisible = true;

        public UltraToolbarsManager() { }
        public UltraToolbarsManager(IContainer container) { if (container != null) container.Add(this); }

        public event ToolClickEventHandler ToolClick;

        public ToolsCollection Tools { get { return mTools; } }
        public ToolbarsCollection Toolbars { get { return mToolbars; } }
        public Ribbon Ribbon { get { return mRibbon; } }
        public int DesignerFlags { get; set; }
        public Control DockWithinContainer { get; set; }
        public Type DockWithinContainerBaseType { get; set; }
        public ImageList ImageListSmall { get; set; }
        public int ShowFullMenusDelay { get; set; }
        public ToolbarStyle Style { get; set; }
        public FormDisplayStyle FormDisplayStyle { get; set; }
        public bool Office2007UICompatibility { get; set; }

        /// <summary>Shows or hides the toolbars (their dock areas).</summary>
        public bool Visible
        {
            get { return mVisible; }
            set
            {
                mVisible = value;
                foreach (UltraToolbarsDockArea area in mDockAreas) area.Visible = value;
            }
        }

        internal void AddDockArea(UltraToolbarsDockArea area)
        {
            if (!mDockAreas.Contains(area)) mDockAreas.Add(area);
            area.Visible = mVisible;
        }

        public void BeginInit() { }
        public void EndInit() { }

        /// <summary>Raises ToolClick for a tool (a state button changes its Checked state first).</summary>
        public void PerformToolClick(ToolBase tool)
        {
            StateButtonTool state = tool as StateButtonTool;
            // The toggle ignores OptionSetKey, so the other buttons of the same option set stay
            // checked. In Infragistics, checking one button of an option set unchecks the rest.
            if (state != null) state.Checked = !state.Checked;
            if (ToolClick != null) ToolClick(this, new ToolClickEventArgs(tool));
        }
    }

    /// <summary>Docks at one side of its container and shows the manager's toolbars (Top: all of them) as a ToolStrip.</summary>
    public class UltraToolbarsDockArea : Panel
    {
        private DockedPosition mDockedPosition;
        private UltraToolbarsManager mManager;

        public int InitialResizeAreaExtent { get; set; }

        public DockedPosition DockedPosition
        {
            get { return mDockedPosition; }
            set
            {
                mDockedPosition = value;
                switch (value)
                {
                    case DockedPosition.Left: Dock = DockStyle.Left; break;
                    case DockedPosition.Right: Dock = DockStyle.Right; break;
                    case DockedPosition.Top: Dock = DockStyle.Top; break;
                    case DockedPosition.Bottom: Dock = DockStyle.Bottom; break;
                }
                Rebuild();
            }
        }

        public UltraToolbarsManager ToolbarsManager
        {
            get { return mManager; }
            set
            {
                mManager = value;
                if (value != null) value.AddDockArea(this);
                Rebuild();
            }
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            Rebuild();
        }

        private void Rebuild()
        {
            Controls.Clear();
            List<UltraToolbar> bars = new List<UltraToolbar>();
            // Floating toolbars are drawn inside the Top area here, whereas Infragistics shows
            // them in a floating window of their own.
            if (mManager != null)
                foreach (UltraToolbar bar in mManager.Toolbars)
                    if (bar.DockedPosition == mDockedPosition || (mDockedPosition == DockedPosition.Top && bar.DockedPosition == DockedPosition.Floating))
                        bars.Add(bar);
            if (bars.Count == 0)
            {
                if (mDockedPosition == DockedPosition.Top || mDockedPosition == DockedPosition.Bottom) Height = 0; else Width = 0;
                return;
            }
            ToolStrip strip = new ToolStrip();
            strip.Dock = DockStyle.Fill;
            foreach (UltraToolbar bar in bars)
                foreach (ToolBase t in bar.NonInheritedTools)
                {
                    ToolBase tool = mManager.Tools[t.Key] ?? t;
                    // Every tool becomes a plain ToolStripButton with its caption or key, whatever
                    // its type. Combo, font list and colour picker tools get no drop-down, Enabled
                    // and appearances are not applied, and tools added after the last rebuild do
                    // not show. Infragistics shows the drop-downs, honours Enabled and
                    // appearances, and updates as the tools change.
                    ToolStripButton item = new ToolStripButton(tool.SharedProps.Caption ?? tool.Key);
                    item.Visible = tool.SharedProps.Visible;
                    item.Click += delegate { mManager.PerformToolClick(tool); };
                    strip.Items.Add(item);
                }
            Controls.Add(strip);
            Height = strip.PreferredSize.Height;
        }
    }
}
