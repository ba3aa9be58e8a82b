/*
 * Loads and saves the user's toolbar settings as XML in a base folder: settings.xml holds the
 * current state and default.xml the defaults. ToolbarSettings loads on first access and falls back
 * to an empty MultibarSettings. Every load passes through LoadSettingsFix, which drops duplicate
 * entries and repeated separators from the mToolbar and mMainMenu bars. HasSettings becomes true
 * after a successful first load or any save, and the GetSettings extension creates a missing bar
 * so callers never receive null.
 */
using System;
using System.Linq; 
using System.Collections.Generic; 
using System.Runtime.InteropServices;
using System.IO;
using System.Windows.Forms;

using de.syriRia.Settings; 

namespace de.syriria.VB.Settings
{
    [ComVisible(false)]
    public class UserSettings
    {
        private string mBasePath;
        private MultibarSettings mToolbarSettings;
        private bool mHasSettings; 

        public UserSettings(string rootPath)
        {
            this.BasePath = rootPath; 
        }

        /// <summary>
        /// Pfad in welchem die Settings Datei abgelegt werden soll. 
        /// </summary>
        public string BasePath
        {
            // Falls back to the application's startup folder while the path is empty or null.
            get {
                if (String.IsNullOrEmpty(mBasePath))
                    mBasePath = Application.StartupPath;
                return mBasePath; 
            }
            set
            {
                mBasePath = value; 
            }
        }


        /// <summary>
        /// Gibt den User spezifischen Pfad auf die Konfigurationsdatei zurück. 
        /// </summary>
        public string SettingsPath
        {
            get
            {
                return Path.Combine(BasePath, "settings.xml"); 
            }
        }

        /// <summary>
        /// Pfad zu den abgelegten Default Einstellungen. 
        /// </summary>
        public string DefaultSettingsPath
        {
            get
            {
                return Path.Combine(BasePath, "default.xml");
            }
        }

        public MultibarSettings ToolbarSettings
        {
            get
            {
                // Loaded only once. If LoadSettings yields null, an empty set is used and
                // HasSettings stays false until a save.
                if (mToolbarSettings == null)
                {
                    mToolbarSettings = LoadSettings(); 

                    if (mToolbarSettings == null)
                        mToolbarSettings = new MultibarSettings();
                    else
                        mHasSettings = true; 
                }
                return mToolbarSettings;
            }
        }

        public bool HasSettings
        {
            get { return mHasSettings; }
        }

        /// <summary>
        /// Speichert die aktuellen Einstellungen als Standardeinstellungen ab, auf welche der Anwender
        /// jederzeit zurücksetzen kann. 
        /// </summary>
        public void SetAsDefault()
        {
            // Goes through the getter, so if nothing has been loaded yet, the current file or an
            // empty set is loaded first and written as the defaults.
            SaveSettings(this.ToolbarSettings, this.DefaultSettingsPath); 
        }

        /// <summary>
        /// Aktualisiert die default.xml um ein ausgewähltes ToolbarItem. 
        /// </summary>
        public void UpdateDefaultSettings(String toolbarKey, int order, String ownerKey, String key)
        {
            // Reads default.xml, adds the element to the named bar and writes the file back.
            // GetSettings creates the bar if it is absent, and AddElement drops duplicates. Any
            // exception is logged and swallowed, so the caller gets no signal of failure.
            try
            {
                MultibarSettings settings = GetDefaultSettings();
                ToolbarSettings toolbarSettings = settings.Settings.GetSettings(toolbarKey);
                toolbarSettings.AddElement(order, ownerKey, key);
                SaveSettings(settings, DefaultSettingsPath); 
            }
            catch(Exception ex)
            {
                de.syriRia.Diagnostics.Verboser.WriteLineError(ex);
            }
        }

        public MultibarSettings GetDefaultSettings()
        {
            return LoadSettings(this.DefaultSettingsPath); 
        }

        public MultibarSettings LoadSettings()
        {
            return LoadSettings(this.SettingsPath); 
        }

        public MultibarSettings LoadSettings(String filePath)
        {
            // Whatever XmlSettingsCreator returns, including null, goes through LoadSettingsFix
            // before use.
            return LoadSettingsFix(XmlSettingsCreator.Load<MultibarSettings>(filePath)); 
        }

