using System;
using System.Net;

using de.syriRia.Common.Interfaces;
using de.syriRia.Diagnostics;
using de.syriRia.Net;
using de.syriRia.Settings;
using System.Reflection;
using static de.syriRia.Common.PlugIn.PluginBase;

namespace de.syriRia.Common
{
	#region Public Static Class "MdApplicationContext"
	/// <summary>
	/// Stellt Informationen zum Programm laufzeitübergreifend bereit.
	/// </summary>
	public static class MdApplicationContext
	{
		#region Static Private Members
		private static IMdVersionInformation mVersionInfo;
		private static IAccessControl mAccessControl;
		private static bool mIsRunningOnSatellite;
		private static bool mIsSatelliteStation;
		private static bool mIntegratedPdf;
		private static IApplicationHost mHost;
		private static ConnectionSettings mSettings;
		private static ModuleCapabilities mModuleCapabilities;
		private static string[] mCommandLineArguments;
		private static RCTask mRCTask;
		private static bool mTestMode;
		#endregion

		static MdApplicationContext()
		{
			mHost = new DefaultHost();
			mSettings = null;
			mModuleCapabilities = new ModuleCapabilities();
			mTestMode = false;
			try
			{
				// Assemblies loaded later go through the same registration.
				AppDomain.CurrentDomain.AssemblyLoad += new AssemblyLoadEventHandler(CurrentDomain_AssemblyLoad);
				Assembly[] asms = AppDomain.CurrentDomain.GetAssemblies();
				foreach (Assembly asm in asms)
				{
					AutoRegisterSettings(asm);
				}
			}
			catch (Exception error)
			{
				Verboser.WriteLineError(error);
			}
		}

		private static void CurrentDomain_AssemblyLoad(object sender, AssemblyLoadEventArgs args)
		{
			try
			{
				AutoRegisterSettings(args.LoadedAssembly);
			}
			catch (Exception error)
			{
				Verboser.WriteLineError(error);
			}
		}

		private static void AutoRegisterSettings(Assembly asm)
		{
			try
			{
				// Registration runs only once a real host has replaced DefaultHost, and only for
				// assemblies whose full name contains this token. Until then nothing is
				// registered, which is why the Host setter rescans every loaded assembly.
				if (mHost.GetType() != typeof(DefaultHost) && asm.FullName.Contains("ce4b9c96bc9ff4c3") == true)
				{
					MethodInfo registerMethod = null;
					Type[] types;
					try
					{
						registerMethod = typeof(SettingsTrustee).GetMethod("Register");
						types = asm.GetTypes();
					}
					catch (ReflectionTypeLoadException rtlex)
					{
						// After a partial load failure, Types holds null for every type that could
						// not be loaded.
						types = rtlex.Types;
					}
					if (types != null && registerMethod != null)
					{
						Type baseType = typeof(SettingsProvider<dummy>);
						// Strips the arity suffix from the generic name, so "SettingsProvider`1"
						// becomes "SettingsProvider".
						string baseName = baseType.Name.Split('`')[0];
						foreach (Type type in types)
						{
							try
							{
								// Only concrete classes that implement ISettingsProvider and carry
								// SettingsProviderUsageAttribute (inherited counts) are
								// registered. The null check covers the null entries from a
								// partial type load.
								if (type != null && !type.IsAbstract && type.IsClass && type.GetInterface(typeof(ISettingsProvider).FullName) != null)
								{
									object[] attributes = type.GetCustomAttributes(typeof(SettingsProviderUsageAttribute), true);
									if (attributes.Length != 0)
									{
										// Walks up the base chain to the first single-argument
										// generic whose name starts with baseName. Its type
										// argument is the settings type registered together with
										// the provider type. Any generic base whose name merely
										// begins with that prefix also matches.
										for (Type baseCheck = type; baseCheck != null; baseCheck = baseCheck.BaseType)
										{
											Type[] args = baseCheck.GetGenericArguments();
											if (args.Length == 1 && baseCheck.Name.StartsWith(baseName))
											{
												Type arg = args[0];
												/// register
												registerMethod.MakeGenericMethod(type, arg).Invoke(null, null);
												// Each provider type is registered once, with the
												// nearest matching base.
												break;
											}
										}
									}
								}
							}
							catch
							{
							}
						}
					}
				}
			}
			catch (Exception error)
			{
				Verboser.WriteLineError(error);
			}
		}

