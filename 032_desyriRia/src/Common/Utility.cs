using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Net;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Serialization;

using de.syriRia.Diagnostics;
using de.syriRia.Windows;

namespace de.syriRia.Common
{
	/// <summary>
	/// Allgemeine Hilfsfunktionen: Pfade, Einstellungsdateien, Serialisierung, Threads, Dateien und
	/// Terminal-Sitzungen.
	/// </summary>
	public static class Utility
	{
		/// <summary>
		/// Kundenspezifische Angaben zum Produkt.
		/// </summary>
		public static class CustomerSettings
		{
			/// <summary>
			/// Der angezeigte Produktname (Titel der Meldungen, Name des Datenordners).
			/// </summary>
			public static string ProductName
			{
				get { return "syriRia"; }
			}
		}

		// culture of the thread that first used this class (the application's main thread)
		private static readonly CultureInfo sCulture = Thread.CurrentThread.CurrentCulture;
		private static readonly CultureInfo sUICulture = Thread.CurrentThread.CurrentUICulture;

		#region Pfade

		/// <summary>
		/// Gibt den Programmordner zurück (Ordner der Anwendung).
		/// </summary>
		public static string GetFolderPath()
		{
			return AppDomain.CurrentDomain.BaseDirectory.TrimEnd(Path.DirectorySeparatorChar);
		}

		/// <summary>
		/// Gibt den Ordner für die Anwendungsdaten zurück: für alle Benutzer (common) oder für den
		/// aktuellen Benutzer.
		/// </summary>
		public static string GetFolderPath(bool common)
		{
			return Environment.GetFolderPath(common ? Environment.SpecialFolder.CommonApplicationData : Environment.SpecialFolder.LocalApplicationData);
		}

		/// <summary>
		/// Gibt einen Unterordner des Programmordners zurück und legt ihn an.
		/// </summary>
		public static string GetFolderPath(string subFolder)
		{
			return GetFolderPath(subFolder, false, true);
		}

		/// <summary>
		/// Gibt einen Unterordner zurück: im Datenordner des Benutzers (perUser) oder im Programmordner.
		/// </summary>
		public static string GetFolderPath(string subFolder, bool perUser, bool create)
		{
			return GetFolderPath(subFolder, perUser, false, create);
		}

		/// <summary>
		/// Wie <see cref="GetFolderPath(string, bool, bool)"/>; perSession hängt in einer
		/// Terminal-Sitzung deren Nummer an, damit sich die Sitzungen den Ordner nicht teilen.
		/// </summary>
		public static string GetFolderPath(string subFolder, bool perUser, bool perSession, bool create)
		{
			string path = perUser ? Path.Combine(GetFolderPath(false), CustomerSettings.ProductName) : GetFolderPath();
			if (!string.IsNullOrEmpty(subFolder))
				path = Path.Combine(path, subFolder);
			if (perSession && IsTerminalServerSession)
				path = Path.Combine(path, GetTerminalSessionID().ToString());
			if (create && !Directory.Exists(path))
				Directory.CreateDirectory(path);
			return path;
		}

		/// <summary>
		/// Gibt einen Unterordner des Produktordners im angegebenen Systemordner zurück und legt ihn
		/// an; perSession wie bei <see cref="GetFolderPath(string, bool, bool, bool)"/>.
		/// </summary>
		public static string GetFolderPath(Environment.SpecialFolder folder, string subFolder, bool perSession)
		{
			string path = Path.Combine(Path.Combine(Environment.GetFolderPath(folder), CustomerSettings.ProductName), subFolder);
			if (perSession && IsTerminalServerSession)
				path = Path.Combine(path, GetTerminalSessionID().ToString());
			if (!Directory.Exists(path))
				Directory.CreateDirectory(path);
			return path;
		}

		/// <summary>
		/// Gibt den temporären Ordner des Produkts zurück und legt ihn an.
		/// </summary>
		public static string GetTempFolderPath()
		{
			string path = Path.Combine(Path.GetTempPath(), CustomerSettings.ProductName);
			if (!Directory.Exists(path))
				Directory.CreateDirectory(path);
			return path;
		}