        public void SaveSettings()
        {
            SaveSettings(this.ToolbarSettings);             
        }

        public void SaveSettings(MultibarSettings settings)
        {
            SaveSettings(settings, this.SettingsPath); 
        }

        public void SaveSettings(MultibarSettings settings, string filePath)
        {
            XmlSettingsCreator.Save(SaveSettingsFix(settings), filePath);
            // Set for any target path, including default.xml.
            mHasSettings = true; 
        }

        #region Fixes
        private MultibarSettings LoadSettingsFix(MultibarSettings settings)
        {
            if (settings != null)
            {
                //Lösche doppelte Einträge im Menu
                List<MenuItemHolder> itemsMenuToRemove = new List<MenuItemHolder>();
                List<string> itemsMenu = new List<string>();

                

                // GetSettings appends an empty mToolbar bar when it is missing, so loaded settings
                // always end up with both bars.
                ToolbarSettings menusettings = settings.Settings.GetSettings("mToolbar");
                bool lastWasSeperator = false; 
                // Removals are collected and applied afterwards because a List cannot change
                // during foreach. Example: keys A, separator, separator, B, A lose the second
                // separator (it follows one) and the last A (already seen), leaving A, separator,
                // B.
                foreach (MenuItemHolder item in menusettings.ItemCollection)
                {
                    if (itemsMenu.Contains(item.Key))
                        itemsMenuToRemove.Add(item);

                    if (String.IsNullOrEmpty(item.Key) && lastWasSeperator)
                        itemsMenuToRemove.Add(item); 
 
                    if (!String.IsNullOrEmpty(item.Key) && !itemsMenu.Contains(item.Key))
                        itemsMenu.Add(item.Key);


                    if (!String.IsNullOrEmpty(item.Key))
                        lastWasSeperator = false; 

                    if (String.IsNullOrEmpty(item.Key))
                        lastWasSeperator = true; 
                }
                foreach (MenuItemHolder item in itemsMenuToRemove)
                {
                    menusettings.ItemCollection.Remove(item);
                }
                itemsMenuToRemove.Clear();
                itemsMenu.Clear();
                // Reset, together with the cleared lists, so the main-menu pass starts fresh.
                lastWasSeperator = false; 


                menusettings = settings.Settings.GetSettings("mMainMenu");
                foreach (MenuItemHolder item in menusettings.ItemCollection)
                {
                    // Here duplicates are judged by UniqeKey (owner:key) rather than Key, so the
                    // same key under two different owners is kept.
                    if (itemsMenu.Contains(item.UniqeKey))
                        itemsMenuToRemove.Add(item);

                    if (String.IsNullOrEmpty(item.Key) && lastWasSeperator)
                        itemsMenuToRemove.Add(item); 


                    if (!String.IsNullOrEmpty(item.UniqeKey) && !itemsMenu.Contains(item.UniqeKey))
                        itemsMenu.Add(item.UniqeKey);

                    if (!String.IsNullOrEmpty(item.Key))
                        lastWasSeperator = false;

                    if (String.IsNullOrEmpty(item.Key))
                        lastWasSeperator = true; 
                }
                foreach (MenuItemHolder item in itemsMenuToRemove)
                {
                    menusettings.ItemCollection.Remove(item);
                }
            }

            return settings;
        }

        /// <summary>
        /// Returns its input unchanged; every save passes through it.
        /// </summary>
        private MultibarSettings SaveSettingsFix(MultibarSettings settings)
        {
            return settings; 
        }
        #endregion
    }

    [ComVisible(false)]
    public static  class UserSettingsExtensions
    {
        /// <summary>
        /// Looks the bar up with Utility.IsEqualKey. When none matches, a new empty bar with that
        /// key is appended, so this call can change the list it reads.
        /// </summary>
        public static ToolbarSettings GetSettings(this IList<ToolbarSettings> settings, string key)
        {
            ToolbarSettings current = (from s in settings where Utility.IsEqualKey(s.Key, key) select s).FirstOrDefault();
            if (current == null)
            {
                current = new ToolbarSettings(key);
                settings.Add(current);
            }

            return current;
        }
    }
}