		/// <summary>
		/// Serves only as a type argument, so that the generic SettingsProvider type can be named.
		/// </summary>
		private class dummy : ICloneable
		{
			/// <summary>
			/// dummy clone
			/// </summary>
			/// <returns>object</returns>
			public object Clone()
			{
				return MemberwiseClone();
			}
		}

		#region public static event Values
		/// <summary>
		/// wird ausgelöst sobald das Access Control Object gesetzt wird
		/// - per Info können die Options in der cache leeren
		/// </summary>
		public static event EventHandler AccessControlSet;
		#endregion

		#region Version Information
		/// <summary>
		/// Gibt die aktuelle Versionsinformationen des Programms zurück.
		/// </summary>
		public static IMdVersionInformation VersionInfo
		{
			get
			{
				// Loaded on first access and cached from then on.
				if (mVersionInfo == null)
				{
					mVersionInfo = MdAppConfigLoader.VersionInformation;
				}
				return mVersionInfo;
			}
		}
		#endregion

		#region AccessControl Object
		/// <summary>
		/// AccessControl object für der Server Info
		/// </summary>
		public static IAccessControl AccessControl
		{
			get { return mAccessControl; }
		}

		/// <summary>
		/// Setzt das AccessControl bis das Programm vom Host geschlossen wird
		/// </summary>
		/// <param name="accessControl">IAccessControl object oder null</param>
		public static void SetAccessControl(ServiceProviderBase provider, IAccessControl accessControl)
		{
			// The event is raised even when null is set, with the provider as sender.
			mAccessControl = accessControl;
			if (AccessControlSet != null)
			{
				/// any on receive needs to clear his cache to get new access rigths from the server
				AccessControlSet(provider, new EventArgs());
			}
		}

		/// <summary>
		/// Prüft ob der Benutzer uneingeschränkten Zugriff (true) hat
		/// </summary>
		/// <param name="option">MdOption</param>
		/// <returns>bool</returns>
		public static bool CanAccess(MdOption option)
		{
			// Without an access control object, every option counts as accessible.
			return AccessControl == null ? true : AccessControl.CanAccess(option);
		}
		#endregion

		#region Starteigenschaften des Programmes
		/// <summary>
		/// Benutzer hat über TerminalServer/RDP auf einen Server für die Satelliten-Installation eingeloggt
		/// - und startet dann einen Satelliten-Client zum Testen
		/// </summary>
		public static bool IsRunningOnSatellite
		{
			get { return mIsRunningOnSatellite; }
			set { mIsRunningOnSatellite = value; }
		}

		/// <summary>
		/// Client hängt an einem Satelliten dran
		/// </summary>
		public static bool IsSatelliteStation
		{
			get { return mIsSatelliteStation; }
			set { mIsSatelliteStation = value; }
		}

		/// <summary>
		/// integrierter PDF Reader, die Option UIETPDF muss vorhanden sein
		/// </summary>
		public static bool IntegratedPdf
		{
			get
			{
				// The stored value only counts while the IntegratedPDFCore option is accessible.
				if (!CanAccess(KnownOptions.IntegratedPDFCore))
				{
					return false;
				}
				return mIntegratedPdf;
			}
			set
			{
				mIntegratedPdf = value;
			}
		}

		/// <summary>
		/// reference for the application host
		/// </summary>
		public static IApplicationHost Host
		{
			get { return mHost; }
			set
			{
				if (mHost != value)
				{
					// The host can be replaced only while it is still DefaultHost; a second real
					// host throws. Assigning the current instance again does nothing.
					if (mHost.GetType() != typeof(DefaultHost))
					{
						throw new Exception("Host set twice!");
					}
					mHost = value;
					// Registration was skipped while DefaultHost was active, so every loaded
					// assembly is scanned again now.
					Assembly[] asms = AppDomain.CurrentDomain.GetAssemblies();
					foreach (Assembly asm in asms)
					{
						AutoRegisterSettings(asm);
					}
				}
			}
		}
		#endregion

