/*
 * Helpers for a WinForms UI: Win32 focus and message calls, case-insensitive key comparison, and
 * parsing of semicolon-separated lists. It also converts twips to pixels and loads images either
 * from resources or from VB6 IPictureDisp pictures. GetElement flattens a ToolStrip item tree
 * through the private GetItems overloads and looks up an item by name with IsEqualKey.
 */
using Microsoft.VisualBasic.FileIO;
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Collections.Generic;
using System.Collections;
using System.Linq;
using Microsoft.VisualBasic.ApplicationServices;
using System.Runtime.CompilerServices;
using Microsoft.VisualBasic.Compatibility.VB6;
using de.syriria.VB.Properties;
using de.syriRia.Common;

namespace de.syriria.VB
{
    [ComVisible(false)]
    public static class Utility
    {
        private const string user32 = "user32.dll";
        [DllImport(user32, EntryPoint = "GetFocus")]
        public static extern IntPtr GetFocus();
        [DllImport(user32, EntryPoint = "SetFocus")]
        public static extern IntPtr SetFocus(IntPtr hWnd);
        [DllImport(user32, EntryPoint = "SendMessage")]
        public static extern int SendMessage(IntPtr hWnd, int uMsg, int wParam, int lParam);

        /// <summary>
        /// Win32 values for SendMessage: WM_SYSCOMMAND with SC_KEYMENU is the system command for
        /// keyboard menu activation.
        /// </summary>
        public const int WM_SYSCOMMAND = 0x0112;
        public const int SC_KEYMENU = 0xF100;
        public const string MainMenuKey = "mMainMenu";
        public const string MainToolbarKey = "mToolbar";

        /// <summary>
        /// The comparison is ordinal and ignores case. Two nulls compare equal, and null never
        /// equals a non-null key.
        /// </summary>
        public static bool IsEqualKey(string keyA, string keyB)
        {
            return string.Compare(keyA, keyB, StringComparison.OrdinalIgnoreCase) == 0;
        }

        /// <summary>
        /// Empty entries are skipped, so "1;;2" as int gives [1, 2]. Any exception ends parsing but
        /// keeps what was already converted. "1;x;2" gives [1], and a null string gives an empty
        /// list.
        /// </summary>
        public static List<T> GetCollectionElements<T>(string elements)
        {
            List<T> collection = new List<T>();
            try
            {
                string[] array = elements.Split(';');
                foreach (string element in array)
                {
                    if (string.IsNullOrEmpty(element)) continue;
                    var converted = (T)Convert.ChangeType(element, typeof(T));
                    collection.Add(converted);
                }
            }
            catch { }

            return collection;
        }

        /// <summary>
        /// A combo box counts all of its items here, while GetChilds returns only those that are
        /// ToolStripItems. The two can therefore disagree.
        /// </summary>
        public static bool HasChilds(this ToolStripItem item)
        {
            if (item is ToolStripMenuItem menu) return menu.HasDropDownItems;
            else if (item is ToolStripComboBox combobox) return combobox.Items.Count > 0;
            return false;
        }

        public static IList<ToolStripItem> GetChilds(this ToolStripItem item)
        {
            if (item is ToolStripMenuItem menu) return menu.DropDownItems.Cast<ToolStripItem>().ToList();
            else if (item is ToolStripComboBox combobox) return combobox.Items.OfType<ToolStripItem>().ToList();
            else return new List<ToolStripItem>();
        }

        /// <summary>
        /// There are 1440 twips per inch, so pixels = twips / 1440 * DPI, truncated. For example,
        /// 720 twips at 120 DPI gives 60 pixels.
        /// </summary>
        public static int ConvertTwipsToXPixels(Control control, int twips)
        {
            Graphics graphics = control.CreateGraphics();
            const double twipsPerInch = 1440.0;
            return (int)(twips * (1.0 / twipsPerInch) * graphics.DpiX);
        }
        public static int ConvertTwipsToYPixels(Control control, int twips)
        {
            Graphics graphics = control.CreateGraphics();
            const double twipsPerInch = 1440.0;
            return (int)(twips * (1.0 / twipsPerInch) * graphics.DpiY);
        }

        public static Image PictureDispToImage(stdole.IPictureDisp pictureDisp)
        {
            if (pictureDisp == null) return null;
            return Support.IPictureDispToImage(pictureDisp);
        }

        /// <summary>
        /// The resource named key is tried first when tryLoadImageFromKey is set or no vbImage is
        /// given. vbImage is used only if no such resource image exists. Returns null when neither
        /// yields an image.
        /// </summary>
        public static Image GetImage(stdole.IPictureDisp vbImage, string key, bool tryLoadImageFromKey)
        {
            Image image = null;
            if (vbImage == null)
                tryLoadImageFromKey = true;

            if (tryLoadImageFromKey)
                image = Resources.ResourceManager.GetObject(key) as Image;

            if (image == null && vbImage != null)
                image = PictureDispToImage(vbImage);

            return image;
        }

        /// <summary>
        /// Each top-level item is listed before its descendants. Inside dropdowns, nested menu
        /// items are recursed into, but combo boxes found there are not expanded.
        /// </summary>
        private static IEnumerable<ToolStripItem> GetItems(ToolStripItemCollection items)
        {
            List<ToolStripItem> elements = new List<ToolStripItem>();
            foreach (ToolStripItem item in items)
            {
                elements.Add(item);
                if (item is ToolStripMenuItem)
                {
                    elements.AddRange(GetItems((ToolStripMenuItem)item));
                }
                else if (item is ToolStripComboBox)
                {
                    elements.AddRange(GetItems((ToolStripComboBox)item));
                }
            }
            return elements;
        }

        private static IEnumerable<ToolStripItem> GetItems(ToolStripComboBox item)
        {
            foreach (ToolStripItem childItem in item.Items.OfType<ToolStripItem>())
            {
                yield return childItem;
            }
        }

        /// <summary>
        /// A nested menu's descendants are yielded before the menu item itself.
        /// </summary>
        private static IEnumerable<ToolStripItem> GetItems(ToolStripMenuItem item)
        {
            foreach (ToolStripItem objectItem in item.DropDownItems)
            {
                if (objectItem is ToolStripMenuItem)
                {
                    ToolStripMenuItem menuItem = (ToolStripMenuItem)objectItem;
                    if (menuItem.HasDropDownItems)
                    {
                        foreach (ToolStripItem subItem in GetItems(menuItem))
                            yield return subItem;
                    }
                }
                yield return objectItem;
            }
        }

        /// <summary>
        /// Returns the first item, in GetItems order, whose Name matches key ignoring case, or
        /// null. When showAlert is set, a message box reports a miss.
        /// </summary>
        public static ToolStripItem GetElement(ToolStripItemCollection items, string key, bool showAlert)
        {
            ToolStripItem element = null;
            foreach (var item in GetItems(items))
            {
                if (IsEqualKey(item.Name, key))
                {
                    element = item; break;
                }
            }
            if (element == null && showAlert)
                MessageBox.Show("mdMenubar: GetElement NotFound " + key);
            return element;
        }

        public static void VerboseException(string function, Exception ex)
        {
        }
    }

}
