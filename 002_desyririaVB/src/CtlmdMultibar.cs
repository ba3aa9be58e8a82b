/*
 * Hosts a menu bar and a toolbar inside a COM-visible user control, so a COM client can build
 * menus and toolbar buttons by key and get click, combo-close and hover events back. AddMenuItem
 * is the main entry. It parses the multi-value target, owner and order strings and places each
 * item on the menu bar or a named toolbar; in restore mode it lays out the toolbar from saved user
 * settings instead. Each item keeps its key in Tag, and the event handlers turn that key into an
 * extended holder from the base class's ExtendedInfo before raising the public events. The Set*
 * methods change live items and also record the state in those holders, so UpdateToolbar can
 * reapply it when the customization dialog rebuilds the toolbar. SetUserSettingsFolder must run
 * before restore, customization or deleted-key handling, because all of them read UserSettings.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using de.syriRia.Diagnostics;
using de.syriria.VB.Settings;
using de.syriRia;

namespace de.syriria.VB {
    /// <summary>
    /// The class exposes no automatic class interface; COM clients reach it through
    /// AxCtlmdMultibar, and its events are published through AxCtlmdMultibarEvents.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("7A60E98B-F721-493D-B843-47C6F3A69B84")]
    [ComSourceInterfaces(typeof(AxCtlmdMultibarEvents))]
    public class CtlmdMultibar : BaseUserControl, AxCtlmdMultibar {
        #region Class variables

        /// <summary>
        /// Y position for the next strip created by AddToolbar. Init sets it to the bottom edge of
        /// the toolbar, and each new strip advances it by its own height. For example, a toolbar at
        /// Y 24 with height 25 gives 49, and a 25-high strip added there moves it to 74.
        /// </summary>
        private int mLastYOffset;

        //Hält das Kontextmenü für die Auswahl der Toolbareinträge
        private ContextMenu mContextMenu;

        //Hält die Liste der einzelnen Coltrols
        private List<string> mElements;

        /// <summary>
        /// Set once RestoreToolbar has filled the toolbar with placeholders from the saved
        /// settings, so later AddMenuItem calls only swap in real items. ClearCompleteMenu resets
        /// it, which lets the placeholders be built again.
        /// </summary>
        private bool mRestoreToolbarStepOneDone;

        //Generische Benutzer Einstellungen
        private UserSettings mCurrentSettings;

        /// <summary>
        /// Main menu strip. Init renames it to "mMainMenu", the key that callers and GetToolbar
        /// use.
        /// </summary>
        private MenuStrip mMenuBar;
        /// <summary>
        /// Main toolbar. Init renames it to "mToolbar", the key used by the restore, customization
        /// and ownership-propagation code.
        /// </summary>
        private ToolStrip mToolBar;

        /// <summary>
        /// Gates the ElementClick and ComboCloseUp events. SetValue clears it while it changes
        /// texts; ToolEnter ignores it.
        /// </summary>
        private bool mEventEnabled = true;

        private IContainer components = null;

        #endregion

        #region Delegates and Events

        /// <summary>
        /// COM clients get this event's shape through AxCtlmdMultibarEvents, so the delegate type
        /// itself is hidden from COM.
        /// </summary>
        [ComVisible(false)]
        public delegate void ElementClickEventHandler(string key, string elementValue);

        [ComVisible(false)]
        public delegate void ComboCloseEventHandler(string menuKey, string elementKey, string elementValue);

        [ComVisible(false)]
        public delegate void ToolEnterEventHandler(string menuKey);

        /// <summary>
        /// Raised with the item's key and display text when a menu entry or toolbar button is
        /// clicked, or from SetChecked and RaiseKeyClick.
        /// </summary>
        public event ElementClickEventHandler ElementClick;
        /// <summary>
        /// Raised with owner key, item key and display text when the selection of a combo box on
        /// the bar changes.
        /// </summary>
        public event ComboCloseEventHandler ComboCloseUp;
        /// <summary>
        /// Raised with the item key when the mouse enters an item of type Menu or SubMenu.
        /// </summary>
        public event ToolEnterEventHandler ToolEnter;

        #endregion

        #region Class methods

        /// <summary>
        /// Order matters here. InitializeComponent creates both strips, and InitMenu must build the
        /// context menu before Init assigns it to them.
        /// </summary>
        public CtlmdMultibar() {
            InitializeComponent();
            OnCreateControl();
            InitMenu();
            Init();
        }


        /// <summary>
        /// Builds the right-click menu shared by the menu bar and the toolbar, with one entry that
        /// opens the customization dialog and one that resets the toolbar to its defaults.
        /// </summary>
        private void InitMenu() {
            mContextMenu = new ContextMenu();

            var customizeItem = new MenuItem("Werkzeugleiste anpassen", btnCutomizeItem_Click);
            mContextMenu.MenuItems.Add(customizeItem);

            var restAll = new MenuItem("Werkzeugleiste zurücksetzen", btnRestAll_Click);
            mContextMenu.MenuItems.Add(restAll);
        }

        /// <summary>
        /// Renames the designer strips to the keys that GetToolbar matches exactly. Because of
        /// this, callers must pass "mMainMenu" and "mToolbar", not the designer names.
        /// </summary>
        private void Init() {
            mMenuBar.Name = "mMainMenu";
            mToolBar.Name = "mToolbar";
            //Initialisiert die y-Position der ersten Toolbarelemente
            mLastYOffset = mToolBar.Location.Y + mToolBar.Height;


            mElements = new List<string>();
            mElements.Add("mMainMenu");
            mElements.Add("mToolbar");

            mMenuBar.ContextMenu = mContextMenu;
            mToolBar.ContextMenu = mContextMenu;

            // AutoSize is turned off so that the sizes set by UpdateSize stay as given.
            mMenuBar.AutoSize = false;
            mToolBar.AutoSize = false;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Returns a copy of the strip keys, so changing the returned array does not change the
        /// control's list.
        /// </summary>
        public string[] Elements {
            get {
                if (mElements == null) mElements = new List<string>(); //Empty
                return mElements.ToArray();
            }
        }

        #endregion

        #region Interface Methods

        /// <summary>
        /// Adds one item to every target named in targetElementsString. The i-th target takes the
        /// i-th owner key and order ID; if a list is shorter, it takes the list's first entry, and
        /// if a list is empty, it takes "" or -1. Any exception is logged and stops the remaining
        /// targets.
        /// </summary>
        public void AddMenuItem(string targetElementsString, string ownerKeysString, string orderIDsString, string itemKey, MenuItemType type, string displayText,
                                bool registerEvent, bool enabled, bool visible, mdKeys shortCutKeys, string shortCutDisplayValue, bool displayImage,
                                stdole.IPictureDisp image, bool canCustomize) {
            try {
                var targetElements = Utility.GetCollectionElements<string>(targetElementsString);
                var owners = Utility.GetCollectionElements<string>(ownerKeysString);
                var orderIDs = Utility.GetCollectionElements<int>(orderIDsString);

                for (var i = 0; i < targetElements.Count(); i++) {
                    var targetElement = targetElements[i];
                    // For example, one owner and three targets give all three targets that same
                    // owner.
                    var ownerItem = GetFirstOrDefaultElementFromArray(owners, i, "");
                    var orderID = GetFirstOrDefaultElementFromArray(orderIDs, i, -1);

                    // This runs for every target, including "mMainMenu". In restore mode it puts
                    // the item into its saved toolbar slot as a button, whatever type was asked
                    // for.
                    RestoreToolbar(GetToolbar("mToolbar") as ToolStrip, "mToolbar", ownerItem, orderID,
                                   itemKey, MenuItemType.Button, displayText, registerEvent, enabled,
                                   visible, shortCutKeys, shortCutDisplayValue, displayImage, image);

                    if ("mMainMenu" == targetElement) {
                        var itm = AddMenuStripItem(mMenuBar, ownerItem, orderID, itemKey, type, displayText, registerEvent,
                                                   enabled, visible, shortCutKeys, shortCutDisplayValue, displayImage, image);
                        // This replaces the string Tag set during creation with a holder carrying
                        // order, owner and key. GetExtendedMenuItemHolderFromToolStripItem reads
                        // the key from either form.
                        itm.Tag = new MenuItemHolder(orderID, ownerItem, itemKey);
                    }
                    else {
                        var toolBar = GetToolbar(targetElement) as ToolStrip;
                        if (toolBar != null) {
                            // forceCreate is false here, so in restore mode nothing is added; the
                            // saved layout from RestoreToolbar decides what the toolbar shows.
                            AddToolStripItem(toolBar, targetElement, ownerItem, orderID, itemKey, type, displayText,
                                             registerEvent, enabled, visible, shortCutKeys, shortCutDisplayValue, displayImage,
                                             image, false);
                        }
                    }

                    bool canCustomizeNewItem;
                    // AddItemElement records the item in the base class. It may change orderID and
                    // reports through canCustomizeNewItem whether the item must also be placed on
                    // the toolbar.
                    AddItemElement(targetElement, ownerItem, itemKey, ref orderID, displayText, Utility.GetImage(image, itemKey, true), canCustomize, out canCustomizeNewItem);

                    if (canCustomizeNewItem) {
                        var toolBar = GetToolbar(targetElement) as ToolStrip;
                        if (toolBar != null) {
                            // This forced add runs even in restore mode, so an item the base class
                            // marks as new-and-customizable appears even though it is not in the
                            // saved settings.
                            AddToolStripItem(toolBar, targetElement, ownerItem, orderID, itemKey, type, displayText,
                                             registerEvent, enabled, visible, shortCutKeys, shortCutDisplayValue, displayImage,
                                             image, canCustomizeNewItem);
                        }
                    }
                }
            }
            catch (Exception ex) {
                Verboser.WriteLineError(ex);
            }
        }

        /// <summary>
        /// Creates the item and hangs it under the owner found anywhere in the menu tree. If the
        /// owner key is not found, the item goes to the top level of the menu bar.
        /// </summary>
        private ToolStripItem AddMenuStripItem(MenuStrip menuBar, string ownerItem, int orderID, string itemKey, MenuItemType type,
                                               string displayText,
                                               bool registerEvent, bool enabled, bool visible, mdKeys shortCutKeys, string shortCutDisplayValue, bool displayImage,
                                               stdole.IPictureDisp image) {
            Image img = null;
            if (image != null) img = Utility.GetImage(image, itemKey, true);

            // The converted image is only used when displayImage is true.
            var itm = CreateToolStripMenuItem(itemKey, displayText, type, enabled, img, visible, shortCutKeys, shortCutDisplayValue, registerEvent, displayImage);
            var owner = FindItem(menuBar.Items.Cast<ToolStripItem>().ToList(), ownerItem);
            Add(menuBar, owner, itm, orderID);
            return itm;
        }

        /// <summary>
        /// Builds the item that matches the given type. For any type not handled below it returns
        /// null.
        /// </summary>
        private ToolStripItem CreateToolStripMenuItem(string itemKey, string value, MenuItemType type, bool enabled, Image image, bool visible, mdKeys shortCutKeys,
                                                      string shortCutDisplayValue, bool registerEvent, bool displayImage) {
            ToolStripItem itm = null;

            if (type == MenuItemType.Default || type == MenuItemType.SubMenu || type == MenuItemType.Menu) {
                //Default, SubMenu or Menu
                itm = new ToolStripMenuItem();
                itm.Name = itemKey;
                // Only menu-type items get a shortcut. The display string is purely visual;
                // AddCommand registers the actual key code with the base class.
                if (shortCutKeys != mdKeys.None) {
                    ((ToolStripMenuItem)itm).ShortcutKeyDisplayString = shortCutDisplayValue;
                    AddCommand(itemKey, (int)shortCutKeys);
                }
            }
            else if (type == MenuItemType.ComboBox) {
                var cbo = new ToolStripComboBox();
                cbo.Name = itemKey;
                // A combo box reports through its selection change instead of Click, which is why
                // the Click wiring below skips combo boxes.
                cbo.SelectedIndexChanged += mMenuBarElement_Click_DropDownClosed;

                itm = cbo;
            }
            else if (type == MenuItemType.Separator) {
                //Separator
                itm = new ToolStripSeparator();
                // Every separator shares this name, so lookups by key cannot tell separators
                // apart.
                itm.Name = "Unused_id_Seperator";
            }
            else if (type == MenuItemType.Button) {
                //Button
                itm = new ToolStripButton();
                itm.Name = itemKey;
                itm.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
                itm.TextImageRelation = TextImageRelation.ImageAboveText;
                // Buttons always get the click handler, whatever the caller passed.
                registerEvent = true;
            }


            if (type == MenuItemType.Menu || type == MenuItemType.SubMenu) itm.MouseEnter += mMenuBarElement_ToolEnter;

            if (itm != null) {
                itm.Text = value;
                itm.Enabled = enabled;
                itm.Visible = visible;
                // The plain key in Tag is what the event handlers use to find the item's extended
                // holder.
                itm.Tag = itemKey;

                if (registerEvent && type != MenuItemType.ComboBox) itm.Click += mMenuBarElement_Click;

                if (image != null && displayImage) itm.Image = image;
            }

            return itm;
        }

        /// <summary>
        /// Places child under owner at index, or appends it when index is negative. A positive
        /// index larger than the target collection throws. If owner is neither a combo box nor a
        /// menu item, the child is not added at all.
        /// </summary>
        private void Add(MenuStrip menuBar, ToolStripItem owner, ToolStripItem child, int index) {
            if (owner != null && child != null) {
                if (owner is ToolStripComboBox) {
                    var ownerItem = owner as ToolStripComboBox;
                    // Tag now holds the owner's name. AddMenuStripItem then overwrites it with a
                    // MenuItemHolder.
                    child.Tag = ownerItem.Name;
                    if (index < 0) ownerItem.Items.Add(child);
                    else ownerItem.Items.Insert(index, child);
                }
                else if (owner is ToolStripMenuItem) {
                    var ownerItem = owner as ToolStripMenuItem;
                    child.Tag = ownerItem.Name;
                    if (index < 0) ownerItem.DropDownItems.Add(child);
                    else ownerItem.DropDownItems.Insert(index, child);
                }
            }
            else if (owner == null && child != null) {
                if (index < 0) menuBar.Items.Add(child);
                else menuBar.Items.Insert(index, child);
            }
        }

        /// <summary>
        /// Creates and places the item only when forced or when not in restore mode; otherwise the
        /// call does nothing. targetElementKey and ownerItem are not used for placement, so items
        /// go onto the strip directly.
        /// </summary>
        private void AddToolStripItem(ToolStrip toolBar, string targetElementKey, string ownerItem, int orderID, string itemKey, MenuItemType type, string displayText,
                                      bool registerEvent, bool enabled, bool visible, mdKeys shortCutKeys, string shortCutDisplayValue, bool displayImage,
                                      stdole.IPictureDisp image, bool forceCreate) {
            Image img = null;
            if (image != null) img = Utility.GetImage(image, itemKey, true);

            if (forceCreate || !IsRestoreMode) {
                var itm = CreateToolStripMenuItem(itemKey, displayText, type, enabled, img, visible, shortCutKeys, shortCutDisplayValue, registerEvent, displayImage);
                // orderID < 0 appends. Otherwise Insert needs 0 ≤ orderID ≤ Items.Count, and an
                // out-of-range value throws and ends in AddMenuItem's catch.
                if (orderID < 0) toolBar.Items.Add(itm);
                else toolBar.Items.Insert(orderID, itm);
            }
        }

        /// <summary>
        /// Runs only in restore mode, on the strip whose key is passed in. It works in two steps.
        /// The first call fills the strip with placeholders in saved order: a button named by key,
        /// or a separator for an empty key. Every call then replaces the placeholder for itemKey
        /// with the real item in the same slot.
        /// </summary>
        private void RestoreToolbar(ToolStrip toolBar, string targetElementKey, string ownerItem, int orderID, string itemKey, MenuItemType type, string displayText,
                                    bool registerEvent, bool enabled, bool visible, mdKeys shortCutKeys, string shortCutDisplayValue, bool displayImage,
                                    stdole.IPictureDisp image) {
            if (toolBar != null) {
                if (IsRestoreMode) {
                    Image img = null;
                    if (image != null) img = Utility.GetImage(image, itemKey, true);

                    //Load Settings
                    var toolbarSettings = UserSettings.ToolbarSettings.Settings.GetSettings(targetElementKey);
                    if (!mRestoreToolbarStepOneDone) {
                        // Sorting by OrderID makes the placeholder positions follow the saved
                        // order, whatever order the settings collection holds them in.
                        foreach (var holder in toolbarSettings.ItemCollection.OrderBy(item => item.OrderID)) {
                            ToolStripItem itm = null;

                            //Create Button
                            if (!string.IsNullOrEmpty(holder.Key)) {
                                itm = new ToolStripButton();
                                itm.Name = holder.Key;
                            }
                            else {
                                //Separator
                                itm = new ToolStripSeparator();
                                itm.Name = "Unused_id_Seperator";
                            }

                            toolBar.Items.Add(itm);
                        }
                        mRestoreToolbarStepOneDone = true;
                    }

                    // An empty key has no saved slot, so the call only ensures that the
                    // placeholders exist.
                    if (string.IsNullOrEmpty(itemKey)) return;

                    var menuItemHolder = toolbarSettings.ItemCollection.Where(element => Utility.IsEqualKey(element.Key, itemKey)).FirstOrDefault();
                    if (menuItemHolder != null) {
                        ToolStripItem itm = CreateToolStripMenuItem(itemKey, displayText, type, enabled, img, visible, shortCutKeys, shortCutDisplayValue, registerEvent, displayImage);

                        // This relies on the placeholder from the first step being present under
                        // this key. Without it, IndexOfKey gives -1 and RemoveAt throws.
                        var orderId = toolBar.Items.IndexOfKey(itemKey);
                        toolBar.Items.RemoveAt(orderId);
                        toolBar.Items.Insert(orderId, itm);
                    }
                }
            }
        }

        /// <summary>
        /// Creates a further toolbar at the current Y offset, stacks the offset below it and
        /// registers its key in mElements.
        /// </summary>
        private void AddToolbar(string targetElementKey) {
            SuspendLayout();
            var toolbar = new ToolStrip();
            toolbar.Name = targetElementKey;
            toolbar.Size = new Size(150, 25);
            toolbar.Location = new Point(0, mLastYOffset);
            mLastYOffset += toolbar.Size.Height;

            Controls.Add(toolbar);
            ResumeLayout(true);
            mElements.Add(targetElementKey);
        }

        /// <summary>
        /// Returns the element at index, falls back to element 0 when the index is past the end,
        /// and returns fallbackValue only for an empty array. For example, ["5","7"] gives "7" for
        /// index 1 and "5" for index 4.
        /// </summary>
        private T GetFirstOrDefaultElementFromArray<T>(T[] array, int index, T fallbackValue) {
            if (array.Count() <= 0) return fallbackValue;

            return (index <= array.Length - 1) ? array[index] : array[0];
        }

        private T GetFirstOrDefaultElementFromArray<T>(List<T> list, int index, T fallbackValue) {
            return GetFirstOrDefaultElementFromArray(list.ToArray(), index, fallbackValue);
        }

        /// <summary>
        /// Depth-first search by item name through the items and their children. It returns the
        /// first match, or null.
        /// </summary>
        private ToolStripItem FindItem(IList<ToolStripItem> items, string key) {
            ToolStripItem searchItem = null;

            foreach (var item in items) {
                if (Utility.IsEqualKey(item.Name, key)) {
                    searchItem = item;
                    break;
                }
                // When a child subtree has no match, searchItem returns to null and the loop goes
                // on with the next sibling.
                if (Utility.HasChilds(item)) searchItem = FindItem(Utility.GetChilds(item), key);

                if (searchItem != null) {
                    break;
                }
            }

            return searchItem;
        }

        /// <summary>
        /// Looks only at direct child controls and compares names exactly. It returns the first
        /// match, or null.
        /// </summary>
        private Control GetToolbar(string elementKey) {
            foreach (Control control in Controls) {
                if (control.Name == elementKey) return control;
            }
            return null;
        }

        /// <summary>
        /// MenuStrip derives from ToolStrip, so for the menu bar both casts succeed. Checking the
        /// menu bar first keeps that case on the MenuStrip path. Errors are logged, and the result
        /// is then null.
        /// </summary>
        private ToolStripItem GetItemFromElement(string targetElement, string key) {
            ToolStripItem item = null;

            try {
                var menuBar = GetToolbar(targetElement) as MenuStrip;
                var toolBar = GetToolbar(targetElement) as ToolStrip;

                if (menuBar != null) item = Utility.GetElement(menuBar.Items, key, false);
                else if (toolBar != null) item = Utility.GetElement(toolBar.Items, key, false);
            }
            catch (Exception ex) {
                Utility.VerboseException("GetItemFromElement", ex);
            }

            return item;
        }

        /// <summary>
        /// Shared Click handler for menu items and buttons. An item without a matching holder
        /// raises nothing.
        /// </summary>
        private void mMenuBarElement_Click(object sender, EventArgs e) {
            var s = sender as ToolStripItem;
            ExtendedMenuItemHolder i = GetExtendedMenuItemHolderFromToolStripItem(s);
            RaiseItemClick(i);
        }

        private void mMenuBarElement_Click_DropDownClosed(object sender, EventArgs e) {
            var comboBox = sender as ToolStripComboBox;
            if (comboBox != null) {
                // The selected entry is only usable if it is a ToolStripItem; plain text entries
                // give null and no event.
                ExtendedMenuItemHolder i = GetExtendedMenuItemHolderFromToolStripItem(comboBox.SelectedItem as ToolStripItem);
                RaiseToolStripDropDownClosed(i);
            }
        }

        private void mMenuBarElement_ToolEnter(object sender, EventArgs e) {
            var s = sender as ToolStripItem;
            ExtendedMenuItemHolder i = GetExtendedMenuItemHolderFromToolStripItem(s);
            RaiseToolEnter(i);
        }

        /// <summary>
        /// Case and equality rules for the key come from Utility.IsEqualKey. A null or empty key
        /// gives null without searching.
        /// </summary>
        private ExtendedMenuItemHolder GetExtendedMenuItemHolderFromKey(string key) {
            if (!string.IsNullOrEmpty(key)) return ExtendedInfo.ItemCollection.Where(element => Utility.IsEqualKey(element.Key, key)).FirstOrDefault() as
                       ExtendedMenuItemHolder;
            return null;
        }

        /// <summary>
        /// Takes the key from a MenuItemHolder Tag or from a string Tag. Any other Tag, or a null
        /// item, gives "" and therefore null.
        /// </summary>
        private ExtendedMenuItemHolder GetExtendedMenuItemHolderFromToolStripItem(ToolStripItem item) {
            var key = "";
            if (item != null) {
                if (item.Tag is MenuItemHolder) key = ((MenuItemHolder)item.Tag).Key;
                if (item.Tag is string) key = (string)item.Tag;
            }

            return GetExtendedMenuItemHolderFromKey(key);
        }

        #endregion

        #region Properties

        /// <summary>
        /// Hides the base Color property and exposes the colour to COM as an OLE colour integer,
        /// converting in both directions.
        /// </summary>
        public int ForeColor {
            get { return ActiveXCtrlHelper.GetOleColorFromColor(base.ForeColor); }
            set { base.ForeColor = ActiveXCtrlHelper.GetColorFromOleColor(value); }
        }

        public int BackColor {
            // Only the toolbar's background is read and written, not the control's or the menu
            // bar's.
            get { return ActiveXCtrlHelper.GetOleColorFromColor(mToolBar.BackColor); }
            set { mToolBar.BackColor = ActiveXCtrlHelper.GetColorFromOleColor(value); }
        }

        /// <summary>
        /// Explicit implementations that pass the COM interface's Visible and Enabled through to
        /// the control.
        /// </summary>
        bool AxCtlmdMultibar.Visible {
            get { return Visible; }
            set { Visible = value; }
        }

        bool AxCtlmdMultibar.Enabled {
            get { return Enabled; }
            set { Enabled = value; }
        }

        #endregion

        #region Interface Methods

        /// <summary>
        /// Handle of the menu bar rather than of this control. Reading Handle creates the window
        /// handle if it does not exist yet.
        /// </summary>
        public override IntPtr WorkerHandle {
            get { return mMenuBar.Handle; }
        }

        private void RaiseToolStripDropDownClosed(ExtendedMenuItemHolder item) {
            if (item != null) {
                // Skipped while SetValue has events switched off.
                if (ComboCloseUp != null && mEventEnabled) ComboCloseUp(item.OwnerKey, item.Key, item.DisplayText);
            }
        }

        private void RaiseToolEnter(ExtendedMenuItemHolder item) {
            if (item != null) {
                // Not gated by mEventEnabled, unlike the other two events.
                if (ToolEnter != null) ToolEnter(item.Key);
            }
        }

        private void RaiseItemClick(ExtendedMenuItemHolder item) {
            if (item != null) {
                if (ElementClick != null && mEventEnabled) ElementClick(item.Key, item.DisplayText);
            }
        }

        /// <summary>
        /// Null until SetUserSettingsFolder runs.
        /// </summary>
        private UserSettings UserSettings {
            get { return mCurrentSettings; }
            set { mCurrentSettings = value; }
        }

        #endregion

        #region Interface Methods

        /// <summary>
        /// Creates settings stored under folder and hands them to the base class. This has to
        /// happen before any restore, customization or deleted-key code touches UserSettings.
        /// </summary>
        public void SetUserSettingsFolder(string folder) {
            UserSettings = new UserSettings(folder);
            SetCurrentUserSettings(UserSettings);
        }

        /// <summary>
        /// Number of child items under the keyed item. It returns 0 when the item is not found or
        /// an error occurs.
        /// </summary>
        public int GetCount(string targetElement, string key) {
            try {
                ToolStripItem item = GetItemFromElement(targetElement, key);
                if (item == null) return 0;
                return Utility.GetChilds(item).Count;
            }
            catch (Exception ex) {
                Utility.VerboseException("GetCount", ex);
            }
            return 0;
        }

        /// <summary>
        /// Sets Visible on the keyed item in each target and stores the value in its holder, so a
        /// toolbar rebuild keeps it. It then recurses on "mToolbar" for every holder whose OwnerKey
        /// equals key, so hiding a menu also hides the toolbar buttons it owns, and their own
        /// children in turn.
        /// </summary>
        public void SetVisibility(string targetElementsString, string key, bool state) {
            try {
                var targetElements = Utility.GetCollectionElements<string>(targetElementsString);

                foreach (var targetElement in targetElements) {
                    var item = GetItemFromElement(targetElement, key);
                    if (item != null) {
                        item.Visible = state;
                        var extenedInfo = GetExtendedMenuItemHolderFromToolStripItem(item);
                        if (extenedInfo != null) extenedInfo.SetState<bool>("Visible", state);
                    }
                }

                var ownedElements = ExtendedInfo.ItemCollection.Where(element => element.OwnerKey == key);
                foreach (var element in ownedElements) {
                    if (!string.IsNullOrEmpty(element.Key)) SetVisibility("mToolbar", element.Key, state);
                }
            }
            catch (Exception ex) {
                Utility.VerboseException("SetVisibility", ex);
            }
        }

        /// <summary>
        /// Works like SetVisibility, but for Enabled: it sets the item, stores the state, and
        /// passes it on to owned toolbar items through recursion.
        /// </summary>
        public void SetEnabled(string targetElementsString, string key, bool state) {
            try {
                var targetElements = Utility.GetCollectionElements<string>(targetElementsString);

                foreach (var targetElement in targetElements) {
                    var item = GetItemFromElement(targetElement, key);
                    if (item != null) {
                        item.Enabled = state;
                        var extenedInfo = GetExtendedMenuItemHolderFromToolStripItem(item);
                        if (extenedInfo != null) extenedInfo.SetState<bool>("Enabled", state);
                    }
                }

                var ownedElements = ExtendedInfo.ItemCollection.Where(element => element.OwnerKey == key);
                foreach (var element in ownedElements) {
                    if (!string.IsNullOrEmpty(element.Key)) SetEnabled("mToolbar", element.Key, state);
                }
            }
            catch (Exception ex) {
                Utility.VerboseException("SetEnabled", ex);
            }
        }

        /// <summary>
        /// Target parsing happens before the try block, so exceptions from it reach the caller.
        /// </summary>
        public void SetChecked(string targetElementsString, string key, bool state) {
            var targetElements = Utility.GetCollectionElements<string>(targetElementsString);

            var eventRaised = false;

            try {
                foreach (var targetElement in targetElements) {
                    //Event https://msdn.microsoft.com/de-de/library/system.windows.forms.toolstripmenuitem(v=vs.110).aspx
                    //Click does not AutoCheck, since event handling can be suppressed
                    ToolStripItem item = GetItemFromElement(targetElement, key);
                    var menuBar = GetToolbar(targetElement) as MenuStrip;
                    var toolBar = GetToolbar(targetElement) as ToolStrip;

                    // Any hit across the targets sets this flag, so the click below fires at most
                    // once, even when several bars share the key.
                    if (item != null) eventRaised = true; //Raise click event <key> beaquse item found

                    // Only menu items have a checked state. Other items are selected instead, and
                    // passing false still selects them.
                    if (item is ToolStripMenuItem) ((ToolStripMenuItem)item).Checked = state;
                    else if (item != null) item.Select();

                    if (item != null) {
                        var extenedInfo = GetExtendedMenuItemHolderFromToolStripItem(item);
                        if (extenedInfo != null) extenedInfo.SetState<bool>("Checked", state);
                    }
                }

                //Keine mehrfachen Aufrufe wenn mehrere UI-Elemente mit gleichem Key existieren
                if (eventRaised) RaiseKeyClick(key);
            }
            catch (Exception ex) {
                Utility.VerboseException("SetChecked", ex);
            }
        }

        /// <summary>
        /// Returns Checked for menu items and Selected for others. A key that is not found ends in
        /// the catch and gives false.
        /// </summary>
        public bool IsChecked(string targetElement, string key) {
            var state = false;

            try {
                ToolStripItem item = GetItemFromElement(targetElement, key);

                if (item is ToolStripMenuItem) state = ((ToolStripMenuItem)item).Checked;
                else state = item.Selected;
            }
            catch (Exception ex) {
                Utility.VerboseException("IsChecked", ex);
            }

            return state;
        }

        public void SetToolTipMsg(string targetElementsString, string key, string value) {
            try {
                var targetElements = Utility.GetCollectionElements<string>(targetElementsString);

                foreach (var targetElement in targetElements) {
                    ToolStripItem item = GetItemFromElement(targetElement, key);
                    if (item != null) {
                        item.ToolTipText = value;
                        var extenedInfo = GetExtendedMenuItemHolderFromToolStripItem(item);
                        if (extenedInfo != null) extenedInfo.SetState<string>("ToolTipText", value);
                    }
                }
            }
            catch (Exception ex) {
                Utility.VerboseException("SetToolTipMsg", ex);
            }
        }

        /// <summary>
        /// Events are switched off while the texts change and switched back on afterwards. This way
        /// a caller can update values without getting click or combo-close callbacks.
        /// </summary>
        public void SetValue(string targetElementsString, string key, string value, bool enableEvents) {
            try {
                mEventEnabled = enableEvents;

                var targetElements = Utility.GetCollectionElements<string>(targetElementsString);

                foreach (var targetElement in targetElements) {
                    ToolStripItem item = GetItemFromElement(targetElement, key);
                    if (item != null) {
                        item.Text = value;
                        var extenedInfo = GetExtendedMenuItemHolderFromToolStripItem(item);
                        if (extenedInfo != null) extenedInfo.SetState<string>("Text", value);
                    }
                }

                mEventEnabled = true;
            }
            catch (Exception ex) {
                Utility.VerboseException("SetValue", ex);
            }
        }

        //Important:  nicht alten Code von IHandleMessage reaktivieren
        public bool RaiseKeyClick(string key) {
            ExtendedMenuItemHolder item = null;
            try {
                item =
                    ExtendedInfo.ItemCollection.Where(element => Utility.IsEqualKey(element.Key, key)).FirstOrDefault() as ExtendedMenuItemHolder;
                RaiseItemClick(item);
            }
            catch (Exception ex) {
                Utility.VerboseException("RaiseKeyClick", ex);
            }

            return item != null;
        }

        /// <summary>
        /// Base-class hook for key requests, answered by raising the matching click.
        /// </summary>
        public override bool RaiseKeyRequest(string key) {
            var returnValue = false;

            try {
                returnValue = RaiseKeyClick(key);
            }
            catch (Exception ex) {
                Utility.VerboseException("RaiseKeyRequest", ex);
            }

            return returnValue;
        }

        /// <summary>
        /// Clears the base class's menu data and both strips. Resetting the flag makes the next
        /// restore build the saved placeholders again. The list of strip keys is kept.
        /// </summary>
        public void ClearCompleteMenu() {
            ClearMenus();
            mRestoreToolbarStepOneDone = false;
            mMenuBar.Items.Clear();
            mToolBar.Items.Clear();
        }

        /// <summary>
        /// On the menu bar, this removes all sub-items of the keyed menu item. Toolbar targets are
        /// left unchanged.
        /// </summary>
        public void ClearMenu(string targetElementsString, string key) {
            try {
                var targetElements = Utility.GetCollectionElements<string>(targetElementsString);

                foreach (var targetElement in targetElements) {
                    var menuBar = GetToolbar(targetElement) as MenuStrip;
                    var toolBar = GetToolbar(targetElement) as ToolStrip;

                    ToolStripItem item = null;

                    if (menuBar != null) {
                        item = Utility.GetElement(menuBar.Items, key, false);
                        if (item is ToolStripMenuItem) ((ToolStripMenuItem)item).DropDownItems.Clear();
                    }
                    if (toolBar != null) {
                        //Not Implemenented
                    }
                }
            }
            catch (Exception ex) {
                Utility.VerboseException("ClearMenu", ex);
            }
        }

        /// <summary>
        /// Converts the container's twip size to pixels. It gives the menu bar the top third and
        /// the toolbar the two thirds below it. For example, a height of 90 pixels gives a menu bar
        /// 30 high and a toolbar at Y 30 with height 60.
        /// </summary>
        public void UpdateSize(int twipsWidth, int twipsHeight) {
            try {
                Width = Utility.ConvertTwipsToXPixels(this, twipsWidth);
                Height = Utility.ConvertTwipsToYPixels(this, twipsHeight);

                var toolbarHeight = Height / 3;

                mMenuBar.SetBounds(0, 0, Width, toolbarHeight);
                // The toolbar starts at the menu bar's actual height, which SetBounds has just
                // set, because AutoSize is off.
                mToolBar.SetBounds(0, mMenuBar.Height, Width, toolbarHeight + toolbarHeight);

                Refresh();
            }
            catch (Exception ex) {
                Utility.VerboseException("UpdateSize", ex);
            }
        }

        /// <summary>
        /// Reports whether the keyed item exists on the given bar, using the same lookup as
        /// GetItemFromElement. Errors count as not found.
        /// </summary>
        public bool HasKey(string targetElement, string key) {
            ToolStripItem item = null;

            try {
                var menuBar = GetToolbar(targetElement) as MenuStrip;
                var toolBar = GetToolbar(targetElement) as ToolStrip;

                if (menuBar != null) item = Utility.GetElement(menuBar.Items, key, false);
                else if (toolBar != null) item = Utility.GetElement(toolBar.Items, key, false);
            }
            catch (Exception ex) {
                Utility.VerboseException("HasKey", ex);
            }

            return item != null;
        }

        #endregion

        #region Inheritance Stuff 

        /// <summary>
        /// Called during COM registration. The rethrow makes registration fail instead of leaving
        /// the control half registered.
        /// </summary>
        [ComRegisterFunction]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public static void Register(Type t) {
            try {
                ActiveXCtrlHelper.RegasmRegisterControl(t);
            }
            catch (Exception ex) {
                Console.WriteLine(ex.Message);
                throw;
            }
        }


        [ComUnregisterFunction]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public static void Unregister(Type t) {
            try {
                ActiveXCtrlHelper.RegasmUnregisterControl(t);
            }
            catch (Exception ex) {
                Console.WriteLine(ex.Message);
                throw;
            }
        }

        #endregion

        #region UI-Event-Mehtods

        /// <summary>
        /// Opens the customization dialog with the saved settings, the extended item info and the
        /// deleted keys. On OK it saves the new deleted keys, drops the stored "mToolbar" settings
        /// and rebuilds the toolbar from the dialog's configuration.
        /// </summary>
        private void btnCutomizeItem_Click(object sender, EventArgs e) {
            using (var customizationDialog = new FrmCustomize()) {
                customizationDialog.Init(UserSettings.LoadSettings(), ExtendedInfo, LoadDeletedKeys());
                var result = customizationDialog.ShowDialog();
                if (result == DialogResult.OK) {
                    SaveDeletedKeys(customizationDialog.GetDeletedKeys());
                    var values = customizationDialog.GetConfiguration();
                    RemoveSettings("mToolbar");
                    UpdateToolbar(values);
                }
            }
        }

        /// <summary>
        /// Restores the default "mToolbar" layout and clears the deleted keys. If there are no
        /// defaults for "mToolbar", nothing changes.
        /// </summary>
        private void btnRestAll_Click(object sender, EventArgs e) {
            var toolbarSettings = UserSettings.GetDefaultSettings().Settings.GetSettings("mToolbar");
            if (toolbarSettings != null) {
                RemoveSettings("mToolbar");
                ResetToolbar(toolbarSettings.ItemCollection, ExtendedInfo.ItemCollection);
                SaveDeletedKeys(new List<string>());
            }
        }

        /// <summary>
        /// Rebuilds the toolbar from the holders in OrderID order. A holder with neither key nor
        /// owner becomes a separator; every other holder becomes a button. The stored state is
        /// reapplied, the items are registered again with the base class, and the settings are
        /// saved.
        /// </summary>
        private void UpdateToolbar(IEnumerable<ExtendedMenuItemHolder> values) {
            mToolBar.Items.Clear();

            foreach (var holder in values.OrderBy(item => item.OrderID)) {
                ToolStripItem itm =
                    (string.IsNullOrEmpty(holder.Key) && string.IsNullOrEmpty(holder.OwnerKey)) ?
                        CreateToolStripMenuItem(holder.Key, holder.DisplayText, MenuItemType.Separator, true, holder.MenuImage, true, mdKeys.None, "", true, true) :
                        CreateToolStripMenuItem(holder.Key, holder.DisplayText, MenuItemType.Button, true, holder.MenuImage, true, mdKeys.None, "", true, true);
                UpdateState(itm, holder);
                var ownerInfo = FindOwnerInfo(holder.Key);
                // The owner's Visible and Enabled are applied after the item's own state and
                // override it. For example, an enabled button whose owning menu is disabled ends
                // up disabled.
                if (ownerInfo != null) UpdateState(itm, ownerInfo, true);

                mToolBar.Items.Add(itm);
                AddItemElement("mToolbar", "", holder.Key, holder.OrderID, holder.DisplayText, holder.MenuImage, holder.CanCustomize, true);
            }

            UserSettings.SaveSettings();
        }

        /// <summary>
        /// Applies all recorded states of the holder to the item.
        /// </summary>
        private void UpdateState(ToolStripItem item, ExtendedMenuItemHolder state) {
            UpdateState(item, state, false);
        }

        /// <summary>
        /// Applies only the states that were actually recorded. For an owner update, only Visible
        /// and Enabled are taken, since text, tooltip and checked state belong to the item itself.
        /// </summary>
        private void UpdateState(ToolStripItem item, ExtendedMenuItemHolder state, bool ownerInfoUpdate) {
            if (item != null) {
                if (state.HasState("Visible")) item.Visible = state.GetState<bool>("Visible");
                if (state.HasState("Enabled")) item.Enabled = state.GetState<bool>("Enabled");
                if (state.HasState("ToolTipText") && !ownerInfoUpdate) item.ToolTipText = state.GetState<string>("ToolTipText");
                if (state.HasState("Text") && !ownerInfoUpdate) item.Text = state.GetState<string>("Text");
                if (state.HasState("Checked") && !ownerInfoUpdate) {
                    if (item is ToolStripMenuItem) ((ToolStripMenuItem)item).Checked = state.GetState<bool>("Checked");
                    else if (state.GetState<bool>("Checked")) item.Select();
                }
            }
        }

        /// <summary>
        /// Looks up the item's holder and then the holder of its owner. If either is missing, the
        /// result is null.
        /// </summary>
        private ExtendedMenuItemHolder FindOwnerInfo(string key) {
            ExtendedMenuItemHolder ownerInfo = null;
            ExtendedMenuItemHolder itemInfo = GetExtendedMenuItemHolderFromKey(key);
            if (itemInfo != null) ownerInfo = GetExtendedMenuItemHolderFromKey(itemInfo.OwnerKey);
            return ownerInfo;
        }

        /// <summary>
        /// Rebuilds the toolbar from the default holders in OrderID order. A default whose key has
        /// no extended holder is skipped, because its text and image come from that holder.
        /// </summary>
        private void ResetToolbar(IEnumerable<MenuItemHolder> values, IEnumerable<MenuItemHolder> menuExtension) {


            mToolBar.Items.Clear();


            foreach (var element in values.OrderBy(item => item.OrderID)) {
                var extension = menuExtension.Where(exItem => Utility.IsEqualKey(exItem.Key, element.Key)).FirstOrDefault() as ExtendedMenuItemHolder;

                if (extension != null) {
                    if (string.IsNullOrEmpty(element.Key) && string.IsNullOrEmpty(element.OwnerKey))
                        mToolBar.Items.Add(CreateToolStripMenuItem(element.Key, extension.DisplayText, MenuItemType.Separator, true, extension.MenuImage, true, mdKeys.None, "", true, true));
                    else mToolBar.Items.Add(CreateToolStripMenuItem(element.Key, extension.DisplayText, MenuItemType.Button, true, extension.MenuImage, true, mdKeys.None, "", true, true));
                    AddItemElement("mToolbar", "", element.Key, element.OrderID, extension.DisplayText, extension.MenuImage, extension.CanCustomize, true);
                }
            }


            UserSettings.SaveSettings();
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Removes the toolbar items whose keys the user deleted through the customization dialog.
        /// </summary>
        public void ApplyDeletedKeys() {
            var deletedKeys = LoadDeletedKeys();
            foreach (var deletedKey in deletedKeys) {
                mToolBar.Items.RemoveByKey(deletedKey);
            }
        }

        private IEnumerable<string> LoadDeletedKeys() {
            // A missing list counts as empty.
            return UserSettings.ToolbarSettings.DeletedToolKeys ?? new List<string>();
        }

        /// <summary>
        /// Stores the list and saves the settings right away.
        /// </summary>
        private void SaveDeletedKeys(IEnumerable<string> deletedKeys) {
            UserSettings.ToolbarSettings.DeletedToolKeys = deletedKeys.ToList();
            UserSettings.SaveSettings();
        }

        #endregion

        #region Component Designer

        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the two strips with 32-pixel image scaling: the menu bar at the top, 24 high,
        /// and the toolbar directly below it. Init replaces the names set here.
        /// </summary>
        private void InitializeComponent() {
            mMenuBar = new MenuStrip();
            mToolBar = new ToolStrip();
            SuspendLayout();
            // 
            // mMenuBar
            // 
            mMenuBar.ImageScalingSize = new Size(32, 32);
            mMenuBar.Location = new Point(0, 0);
            mMenuBar.Name = "mMenuBar";
            mMenuBar.ShowItemToolTips = true;
            mMenuBar.Size = new Size(150, 24);
            mMenuBar.TabIndex = 1;
            // 
            // mToolBar
            // 
            mToolBar.BackColor = SystemColors.Control;
            mToolBar.ImageScalingSize = new Size(32, 32);
            mToolBar.Location = new Point(0, 24);
            mToolBar.Name = "mToolBar";
            mToolBar.RenderMode = ToolStripRenderMode.Professional;
            mToolBar.Size = new Size(150, 25);
            mToolBar.TabIndex = 16;
            mToolBar.TabStop = true;
            mToolBar.Text = "toolStrip1";
            // 
            // CtlmdMultibar
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(mToolBar);
            Controls.Add(mMenuBar);
            Name = "CtlmdMultibar";
            Size = new Size(150, 63);
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion

    }
}
