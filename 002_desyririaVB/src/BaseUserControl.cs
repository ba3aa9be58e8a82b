using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using de.syriria.VB.Settings;

namespace de.syriria.VB {
    /// <summary>
    /// Basis der ActiveX-Menüleisten: hält die erweiterten Informationen aller Einträge
    /// (Text, Bild, anpassbar), die Tastenkürzel und die Benutzereinstellungen (settings.xml,
    /// default.xml). Gibt es beim Setzen der Einstellungen schon eine settings.xml, wird die
    /// gespeicherte Toolbar wiederhergestellt (IsRestoreMode).
    /// </summary>
    [ComVisible(false)]
    public class BaseUserControl : UserControl {
        private readonly ToolbarSettings mExtendedInfo = new ToolbarSettings("ExtendedInfo");
        private readonly Dictionary<int, string> mCommands = new Dictionary<int, string>();
        private UserSettings mUserSettings;
        private bool mRestoreMode;

        /// <summary>
        /// Ein ExtendedMenuItemHolder je Key (Trennzeichen mit leerem Key).
        /// </summary>
        public ToolbarSettings ExtendedInfo {
            get { return mExtendedInfo; }
        }

        /// <summary>
        /// True, wenn beim Setzen der Benutzereinstellungen eine gespeicherte settings.xml vorlag.
        /// </summary>
        public bool IsRestoreMode {
            get { return mRestoreMode; }
        }

        public virtual IntPtr WorkerHandle {
            get { return Handle; }
        }

        public void SetCurrentUserSettings(UserSettings settings) {
            mUserSettings = settings;
            // ToolbarSettings lädt die settings.xml; HasSettings ist danach gesetzt, wenn sie existierte.
            mRestoreMode = settings != null && settings.ToolbarSettings != null && settings.HasSettings;
        }

        /// <summary>
        /// Nimmt einen Eintrag in die erweiterten Informationen und in die Einstellungen der Leiste
        /// auf. Im Wiederherstellungsmodus ist ein anpassbarer Eintrag der Toolbar, den die
        /// gespeicherte Leiste nicht kennt und den der Anwender nicht entfernt hat, neu: er wird am
        /// Ende angehängt (orderID) und canCustomizeNewItem ist true.
        /// </summary>
        public void AddItemElement(string targetElement, string ownerKey, string key, ref int orderID, string displayText, Image image, bool canCustomize, out bool canCustomizeNewItem) {
            canCustomizeNewItem = false;
            AddExtendedInfo(ownerKey, key, orderID, displayText, image, canCustomize);
            if (mUserSettings == null) return;

            ToolbarSettings barSettings = mUserSettings.ToolbarSettings.Settings.GetSettings(targetElement);
            bool known = !string.IsNullOrEmpty(key) && barSettings.ItemCollection.Any(item => Utility.IsEqualKey(item.Key, key));
            if (known) return;

            if (IsRestoreMode) {
                List<string> deletedKeys = mUserSettings.ToolbarSettings.DeletedToolKeys;
                bool deleted = deletedKeys != null && deletedKeys.Any(deletedKey => Utility.IsEqualKey(deletedKey, key));
                if (Utility.IsEqualKey(targetElement, Utility.MainToolbarKey) && !string.IsNullOrEmpty(key) && !deleted && canCustomize) {
                    orderID = barSettings.ItemCollection.Count;
                    canCustomizeNewItem = true;
                }
                else if (!Utility.IsEqualKey(targetElement, Utility.MainMenuKey)) {
                    return;
                }
                barSettings.AddElement(orderID, ownerKey, key);
                mUserSettings.SaveSettings();
                mUserSettings.UpdateDefaultSettings(targetElement, orderID, ownerKey, key);
            }
            else {
                barSettings.AddElement(orderID, ownerKey, key);
                mUserSettings.SaveSettings();
                mUserSettings.SetAsDefault();
            }
        }

        /// <summary>
        /// Nimmt einen Eintrag auf, ohne die Dateien zu schreiben (der Aufrufer speichert danach).
        /// Mit updateSettings wird er auch in die Einstellungen der Leiste übernommen.
        /// </summary>
        public void AddItemElement(string targetElement, string ownerKey, string key, int orderID, string displayText, Image image, bool canCustomize, bool updateSettings) {
            AddExtendedInfo(ownerKey, key, orderID, displayText, image, canCustomize);
            if (updateSettings && mUserSettings != null)
                mUserSettings.ToolbarSettings.Settings.GetSettings(targetElement).AddElement(orderID, ownerKey, key);
        }

        private void AddExtendedInfo(string ownerKey, string key, int orderID, string displayText, Image image, bool canCustomize) {
            if (string.IsNullOrEmpty(key) && mExtendedInfo.ItemCollection.Any(item => string.IsNullOrEmpty(item.Key))) return;
            var holder = new ExtendedMenuItemHolder(ownerKey, key, displayText, image, canCustomize, true);
            holder.OrderID = orderID;
            mExtendedInfo.AddElement(holder);
        }

        /// <summary>
        /// Merkt sich ein Tastenkürzel (Wert wie System.Windows.Forms.Keys) für den Eintrag key.
        /// </summary>
        public void AddCommand(string key, int keyCode) {
            mCommands[keyCode] = key;
        }

        /// <summary>
        /// Entfernt die gespeicherten Einträge einer Leiste (sie werden danach neu aufgenommen).
        /// </summary>
        public void RemoveSettings(string toolbarKey) {
            if (mUserSettings != null) mUserSettings.ToolbarSettings.Settings.GetSettings(toolbarKey).ItemCollection.Clear();
        }

        public void ClearMenus() {
            mExtendedInfo.ItemCollection.Clear();
            mCommands.Clear();
        }

        /// <summary>
        /// Wird für ein Tastenkürzel aufgerufen; die abgeleitete Leiste löst den Klick des Eintrags aus.
        /// </summary>
        public virtual bool RaiseKeyRequest(string key) {
            return false;
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData) {
            string key;
            if (mCommands.TryGetValue((int)keyData, out key) && RaiseKeyRequest(key)) return true;
            return base.ProcessCmdKey(ref msg, keyData);
        }
    }
}