		#endregion

		#region Einstellungsdateien

		/// <summary>
		/// Settings files are named after their type: in the program folder, or (common) in the
		/// product folder of the data for all users.
		/// </summary>
		private static string GetSettingsFileName<T>(bool common)
		{
			string folder = common ? Path.Combine(GetFolderPath(true), CustomerSettings.ProductName) : GetFolderPath();
			return Path.Combine(folder, typeof(T).Name + ".xml");
		}

		public static bool ExistsSettings<T>(bool common)
		{
			return File.Exists(GetSettingsFileName<T>(common));
		}

		public static void DeleteSettings<T>(bool common)
		{
			string file = GetSettingsFileName<T>(common);
			if (File.Exists(file))
				File.Delete(file);
		}

		public static T LoadSettings<T>() where T : new()
		{
			return LoadSettings<T>(false, true);
		}

		public static T LoadSettings<T>(bool createFile) where T : new()
		{
			return LoadSettings<T>(createFile, true);
		}

		/// <summary>
		/// Lädt die Einstellungen; fehlt die Datei, werden neue Einstellungen geliefert (und bei
		/// createFile gespeichert).
		/// </summary>
		public static T LoadSettings<T>(bool createFile, bool common) where T : new()
		{
			string file = GetSettingsFileName<T>(common);
			return LoadSettingsFile<T>(file, createFile);
		}

		public static T LoadSettings<T>(string folder, string fileName, bool createFile) where T : new()
		{
			return LoadSettingsFile<T>(Path.Combine(folder, fileName), createFile);
		}

		private static T LoadSettingsFile<T>(string file, bool createFile) where T : new()
		{
			if (File.Exists(file))
			{
				using (FileStream fs = new FileStream(file, FileMode.Open, FileAccess.Read, FileShare.Read))
				{
					return (T)new XmlSerializer(typeof(T)).Deserialize(fs);
				}
			}
			T settings = new T();
			if (createFile)
				SaveSettingsFile(file, settings, true);
			return settings;
		}

		public static void SaveSettings<T>(T settings)
		{
			SaveSettings(settings, true, true);
		}

		/// <summary>
		/// Speichert die Einstellungen. Ohne forceUpdate wird eine Datei mit gleichem Inhalt nicht
		/// neu geschrieben.
		/// </summary>
		public static void SaveSettings<T>(T settings, bool forceUpdate, bool common)
		{
			SaveSettingsFile(GetSettingsFileName<T>(common), settings, forceUpdate);
		}

		public static void SaveSettings<T>(string path, T settings)
		{
			SaveSettingsFile(path, settings, true);
		}

		public static void SaveSettings<T>(string folder, string fileName, T settings, bool forceUpdate)
		{
			SaveSettingsFile(Path.Combine(folder, fileName), settings, forceUpdate);
		}

		private static void SaveSettingsFile<T>(string file, T settings, bool forceUpdate)
		{
			byte[] data;
			using (MemoryStream ms = new MemoryStream())
			{
				new XmlSerializer(typeof(T)).Serialize(ms, settings);
				data = ms.ToArray();
			}
			if (!forceUpdate && File.Exists(file) && IsEqual(File.ReadAllBytes(file), data))
				return;
			string folder = Path.GetDirectoryName(file);
			if (!string.IsNullOrEmpty(folder) && !Directory.Exists(folder))
				Directory.CreateDirectory(folder);
			File.WriteAllBytes(file, data);
		}

		#endregion

		#region Serialisierung

		public static byte[] BinarySerializeObject(object obj)
		{
			using (MemoryStream ms = new MemoryStream())
			{
				new BinaryFormatter().Serialize(ms, obj);
				return ms.ToArray();
			}
		}

		public static object BinaryDeserializeObject(byte[] data)
		{
			using (MemoryStream ms = new MemoryStream(data))
			{
				BinaryFormatter bf = new BinaryFormatter();
				bf.Binder = new AllowedTypesBinder();
				return bf.Deserialize(ms);
			}
		}

