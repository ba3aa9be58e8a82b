/*
 * Declares the COM contract of the multibar control: the kinds of item it can hold, the modifier
 * values for shortcut keys, the dual interface the host calls to build and change menus and
 * toolbars, and the dispatch interface through which the control raises click, combo and enter
 * events back to the host. Methods that name their parameter a "String" in the plural take several
 * target elements or owners in one string.
 */
using System.Runtime.InteropServices;

namespace de.syriria.VB {
    /// <summary>
    /// Art eines Menü- bzw. Toolbareintrags (AddMenuItem).
    /// </summary>
    public enum MenuItemType {
        Default,
        Menu,
        SubMenu,
        Button,
        ComboBox,
        Separator
    }

    /// <summary>
    /// Tastenkürzel eines Menüeintrags. Die Werte sind die von System.Windows.Forms.Keys, so dass
    /// Taste und Umschalttasten (Shift, Control, Alt) verodert übergeben werden.
    /// </summary>
    public enum mdKeys {
        /// <summary>
        /// None being 0 lets a plain key pass unchanged. A modifier is ORed with a Keys value;
        /// Control plus F (Keys.F is 70) is 0x20000 | 70 = 131142.
        /// </summary>
        None = 0,
        Shift = 0x10000,
        Control = 0x20000,
        Alt = 0x40000
    }

    /// <summary>
    /// COM-Schnittstelle des CtlmdMultibar für den Host.
    /// </summary>
    [ComVisible(true)]
    [Guid("4E1C0F2A-6B7D-4C1E-9F3A-2D5B8E7A1C60")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface AxCtlmdMultibar {
        /// <summary>
        /// The image arrives as stdole.IPictureDisp, the OLE picture type a COM host can pass
        /// directly.
        /// </summary>
        void AddMenuItem(string targetElementsString, string ownerKeysString, string orderIDsString, string itemKey, MenuItemType type, string displayText,
                         bool registerEvent, bool enabled, bool visible, mdKeys shortCutKeys, string shortCutDisplayValue, bool displayImage,
                         stdole.IPictureDisp image, bool canCustomize);
        void SetUserSettingsFolder(string folder);
        int GetCount(string targetElement, string key);
        void SetVisibility(string targetElementsString, string key, bool state);
        void SetEnabled(string targetElementsString, string key, bool state);
        void SetChecked(string targetElementsString, string key, bool state);
        bool IsChecked(string targetElement, string key);
        void SetToolTipMsg(string targetElementsString, string key, string value);
        void SetValue(string targetElementsString, string key, string value, bool enableEvents);
        bool RaiseKeyClick(string key);
        void ClearCompleteMenu();
        void ClearMenu(string targetElementsString, string key);
        /// <summary>
        /// Sizes come in twips, 1440 per inch; at 96 dpi that is 15 twips per pixel, so 1500 twips
        /// wide is 100 pixels.
        /// </summary>
        void UpdateSize(int twipsWidth, int twipsHeight);
        bool HasKey(string targetElement, string key);
        void ApplyDeletedKeys();
        string[] Elements { get; }
        /// <summary>
        /// Colours are plain ints so COM hosts can pass OLE colours; ActiveXCtrlHelper converts
        /// between that form and Color.
        /// </summary>
        int ForeColor { get; set; }
        int BackColor { get; set; }
        bool Visible { get; set; }
        bool Enabled { get; set; }
    }

    /// <summary>
    /// Ereignisse des CtlmdMultibar für COM-Clients (ComSourceInterfaces).
    /// </summary>
    [ComVisible(true)]
    [Guid("9B2E4D71-3A5C-4F08-8E6B-1C7D2A9F4E53")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface AxCtlmdMultibarEvents {
        /// <summary>
        /// Hosts bind each event by its DispId, so these numbers must stay fixed when events are
        /// added or reordered.
        /// </summary>
        [DispId(1)]
        void ElementClick(string key, string elementValue);
        [DispId(2)]
        void ComboCloseUp(string menuKey, string elementKey, string elementValue);
        [DispId(3)]
        void ToolEnter(string menuKey);
    }
}