		#region Connection Settings
		/// <summary>
		/// Holt die Einstellungen zur Netzwerkverbindung mit dem Server.
		/// Speichert gleichzeitig ein bestehendes XML-Format in eine MdSetting Datei.
		/// </summary>
		public static ConnectionSettings ConnectionSettings
		{
			get
			{
				if (mSettings == null)
				{
					LoadConnectionSettings();
				}
				return mSettings;
			}
		}

		/// <summary>
		/// Speichert die aktuellen Einstellungen in eine XML-Datei
		/// </summary>
		public static void SaveConnectionSettings()
		{
			SaveConnectionSettings(false);
		}

		/// <summary>
		/// Speichert die aktuellen Einstellungen in eine XML-Datei
		/// </summary>
		/// <param name="forceUpdate">Einstellungen wiederholt überschreiben</param>
		public static void SaveConnectionSettings(bool forceUpdate)
		{
			// Goes through the property, so the settings are loaded before they are saved.
			Utility.SaveSettings(ConnectionSettings, forceUpdate, true);
		}
		#endregion

		#region others

		/// <summary>
		/// gibt die aktuell verfügbaren Programmfunktionen zurück (multi-server)
		/// - und ist derzeit session based
		/// </summary>
		public static ModuleCapabilities Capabilities
		{
			get { return mModuleCapabilities; }
		}

		/// <summary>
		/// setzt die derzeitigen Kapabilities
		/// </summary>
		/// <param name="capabilities">neue Capabilities</param>
		public static void SetCapabilities(ModuleCapabilities capabilities)
		{
			mModuleCapabilities = capabilities;
		}
		#endregion

		#region public static Get-Methods

		/// <summary>
		/// Gibt true zurück, wenn Master-Einstellungen (Modus Client) in den ConnectionSettings vorhanden sind.
		/// </summary>
		public static bool HasMasterSettings
		{
			get
			{
				OpModeConnectionSettings setting = ConnectionSettings.GetOpModeSetting(ModeOfOperation.MasterServer);
				// Needs both a valid IP address and a positive TCP port.
				return setting.IsValidIPAddress && (setting.TcpPort > 0);
			}
		}

		/// <summary>
		/// Returns true, if the bridge connection settings are available.
		/// </summary>
		public static bool HasBridgeSettings
		{
			get
			{
				OpModeConnectionSettings setting = ConnectionSettings.GetOpModeSetting(ModeOfOperation.BridgeServer);
				return setting.IsValidIPAddress && (setting.TcpPort > 0);
			}
		}

		/// <summary>
		/// Returns true, if the client connection settings are available.
		/// </summary>
		public static bool HasClientSettings
		{
			get
			{
				OpModeConnectionSettings setting = ConnectionSettings.GetOpModeSetting(ModeOfOperation.Client);
				return setting.IsValidIPAddress && (setting.TcpPort > 0);
			}
		}

		/// <summary>
		/// Gibt die Netzwerk-Einstellungen für den lokalen Host zurück.
		/// </summary>
		/// <returns>Verbindungseinstellung des lokalen Hosts</returns>
		public static OpModeConnectionSettings GetLocalSetting()
		{
			return ConnectionSettings.GetLocalSetting();
		}

		/// <summary>
		/// Gibt die Netzwerk-Endpunkte für den lokalen Host zurück.
		/// </summary>
		/// <param name="tcpip">true: TCP die EndPoints</param>
		/// <returns>Netzwerk-Endpunkt des lokalen Hosts</returns>
		public static IPEndPoint GetLocalEndPoint(bool tcpip)
		{
			return GetRemoteEndPoint(ConnectionSettings.GetLocalSetting(), tcpip);
		}

		/// <summary>
		/// Gibt die Netzwerk-Einstellungen für den externen Hosts zurück.
		/// </summary>
		/// <returns>Verbindungseinstellung des lokalen Hosts</returns>
		/// <param name="tcpip">true: TCP die EndPoints</param>
		public static IPEndPoint GetRemoteEndPoint(bool tcpip)
		{
			// A client prefers the bridge and falls back to the master, a bridge always talks to
			// the master, and a master gets null.
			if (Host.OpMode.IsClient)
			{
				if (HasBridgeSettings)
				{
					return GetBridgeEndPoint(tcpip);
				}
				else
				{
					return GetMasterEndPoint(tcpip);
				}
			}
			else if (Host.OpMode.IsBridge)
			{
				return GetMasterEndPoint(tcpip);
			}
			else
			{
				return null;
			}
		}