		/// <summary>
		/// Tiefe Kopie über die binäre Serialisierung.
		/// </summary>
		public static T Clone<T>(T obj)
		{
			return (T)BinaryDeserializeObject(BinarySerializeObject(obj));
		}

		private const BindingFlags FieldFlags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;

		/// <summary>
		/// The serializable fields of the type and its bases; a field of a derived class hides one
		/// of the same name further down.
		/// </summary>
		private static List<FieldInfo> GetSerializableFields(Type type)
		{
			List<FieldInfo> result = new List<FieldInfo>();
			HashSet<string> names = new HashSet<string>();
			for (Type t = type; t != null && t != typeof(object); t = t.BaseType)
			{
				foreach (FieldInfo f in t.GetFields(FieldFlags))
				{
					if (f.IsNotSerialized || typeof(Delegate).IsAssignableFrom(f.FieldType) || !names.Add(f.Name))
						continue;
					result.Add(f);
				}
			}
			return result;
		}

		/// <summary>
		/// Schreibt alle serialisierbaren Felder des Objekts in die SerializationInfo (für
		/// ISerializable.GetObjectData).
		/// </summary>
		public static void GetObjectData(object obj, SerializationInfo info, StreamingContext context)
		{
			GetObjectData(obj, info, context, obj.GetType());
		}

		/// <summary>
		/// Wie oben, aber nur mit den Feldern ab dem angegebenen Typ.
		/// </summary>
		public static void GetObjectData(object obj, SerializationInfo info, StreamingContext context, Type type)
		{
			foreach (FieldInfo f in GetSerializableFields(type))
				info.AddValue(f.Name, f.GetValue(obj), f.FieldType);
		}

		/// <summary>
		/// Setzt die Felder des Objekts aus der SerializationInfo (für den
		/// Deserialisierungs-Konstruktor). Werte ohne passendes Feld werden übergangen.
		/// </summary>
		public static void SetObjectData(object obj, SerializationInfo info, StreamingContext context)
		{
			SetObjectData(obj, info, context, obj.GetType(), null);
		}

		public static void SetObjectData(object obj, SerializationInfo info, StreamingContext context, Type type)
		{
			SetObjectData(obj, info, context, type, null);
		}

		/// <summary>
		/// Der Callback wird je Feld zuerst gefragt; liefert er true, ist das Feld gesetzt.
		/// </summary>
		public static void SetObjectData(object obj, SerializationInfo info, StreamingContext context, Handler<bool, FieldInfo, object, string> callback)
		{
			SetObjectData(obj, info, context, obj.GetType(), callback);
		}

		private static void SetObjectData(object obj, SerializationInfo info, StreamingContext context, Type type, Handler<bool, FieldInfo, object, string> callback)
		{
			Dictionary<string, FieldInfo> fields = new Dictionary<string, FieldInfo>();
			foreach (FieldInfo f in GetSerializableFields(type))
				fields[f.Name] = f;

			foreach (SerializationEntry entry in info)
			{
				FieldInfo f;
				if (!fields.TryGetValue(entry.Name, out f))
					continue;
				if (callback != null && callback(f, entry.Value, entry.Name))
					continue;
				object value = entry.Value;
				if (value != null && !f.FieldType.IsInstanceOfType(value))
				{
					Type target = Nullable.GetUnderlyingType(f.FieldType) ?? f.FieldType;
					value = target.IsEnum ? Enum.ToObject(target, value) : Convert.ChangeType(value, target, CultureInfo.InvariantCulture);
				}
				f.SetValue(obj, value);
			}
		}

		#endregion

		#region Kleine Helfer

		public static void Swap<T>(ref T a, ref T b)
		{
			T t = a;
			a = b;
			b = t;
		}

		/// <summary>
		/// Gibt die Bytes als Zeichenkette aus, jedes Byte im angegebenen Format ("x": hexadezimal);
		/// null bleibt null.
		/// </summary>
		public static string ToString(byte[] data, string format)
		{
			if (data == null)
				return null;
			StringBuilder sb = new StringBuilder(data.Length * 2);
			foreach (byte b in data)
				sb.Append(format == "x" || format == "X" ? b.ToString(format + "2") : b.ToString(format));
			return sb.ToString();
		}

