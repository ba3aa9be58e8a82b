/*
 * Holds comctl32.dll interop: the import that registers common control classes, and the constant
 * sets for those class bits. It also has IP address control messages and the header-control item
 * mask and format bits. HDITEM is the managed layout of a header item that those mask and format
 * bits describe.
 */
using System;
using System.Runtime.InteropServices;

namespace de.syriRia.Windows
{
    public static class ComCtl32
    {
        /// <summary>
        /// Registers the control classes whose bits are set in the passed INITCOMMONCONTROLSEX; the
        /// ICC_ constants below are those bits and can be OR-ed.
        /// </summary>
        [DllImport("comctl32.dll")] 
        public static extern System.UInt32 InitCommonControlsEx(ref INITCOMMONCONTROLSEX lpInitCtrls); 

        public const int ICC_LISTVIEW_CLASSES = 0x00000001; // listview, header 
        public const int ICC_TREEVIEW_CLASSES = 0x00000002; // treeview, tooltips 
        public const int ICC_BAR_CLASSES = 0x00000004; // toolbar, statusbar, trackbar, tooltips 
        public const int ICC_TAB_CLASSES = 0x00000008; // tab, tooltips 
        public const int ICC_UPDOWN_CLASSES = 0x00000010; // updown 
        public const int ICC_PROGRESS_CLASSES = 0x00000020; // progress 
        public const int ICC_HOTKEY_CLASS = 0x00000040; // hotkey 
        public const int ICC_ANIMATE_CLASS = 0x00000080; // animate 
        /// <summary>
        /// ICC_WIN95_CLASSES = 0xFF is the OR of the eight classes above it, 0x01 through 0x80.
        /// </summary>
        public const int ICC_WIN95_CLASSES = 0x000000FF;
        public const int ICC_DATE_CLASSES = 0x00000100; // month picker, date picker, time picker, updown 
        public const int ICC_USEREX_CLASSES = 0x00000200; // comboex 
        public const int ICC_COOL_CLASSES = 0x00000400; // rebar (coolbar) control 
        public const int ICC_INTERNET_CLASSES = 0x00000800;
        public const int ICC_PAGESCROLLER_CLASS = 0x00001000; // page scroller 
        public const int ICC_NATIVEFNTCTL_CLASS = 0x00002000; // native font control 
        public const int ICC_STANDARD_CLASSES = 0x00004000;
        public const int ICC_LINK_CLASS = 0x00008000;

        /// <summary>
        /// The IP address control messages are WM_USER (0x0400) plus an offset, e.g. IPM_SETADDRESS
        /// = 0x400 + 101 = 0x465 = 1125.
        /// </summary>
        public const int PM_CLEARADDRESS = (0x0400 + 100);
        public const int IPM_SETADDRESS = (0x0400 + 101);
        public const int IPM_GETADDRESS = (0x0400 + 102);
        public const int IPM_SETRANGE = (0x0400 + 103);
        public const int PM_SETFOCUS = (0x0400 + 104);
        public const int IPM_ISBLANK = (0x0400 + 105);
        /// <summary>
        /// Notification code sent through WM_NOTIFY when a field of the IP address control changes.
        /// </summary>
        public const int IPN_FIELDCHANGED =	(-860);
        public const string WC_IPADDRESSW = "SysIPAddress32";

        /// <summary>
        /// Bits for HDITEM.mask that name which members are valid; HDI_HEIGHT reuses HDI_WIDTH's
        /// bit because cxy carries either value.
        /// </summary>
        public const int HDI_WIDTH =		0x0001;
        public const int HDI_HEIGHT =		HDI_WIDTH;
        public const int HDI_TEXT = 		0x0002;
        public const int HDI_FORMAT =		0x0004;
        public const int HDI_LPARAM =		0x0008;
        public const int HDI_BITMAP =		0x0010;
        public const int HDI_IMAGE =		0x0020;
        public const int HDI_DI_SETITEM =	0x0040;
        public const int HDI_ORDER = 		0x0080;
        public const int HDI_FILTER =		0x0100;

        /// <summary>
        /// Bits for HDITEM.fmt. The low two bits (HDF_JUSTIFYMASK = 0x3) hold the alignment as a
        /// value rather than as separate flags, e.g. fmt &amp; 0x3 == 2 means centered.
        /// </summary>
        public const int HDF_LEFT =			0x0000;
        public const int HDF_RIGHT =		0x0001;
        public const int HDF_CENTER =		0x0002;
        public const int HDF_JUSTIFYMASK =	0x0003;
        public const int HDF_RTLREADING =	0x0004;
        public const int HDF_SORTDOWN =		0x0200;
        public const int HDF_SORTUP = 		0x0400;
        public const int HDF_IMAGE = 		0x0800;
        public const int HDF_OWNERDRAW =	0x8000;

        public const int HDF_STRING = 		0x4000;
        public const int HDF_BITMAP = 		0x2000;
        public const int HDF_BITMAP_ON_RIGHT =0x1000;

    }


    /// <summary>
    /// Managed layout of a header-control item; the fields must keep this order and these types so
    /// marshalling matches the native structure.
    /// </summary>
    public struct HDITEM
    {
        public uint mask;
        /// <summary>
        /// Width or height of the item, chosen by the HDI_WIDTH/HDI_HEIGHT bit in mask.
        /// </summary>
        public int cxy;

        [MarshalAs(UnmanagedType.LPTStr)]
        public string pszText;

        public IntPtr hbm;
        public int cchTextMax;
        public int fmt;
        public int lParam;
        public int iImage;
        public int iOrder;
    }
}