		/// <summary>
		/// Gibt die Netzwerk-Endpunkte für den MasterServer zurück.
		/// </summary>
		/// <param name="tcpip">true: TCP die EndPoints</param>
		/// <returns>IPEndPoint des MasterServers</returns>
		public static IPEndPoint GetMasterEndPoint(bool tcpip)
		{
			return GetRemoteEndPoint(ConnectionSettings.GetOpModeSetting(ModeOfOperation.MasterServer), tcpip);
		}

		/// <summary>
		/// Gibt die Netzwerk-Endpunkte für den BridgeServer zurück.
		/// </summary>
		/// <param name="tcpip">true: TCP die EndPoints</param>
		/// <returns>IPEndPoint des BridgeServers</returns>
		public static IPEndPoint GetBridgeEndPoint(bool tcpip)
		{
			return GetRemoteEndPoint(ConnectionSettings.GetOpModeSetting(ModeOfOperation.BridgeServer), tcpip);
		}

		/// <summary>
		/// Gibt die Netzwerk-Endpunkte für den Client zurück.
		/// </summary>
		/// <param name="tcpip">true: TCP die EndPoints</param>
		/// <returns>IPEndPoint des Clients</returns>
		public static IPEndPoint GetClientEndPoint(bool tcpip)
		{
			return GetRemoteEndPoint(ConnectionSettings.GetOpModeSetting(ModeOfOperation.Client), tcpip);
		}
		#endregion

		#region public properties
		/// <summary>
		/// Gibt die Kommandozeilenargumente zurück die der Anwendung beim Start mitgegeben wurden.
		/// </summary>
		public static string[] CommandLineArguments
		{
			// Falls back to the process arguments, whose first element is the executable path.
			get { return mCommandLineArguments ?? Environment.GetCommandLineArgs(); }
			set { mCommandLineArguments = value; }
		}

		/// <summary>
		/// returns the local or ServiceProviders Date and Time at once
		/// </summary>
		public static DateTime ServerDateTime
		{
			get
			{
				if (Host.OpMode == ModeOfOperation.MasterServer)
				{
					// get the Date and Time from the Master itself
					if (ServerContext.FakedDate.HasValue)
					{
						// A faked date keeps the real time of day. If the current time is 14:30,
						// the result is the faked date at 14:30; any time part in FakedDate is
						// added on top.
						DateTime t = ServerContext.FakedDate.Value;
						t = t.Add(DateTime.Now.TimeOfDay);
						return t;
					}
					else
					{
						return DateTime.Now;
					}
				}
				else
				{
					// get the Master DateTime - works in Client and Bridge mode
					if (Host.ServiceProvider != null)
					{
						// In client and bridge mode the master's time comes from the service
						// provider; without one, the local clock is used.
						return Host.ServiceProvider.ServerDateTime;
					}
					else
					{
						return DateTime.Now;
					}
				}
			}
		}

		/// <summary>
		/// erzeugt die ServerZeit (Datum+Zeit) und gibt das jeweilige Teil raus
		/// - das Ergebnis steckt im retornierten DateTime
		/// </summary>
		/// <param name="date">Server Datum</param>
		/// <param name="time">Server Zeit</param>
		/// <returns>DateTime</returns>
		public static DateTime GetServerDateAndTime(out DateTime date, out TimeSpan time)
		{
			DateTime dtimeNow = ServerDateTime;
			// Subtracting TimeOfDay leaves midnight of the same day.
			date = dtimeNow; date = date.Subtract(date.TimeOfDay);
			time = dtimeNow.TimeOfDay;
			return dtimeNow;
		}
		#endregion