		public static bool IsEqual(byte[] a, byte[] b)
		{
			if (a == null || b == null)
				return a == b;
			return a.Length == b.Length && IsEqual(a, 0, b, 0, a.Length);
		}

		/// <summary>
		/// Vergleicht length Bytes von a ab offsetA mit b ab offsetB.
		/// </summary>
		public static bool IsEqual(byte[] a, int offsetA, byte[] b, int offsetB, int length)
		{
			if (offsetA + length > a.Length || offsetB + length > b.Length)
				return false;
			for (int i = 0; i < length; i++)
				if (a[offsetA + i] != b[offsetB + i])
					return false;
			return true;
		}

		public static int LoWord(int value)
		{
			return (short)(value & 0xFFFF);
		}

		public static int HiWord(int value)
		{
			return (short)((value >> 16) & 0xFFFF);
		}

		#endregion

		#region Dateien

		/// <summary>
		/// Löscht eine Datei mit bis zu tries Versuchen im Abstand von delay ms. Gibt die Zahl der
		/// fehlgeschlagenen Versuche zurück, -1 wenn die Datei nicht gelöscht werden konnte.
		/// </summary>
		public static int RepeatingFileDelete(string path, int tries, int delay)
		{
			for (int i = 0; i < tries; i++)
			{
				try
				{
					if (File.Exists(path))
						File.Delete(path);
					return i;
				}
				catch (IOException)
				{
				}
				catch (UnauthorizedAccessException)
				{
				}
				Thread.Sleep(delay);
			}
			return -1;
		}

		public static bool IsWriteProtected(string path)
		{
			return (File.GetAttributes(path) & FileAttributes.ReadOnly) == FileAttributes.ReadOnly;
		}

		public static void SetWriteProtection(string path)
		{
			File.SetAttributes(path, File.GetAttributes(path) | FileAttributes.ReadOnly);
		}

		public static void RemoveWriteProtection(string path)
		{
			File.SetAttributes(path, File.GetAttributes(path) & ~FileAttributes.ReadOnly);
		}

		/// <summary>
		/// Freier Platz in Bytes auf dem Laufwerk der Datei.
		/// </summary>
		public static long AvailableDiskSpace(string path)
		{
			return new DriveInfo(Path.GetPathRoot(Path.GetFullPath(path))).AvailableFreeSpace;
		}

		#endregion

		#region Threads und Kultur

		/// <summary>
		/// Erzeugt einen Hintergrund-Thread mit der Kultur der Anwendung.
		/// </summary>
		public static Thread CreateThread(ThreadStart start)
		{
			Thread thread = new Thread(start);
			thread.IsBackground = true;
			thread.CurrentCulture = sCulture;
			thread.CurrentUICulture = sUICulture;
			return thread;
		}

		/// <summary>
		/// Setzt die Kultur der Anwendung für den aktuellen Thread.
		/// </summary>
		public static void SetCurrentCulture()
		{
			Thread.CurrentThread.CurrentCulture = sCulture;
			Thread.CurrentThread.CurrentUICulture = sUICulture;
		}

		/// <summary>
		/// Wartet auf eines der Handles; gibt dessen Index zurück (WaitHandle.WaitTimeout bei
		/// Zeitablauf). Der Name erscheint im Log.
		/// </summary>
		public static int WaitAny(WaitHandle[] handles, string name)
		{
			return WaitAny(handles, Timeout.Infinite, name);
		}

		public static int WaitAny(WaitHandle[] handles, int timeout, string name)
		{
			Verboser.WriteLineVerbose(string.Format("WaitAny {0}", name));
			int result = WaitHandle.WaitAny(handles, timeout);
			if (result == WaitHandle.WaitTimeout)
				Verboser.WriteLineWarning(string.Format("WaitAny {0}: timeout after {1} ms", name, timeout));
			return result;
		}

