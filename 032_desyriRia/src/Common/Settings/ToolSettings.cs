/*
 * Holds per-workstation tool settings: session settings, UDP request address and port, offline
 * path, and the offline workstation chosen from a map of bridge servers. Fields marked
 * NonSerialized (Firmen, WindowsUser, the bridge server map and the workstation name) are lost on
 * serialization, but the workstation id is kept. The name is therefore recomputed from the id once
 * BridgeServers is assigned again. Cloning is shallow, except that the clone gets its own list of
 * cloned session settings.
 */
namespace de.syriRia.Common.Settings
{
    using de.syriRia.Common.Design;
    using de.syriRia.Settings;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing.Design;
    using System.IO;

    /// <summary>
    /// This class is used each time during the add, modify.
    /// delete of settings for the tool.
    /// </summary>
    [Serializable()]	
	public class ToolSettings : ICloneable
	{
		#region Ctor
		public ToolSettings()
		{			
		}
		#endregion

		public const AllowedSettingsBindings AllowedSettingsBinding = AllowedSettingsBindings.WorkstationOnly;
		public const string SettingsName = "toolsettings";
        

		#region Unserialized Props
		/// <summary>
		/// The path is rebuilt from Utility.GetFolderPath on each read.
		/// </summary>
		public static string DBFilterPath
		{
			get { return Path.Combine(Utility.GetFolderPath(), "dbFilter.mdb"); }
		}

		[Browsable(false)]
		public Dictionary<string, string> Firmen
		{
			get { return mFirmen; }
			set { mFirmen = value; }
		}

		[Browsable(false)]
		public List<string> WindowsUser
		{
			get { return mWindowsUser; }
			set { mWindowsUser = value; }
		}

		[Browsable(false)]
		public int OfflineWorkstationId
		{
			get { return mOfflineWorkstationId; }
			set { mOfflineWorkstationId = value; }
		}

		[LCategory("strAttCategoryArchive")]
		[LDisplayName("strAttToolSettingsOfflinePathDisplayName")]
		[LDescription("strAttToolSettingsOfflinePathDescription")]
		[Browsable(false)]
		public string OfflinePath
		{
			get { return mOfflinePath; }
			set { mOfflinePath = value; }
		}

		[Browsable(false)]
		public Dictionary<int, string> BridgeServers
		{
			get { return mBridgeServers; }
			set { mBridgeServers = value; }
		}

		[LCategory("strAttCategoryArchive")]
        [LDisplayName("strAttToolSettingsOfflineWorkstationDisplayName")]
        [LDescription("strAttToolSettingsOfflineWorkstationDescription")]
        [Editor(typeof(ListOfValuesEditor<string>), typeof(UITypeEditor))]
        [ListOfValuesEditor("BridgeServerNames")]                
        [Browsable(false)]
		public string OfflineWorkstation
		{
			get
			{
				// Falls back to the id as text when no map is set or the id is not a key; for
				// example, with an empty map and id 3 the result is "3".
				if ((BridgeServers != null) && (BridgeServers.ContainsKey(OfflineWorkstationId)))
				{
					return BridgeServers[mOfflineWorkstationId];
				}	
				return OfflineWorkstationId.ToString();
			}
			// Looks up the id by name, and the first entry whose value equals the name wins. An
			// unknown name or a missing map sets the id to 0. With {5:"A"}, setting "A" gives id 5
			// and setting "B" gives 0.
			set
			{				
				mOfflineWorkstation = value;
				if (BridgeServers != null)
				{                        
					mOfflineWorkstationId = 0;
					foreach (KeyValuePair<int, string> kvp in BridgeServers)
					{
						if (kvp.Value == mOfflineWorkstation)
						{
							mOfflineWorkstationId = kvp.Key;                                
                            break;
						}
					}
				}
				else
				{
					mOfflineWorkstationId = 0;
				}
			}
		}

		[LCategory("strAttCategoryArchive")]
		[LDisplayName("strAttToolSettingsToolRequestUDPAddressDisplayName")]
        [Description("")]
        [Browsable(false)]
        public string ToolRequestUDPAddress
		{
			get { return this.mToolRequestUDPAddress; }
			set { this.mToolRequestUDPAddress = value; }
		}

		[LCategory("strAttCategoryCommunication")]
		[LDisplayName("strAttToolSettingsToolRequestUDPPortDisplayName")]
        [Description("")]
        [Browsable(false)]
		public int ToolRequestUDPPort
		{
			get { return this.mToolRequestUDPPort; }
			set { this.mToolRequestUDPPort = value; }
		}

		[LCategory("strAttCategoryDefinition")]
		[LDisplayName("strAttToolSettingsSessionSettingsDisplayName")]
        [Description("")]
        [Editor(typeof(GDTSessionCollectionEditor), typeof(UITypeEditor))]
		public List<ToolSessionSettings> SessionSettings
		{
			get { return this.mSessionSettings; }
			set { this.mSessionSettings = value; }
		}

		#endregion		

		#region Fields
		List<ToolSessionSettings> mSessionSettings = new List<ToolSessionSettings>();
        [NonSerialized]
        private Dictionary<string, string> mFirmen;
        [NonSerialized]
        private List<string> mWindowsUser;
		private int mOfflineWorkstationId;
		private string mOfflinePath;
		[NonSerialized]
		private string mOfflineWorkstation;
		[NonSerialized]
		private Dictionary<int, string> mBridgeServers;
		private string mToolRequestUDPAddress;
		private int mToolRequestUDPPort;
		#endregion
		
		#region ICloneable Members

		object ICloneable.Clone()
		{
			// MemberwiseClone leaves Firmen, WindowsUser and BridgeServers shared with the
			// original. Only SessionSettings is rebuilt with cloned items, so editing sessions on
			// the clone leaves the original untouched.
			ToolSettings clone = (ToolSettings)MemberwiseClone();
			clone.SessionSettings = new List<ToolSessionSettings>();
			foreach (ToolSessionSettings gss in SessionSettings)
			{
				clone.SessionSettings.Add((ToolSessionSettings)gss.Clone());
			}

			return clone;
		}

		#endregion		
	}	
}
