/*
 * Describes network hosts and groups them into sessions that tie together connections, threads and
 * processes. HostInformation records the identity of the running process when it is constructed:
 * address, hardware address, machine, user, process id, terminal session, executable and operation
 * mode. HostPattern holds a partial copy of those fields and acts as a wildcard filter, whose
 * HasMatch first requires a workstation match and then equality on every process field it sets. A
 * Session keeps one HostInformation per ModeOfOperation, and one of them may be the instigator,
 * whose machine and process id form the session's process key. The static Sessions class holds the
 * global registries from session key, process key and thread id to sessions, mostly guarded by
 * Sessions.SyncRoot, and SessionThread ties the current thread to a session for the span of a
 * using block.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Runtime.Serialization;
using System.Net;
using System.Text;
using System.Threading;
using de.syriRia.Net;

namespace de.syriRia.Common {

   /// <summary>
   /// Wildcard filter over HostInformation fields: a null or empty field matches anything, and the
   /// nullable ints stay null until set, so zero can still be matched explicitly. Instances come
   /// only from the static factories, Clone or deserialization, because the parameterless and
   /// copying constructors are private.
   /// </summary>
   [Serializable()]
   public class HostPattern : ISerializable {

      public string IPAddress;
      public string PhysicalAddress;
      public string MachineName;

      public string UserName;
      public string UserDomainName;

      /// <summary>
      /// Nullable so a pattern can leave process and terminal session unconstrained; a
      /// HostInformation always carries a value here, with -1 for TSSessionId outside a terminal
      /// session.
      /// </summary>
      public int? ProcessId;
      public int? TSSessionId;

      public string ExecutableName;
      public de.syriRia.Net.ModeOfOperation? OpMode;

      public string Product;
      public string ClientName;

      /// <summary>
      /// Checked only when the compared HostInformation reports a terminal session; a match on
      /// either of these two is enough by itself for MatchesWorkstation.
      /// </summary>
      public string TSSessionHostName;
      public IPAddress TSSessionHostAddress;

      private HostPattern() {
      }

      /// <summary>
      /// Copies every identifying field, so the result only accepts hosts that agree on at least
      /// one workstation field and on all process fields, which AddHost relies on when a mode is
      /// registered twice. Version is not copied and plays no part in matching.
      /// </summary>
      private HostPattern(HostInformation info) {
         if (info == null) {
            throw new NullReferenceException();
         }
         this.IPAddress = info.IPAddress;
         this.PhysicalAddress = info.PhysicalAddress;
         this.MachineName = info.MachineName;
         this.UserName = info.UserName;
         this.UserDomainName = info.UserDomainName;
         this.ProcessId = info.ProcessId;
         this.TSSessionId = info.TSSessionId;
         this.ExecutableName = info.ExecutableName;
         this.OpMode = info.OpMode;
         this.Product = info.Product;
         this.ClientName = info.ClientName;
         this.TSSessionHostName = info.TSSessionHostName;
         this.TSSessionHostAddress = info.TSSessionHostAddress;
      }

      /// <summary>
      /// Backs Clone; the IPAddress reference is assigned, not duplicated, so both patterns point
      /// to the same instance.
      /// </summary>
      private HostPattern(HostPattern pattern) {
         if (pattern == null) {
            throw new NullReferenceException();
         }
         this.IPAddress = pattern.IPAddress;
         this.PhysicalAddress = pattern.PhysicalAddress;
         this.MachineName = pattern.MachineName;
         this.UserName = pattern.UserName;
         this.UserDomainName = pattern.UserDomainName;
         this.ProcessId = pattern.ProcessId;
         this.TSSessionId = pattern.TSSessionId;
         this.ExecutableName = pattern.ExecutableName;
         this.OpMode = pattern.OpMode;
         this.Product = pattern.Product;
         this.ClientName = pattern.ClientName;
         this.TSSessionHostName = pattern.TSSessionHostName;
         this.TSSessionHostAddress = pattern.TSSessionHostAddress;
      }

      /// <summary>
      /// Null-tolerant entry point: returns null instead of letting the private constructor throw.
      /// </summary>
      public static HostPattern FromHostInformation(HostInformation info) {
         if (info != null) {
            return new HostPattern(info);
         }
         return null;
      }

      public static HostPattern FromClientName(string address, ModeOfOperation opMode, string clientName) {
         HostPattern pattern = new HostPattern();
         pattern.IPAddress = address;
         pattern.OpMode = opMode;
         pattern.ClientName = clientName;
         return pattern;
      }

      public static HostPattern FromOpMode(string address, ModeOfOperation opMode, string executableName) {
         HostPattern pattern = new HostPattern();
         pattern.IPAddress = address;
         pattern.OpMode = opMode;
         pattern.ExecutableName = executableName;
         return pattern;
      }

      public static HostPattern FromOpMode(string address, de.syriRia.Net.ModeOfOperation opMode) {
         HostPattern pattern = new HostPattern();
         pattern.IPAddress = address;
         pattern.OpMode = opMode;
         return pattern;
      }

      /// <summary>
      /// Sets no workstation field, so DefinesWorkstation is false and HasMatch returns false for
      /// every host.
      /// </summary>
      public static HostPattern FromOpMode(de.syriRia.Net.ModeOfOperation opMode) {
         HostPattern pattern = new HostPattern();
         pattern.OpMode = opMode;
         return pattern;
      }

      /// <summary>
      /// A null address leaves IPAddress null, so only the machine name identifies the workstation.
      /// </summary>
      public static HostPattern FromMachine(string machineName, IPAddress ipAddress) {
         HostPattern pattern = new HostPattern();
         pattern.MachineName = machineName;
         pattern.IPAddress = ipAddress != null ? ipAddress.ToString() : null;
         return pattern;
      }

      public static HostPattern FromMachine(string machineName, string physicalAddress) {
         HostPattern pattern = new HostPattern();
         pattern.MachineName = machineName;
         pattern.PhysicalAddress = physicalAddress;
         return pattern;
      }

      public static HostPattern FromMachine(string machineName, de.syriRia.Net.ModeOfOperation opMode) {
         HostPattern pattern = new HostPattern();
         pattern.MachineName = machineName;
         pattern.OpMode = opMode;
         return pattern;
      }

      public static HostPattern FromMachine(string machineName) {
         HostPattern pattern = new HostPattern();
         pattern.MachineName = machineName;
         return pattern;
      }

      public static HostPattern FromMACAddress(string physicalAddress) {
         HostPattern pattern = new HostPattern();
         pattern.PhysicalAddress = physicalAddress;
         return pattern;
      }

      /// <summary>
      /// Pins one process id on a machine, leaving operation mode, user and executable open.
      /// </summary>
      public static HostPattern FromProcess(string machineName, int processID) {
         HostPattern pattern = new HostPattern();
         pattern.MachineName = machineName;
         pattern.ProcessId = processID;
         return pattern;
      }

      /// <summary>
      /// True when at least one of machine name, IP address or hardware address is set;
      /// MatchesWorkstation refuses to match without one.
      /// </summary>
      public bool DefinesWorkstation() {
         return (string.IsNullOrEmpty(this.MachineName) == false ||
            string.IsNullOrEmpty(this.IPAddress) == false ||
            string.IsNullOrEmpty(this.PhysicalAddress) == false);
      }

      public bool MatchesWorkstation(HostInformation info) {
         bool match = false;
         if (!DefinesWorkstation()) {
            return false;
         }
         if (info.IsTSSession) {
            if (string.IsNullOrEmpty(this.TSSessionHostName) == false && this.TSSessionHostName.Equals(info.TSSessionHostName, StringComparison.OrdinalIgnoreCase)) {
               match = true;
            } else if (this.TSSessionHostAddress != null && this.TSSessionHostAddress.Equals(info.TSSessionHostAddress)) {
               match = true;
            }
         }
         if (string.IsNullOrEmpty(this.MachineName) == false && this.MachineName.Equals(info.MachineName, StringComparison.OrdinalIgnoreCase)) {
            match = true;
         } else if (string.IsNullOrEmpty(this.PhysicalAddress) == false && this.PhysicalAddress.Equals(info.PhysicalAddress, StringComparison.OrdinalIgnoreCase)) {
            match = true;
         } else if (string.IsNullOrEmpty(this.IPAddress) == false && this.IPAddress.Equals(info.IPAddress, StringComparison.OrdinalIgnoreCase)) {
            match = true;
         }
         return match;
      }

      /// <summary>
      /// Unlike the workstation test, every field set in the pattern must equal the host's value,
      /// and the first mismatch returns false; null or empty fields are skipped. Example: a pattern
      /// with OpMode BridgeServer and ProcessId 42 rejects a BridgeServer host running as process
      /// 43.
      /// </summary>
      private bool MatchesProcess(HostInformation info) {
         if (this.OpMode != null && this.OpMode != info.OpMode) {
            return false;
         }
         if (string.IsNullOrEmpty(this.UserName) == false && !this.UserName.Equals(info.UserName, StringComparison.OrdinalIgnoreCase)) {
            return false;
         }
         if (string.IsNullOrEmpty(this.UserDomainName) == false && !this.UserDomainName.Equals(info.UserDomainName, StringComparison.OrdinalIgnoreCase)) {
            return false;
         }
         if (this.ProcessId != null && this.ProcessId.Value != info.ProcessId) {
            return false;
         }
         if (this.TSSessionId != null && this.TSSessionId.Value != info.TSSessionId) {
            return false;
         }
         if (string.IsNullOrEmpty(this.ExecutableName) == false && !this.ExecutableName.Equals(info.ExecutableName, StringComparison.OrdinalIgnoreCase)) {
            return false;
         }
         if (string.IsNullOrEmpty(this.Product) == false && !this.Product.Equals(info.Product, StringComparison.OrdinalIgnoreCase)) {
            return false;
         }
         if (string.IsNullOrEmpty(this.ClientName) == false && !this.ClientName.Equals(info.ClientName, StringComparison.OrdinalIgnoreCase)) {
            return false;
         }

         return true;
      }

      /// <summary>
      /// A null host never matches. The workstation test runs first, so a pattern without any
      /// workstation field is rejected before its process fields are looked at.
      /// </summary>
      public bool HasMatch(HostInformation info) {
         if (info == null) {
            return false;
         }
         if (!this.MatchesWorkstation(info)) {
            return false;
         }
         if (!this.MatchesProcess(info)) {
            return false;
         }
         return true;
      }

      /// <summary>
      /// Keeps only the workstation identity and forces OpMode to BridgeServer, dropping user,
      /// process, terminal session and product fields, so it matches a bridge server process on the
      /// same workstation. If this pattern has no workstation field, neither does the result, and
      /// it never matches.
      /// </summary>
      public HostPattern CreateBridgePattern() {
         HostPattern pattern = new HostPattern();
         pattern.IPAddress = this.IPAddress;
         pattern.MachineName = this.MachineName;
         pattern.OpMode = de.syriRia.Net.ModeOfOperation.BridgeServer;
         pattern.PhysicalAddress = this.PhysicalAddress;
         return pattern;
      }

      /// <summary>
      /// Returns a new pattern with the same field values; see the copying constructor for what is
      /// shared.
      /// </summary>
      public HostPattern Clone() {
         return new HostPattern(this);
      }

      #region ISerializable Members
      /// <summary>
      /// Serialization in both directions is handed to Utility helpers, which receive the instance
      /// itself.
      /// </summary>
      public HostPattern(SerializationInfo info, StreamingContext context) {
         Utility.SetObjectData(this, info, context);
      }

      public void GetObjectData(SerializationInfo info, StreamingContext context) {
         Utility.GetObjectData(this, info, context);
      }
      #endregion
   }

   /// <summary>
   /// Identity of a process, filled in by the constructor from the environment and the application
   /// context. Most setters are private, so later changes go through SetSession, SetUser,
   /// SetMachine, SetProcess, MakeAnonymous and ResetSession; OpMode and Version can be written
   /// publicly.
   /// </summary>
   [Serializable()]
   public class HostInformation : ICloneable, ISerializable {

      private string mIPAddress;
      private string mPhysicalAddress;
      private string mMachineName;
      private string mUserName;
      private string mUserDomainName;
      /// <summary>
      /// Holds the version as text; the MdVersion property converts to and from it.
      /// </summary>
      public string Version;
      private int mProcessId;
      private int mTSSessionId;
      private string mExecutableName;
      private de.syriRia.Net.ModeOfOperation mOpMode;
      /// <summary>
      /// Readonly, yet assigned twice by the public constructors that take a product: first from
      /// the application host in the protected constructor, then overwritten with the caller's
      /// arguments.
      /// </summary>
      public readonly string Product;
      public readonly string ClientName;
      private IPAddress mTSSessionHostAddress;
      [OptionalField]
      private string mTSSessionHostName;

      public string IPAddress {
         get {
            return mIPAddress;
         }

         private set {
            mIPAddress = value;
         }
      }

      public string PhysicalAddress {
         get {
            return mPhysicalAddress;
         }

         private set {
            mPhysicalAddress = value;
         }
      }

      public string MachineName {
         get {
            return mMachineName;
         }

         private set {
            mMachineName = value;
         }
      }

      public string UserName {
         get {
            return mUserName;
         }

         private set {
            mUserName = value;
         }
      }

      public string UserDomainName {
         get {
            return mUserDomainName;
         }

         private set {
            mUserDomainName = value;
         }
      }

      public int ProcessId {
         get {
            return mProcessId;
         }

         private set {
            mProcessId = value;
         }
      }

      public int TSSessionId {
         get {
            return mTSSessionId;
         }

         private set {
            mTSSessionId = value;
         }
      }
      public IPAddress TSSessionHostAddress {
         get {
            return mTSSessionHostAddress;
         }

         private set {
            mTSSessionHostAddress = value;
         }
      }

      public string TSSessionHostName {
         get {
            return mTSSessionHostName;
         }

         private set {
            mTSSessionHostName = value;
         }
      }
      public string ExecutableName {
         get {
            return mExecutableName;
         }

         private set {
            mExecutableName = value;
         }
      }

      public de.syriRia.Net.ModeOfOperation OpMode {
         get {
            return mOpMode;
         }

         set {
            mOpMode = value;
         }
      }

      /// <summary>
      /// Parses Version with System.Version and converts the result through MdVersion's explicit
      /// conversion, returning null when Version is null. The setter stores
      /// value.Version.ToString(), and a null value clears Version.
      /// </summary>
      public MdVersion MdVersion {
         get {
            if (Version == null) {
               return null;
            }
            return (MdVersion)new System.Version(Version);
         }

         set {
            if (value == null) {
               Version = null;
            } else {
               Version = value.Version.ToString();
            }
         }
      }

      /// <summary>
      /// Chains to the protected constructor, which fills every field from the environment, then
      /// replaces Product and ClientName with the given values.
      /// </summary>
      public HostInformation(string product, string clientname, ModeOfOperation opMode, IPAddress address)
         : this(opMode, address) {
         Product = product;
         ClientName = clientname;
      }

      /// <summary>
      /// With no address given, the protected constructor resolves one from connection settings or
      /// the local interfaces.
      /// </summary>
      public HostInformation(string product, string clientname, ModeOfOperation opMode)
         : this(opMode, null) {
         Product = product;
         ClientName = clientname;
      }
      public HostInformation(de.syriRia.Net.ModeOfOperation opMode)
         : this(opMode, null) {
      }
      /// <summary>
      /// Builds the identity of the current process. To resolve an address when none is given,
      /// client modes read the BridgeServer connection setting and other modes read their own. A
      /// missing result, or the IPAddress.Any instance, falls back to
      /// NetUtility.GetFirstLocalIPAddress, so a client with no configured address ends up with the
      /// first local address.
      /// </summary>
      protected HostInformation(de.syriRia.Net.ModeOfOperation opMode, IPAddress address) {
         if (address == null) {
            try {
               ModeOfOperation opm;
               if (opMode.IsClient) {
                  opm = ModeOfOperation.BridgeServer;
               } else {
                  opm = opMode;
               }
               // Any exception from the settings lookup is swallowed by the empty catch, leaving
               // address null so the fallback below applies.
               address = MdApplicationContext.ConnectionSettings.GetOpModeSetting(opm).GetIPAddress();
            } catch {
            }
            // Any means no specific interface, so it is dropped in favour of a real local address.
            if (address == System.Net.IPAddress.Any) {
               address = null;
            }
            if (address == null) {
               address = NetUtility.GetFirstLocalIPAddress();
            }
         }
         if (address != null) {
            IPAddress = address.ToString();
            System.Net.NetworkInformation.PhysicalAddress physAddr = null;
            // When the license manager's test flag is set, a fixed hardware address is used
            // instead of the one bound to the resolved IP address.
            if (MdLicenseManager.TestFlag("PhsicalAddress")) {
               physAddr = System.Net.NetworkInformation.PhysicalAddress.Parse("00AABBCCDDEE");
            } else {
               physAddr = NetUtility.GetPhysicalAddress(address);
            }
            // PhysicalAddress is never left null here: it becomes empty when there is no address
            // or adapter, which DefinesWorkstation treats as unset.
            if (physAddr != null) {
               PhysicalAddress = physAddr.ToString();
            } else {
               PhysicalAddress = "";
            }
         } else {
            PhysicalAddress = "";
         }
         MachineName = System.Environment.MachineName;
         UserName = System.Environment.UserName;
         UserDomainName = System.Environment.UserDomainName;
         // Version is first taken from the current build. Setting MdVersion then overwrites it
         // with the MdVersion's own text, using a revision built from the build number when the
         // context supplies no MdVersion.
         Version version = MdApplicationContext.VersionInfo.GetCurrentVersion();
         Version = version.ToString();
         MdVersion mdVersion = MdApplicationContext.VersionInfo.GetCurrentMdVersion();
         if (mdVersion != null) {
            MdVersion = mdVersion;
         } else {
            MdVersion = MdVersion.CreateRevision(6, version.Build);
         }
         // Process is disposable, so its handle is released right after the id is read.
         using (Process currentProcess = Process.GetCurrentProcess()) {
            ProcessId = currentProcess.Id;
         }
         // Outside a terminal server session TSSessionId is -1, which IsTSSession reads as no
         // session, and the session host name and address stay null.
         if (Utility.IsTerminalServerSession) {
            TSSessionHostAddress = Utility.GetTerminalSessionHostAddress();
            TSSessionId = Utility.GetTerminalSessionID();
            TSSessionHostName = Utility.TerminalSessionClientName;
         } else {
            TSSessionId = -1;
         }
         // Strips the debugger host suffix and the extension from the app domain name, so
         // "Client.vshost.exe" becomes "Client"; Replace removes every occurrence, not only a
         // trailing one.
         ExecutableName = AppDomain.CurrentDomain.FriendlyName.Replace(".vshost", "").Replace(".exe", "");
         OpMode = opMode;
         // Without an application host these become empty strings rather than null, and empty
         // values act as wildcards when copied into a HostPattern.
         if (MdApplicationContext.Host != null) {
            Product = MdApplicationContext.Host.Product;
            ClientName = MdApplicationContext.Host.ClientName;
         } else {
            Product = "";
            ClientName = "";
         }
      }

      /// <summary>
      /// Any id of zero or more counts as a session; the constructor uses -1 for none.
      /// </summary>
      public bool IsTSSession {
         get {
            return (this.TSSessionId >= 0);
         }
      }

      /// <summary>
      /// Clearing the user fields also turns them into wildcards in patterns built from this
      /// instance.
      /// </summary>
      public void MakeAnonymous() {
         this.UserName = null;
         this.UserDomainName = null;
      }

      public void SetSession(int tsSessionId, string tsSesionHostName, IPAddress tsSessionHostAddress) {
         this.TSSessionId = tsSessionId;
         this.TSSessionHostName = tsSesionHostName;
         this.TSSessionHostAddress = tsSessionHostAddress;
      }

      /// <summary>
      /// Sets the id to 0, not -1, and clears the session host name and address.
      /// </summary>
      public void ResetSession() {
         this.TSSessionId = 0;
         this.TSSessionHostName = null;
         this.TSSessionHostAddress = null;
      }

      public void SetUser(string userName, string userDomainName) {
         this.UserName = userName;
         this.UserDomainName = userDomainName;
      }

      public void SetMachine(string name, string ipAddress, string physicalAdress) {
         this.MachineName = name;
         this.IPAddress = ipAddress;
         this.PhysicalAddress = physicalAdress;
      }

      public void SetProcess(ModeOfOperation opMode, string executableName, int processId) {
         this.ExecutableName = executableName;
         this.OpMode = opMode;
         this.ProcessId = processId;
      }

      /// <summary>
      /// Short diagnostic form, used by Session.ToString for each connection.
      /// </summary>
      public override string ToString() {
         return string.Format("{0},{1},{2},{3},{4}", this.OpMode, this.MachineName, this.IPAddress, this.ProcessId, this.TSSessionId);
      }

      /// <summary>
      /// Machine name and process id joined by a colon, e.g. "PC1:4711"; Session.ProcessKey joins
      /// the same values with a dot instead.
      /// </summary>
      public string Key {
         get {
            return string.Format("{0}:{1}", this.MachineName, this.ProcessId.ToString());
         }
      }

      #region ICloneable Members

      /// <summary>
      /// Shallow copy: the new object shares the IPAddress instance and the strings, and the
      /// readonly Product and ClientName keep their values.
      /// </summary>
      public object Clone() {
         return this.MemberwiseClone();
      }

      #endregion

      #region ISerializable Members

      public HostInformation(SerializationInfo info, StreamingContext context) {
         Utility.SetObjectData(this, info, context);
      }

      public void GetObjectData(SerializationInfo info, StreamingContext context) {
         Utility.GetObjectData(this, info, context);
      }

      #endregion
   }

   /// <summary>
   /// Process-wide registries for sessions and their threads. Most methods here take SyncRoot
   /// before touching them, and the public dictionary properties hand out the live collections.
   /// Thread registration keeps several maps in step: thread to session key and back, thread to
   /// service provider key and back, and a weak thread table used for naming.
   /// </summary>
   public static class Sessions {
      public static readonly object SyncRoot = new object();

      /// <summary>
      /// SessionStarting is raised from AddHost when a session gains its instigator.
      /// SessionTerminating is raised by DeleteSession while SyncRoot is held, so its handlers run
      /// under the global lock.
      /// </summary>
      public static event EventHandler<EventArgs> SessionStarting;
      public static event EventHandler<EventArgs> SessionTerminating;

      /// <summary>
      /// Indexes from service provider key to thread ids, and from thread id to the first service
      /// provider registered for it.
      /// </summary>
      static Dictionary<Guid, List<int>> mThreadsByServiceProvider = new Dictionary<Guid, List<int>>();
      static Dictionary<int, Guid> mServiceProviderByThread = new Dictionary<int, Guid>();

      public static Dictionary<Guid, List<int>> ThreadsByServiceProvider {
         get {
            return mThreadsByServiceProvider;
         }
      }
      public static Dictionary<int, Guid> ServiceProviderByThread {
         get {
            return mServiceProviderByThread;
         }
      }

      /// <summary>
      /// Maps a thread id to a weak reference and a name; the weak reference lets thread objects be
      /// collected, and GetSaveThread drops entries whose target is gone.
      /// </summary>
      private static Dictionary<int, Pair<WeakReference, string>> mThreads = new Dictionary<int, Pair<WeakReference, string>>();
      public static Dictionary<int, Pair<WeakReference, string>> Threads {
         get {
            return mThreads;
         }
      }

      /// <summary>
      /// Session key to session, filled by GetSession when create is set; and process key to the
      /// first instigating session registered for that process.
      /// </summary>
      private static Dictionary<string, Session> mKeyRegistry = new Dictionary<string, Session>();
      private static Dictionary<string, Session> mProcessKeyRegistry = new Dictionary<string, Session>();
      private static Dictionary<string, Session> KeyRegistry {
         get {
            return mKeyRegistry;
         }
      }
      private static Dictionary<string, Session> ProcessKeyRegistry {
         get {
            return mProcessKeyRegistry;
         }
      }

      private static Session mHomeSession;

      /// <summary>
      /// Thread id to session key, with its inverse below; UnregisterThread removes lists that
      /// become empty, so a key present in ThreadsByConnection has at least one thread.
      /// </summary>
      private static Dictionary<int, string> mConnectionByThread = new Dictionary<int, string>();
      private static Dictionary<int, string> ConnectionByThread {
         get {
            return mConnectionByThread;
         }
      }

      private static Dictionary<string, List<int>> mThreadsByConnection = new Dictionary<string, List<int>>();
      internal static Dictionary<string, List<int>> ThreadsByConnection {
         get {
            return mThreadsByConnection;
         }
      }
      /// <summary>
      /// Created lazily on first read with key "home" and the application host's own information as
      /// instigator, so MdApplicationContext.Host must be set. It is built directly rather than
      /// through GetSession, so KeyRegistry does not list it, while AddHost puts it in
      /// ProcessKeyRegistry.
      /// </summary>
      public static Session HomeSession {
         get {
            if (mHomeSession == null) {
               mHomeSession = new Session("home");
               mHomeSession.AddHost(MdApplicationContext.Host.Information.OpMode, MdApplicationContext.Host.Information, true);
            }
            return mHomeSession;
         }
      }

      /// <summary>
      /// Copies the keys under the lock so callers can iterate them without holding it.
      /// </summary>
      public static List<string> GetAllKeys() {
         lock (SyncRoot) {
            return new List<string>(KeyRegistry.Keys);
         }
      }

      /// <summary>
      /// Keeps a thread in at most one session. If the thread is already mapped to a different key,
      /// DeleteSession is called for that key, which removes that session and unregisters all its
      /// threads when the key is in KeyRegistry. If it is mapped to the same key, the call does
      /// nothing. Any exception inside is swallowed.
      /// </summary>
      public static void RegisterThread(IServiceProviderBase sp, Thread thread, string sessionKey, string name) {
         List<int> threads = null;
         try {
            lock (Sessions.SyncRoot) {
               string oldConnectionKey = null;
               if (ConnectionByThread.TryGetValue(thread.ManagedThreadId, out oldConnectionKey)) {
                  // thread already registered by another session
                  if (sessionKey != oldConnectionKey) {
                     DeleteSession(oldConnectionKey);
                  } else {
                     return;
                  }
               }
               if (!ThreadsByConnection.TryGetValue(sessionKey, out threads)) {
                  ThreadsByConnection[sessionKey] = new List<int>();
               }
               ThreadsByConnection[sessionKey].Add(thread.ManagedThreadId);
               ConnectionByThread[thread.ManagedThreadId] = sessionKey;
               // The first name given for a thread id is kept.
               if (!Threads.ContainsKey(thread.ManagedThreadId)) {
                  Threads[thread.ManagedThreadId] = new Pair<WeakReference, string>(new WeakReference(thread), name);
               }
               // With a null service provider the thread is tied to the session only, so
               // NameThreads will not find it.
               if (sp != null) {
                  if (!ThreadsByServiceProvider.TryGetValue(sp.Key, out threads)) {
                     ThreadsByServiceProvider[sp.Key] = new List<int>();
                  }
                  ThreadsByServiceProvider[sp.Key].Add(thread.ManagedThreadId);
                  if (!ServiceProviderByThread.ContainsKey(thread.ManagedThreadId)) {
                     ServiceProviderByThread[thread.ManagedThreadId] = sp.Key;
                  }
               }
            }
         } catch {
         }
      }

      /// <summary>
      /// Does nothing unless the thread is currently mapped to exactly this session key, so one
      /// session cannot remove another session's thread. Removal clears the thread from every map
      /// and deletes lists that become empty.
      /// </summary>
      public static void UnregisterThread(int threadID, string sessionKey) {
         List<int> threads = null;
         try {
            lock (Sessions.SyncRoot) {
               string oldSessionKey = null;
               if (ConnectionByThread.TryGetValue(threadID, out oldSessionKey) && sessionKey == oldSessionKey) {
                  ConnectionByThread.Remove(threadID);
               } else {
                  return;
               }
               if (ThreadsByConnection.TryGetValue(sessionKey, out threads)) {
                  threads.Remove(threadID);
                  if (threads.Count == 0) {
                     ThreadsByConnection.Remove(sessionKey);
                  }
               }
               Guid spKey = Guid.Empty;
               if (ServiceProviderByThread.TryGetValue(threadID, out spKey)) {
                  ServiceProviderByThread.Remove(threadID);
                  if (ThreadsByServiceProvider.TryGetValue(spKey, out threads)) {
                     threads.Remove(threadID);
                     if (threads.Count == 0) {
                        ThreadsByServiceProvider.Remove(spKey);
                     }
                  }
               }
               if (Threads.ContainsKey(threadID)) {
                  Threads.Remove(threadID);
               }
            }
         } catch {
         }
      }

      /// <summary>
      /// Iterates over a copy because each UnregisterThread call removes from the live list and may
      /// drop it from the dictionary; taking SyncRoot again inside is allowed because Monitor locks
      /// are reentrant for the same thread.
      /// </summary>
      internal static void UnregisterThreads(string sessionKey) {
         List<int> threads = null;
         try {
            lock (Sessions.SyncRoot) {
               if (ThreadsByConnection.TryGetValue(sessionKey, out threads)) {
                  List<int> copy = new List<int>(threads);
                  foreach (int thread in copy) {
                     UnregisterThread(thread, sessionKey);
                  }
               }
            }
         } catch {
         }
      }

      public static void DeleteSession(Session session) {
         if (session == null) {
            return;
         }
         DeleteSession(session.Key);
      }

      /// <summary>
      /// The session's own Terminating handlers fire before the global event, and both fire before
      /// any registry change, so handlers still see the session's threads registered. The process
      /// key entry is removed only if it refers to this very session, because RegisterInstigator
      /// keeps the first session per process.
      /// </summary>
      public static void DeleteSession(string key) {
         lock (Sessions.SyncRoot) {
            if (KeyRegistry.ContainsKey(key)) {
               Session session = GetSession(key, false);
               if (session != null) {
                  session.FireTerminating();
               }
               if (SessionTerminating != null) {
                  SessionTerminating(session, new EventArgs());
               }
               UnregisterThreads(key);
               KeyRegistry.Remove(key);
               Session registered = null;
               if (session != null && session.ProcessKey != null && ProcessKeyRegistry.TryGetValue(session.ProcessKey, out registered) && object.ReferenceEquals(registered, session)) {
                  ProcessKeyRegistry.Remove(session.ProcessKey);
               }
            }
         }
      }

      public static Session GetSession(IPEndPoint ep, bool create) {
         if (ep == null) {
            return null;
         }
         return GetSession(ep.ToString(), create);
      }

      /// <summary>
      /// Returns null for a null key, and for an unknown key unless create is set, in which case a
      /// new empty session is registered; no SessionStarting event is raised here.
      /// </summary>
      public static Session GetSession(string key, bool create) {
         if (key == null) {
            return null;
         }
         lock (Sessions.SyncRoot) {
            Session session = null;
            if (!KeyRegistry.TryGetValue(key, out session) && create) {
               session = new Session(key);
               KeyRegistry.Add(key, session);
            }
            return session;
         }
      }

      /// <summary>
      /// Looks up the session that RegisterInstigator stored under a "machine.processId" key.
      /// </summary>
      public static Session GetSessionByProcessKey(string key) {
         if (key == null) {
            return null;
         }
         lock (Sessions.SyncRoot) {
            Session session = null;
            ProcessKeyRegistry.TryGetValue(key, out session);
            return session;
         }
      }

      /// <summary>
      /// Resolves thread id to session key and then key to session; returns null when either lookup
      /// fails or throws.
      /// </summary>
      public static Session GetSessionByThreadId(int threadId) {
         string key = null;
         Session session = null;
         try {
            lock (Sessions.SyncRoot) {
               if (ConnectionByThread.ContainsKey(threadId)) {
                  key = ConnectionByThread[threadId];
               }
               if (key != null) {
                  session = Sessions.GetSession(key, false);
               }
            }
         } catch {
         }
         return session;
      }

      /// <summary>
      /// Called from AddHost after the instigator's connection and InstigatorKey are set, because
      /// ProcessKey is built from them. Takes no lock of its own and keeps any existing entry for
      /// the same process key.
      /// </summary>
      internal static void RegisterInstigator(Session session) {
         if (!ProcessKeyRegistry.ContainsKey(session.ProcessKey)) {
            ProcessKeyRegistry.Add(session.ProcessKey, session);
         }
      }

      internal static void FireSessionStarting(Session session) {
         if (SessionStarting != null) {
            SessionStarting(session, new EventArgs());
         }
      }

      /// <summary>
      /// Returns true with the live thread and its stored name, or an empty name if none was
      /// stored. An entry whose thread object has been collected is removed, so this call also
      /// prunes Threads.
      /// </summary>
      internal static bool GetSaveThread(int threadId, out Thread thread, out string name) {
         lock (Sessions.SyncRoot) {
            thread = null;
            name = null;
            if (Threads.ContainsKey(threadId)) {
               Pair<WeakReference, string> info = null;
               info = Threads[threadId];
               if (info != null) {
                  WeakReference threadRef = info.Value1;
                  if (threadRef.IsAlive) {
                     thread = threadRef.Target as Thread;
                     name = info.Value2 ?? "";
                  }
               }
               if (thread == null) {
                  Threads.Remove(threadId);
               }
            }
            return thread != null;
         }
      }
   }

   /// <summary>
   /// Serializable per-session state holding a single flag; Clone makes a shallow copy.
   /// </summary>
   [Serializable()]
   public class SessionState : ISerializable, ICloneable {
      private bool mIsSatelliteStation;

      public bool IsSatelliteStation {
         get {
            return mIsSatelliteStation;
         }

         set {
            mIsSatelliteStation = value;
         }
      }

      public SessionState() {
      }

      protected SessionState(SerializationInfo info, StreamingContext context) {
         Utility.SetObjectData(this, info, context);
      }

      public void GetObjectData(SerializationInfo info, StreamingContext context) {
         Utility.GetObjectData(this, info, context);
      }

      #region ICloneable Members

      public object Clone() {
         return this.MemberwiseClone();
      }

      #endregion
   }

   /// <summary>
   /// Groups one HostInformation per operation mode under a key; one connection may be marked as
   /// instigator, which defines the process key and triggers SessionStarting. Thread membership
   /// lives in the static Sessions registries, not in the instance.
   /// </summary>
   [Serializable()]
   public class Session : IEnumerable<HostInformation>, ISerializable {

      /// <summary>
      /// Per-instance lock. NameThreads holds it while taking Sessions.SyncRoot through
      /// GetSaveThread, and AddHost calls into Sessions while holding it.
      /// </summary>
      [NonSerialized]
      private object SyncRoot = new object();

      private string mKey;
      private SessionState mState;
      private Dictionary<ModeOfOperation, HostInformation> mConnections = new Dictionary<ModeOfOperation, HostInformation>();
      private ModeOfOperation mInstigatorKey = ModeOfOperation.Undefined;

      /// <summary>
      /// Backing delegate for Terminating, raised through FireTerminating when
      /// Sessions.DeleteSession removes this session.
      /// </summary>
      [NonSerialized]
      private EventHandler<EventArgs> mTerminating;

      public event EventHandler<EventArgs> Terminating {
         add {
            this.mTerminating += value;
         }
         remove {
            this.mTerminating -= value;
         }
      }

      internal void FireTerminating() {
         if (this.mTerminating != null) {
            this.mTerminating(this, new EventArgs());
         }
      }

      public string Key {
         get {
            return mKey;
         }

         private set {
            mKey = value;
         }
      }

      /// <summary>
      /// Created on first read, so the getter never returns null; assigning null makes the next
      /// read create a fresh state.
      /// </summary>
      public SessionState State {
         get {
            if (mState == null) {
               mState = new SessionState();
            }
            return mState;
         }
         set {
            this.mState = value;
         }
      }

      /// <summary>
      /// The instigator's machine name and process id joined by a dot, e.g. "PC1.4711"; null while
      /// there is no instigator.
      /// </summary>
      public string ProcessKey {
         get {
            if (this.Instigator != null) {
               return this.Instigator.MachineName + "." + this.Instigator.ProcessId.ToString();
            } else {
               return null;
            }
         }
      }

      public ModeOfOperation InstigatorKey {
         get {
            return this.mInstigatorKey;
         }
         set {
            mInstigatorKey = value;
         }
      }

      /// <summary>
      /// Null until InstigatorKey names a mode that also has an entry in Connections.
      /// </summary>
      public HostInformation Instigator {
         get {
            if (this.InstigatorKey != ModeOfOperation.Undefined &&
               this.Connections.ContainsKey(this.InstigatorKey)) {
               return this.Connections[this.InstigatorKey];
            }
            return null;
         }
      }

      public Dictionary<ModeOfOperation, HostInformation> Connections {
         get {
            return mConnections;
         }
      }

      public Session(string key) {
         Key = key;
      }

      protected Session(SerializationInfo info, StreamingContext context) {
         Utility.SetObjectData(this, info, context);
      }

      /// <summary>
      /// Registers under this session's key; see Sessions.RegisterThread for what happens when the
      /// thread already belongs to another session.
      /// </summary>
      public void RegisterThread(IServiceProviderBase sp, Thread thread, string name) {
         Sessions.RegisterThread(sp, thread, Key, name);
      }

      public void UnregisterThread(int id) {
         Sessions.UnregisterThread(id, this.Key);
      }

      /// <summary>
      /// True only when the registries map the thread to this exact instance.
      /// </summary>
      public bool UsesThread(int id) {
         Session session = Sessions.GetSessionByThreadId(id);
         return object.ReferenceEquals(session, this);
      }

      /// <summary>
      /// A mode already present is never replaced. The new info must pass a pattern built from the
      /// stored one: at least one workstation field and every non-empty process field must agree,
      /// or an exception with a localized message is thrown. A matching repeat returns unchanged
      /// and does not become instigator. For a new mode the connection is stored before
      /// InstigatorKey, because ProcessKey and RegisterInstigator depend on both.
      /// </summary>
      public void AddHost(ModeOfOperation opMode, HostInformation info, bool isInstigator) {
         lock (SyncRoot) {
            if (this.Connections.ContainsKey(opMode)) {
               HostPattern pattern = HostPattern.FromHostInformation(this.Connections[opMode]);
               if (!pattern.HasMatch(info)) {
                  throw new Exception(string.Format(ResourceManager.GetResourceString("strSessionHostAlreadyRegistered", opMode.ToString())));
               }
               return;
            } else {
               Connections[opMode] = info;
               if (isInstigator) {
                  this.InstigatorKey = opMode;
                  Sessions.RegisterInstigator(this);
                  Sessions.FireSessionStarting(this);
               }
               // Logs with the local host's mode, so MdApplicationContext.Host must be set.
               Trace.WriteLine(string.Format("Session: [{0}] {1}", MdApplicationContext.Host.Information.OpMode, ToString()));
            }
         }
      }

      /// <summary>
      /// Returns null for a mode with no connection instead of throwing.
      /// </summary>
      public HostInformation this[ModeOfOperation opMode] {
         get {
            if (this.Connections.ContainsKey(opMode)) {
               return this.Connections[opMode];
            } else {
               return null;
            }
         }
      }

      /// <summary>
      /// Names each live, still unnamed thread of the given service provider as "name localPort
      /// -&gt; remoteMode:remotePort", with "?" when there is no local endpoint. The null check
      /// skips threads that already have a name, since a thread's name can be set only once.
      /// Exceptions are swallowed.
      /// </summary>
      public void NameThreads(IServiceProviderBase sp) {
         List<int> list = null;
         Thread thread = null;
         string name = null;
         try {
            lock (SyncRoot) {
               if (sp != null && Sessions.ThreadsByServiceProvider.TryGetValue(sp.Key, out list)) {
                  foreach (int id in list) {
                     if (Sessions.GetSaveThread(id, out thread, out name) && thread.Name == null) {
                        thread.Name = string.Format("{0} {1} -> {2}:{3}", name, sp.LocalEndPoint != null ? sp.LocalEndPoint.Port.ToString() : "?", sp.RemoteOpMode, sp.RemoteEndPoint.Port);
                     }
                  }
               }
            }
         } catch {
         }
      }

      public override string ToString() {
         string[] hl = null;
         string pate = "?";
         if (Key.Contains(":")) {
            hl = Key.Split(':');
            if (hl.Length == 2) {
               pate = hl[1];
            }
         } else {
            pate = Key;
         }
         StringBuilder sb = new StringBuilder();
         sb.Append(string.Format("Key = {0}  ", pate));
         foreach (KeyValuePair<ModeOfOperation, HostInformation> entry in this.Connections) {
            sb.Append(" [").Append(entry.Value.ToString()).Append("]");
         }
         return sb.ToString();
      }
      #region IEnumerable<HostInformation> Members

      /// <summary>
      /// Enumerates connections in dictionary order, not sorted by mode.
      /// </summary>
      public IEnumerator<HostInformation> GetEnumerator() {
         return this.Connections.Values.GetEnumerator();
      }

      #endregion

      #region IEnumerable Members

      System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() {
         return this.GetEnumerator();
      }

      #endregion

      #region ISerializable Members
      public virtual void GetObjectData(SerializationInfo info, StreamingContext context) {
         Utility.GetObjectData(this, info, context);
      }
      #endregion ISerializable Members
   }

   /// <summary>
   /// Scope guard for a using block: construction registers the current thread with the session
   /// unless it is already registered there, and Dispose undoes only a registration this instance
   /// made.
   /// </summary>
   public class SessionThread : IDisposable {
      private int mThreadId;
      private Session mSession;

      /// <summary>
      /// mThreadId stays 0 when nothing was registered, and Dispose uses that as its signal.
      /// Unnamed threads are named before registration, in the same format as Session.NameThreads,
      /// or with the plain name when there is no service provider.
      /// </summary>
      public SessionThread(IServiceProviderBase sp, Session session, string name) {
         mSession = session;
         int thread = System.Threading.Thread.CurrentThread.ManagedThreadId;
         if (mSession != null && !mSession.UsesThread(thread)) {
            mThreadId = thread;
            if (System.Threading.Thread.CurrentThread.Name == null) {
               if (sp != null) {
                  System.Threading.Thread.CurrentThread.Name = string.Format("{0} {1} -> {2}:{3}", name, sp.LocalEndPoint != null ? sp.LocalEndPoint.Port.ToString() : "?", sp.RemoteOpMode, sp.RemoteEndPoint.Port);
               } else {
                  System.Threading.Thread.CurrentThread.Name = name;
               }
            }
            // Registering may delete another session that held this thread; see
            // Sessions.RegisterThread.
            mSession.RegisterThread(sp, System.Threading.Thread.CurrentThread, name);
         }
      }

      #region IDisposable Members

      /// <summary>
      /// Unregisters by the stored id rather than the current thread; a second call finds no
      /// mapping for this key and does nothing.
      /// </summary>
      public void Dispose() {
         if (mSession != null && mThreadId != 0) {
            mSession.UnregisterThread(mThreadId);
         }
      }

      #endregion

   }
}