		public static bool WaitOne(WaitHandle handle, string name)
		{
			return WaitAny(new WaitHandle[] { handle }, name) == 0;
		}

		#endregion

		#region Kommandozeile

		/// <summary>
		/// Prüft, ob der Schalter (ohne Beachtung der Groß-/Kleinschreibung) in den Argumenten steht.
		/// </summary>
		public static bool ParseCommandLine(string[] args, string key)
		{
			string[] values;
			return ParseCommandLine(args, key, out values);
		}

		/// <summary>
		/// Prüft den Schalter in den Argumenten des Prozesses.
		/// </summary>
		public static bool ParseCommandLine(string key)
		{
			return ParseCommandLine(Environment.GetCommandLineArgs(), key);
		}

		/// <summary>
		/// Prüft den Schalter und liefert die ihm folgenden Werte bis zum nächsten Schalter.
		/// </summary>
		public static bool ParseCommandLine(string[] args, string key, out string[] values)
		{
			List<string> list = new List<string>();
			bool found = false;
			if (args != null)
			{
				for (int i = 0; i < args.Length; i++)
				{
					if (string.Equals(args[i], key, StringComparison.OrdinalIgnoreCase))
					{
						found = true;
						for (int j = i + 1; j < args.Length && !args[j].StartsWith("-") && !args[j].StartsWith("/"); j++)
							list.Add(args[j]);
						break;
					}
				}
			}
			values = list.ToArray();
			return found;
		}

		#endregion

		#region Fenster

		[DllImport("user32.dll")]
		private static extern IntPtr GetSystemMenu(IntPtr hWnd, bool bRevert);

		[DllImport("user32.dll")]
		private static extern bool EnableMenuItem(IntPtr hMenu, uint uIDEnableItem, uint uEnable);

		private const uint SC_CLOSE = 0xF060;
		private const uint MF_BYCOMMAND = 0x0000;
		private const uint MF_GRAYED = 0x0001;

		private static bool IsWindows
		{
			get { return Environment.OSVersion.Platform == PlatformID.Win32NT; }
		}

		/// <summary>
		/// Sperrt die Schließen-Schaltfläche und den Eintrag im Systemmenü (nur unter Windows).
		/// </summary>
		public static void DisableCloseButton(Form form)
		{
			if (IsWindows)
				EnableMenuItem(GetSystemMenu(form.Handle, false), SC_CLOSE, MF_BYCOMMAND | MF_GRAYED);
		}

		/// <summary>
		/// Holt das Fenster nach vorne und aktiviert es.
		/// </summary>
		public static void BringToFront(Form form)
		{
			bool topMost = form.TopMost;
			form.TopMost = true;
			form.BringToFront();
			form.Activate();
			form.TopMost = topMost;
		}

		#endregion

		#region Prozesse

		[DllImport("kernel32.dll", SetLastError = true)]
		private static extern bool CloseHandle(IntPtr handle);

