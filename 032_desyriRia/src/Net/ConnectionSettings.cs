/*
 * Serializable configuration with one OpModeConnectionSettings block each for master, bridge and
 * slave, plus SQL connection strings, a monitor layout and the image cache location.
 * GetLocalSetting picks the running host's block through GetOpModeSetting. Reading Monitors passes
 * the stored array through CheckMonitors, which falls back to a layout built from the current
 * screens. StartupScreen derives its screen index from that checked result. Several getters create
 * their values on demand.
 */
using System;
using System.Xml.Serialization;
using de.syriRia.Net;
using de.syriRia.Common;
using System.Collections.Generic;

namespace de.syriRia.Net
{
    [Serializable]
    public class ConnectionSettings
    {
        private OpModeConnectionSettings mMasterSettings = new OpModeConnectionSettings();
        private OpModeConnectionSettings mBridgeSettings = new OpModeConnectionSettings();
        private OpModeConnectionSettings mSlaveSettings = new OpModeConnectionSettings();
        private bool mAutoSearch = false;
        private bool mAllowMasterToClient;
        private List<string> mSqlConnectionStrings;

        private MdMonitorSettings[] mMonitors = null;
        private string mImageDataCachePath;
        private bool mUseCache = false;

        /// <summary>
        /// Each mode's UDP port is its TCP port plus one, and the modes lie ten apart: master
        /// 49500/49501, bridge 49510/49511, slave 49520/49521.
        /// </summary>
        public ConnectionSettings()
        {
            mMasterSettings.TcpPort = 49500;
            mMasterSettings.UdpPort = 49501;

            mBridgeSettings.TcpPort = 49510;
            mBridgeSettings.UdpPort = 49511;

            mSlaveSettings.TcpPort = 49520;
            mSlaveSettings.UdpPort = 49521;
        }

        /// <summary>
        /// The list is created on first read and never replaced; there is no setter, so callers
        /// change it in place.
        /// </summary>
        public List<string> SqlConnectionStrings
        {
	        get 
	        { 
		        if (mSqlConnectionStrings == null)
                { 
                    mSqlConnectionStrings = new List<string>(); 
                } 
                
                return mSqlConnectionStrings; 
	        }
        }

        public bool AllowMasterToClient { get { return mAllowMasterToClient; } set { mAllowMasterToClient = value; } }
        public bool AutoSearch { get { return mAutoSearch; } set { mAutoSearch = value; } }

        /// <summary>
        /// Returns null when MdApplicationContext has no host, or when the host's mode has no block
        /// in GetOpModeSetting.
        /// </summary>
        public OpModeConnectionSettings GetLocalSetting()
        {
            if (MdApplicationContext.Host != null)
                return GetOpModeSetting(MdApplicationContext.Host.OpMode);
            else
                return null;
        }

        /// <summary>
        /// Only exact server modes match, so Client, Undefined and RemoteMasterServer give null.
        /// IsMaster compares the whole value: RemoteMasterServer is 48, while IsMaster needs 16.
        /// </summary>
        public OpModeConnectionSettings GetOpModeSetting(ModeOfOperation opMode)
        {
            if (opMode.IsBridge)
                return Bridge;
            else if (opMode.IsMaster)
                return Master;
            else if (opMode.IsSlave)
                return Slave;
            else 
                return null;
        }

		public OpModeConnectionSettings  Master { get { return mMasterSettings; } set { mMasterSettings = value; } }
        public OpModeConnectionSettings  Bridge { get { return mBridgeSettings; } set { mBridgeSettings = value; } }
  		public OpModeConnectionSettings  Slave { get { return mSlaveSettings; } set { mSlaveSettings = value; } }

        /// <summary>
        /// The getter does not store its checked result, so the default layout is rebuilt on every
        /// read until a valid array is set.
        /// </summary>
        [XmlArray(ElementName="Monitor")]
        public MdMonitorSettings[] Monitors { get { return this.CheckMonitors(mMonitors); } set { mMonitors = value; } }