		#region private helper methods
		/// <summary>
		/// Gibt die Netzwerk-Endpunkt für einen externen Hosts zurück.
		/// </summary>
		/// <param name="settings">Verbindungseinstellung des Hosts</param>
		/// <param name="tcpip">true: TCP die EndPoints</param>
		/// <returns>Network-EndPoint</returns>
		private static IPEndPoint GetRemoteEndPoint(OpModeConnectionSettings settings, bool tcpip)
		{
			if (settings == null)
			{
				// Null settings are treated as empty, so the default ports and first local address
				// apply.
				settings = new OpModeConnectionSettings();
			}
			int port;
			if (tcpip)
			{
				// Zero or negative ports fall back to 49500 for TCP and 49501 for UDP.
				port = settings.TcpPort <= 0 ? 49500 : settings.TcpPort;
			}
			else
			{
				port = settings.UdpPort <= 0 ? 49501 : settings.UdpPort;
			}

			if (settings.IsValidIPAddress)
			{
				return new IPEndPoint(settings.GetIPAddress(), port);
			}
			else
			{
				// Without a valid address, the first local IP address is used.
				return new IPEndPoint(NetUtility.GetFirstLocalIPAddress(), port);
			}
		}
		#endregion

		#region Serialisierung

		/// <summary>
		/// Migrates settings from the file read with false to the file read with true, then deletes
		/// the old one. The new file is always the one finally loaded.
		/// </summary>
		private static void LoadConnectionSettings()
		{
			// If if file exists, read it
			if (Utility.ExistsSettings<ConnectionSettings>(false))
			{
				/// when this is set the settings are saved again
				bool saveSettings = true;
				// load the original settings
				ConnectionSettings setting = Utility.LoadSettings<ConnectionSettings>(false, false);
				if (Utility.ExistsSettings<ConnectionSettings>(true))
				{
					mSettings = Utility.LoadSettings<ConnectionSettings>(false, true);
					// A master takes Master and the SQL connection strings from the old file, and
					// a bridge takes Bridge and AutoSearch. A client discards the old file without
					// saving.
					if (Host.Information.OpMode.IsMaster)
					{
						mSettings.Master = setting.Master;
						mSettings.SqlConnectionStrings.Clear();
						// GetRange over the full count copies every entry into the list that was
						// just cleared.
						mSettings.SqlConnectionStrings.AddRange(setting.SqlConnectionStrings.GetRange(0, setting.SqlConnectionStrings.Count));
					}
					else if (Host.Information.OpMode.IsBridge)
					{
						mSettings.Bridge = setting.Bridge;
						mSettings.AutoSearch = setting.AutoSearch;
					}
					else
					{
						saveSettings = false;
					}
				}
				else
				{
					mSettings = setting;
				}
				/// write new, loose information from old
				if (saveSettings)
				{
					// The merged settings are written before the old file is deleted, so the old
					// values are not lost.
					Utility.SaveSettings(mSettings, true, true);
				}
				// Delete the original file
				Utility.DeleteSettings<ConnectionSettings>(false);
			}

			// Reloads from the new file, so mSettings matches what is stored there.
			mSettings = Utility.LoadSettings<ConnectionSettings>(true, true);
		}
		#endregion

		/// <summary>
		/// default plain implementation to avoid null checking in several places
		/// </summary>
		private class DefaultHost : IApplicationHost
		{
			private HostInformation mHostInformation;

			public DefaultHost()
			{
				// Breaks into the debugger if a file named break.break exists in the current
				// directory.
				if (System.IO.File.Exists("break.break") == true)
				{
					System.Diagnostics.Debugger.Break();
				}
			}

			public bool IsClient
			{
				get { return true; }
			}

			public ModeOfOperation OpMode
			{
				get { return ModeOfOperation.Client; }
			}

			public HostInformation Information
			{
				get
				{
					if (mHostInformation == null)
					{
						mHostInformation = new HostInformation(OpMode);
					}
					return mHostInformation;
				}
			}

			public IServiceProviderBase ServiceProvider
			{
				get { return null; }
			}

			public string Product
			{
				get { return ClientName; }
			}

			public string ClientName
			{
				get
				{
					return Utility.CustomerSettings.ProductName;
				}
			}
		}

		/// <summary>
		/// gibt die geladene RCTask aus
		/// </summary>
		public static RCTask RCTask
		{
			get 
			{ 
				return mRCTask; 
			}
			set
			{
				mRCTask = value;
			}
		}

		/// <summary>
		/// gibt true zurück wenn in Testmode
		/// </summary>
		public static bool TestMode
		{
			get
			{
				return mTestMode;
			}
			set
			{
				mTestMode = value;
			}
		}

	} // end MdApplicationContext
	#endregion
}
