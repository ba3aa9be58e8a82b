/*
 * Serializable root of the stored settings: one ToolbarSettings per bar, looked up by key, plus a
 * list of deleted tool keys that stays null until it is set.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace de.syriria.VB.Settings
{
    [Serializable]
    [ComVisible(false)]
    public class MultibarSettings
    {
       private List<ToolbarSettings> mSettings;

        public MultibarSettings()
        {
            mSettings = new List<ToolbarSettings>(); 
        }

        public List<ToolbarSettings> Settings
        {
            get { return mSettings; }
            set { mSettings = value; }
        }

        public List<string> DeletedToolKeys { get; set; }
    }
}