        /// <summary>
        /// Builds one entry per screen, with 1-based AssignedScreen values. The primary screen
        /// takes slot 0 and opens automatically; the other screens fill the slots from 1 in screen
        /// order. With three screens where the second is primary, the result is screen 2, screen 1,
        /// screen 3.
        /// </summary>
        private MdMonitorSettings[] DefaultMonitorSettings()
        {
            MdMonitorSettings[] monitor = new MdMonitorSettings[MyScreen.AllScreens.Length];

            int count = 1;
            for (int i = 1; i <= MyScreen.AllScreens.Length; i++)
            {
                MyScreen screen = MyScreen.AllScreens[i - 1];
                if (screen.Primary)
                {
                    monitor[0] = new MdMonitorSettings();
                    monitor[0].AssignedScreen = i;
                    monitor[0].AutoOpen = true;
                }
                else
                {
                    monitor[count] = new MdMonitorSettings();
                    monitor[count].AssignedScreen = i;

                    count++;
                }
            }
            return monitor;
        }

        private MdMonitorSettings[] CheckMonitors(MdMonitorSettings[] monitor)
        {
            MdMonitorSettings[] newMonitors = null;
            
            // A missing or empty array, or one with more entries than there are screens, is
            // replaced by the default layout.
            if (monitor == null || monitor.Length == 0 || monitor.Length > MyScreen.AllScreens.Length)
            {
                newMonitors = this.DefaultMonitorSettings();
            }
            else
            {
                if (monitor.Length < MyScreen.AllScreens.Length)
                {
                    newMonitors = new MdMonitorSettings[MyScreen.AllScreens.Length];
                    
                    Array.Copy(monitor, newMonitors, monitor.Length);
                }

                bool invalidScreenNumber = false;
                // If any entry's AssignedScreen lies outside 0 to the screen count, the whole
                // stored array is discarded in favour of the default; 0 passes this check.
                for (int i = 0; i < monitor.Length; i++)
                {
                    invalidScreenNumber |= ((monitor[i].AssignedScreen > MyScreen.AllScreens.Length) ||
                                            (monitor[i].AssignedScreen < 0 ));
                }

                if (invalidScreenNumber)
                {
                    newMonitors = this.DefaultMonitorSettings();
                }
                else
                {
                    newMonitors = monitor;
                }
            }
            return newMonitors;
        }

        /// <summary>
        /// Returns a zero-based screen index. A positive AssignedScreen on the first monitor entry
        /// wins, so 2 gives 1. Otherwise the primary screen's index is used, and 0 when no screen
        /// is primary.
        /// </summary>
        public int StartupScreen
        {
            get
            {
                if (Monitors != null && Monitors.Length != 0)
                {
                    if (Monitors[0].AssignedScreen > 0)
                        return Monitors[0].AssignedScreen - 1;
                }

                for (int i = 0; i < MyScreen.AllScreens.Length; i++)
                {
                    if (MyScreen.AllScreens[i].Primary)
                        return i;
                }

                return 0;
            }
        }

        public bool UseCache { get { return this.mUseCache; } set { this.mUseCache = value; } }

        public string ImageDataCachePath
        {
            get
            {
                // An empty path is replaced by a Cache folder under syriRia in the folder from
                // Utility.GetFolderPath(true).
                if (string.IsNullOrEmpty(this.mImageDataCachePath))
                    this.mImageDataCachePath = System.IO.Path.Combine(
                                              System.IO.Path.Combine(Utility.GetFolderPath(true), "syriRia"),
                                              "Cache");

                // A missing cache directory is created; reading this property can therefore touch
                // the file system.
                if (!System.IO.Directory.Exists(this.mImageDataCachePath))
                    System.IO.Directory.CreateDirectory(this.mImageDataCachePath);

                return mImageDataCachePath;
            }
            set
            {
                this.mImageDataCachePath = value;
            }
        }
    }    
}