		/// <summary>
		/// Startet ein Programm in der Sitzung eines angemeldeten Benutzers (aus einem Dienst heraus):
		/// mit dem Token des Explorers dieses Benutzers in der Sitzung. Gibt 0 zurück, wenn das
		/// Programm gestartet wurde, sonst einen Fehlercode (-1: kein Explorer in der Sitzung, -2:
		/// keiner des Benutzers, sonst der Windows-Fehler).
		/// </summary>
		public static int StartProcess(string fileName, string arguments, string workingDirectory, int sessionID, string userName)
		{
			List<Process> explorers = new List<Process>();
			foreach (Process p in Process.GetProcessesByName("explorer"))
				if (p.SessionId == sessionID)
					explorers.Add(p);
			if (explorers.Count == 0)
			{
				Verboser.WriteLineError(ResourceManager.GetResourceString("strStartProcessNoExplorer"));
				return -1;
			}

			Process explorer = explorers.Find(delegate(Process p) { return string.IsNullOrEmpty(userName) || string.Equals(GetProcessOwner(p.Id), userName, StringComparison.OrdinalIgnoreCase); });
			if (explorer == null)
			{
				Verboser.WriteLineError(ResourceManager.GetResourceString("strStartProcessNoSuitableExplorer"));
				return -2;
			}

			IntPtr token;
			if (!AdvApi32.OpenProcessToken(explorer.Handle, (uint)AccessRights.TokenAllAccess, out token))
			{
				int error = Marshal.GetLastWin32Error();
				Verboser.WriteLineError(ResourceManager.GetResourceString("strStartProcessFailedOpenProcessToken"));
				return error;
			}
			try
			{
				SecurityAttributes processAttributes = new SecurityAttributes();
				processAttributes.nLength = Marshal.SizeOf(processAttributes);
				SecurityAttributes threadAttributes = processAttributes;
				StartupInfo startup = new StartupInfo();
				startup.cb = Marshal.SizeOf(startup);
				startup.lpDesktop = @"winsta0\default";
				ProcessInfo info = new ProcessInfo();
				string commandLine = "\"" + fileName + "\"" + (string.IsNullOrEmpty(arguments) ? "" : " " + arguments);
				if (!AdvApi32.CreateProcessAsUser(token, fileName, commandLine, ref processAttributes, ref threadAttributes, false, 0, IntPtr.Zero, workingDirectory, ref startup, ref info))
				{
					int error = Marshal.GetLastWin32Error();
					Verboser.WriteLineError(ResourceManager.GetResourceString("strStartProcessAsUserFailed", error));
					return error;
				}
				CloseHandle(info.hThread);
				CloseHandle(info.hProcess);
				return 0;
			}
			finally
			{
				CloseHandle(token);
			}
		}

		/// <summary>
		/// Benutzername des Besitzers eines Prozesses (über WMI), null wenn er nicht zu ermitteln ist.
		/// </summary>
		private static string GetProcessOwner(int processId)
		{
			using (System.Management.ManagementObjectSearcher searcher = new System.Management.ManagementObjectSearcher("SELECT * FROM Win32_Process WHERE ProcessId = " + processId))
			{
				foreach (System.Management.ManagementObject process in searcher.Get())
				{
					object[] owner = new object[2];
					if (Convert.ToInt32(process.InvokeMethod("GetOwner", owner)) == 0)
						return (string)owner[0];
				}
			}
			return null;
		}

		#endregion

		#region Terminal-Sitzungen

		public static bool IsTerminalServerSession
		{
			get { return SystemInformation.TerminalServerSession; }
		}

		public static int GetTerminalSessionID()
		{
			return Process.GetCurrentProcess().SessionId;
		}

		/// <summary>
		/// Name des Client-Rechners der Terminal-Sitzung.
		/// </summary>
		public static string TerminalSessionClientName
		{
			get { return Environment.GetEnvironmentVariable("CLIENTNAME"); }
		}

		[DllImport("wtsapi32.dll")]
		private static extern bool WTSQuerySessionInformation(IntPtr hServer, int sessionId, int wtsInfoClass, out IntPtr buffer, out int bytesReturned);

		[DllImport("wtsapi32.dll")]
		private static extern void WTSFreeMemory(IntPtr memory);

		private const int WTSClientAddress = 14;

		/// <summary>
		/// IP-Adresse des Client-Rechners der Terminal-Sitzung, null wenn sie nicht bekannt ist.
		/// </summary>
		public static IPAddress GetTerminalSessionHostAddress()
		{
			IntPtr buffer;
			int bytes;
			if (!IsWindows || !WTSQuerySessionInformation(IntPtr.Zero, GetTerminalSessionID(), WTSClientAddress, out buffer, out bytes))
				return null;
			try
			{
				// WTS_CLIENT_ADDRESS: int AddressFamily, byte[20] Address (IPv4 at offset 2)
				int family = Marshal.ReadInt32(buffer);
				if (family != 2)
					return null;
				byte[] ip = new byte[4];
				for (int i = 0; i < 4; i++)
					ip[i] = Marshal.ReadByte(buffer, 4 + 2 + i);
				return new IPAddress(ip);
			}
			finally
			{
				WTSFreeMemory(buffer);
			}
		}

		#endregion
	}
}
