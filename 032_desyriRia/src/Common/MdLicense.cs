/*
 * Models product licenses with a validity period, per-host seat counting and client registration,
 * and works out which licenses and options can be used. MdLicense holds one license's limits and
 * its runtime usage. CollectOptions walks option dependencies recursively: it reserves a seat on
 * each license it reaches through ReserveClient and IncreaseCount, gathers options and records
 * expiry warnings, and Release later gives the seat back. MdLicenseState validates a whole
 * MdLicenses collection at most once per server day and caches lookup tables, which CollectOptions
 * consults through IsUseable. MdCheckState is the visited set for the validation, the option walk
 * and TopSort, which orders raw license keys so each key follows the keys it depends on.
 */
using System;
using System.Runtime.Serialization;
using System.Collections.Generic;
using System.Text;

namespace de.syriRia.Common
{
    /// <summary>
    /// Repräsentiert eine Lizenz zur Verwendung von syriRia.
    /// </summary>
    [Serializable]
    public class MdLicense : ISerializable
    {
        /// <summary>
        /// Die Angabe des Datum, bis wann die Lizenz gültig ist, ist optional.
        /// Wird kein Datum angegeben, dann funktioniert die Lizenz unbegrenzt.
        /// </summary>
        public static readonly DateTime MaxValidDay = new DateTime(2100, 12, 31);
        /// <summary>
        /// In den (als Unicode-Strings) verschlüsselten Lizenzschlüsseln eines CD-Kits
        /// steht auch das ausgewählte älteste Datum (in Ticks), bis wann die
        /// entsprechende Lizenz gültig ist. Da also dieses Datum fix in den verschlüsselten
        /// Schlüsseln codiert ist, ist das Datum in der Vergangenheit fix.
        /// Dieses Minimum-Datum, bis wann eine Lizenz gültig ist, wird im Programm zur
        /// Ermittlung des gültigen Lizenz-Stands herangezogen.
        /// </summary>
        public static readonly DateTime MinValidDay = new DateTime(2008, 1, 1);

        /// <summary>
        /// Liefert das serverseitige Heute
        /// </summary>
        public static DateTime Today
        {
            // Subtracting TimeOfDay leaves midnight of the current server day. Every day
            // comparison in this file works on whole days: IsValid, the expiry warning and the
            // daily revalidation in MdLicenseState.
            get
            {
                DateTime now = MdApplicationContext.ServerDateTime;
                return now - now.TimeOfDay;
            }
        }

        public const int RestrictionPeriod = 14;

        /// <summary>
        /// Anzahl der Tage vor Ablauf, ab denen vor dem Ablauf gewarnt wird
        /// </summary>
        public const int ExpirationWarningThreshold = 7;

        /// <summary>
        /// Liefert den Gültigkeitszeitraum in Tagen
        /// </summary>
        public const int DemoDuration = 30;

        /// <summary>
        /// The identity of a license. The constructor sets it to a new Guid, and Equals,
        /// GetHashCode and UpdateRuntimeInfo use it. Two licenses with the same module and dates
        /// are therefore still distinct dictionary keys in MdLicenseState and MdCheckState.
        /// </summary>
        private Guid mInternalKey = Guid.Empty;
        /// <summary>
        /// 
        /// </summary>
        public Guid InternalKey
        {
            get { return mInternalKey; }
            private set { mInternalKey = value; }
        }

        List<string> mAffectedKeys = new List<string>();

        /// <summary>
        /// 
        /// </summary>
        public string Name
        {
            // Name comes from the module's license root. It is null when the module code is
            // unknown or the module has no root; MdLicenseState then skips the license's own
            // validity check and judges only its options.
            get
            {
                if (Module != null && Module.LicenseRoot != null)
                {
                    return Module.LicenseRoot.Name;
                }
                return null;
            }
        }

        /// <summary>
        /// 
        /// </summary>
        public string DisplayName
        {
            get
            {
                // Like Name, ShortDisplayName and Client, this returns null when mModuleKey
                // matches no known module.
                if (Module != null)
                {
                    return Module.DisplayName;
                }
                return null;
            }
        }

        public string ShortDisplayName
        {
            get
            {
                if (Module != null)
                {
                    return Module.ShortDisplayName;
                }
                return null;
            }
        }

        public string Client
        {
            get
            {
                if (Module != null)
                {
                    return Module.Client;
                }
                return null;
            }
        }

        public bool AffectsClient(string client)
        {
            // A null client name matches any client. Without a resolved module no client is
            // affected, so ReserveClient, IncreaseCount and DecreaseCount then neither count nor
            // reserve anything.
            return Module != null && (client == null || Module.AffectsClient(client));
        }

        /// <summary>
        /// 
        /// </summary>
        public MdLicenseType Type
        {
            // Without a module the type falls back to MdLicenseType.Default. That value then
            // decides AllowsConnection, IsMainLicense, IsBound, IsStrictlyBound and the System
            // check in CheckExpiration.
            get
            {
                if (Module != null)
                {
                    return Module.Type;
                }
                return MdLicenseType.Default;
            }
        }

        /// <summary>
        /// 
        /// </summary>
        public bool IsActivated
        {
            // Activation is tracked only by whether ActivationDay holds a value, not by which day
            // it is.
            get { return mActivationDay != null; }
        }

        /// <summary>
        /// 
        /// </summary>
        private int mMaxCount = 0;
        /// <summary>
        /// 
        /// </summary>
        public int MaxCount
        {
            get { return mMaxCount; }
            set { mMaxCount = value; }
        }

        /// <summary>
        /// 
        /// </summary>
        public int DerivedMaxCount
        {
            get 
            {
                // A negative MaxCount means unlimited and becomes int.MaxValue, so the Count <
                // DerivedMaxCount checks practically never block. Zero stays zero. Example:
                // MaxCount -1 gives int.MaxValue; MaxCount 5 gives 5.
                if (MaxCount >= 0)
                {
                    return MaxCount;
                }
                else
                {
                    return int.MaxValue;
                }
            }
        }
        
        /// <summary>
        /// 
        /// </summary>
        private DateTime mCreationDay;
        /// <summary>
        /// 
        /// </summary>
        public DateTime CreationDay
        {
            get { return mCreationDay; }
            set { mCreationDay = value; }
        }


        /// <summary>
        /// 
        /// </summary>
        private DateTime? mActivationDay;
        /// <summary>
        /// 
        /// </summary>
        public DateTime? ActivationDay
        {
            get { return mActivationDay; }
            set { mActivationDay = value; }
        }


        /// <summary>
        /// 
        /// </summary>
        private DateTime? mLastValidDay = null;
        /// <summary>
        /// 
        /// </summary>
        public DateTime? LastValidDay
        {
            get { return mLastValidDay; }
            set { mLastValidDay = value; }
        }

        /// <summary>
        /// Created on first access, so RegisteredClients never returns null. Entries compare
        /// through MdLicenseAccessKey.Equals, which means by host name and client name.
        /// </summary>
        private List<MdLicenseAccessKey> mRegisteredClients = null;
        /// <summary>
        /// 
        /// </summary>
        public List<MdLicenseAccessKey> RegisteredClients
        {
            get
            {
                if (mRegisteredClients == null)
                {
                    mRegisteredClients = new List<MdLicenseAccessKey>();
                }
                return mRegisteredClients;
            }
        }

        private MdLicenses mLicenses = null;
        /// <summary>
        /// 
        /// </summary>
        public MdLicenses Licenses
        {
            get { return mLicenses; }
            set { mLicenses = value; }
        }

        /// <summary>
        /// 
        /// </summary>
        public bool IsValid
        {
            // Both sides are midnights, so the license is valid through its whole last valid day.
            // A null LastValidDay falls back to MaxValidDay. Example: a last valid day equal to
            // Today gives true; one day before Today gives false.
            get { return (Today <= (LastValidDay ?? MaxValidDay)); }
        }

        /// <summary>
        /// 
        /// </summary>
        public bool AllowsConnection
        {
            // Connection licenses: once one has been reserved in a CollectOptions walk,
            // hasConnecton is true for the nested calls, and further connection licenses reached
            // there are not counted again (see ReserveClient).
            get { return Type.Matches(MdLicenseCategory.Connection); }
        }

        /// <summary>
        /// 
        /// </summary>
        public bool IsMainLicense
        {
            get { return Type.IsCounting; }
        }

        /// <summary>
        /// 
        /// </summary>
        public bool IsBound
        {
            // Bound licenses give seats only to registered clients or to keys already in use.
            // ReserveClient refuses strictly bound ones even when no client is registered, and
            // RegisterClient refuses new strictly bound registrations once the seats are full.
            get { return Type.Matches(MdLicenseCategory.Bound); }
        }

        /// <summary>
        /// 
        /// </summary>
        public bool IsStrictlyBound
        {
            get { return Type.Matches(MdLicenseCategory.Bound | MdLicenseCategory.StrictlyBound); }
        }

        /// <summary>
        /// 
        /// </summary>
        public int Count
        {
            // The number of distinct access keys holding a seat. IncreaseCount and DecreaseCount
            // change it, and UpdateRuntimeInfo copies it from another instance; other processes on
            // the same key do not add to it.
            get { return mCount; }
            private set { mCount = value; }
        }

        [NonSerialized]
        private int mCount = 0;

        [NonSerialized]
        private ListCatalog<MdLicenseAccessKey, HostInformation> mUsedClients = null;
        /// <summary>
        /// A catalog from access key to the host entries that hold a seat under that key, one entry
        /// per reserving process. Count counts the keys, not the entries.
        /// </summary>
        internal ListCatalog<MdLicenseAccessKey, HostInformation> UsedClients
        {
            get 
            {
                if (mUsedClients == null)
                {
                    mUsedClients = new ListCatalog<MdLicenseAccessKey, HostInformation>(true);
                    // Two host entries under one key count as the same when machine name followed
                    // by process id gives the same string. This lets Contains and Remove in
                    // DecreaseCount find the entry of the exact process that reserved the seat.
                    mUsedClients.ItemEquals = delegate(HostInformation a, HostInformation b)
                    {
                        return a.MachineName + a.ProcessId.ToString() == b.MachineName + b.ProcessId.ToString();
                    };
                }
                return mUsedClients; 
            }
            private set { mUsedClients = value; }
        }

        [NonSerialized]
        MdModule mModule = null;

        /// <summary>
        /// Only the module code is stored. The MdModule object is looked up from this code by the
        /// Module property.
        /// </summary>
        private short mModuleKey = 0;
        /// <summary>
        /// 
        /// </summary>
        public MdModule Module
        {
            get 
            {
                if (mModule == null)
                {
                    // While the lookup fails, Module stays null and is tried again on the next
                    // access. Most derived properties then return null or defaults.
                    if (KnownModules.ModulesByCode.ContainsKey(mModuleKey))
                    {
                        mModule = KnownModules.ModulesByCode[mModuleKey];
                    } 
                }
                return mModule; 
            }
        }

        /// <summary>
        /// 
        /// </summary>
        [NonSerialized]
        private MdOptions mOptions = null;
        /// <summary>
        /// 
        /// </summary>
        public MdOptions Options
        {
            get
            {
                if (mOptions == null)
                {
                    // Built once from the module resolved at first access. Enumerating it yields
                    // the MdOptionDependency entries walked by CollectOptions and
                    // MdLicenseState.CheckLicense.
                    mOptions = new MdOptions(Module);
                }
                return mOptions;
            }
        }

        /// <summary>
        /// 
        /// </summary>
        public List<string> AffectedKeys
        {
            get { return mAffectedKeys; }
        }

        /// <summary>
        /// Erstellt neue Lizenz
        /// </summary>
        /// <param name="module">Modul-Code</param>
        /// <param name="count">Anzahl</param>
        /// <param name="duration">Gültigk</param>
        /// <param name="creation">akt. Datum (Tage)</param>
        /// <returns></returns>
        public static MdLicense Create(short module, int count, int duration, DateTime creation)
        {
            // The end date is Today plus duration plus one day. Example: duration 30 gives a last
            // valid day 31 days after Today, and IsValid stays true through that day. The creation
            // value is stored unchanged and matters only when CompareByDates orders licenses.
            DateTime finalDate = Today + new TimeSpan(duration + 1, 0, 0, 0);
            return Create(module, count, finalDate, creation);
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="module">Modul-Code</param>
        /// <param name="count">Anzahl</param>
        /// <param name="finalDate">Datum der Gültigkeit</param>
        /// <param name="creation">akt. Datum (Tage)</param>
        /// <returns></returns>
        public static MdLicense Create(short module, int count, DateTime? finalDate, DateTime creation)
        {
            // A null finalDate makes the license unlimited, because IsValid then compares against
            // MaxValidDay.
            return new MdLicense(module, count, finalDate, creation);
        }

        private MdLicense(short moduleCode, int count, DateTime? finalDate, DateTime creation)
        {
            this.mModuleKey = moduleCode;
            // Each license gets a fresh identity, so equal arguments still produce licenses that
            // are not Equal.
            InternalKey = Guid.NewGuid();
            MaxCount = count;
            LastValidDay = finalDate;
            CreationDay = creation;
        }

        /// <summary>
        /// Setzt das berechnete Modul
        /// </summary>
        /// <param name="moduleCode"></param>
        internal void SetModule(short moduleCode)
        {
            this.mModuleKey = moduleCode;
        }

        
        private void CheckExpiration(Dictionary<string, DateTime> expiring)
        {
            // System licenses never produce an expiry warning.
            if (!Type.Matches(MdLicenseCategory.System))
            {
                // LastValidDay must hold a value here, since .Value throws
                // InvalidOperationException on null. The warning fires when the last valid day is
                // at most ExpirationWarningThreshold days away: with 7, a last valid day 5 days
                // after Today is added and one 10 days after is not. The first license with a
                // given display name wins.
                if ((Today.AddDays(MdLicense.ExpirationWarningThreshold) >= LastValidDay.Value) && !expiring.ContainsKey(Module.DisplayName))
                {
                    expiring.Add(Module.DisplayName, LastValidDay.Value);
                }
            }
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="host"></param>
        /// <param name="state"></param>
        /// <param name="options"></param>
        /// <param name="expiring"></param>
        /// <param name="hasConnecton"></param>
        /// <returns></returns>
        public bool CollectOptions(HostInformation host, MdCheckState<MdLicense, bool?> state, List<MdOption> options, Dictionary<string, DateTime> expiring, bool hasConnecton)
        {
            // Starting at true means that a license skipped by the condition below still reports
            // true and is still checked for expiry. That applies when it is not usable, concerns
            // another client, or was already checked in this state.
            bool isValid = true;
            string clientName = null;

            if (host != null)
            {
                clientName = host.ClientName;
            }
            // The shared state object marks licenses already visited in this walk. This stops
            // repeated seat reservations and endless recursion when option dependencies form a
            // cycle.
            if (Licenses.State.IsUseable(this) && AffectsClient(clientName) && !state.IsChecked(this))
            {
                // Reserves a seat for the host. It fails when a bound license does not accept the
                // client or a counted license has no seat left.
                isValid = ReserveClient(host, hasConnecton);
                if (AllowsConnection && isValid)
                {
                    // hasConnecton is a by-value parameter, so setting it here affects only the
                    // recursive calls below, not the caller's later siblings.
                    hasConnecton = true;
                }
                if (isValid)
                {
                    foreach (MdOptionDependency optionDependency in Options)
                    {
                        if (optionDependency.LicenseRoots.Length > 0)
                        {
                            // Looks up the license that supplies one of the option's roots; the
                            // dependency walk continues into that license.
                            MdLicense dependLicense = Licenses.FindLicense(optionDependency.LicenseRoots);
                            if (dependLicense != null)
                            {
                                if (dependLicense.IsValid)
                                {
                                    // The recursion shares host, state, options and expiring, so
                                    // the dependency reserves its own seat and adds its options to
                                    // the same list.
                                    if (dependLicense.CollectOptions(host, state, options, expiring, hasConnecton))
                                    {
                                        isValid = true;
                                    }
                                }
                            }
                            else
                            {
                                isValid = true;
                            }
                        }
                        // Each option appears in the shared list only once, however many licenses
                        // lead to it.
                        if (isValid && !options.Contains(optionDependency.Option))
                        {
                            options.Add(optionDependency.Option);
                        }
                    }
                }
                // Marked even when the reservation failed, so this license is not tried again
                // within the same walk.
                state.SetChecked(this);
            }
            if (isValid)
            {
                CheckExpiration(expiring);
            }
            
            return isValid;
        }

        public void Release(HostInformation host)
        {
            // Gives back the seat taken in ReserveClient. Registrations in RegisteredClients stay
            // untouched.
            ReleaseClient(host);
        }

        internal void UpdateRuntimeInfo(MdLicense license)
        {
            // Takes Count and the used-clients catalog, the runtime usage fields marked
            // NonSerialized, from the instance with the same InternalKey. A license with a
            // different key leaves this instance unchanged.
            if (InternalKey == license.InternalKey)
            {
                this.Count = license.mCount;
                this.UsedClients = license.mUsedClients;
            }
        }

        internal bool CheckCount(MdLicenseAccessKey accesskey)
        {
            // A seat is free when fewer keys hold one than the limit allows. A key that already
            // holds a seat passes even at the limit. Example: MaxCount 2 with Count 2 rejects a
            // new key but accepts one already in UsedClients.
            if (Count < DerivedMaxCount)
            {
                return true;
            }
            if (UsedClients.ContainsKey(accesskey))
            {
                return true;
            }
            return false;
        }

        internal bool UsedByClient(MdLicenseAccessKey accesskey)
        {
            // True only when the key's client is covered by this license and the key currently
            // holds a seat.
            bool affects = AffectsClient(accesskey.ClientName);
            bool usedBy = UsedClients.ContainsKey(accesskey);
            return affects && usedBy;
        }

        internal bool RegisteredForClient(MdLicenseAccessKey accesskey)
        {
            return AffectsClient(accesskey.ClientName) && RegisteredClients.Contains(accesskey);
        }

        internal bool IncreaseCount(HostInformation host)
        {
            bool result = false;
            // Licenses with MaxCount zero or negative are not tracked, so this returns false for
            // them. Example with MaxCount 2: a first process on host H makes Count 1; a second
            // process on H uses the same key, adds an entry and leaves Count at 1; host K makes
            // Count 2; host L is refused.
            if (TrackClients && AffectsClient(host.ClientName))
            {
                MdLicenseAccessKey accesskey = new MdLicenseAccessKey(host);
                if (UsedClients.ContainsKey(accesskey))
                {
                    UsedClients.Add(accesskey, host);
                    result = true;
                }
                else if(Count < DerivedMaxCount)
                {
                    Count++;
                    UsedClients.Add(accesskey, host);
                    result = true;
                }
            }
            return result;
        }

        internal void DecreaseCount(HostInformation host)
        {
            MdLicenseAccessKey accesskey = new MdLicenseAccessKey(host);
            // Contains checks the exact host entry through ItemEquals, so a process that never
            // reserved a seat cannot release another process's seat.
            if (TrackClients && AffectsClient(host.ClientName) && UsedClients.Contains(accesskey, host))
            {
                UsedClients.Remove(accesskey, host);
                // Laufen auf dem Klienten noch weitere Instanzen,
                // bleibt das Count unverändert
                if (!UsedClients.ContainsKey(accesskey))
                {
                    Count--;
                }
            }
        }

        private bool TrackClients
        {
            // Only a positive MaxCount switches counting on. An unlimited license with a negative
            // count, and one with zero, both skip reservation and keep Count at 0.
            get { return MaxCount > 0; }
        }

        public bool RegisterClient(MdLicenseAccessKey accesskey)
        {
            // Computed before the registration check. A key that is already registered passes even
            // when a strictly bound license is full; only new keys are refused.
            bool reservate = IsStrictlyBound && !(Count < DerivedMaxCount);
            if (!RegisteredClients.Contains(accesskey))
            {
                if (reservate)
                {
                    // Refusing a new registration throws instead of returning false, so callers
                    // must be ready for LicenseException.
                    throw LicenseException.CannotRegisterMoreClients(accesskey.ToString(), DisplayName, MaxCount);
                }

                RegisteredClients.Add(accesskey);
            }
            // The method either throws or returns true.
            return true;
        }

        public void UnregisterClient(MdLicenseAccessKey accesskey)
        {
            if (RegisteredClients.Contains(accesskey))
            {
                // A key that currently holds a seat cannot be unregistered; its seats must be
                // released first.
                if (UsedClients != null && UsedClients.ContainsKey(accesskey))
                {
                    throw LicenseException.CannotUnregisterUsedClient(accesskey.ToString(), DisplayName);
                }
                RegisteredClients.Remove(accesskey);
            }
        }

        public void ClearClientRegistrations()
        {
            // Unlike UnregisterClient, this removes all registrations without looking at
            // UsedClients.
            RegisteredClients.Clear();
        }

        private bool ReserveClient(HostInformation host, bool hasConnecton)
        {
            bool result = true;
            string clientName = null;
            // A null host reserves nothing, and the method returns true.
            if (host != null)
            {
                clientName = host.ClientName;

                if (TrackClients && AffectsClient(clientName))
                {
                    MdLicenseAccessKey accesskey = new MdLicenseAccessKey(host);

                    if (IsBound && AffectsClient(accesskey.ClientName))
                    {
                        // A bound license with no registered clients refuses the host only when it
                        // is strictly bound. Once some clients are registered, a host must be
                        // registered or already hold a seat under its key.
                        if (RegisteredClients.Count == 0)
                        {
                            if (IsStrictlyBound)
                            {
                                result = false;
                            }
                        }
                        else if (!UsedClients.ContainsKey(accesskey) && !RegisteredClients.Contains(accesskey))
                        {
                            result = false;
                        }
                    }
                    // A connection license reached while the walk already holds a connection is
                    // accepted without taking a seat.
                    if (result && TrackClients && !(AllowsConnection && hasConnecton))
                    {
                        // Returns false when no seat is left for a new key, which makes
                        // CollectOptions skip this license's options.
                        result = IncreaseCount(host);
                    }
                }
            }
            return result;
        }

        private void ReleaseClient(HostInformation host)
        {
            // DecreaseCount repeats these checks and also requires the exact host entry to be
            // present, so releasing twice does not lower Count twice.
            if (TrackClients && AffectsClient(host.ClientName))
            {
                DecreaseCount(host);
            }
        }

        /// <summary>
        /// Orders license keys so that each key comes after the keys it depends on, or, within one
        /// root or module, after newer keys with later creation. Example: keys [A, B] where A
        /// depends on B give the edge A→B; visiting A recurses into B and appends B, then A is
        /// appended, so the result is [B, A].
        /// </summary>
        public static List<string> TopSort(string identkey, List<string> licenseKeys)
        {
            // 1) Decode all
            List<string> topSortedKeys = new List<string>();
            Dictionary<string, MdLicense> licenses = new Dictionary<string, MdLicense>();

            ListCatalog<string, string> depends = GetDependencies(identkey, licenseKeys);

            MdCheckState<string, bool> visited = new MdCheckState<string, bool>();

            // 4) perform recursive topological sort of the graph, store results in the (initially empty)
            // list L
            // 5) for each node v in V do:
            foreach (var key in licenseKeys)
            {
                // Keys already appended by an earlier recursion are skipped, so each key appears
                // exactly once.
                if (!visited.IsChecked(key))
                {
                    // The recursion appends all keys reachable from this key before the key itself
                    // is appended next.
                    TopSort(key, visited, depends, topSortedKeys);
                    topSortedKeys.Add(key);
                }
            }

            return topSortedKeys;
        }

        /// <summary>
        /// The key is marked before its neighbours are visited, so a cycle in the graph ends the
        /// recursion instead of looping. Each neighbour is appended after its own neighbours;
        /// appending the key itself is left to the caller.
        /// </summary>
        private static void TopSort(string key, MdCheckState<string, bool> visited, ListCatalog<string, string> depends, List<string> result)
        {
            // (a) color v grey
            visited.SetChecked(key);
            // b) for each neighbor w of v do:
            List<string> neighbours = depends[key];
            // A null neighbour list means the key has no outgoing edge and is skipped.
            if (neighbours != null)
            {
                foreach (string neighbour in neighbours)
                {
                    // b2) if w is white, recurse on it
                    if (!visited.IsChecked(neighbour))
                    {
                        TopSort(neighbour, visited, depends, result);
                        result.Add(neighbour);
                    }
                }
            }
            // do nothing if w is black
        }

        /// <summary>
        /// Builds the dependency graph from every pair of keys. Each key is decoded once through
        /// MdLicenseKey.Validate with identkey and cached in licenses, so n keys cost n decodes and
        /// n·(n−1)/2 comparisons.
        /// </summary>
        private static ListCatalog<string, string> GetDependencies(string identkey, List<string> licenseKeys)
        {
            Dictionary<string, MdLicense> licenses = new Dictionary<string, MdLicense>();
            MdLicense licenseLeft = null, licenseRight = null;
            // 2) build graph G(V,E) where V is all the products and E is all dependencies. Let there
            // be an edge (u,v) if v depends on u

            //
            // 2 for loops to test every element in pairs of two.
            //
            ListCatalog<string, string> depends = new ListCatalog<string, string>();
            // With fewer than two keys there are no pairs, and the catalog stays empty.
            if (licenseKeys.Count > 1)
            {
                for (int i = 0; i < licenseKeys.Count - 1; i++)
                {
                    if (licenses.ContainsKey(licenseKeys[i]))
                    {
                        licenseLeft = licenses[licenseKeys[i]];
                    }
                    else
                    {
                        licenseLeft = MdLicenseKey.Validate(licenseKeys[i], identkey);
                        licenses[licenseKeys[i]] = licenseLeft;
                    }

                    for (int j = i + 1; j < licenseKeys.Count; j++)
                    {
                        if (licenses.ContainsKey(licenseKeys[j]))
                        {
                            licenseRight = licenses[licenseKeys[j]];
                        }
                        else
                        {
                            licenseRight = MdLicenseKey.Validate(licenseKeys[j], identkey);
                            licenses[licenseKeys[j]] = licenseRight;
                        }
                        // Compare -1 means the left key must come after the right one, 1 means the
                        // reverse, and 0 adds no edge, which leaves the keys' relative order to
                        // the input order.
                        switch (Compare(licenseLeft, licenseRight))
                        {
                            case -1:
                                depends.Add(licenseKeys[i], licenseKeys[j]);
                                break;
                            case 1:
                                depends.Add(licenseKeys[j], licenseKeys[i]);
                                break;
                        }
                    }
                }
            }
            return depends;
        }
        /// <summary>
        /// 
        /// </summary>
        /// <param name="license"></param>
        /// <returns></returns>
        public bool DependsOn(MdLicense license)
        {
            // True when any option dependency of this license's module names the other license's
            // root. A license whose module has no root is never depended on. The other license's
            // Module must be resolved.
            if (license.Module.LicenseRoot != null)
            {
                foreach (MdOptionDependency depend in Module)
                {
                    foreach (MdLicenseRoot root in depend.LicenseRoots)
                    {
                        if (root != null && root == license.Module.LicenseRoot)
                        {
                            return true;
                        }
                    }
                }
            }
            return false;
        }


        private static int CompareByDates(MdLicense left, MdLicense right)
        {
            int result = 0;
            // Creation decides first; later creation compares greater. With equal creation days,
            // last valid days decide only when both are set, otherwise the two count as equal.
            // Example: equal creation, left ends after 10 days, right after 20 gives a negative
            // result.
            int cmpCreation = DateTime.Compare(left.CreationDay, right.CreationDay);
            if (cmpCreation == 0)
            {
                if (left.LastValidDay != null && right.LastValidDay != null)
                {
                    result = DateTime.Compare((DateTime)left.LastValidDay, (DateTime)right.LastValidDay);
                }
                else
                {
                    result = 0;
                }
            }
            else
            {
                result = cmpCreation;
            }
            return result;
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="left"></param>
        /// <param name="right"></param>
        /// <returns></returns>
        public static int Compare(MdLicense left, MdLicense right)
        {
            // Explicit dependencies win over dates. Licenses of the same root, or rootless
            // licenses of the same module code, are ordered by CompareByDates. Different roots, or
            // one license with a root and one without, compare as 0.
            int result = 0;
            if (left.DependsOn(right))
            {
                result = -1;
            }
            else if(right.DependsOn(left))
            {
                result = 1;
            }
            else if (left.Module.LicenseRoot != null && right.Module.LicenseRoot != null)
            {
                if (left.Module.LicenseRoot == right.Module.LicenseRoot)
                {
                    result = CompareByDates(left, right);
                }
                else
                {
                    result = 0;
                }
            }
            else if (left.Module.LicenseRoot == null && right.Module.LicenseRoot == null)
            {
                if (left.Module.Code == right.Module.Code)
                {
                    result = CompareByDates(left, right);
                }
            }
            else
            {
                result = 0;
            }   
            return result;
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public override bool Equals(object obj)
        {
            // Equality rests only on InternalKey, so a deserialized or copied license equals the
            // instance it came from as long as the Guid is kept.
            return obj is MdLicense && obj != null && (obj as MdLicense).InternalKey == InternalKey;
        }

        /// <summary>
        /// 
        /// </summary>
        /// <returns></returns>
        public override int GetHashCode()
        {
            return InternalKey.GetHashCode();
        }

        /// <summary>
        /// 
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // A missing last valid day is printed as the word Null, and Count is shown against
            // MaxCount, not DerivedMaxCount.
            string finalTime = LastValidDay.HasValue ? ((DateTime)LastValidDay).ToShortDateString() : "Null";
            StringBuilder builder = new StringBuilder();
            builder.Append("Title=").Append(DisplayName).Append(", Name=").Append(Name).Append(")");
            builder.Append(", Count=").Append(Count).Append("/").Append(MaxCount);
            builder.Append(", Until=").Append(finalTime);
            return builder.ToString();
        }

        /// <summary>
        /// Constructor für das Deserialisieren
        /// </summary>
        /// <param name="info"></param>
        /// <param name="context"></param>
        public MdLicense(SerializationInfo info, StreamingContext context)
        {
            // Restoring fields is left to Utility.SetObjectData, matching Utility.GetObjectData in
            // GetObjectData below.
            Utility.SetObjectData(this, info, context);
        }

        /// <summary>
        /// Objekt in SerializationInfo für das Serialisieren speichern
        /// </summary>
        /// <param name="info"></param>
        /// <param name="context"></param>
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            Utility.GetObjectData(this, info, context);
        }
    }

    /// <summary>
    /// 
    /// </summary>
    [Serializable]
    public class MdLicenseAccessKey
    {
        private string mHostName;
        /// <summary>
        /// 
        /// </summary>
        public string HostName
        {
            get { return mHostName; }
            set { mHostName = value; }
        }

        private string mClientName;
        /// <summary>
        /// 
        /// </summary>
        public string ClientName
        {
            get { return mClientName; }
            set { mClientName = value; }
        }

        private string mSatelliteIPAddress;
        /// <summary>
        /// 
        /// </summary>
        public string SatelliteIPAddress
        {
            get { return mSatelliteIPAddress; }
            set { mSatelliteIPAddress = value; }
        }

        /// <summary>
        /// 
        /// </summary>
        public MdLicenseAccessKey()
        {}
        /// <summary>
        /// 
        /// </summary>
        /// <param name="info"></param>
        public MdLicenseAccessKey(HostInformation info) 
            : this(info, null)
        {}

        /// <summary>
        /// 
        /// </summary>
        /// <param name="info"></param>
        public MdLicenseAccessKey(HostInformation info, string satelliteIPAddress)
        {
            // In a terminal-server session the session's host name is used instead of the machine
            // name. Sessions on one server thus get separate keys, and each takes its own seat.
            this.mHostName = info.IsTSSession ? info.TSSessionHostName : info.MachineName;
            this.mClientName = info.ClientName;
            this.mSatelliteIPAddress = satelliteIPAddress;
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="hostName"></param>
        public MdLicenseAccessKey(string hostName, string satelliteIPAddress)
        {
            this.mHostName = hostName;
            // Keys built from a host name alone get a fixed client name, so they match only
            // licenses whose AffectsClient accepts that name.
            this.mClientName = "syriRia";
            this.mSatelliteIPAddress = satelliteIPAddress;
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="hostName"></param>
        public MdLicenseAccessKey(string hostName)
            : this(hostName, null)
        {}

        /// <summary>
        /// 
        /// </summary>
        public string Key
        {
            // The identity is host name and client name. The satellite IP address does not take
            // part in Key, Equals or GetHashCode.
            get { return HostName + ":" + ClientName; }
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public override bool Equals(object obj)
        {
            return obj is MdLicenseAccessKey && ((MdLicenseAccessKey)obj).Key == Key;
        }

        /// <summary>
        /// 
        /// </summary>
        /// <returns></returns>
        public override int GetHashCode()
        {
            return Key.GetHashCode();
        }

        /// <summary>
        /// 
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            return Key;
        }
    }

    /// <summary>
    /// 
    /// </summary>
    /// <typeparam name="T"></typeparam>
    /// <typeparam name="V"></typeparam>
    public class MdCheckState<T, V>
        where T : class
    {
        /// <summary>
        /// Tracks visited items by presence. The stored value is an optional result, read back with
        /// GetState.
        /// </summary>
        private Dictionary<T, V> mChecked = new Dictionary<T, V>();
        /// <summary>
        /// 
        /// </summary>
        public void ClearChecks()
        {
            mChecked = new Dictionary<T, V>();
        }
        /// <summary>
        /// 
        /// </summary>
        /// <param name="license"></param>
        public void SetChecked(T license)
        {
            // Stores default(V), for bool that is false. IsChecked then returns true even though
            // GetState returns false.
            mChecked[license] = default(V);
        }
        /// <summary>
        /// 
        /// </summary>
        /// <param name="license"></param>
        /// <param name="value"></param>
        public void SetChecked(T license, V value)
        {
            mChecked[license] = value;
        }
        /// <summary>
        /// 
        /// </summary>
        /// <param name="license"></param>
        /// <returns></returns>
        public bool IsChecked(T license)
        {
            return mChecked.ContainsKey(license);
        }
        /// <summary>
        /// 
        /// </summary>
        /// <param name="license"></param>
        /// <returns></returns>
        public V GetState(T license)
        {
            if (mChecked.ContainsKey(license))
            {
                return mChecked[license];
            }
            // Unchecked items yield default(V), which looks the same as an item checked with that
            // value; use IsChecked to tell them apart.
            return default(V);
        }
    }

    /// <summary>
    /// 
    /// </summary>
    public class MdLicenseState
    {
        private bool mIsValidating = false;
        /// <summary>
        /// Starts invalidated, so the first access to any cached table runs CheckLicenses.
        /// </summary>
        private bool mIsInvalidated = true;
        private DateTime mValidationDay = DateTime.MinValue;
        private MdLicenses mLicenses = null;

        private Dictionary<MdLicense, bool> mUseableLicenses = null;
        private MdCheckState<MdLicense, bool> mCheckState = new MdCheckState<MdLicense, bool>();
        private Dictionary<short, MdLicense> mModuleLicenses = null;
        private Dictionary<string, MdLicense> mUseableModuleLicenses = null;
        private Dictionary<string, MdLicense> mUseableMainLicenses = null;

        private DateTime ValidationDay
        {
            get { return mValidationDay; }
            // Stored without time of day, so it compares directly with MdLicense.Today.
            set { mValidationDay = value - value.TimeOfDay; }
        }

        private bool IsInvalidated
        {
            // The state also counts as invalidated once the server day has moved past the last
            // validation day, so the tables are rebuilt at most once per day unless Invalidate is
            // called.
            get { return ValidationDay < MdLicense.Today || mIsInvalidated; }
            set { mIsInvalidated = value; }
        }

        private bool IsValidating
        {
            get { return mIsValidating; }
            set { mIsValidating = value; }
        }

        private MdLicenses Licenses
        {
            get { return mLicenses; }
            set { mLicenses = value; }
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="licenses"></param>
        public MdLicenseState(MdLicenses licenses)
        {
            this.Licenses = licenses;
        }

        public Dictionary<string, MdLicense> MainLicenses
        {
            // The cached tables are rebuilt on demand. During CheckLicenses, IsInvalidated is
            // still true, so getters reached from CheckLicenseRoot or AddToUseableMainLicenses
            // call CheckLicenses again. The IsValidating guard makes that inner call return at
            // once, and the getter hands back the table that Reset has just created.
            get { if (mMainLicenses == null || IsInvalidated){CheckLicenses();} return mMainLicenses; }
        }

        public Dictionary<short, MdLicense> ModuleLicenses
        {
            get { if (mModuleLicenses == null || IsInvalidated) { CheckLicenses(); } return mModuleLicenses; }
        }

        public Dictionary<MdLicense, bool> UseableLicenses
        {
            get { if (mUseableLicenses == null || IsInvalidated) { CheckLicenses(); } return mUseableLicenses; }
        }

        public Dictionary<string, MdLicense> UseableMainLicenses
        {
            get { if (mUseableMainLicenses == null || IsInvalidated) { CheckLicenses(); } return mUseableMainLicenses; }
        }

        public bool IsUseable(MdLicense license)
        {
            // May trigger a full revalidation through UseableLicenses. Membership is by license
            // identity, that is by InternalKey.
            return UseableLicenses.ContainsKey(license);
        }

        public bool IsUsableMainLicense(string licenseName)
        {
            return UseableMainLicenses.ContainsKey(licenseName);
        }

        private Dictionary<string, MdLicense> mMainLicenses = null;

        public void Invalidate(MdLicenses licenses)
        {
            // Only marks the tables stale and swaps the collection; the rebuild happens on the
            // next getter access.
            this.IsInvalidated = true;
            this.mLicenses = licenses;
        }

        private void Reset()
        {
            // Every table is replaced, not cleared, so dictionaries handed out earlier keep their
            // old contents.
            mUseableLicenses = new Dictionary<MdLicense, bool>();
            mCheckState = new MdCheckState<MdLicense, bool>();
            mUseableModuleLicenses = new Dictionary<string, MdLicense>();
            mUseableMainLicenses = new Dictionary<string, MdLicense>();
            mMainLicenses = new Dictionary<string, MdLicense>();
            mModuleLicenses = new Dictionary<short, MdLicense>();

            foreach (MdLicense license in Licenses)
            {
                if (license != null)
                {
                    // Counting licenses are indexed by name and all others by module code. A later
                    // license with the same name or code replaces the earlier one. Non-counting
                    // licenses need a resolved Module here.
                    if (license.Type.Matches(MdLicenseCategory.Counting))
                    {
                        mMainLicenses[license.Name] = license;
                    }
                    else
                    {
                        mModuleLicenses[license.Module.Code] = license;
                    }
                }
            }
        }

        public void CheckLicenses()
        {
            // Guards against the re-entrant calls made by the cached-table getters while
            // validation runs.
            if (!IsValidating)
            {
                try
                {
                    this.IsValidating = true;
                    Reset();
                    foreach (MdLicense license in Licenses)
                    {
                        if (!mCheckState.IsChecked(license))
                        {
                            CheckLicense(license);
                        }
                    }
                    // Set only after all licenses were checked. An exception skips this, so the
                    // state stays invalidated and the next access tries again.
                    this.IsInvalidated = false; ;
                    this.ValidationDay = MdLicense.Today;
                }
                catch (Exception exc)
                {
                    // Errors are logged and swallowed; callers see whatever tables Reset and the
                    // partial checks left behind.
                    Diagnostics.Verboser.WriteLineError(exc);
                }
                finally
                {
                    this.IsValidating = false;
                }
            }
        }

        private void SetChecked(MdLicense license, bool valid)
        {
            // The first result recorded for a license is kept. Only valid licenses enter the
            // usable tables, and only counting ones enter UseableMainLicenses.
            if (!mCheckState.IsChecked(license))
            {
                mCheckState.SetChecked(license, valid);
                if (valid)
                {
                    AddToUseableLicenses(license);
                    AddToUseableMainLicenses(license);
                }
                
            }
        }

        private bool CheckLicenseRoot(string licenseRoot)
        {
            bool result = false;
            MdLicense main = null;

            // A root name with no counting license behind it returns false.
            if (MainLicenses.ContainsKey(licenseRoot))
            {
                main = MainLicenses[licenseRoot];
            }
            if (main != null)
            {
                // A main license already checked returns its stored result without checking its
                // dates again.
                if (mCheckState.IsChecked(main))
                {
                    return mCheckState.GetState(main);
                }

                result = main.IsValid;
                SetChecked(main, result);
            }
            // Also registers the main license as usable when it is a counting license, even if
            // SetChecked already did.
            if (result)
            {
                AddToUseableMainLicenses(main);
            }
            return result;
        }

        internal bool CheckLicense(MdLicense license)
        {
            bool result = true;

            if (!mCheckState.IsChecked(license))
            {
                if (license != null)
                {
                    // Licenses without a name skip their own validity check, so their result
                    // depends only on their option roots.
                    if(license.Name != null)
                    {
                        if (!mCheckState.IsChecked(license))
                        {
                            if (license.Type.Matches(MdLicenseCategory.Counting))
                            {
                                // A counting license is judged by the main license registered
                                // under its name in Reset, which may be another instance with the
                                // same name.
                                result = CheckLicenseRoot(license.Name);
                            }
                            else
                            {
                                result = license.IsValid;
                            }
                        }
                        else
                        {
                            result = mCheckState.GetState(license);
                        }
                    }
                    // Each option dependency is combined into the result with &=. Roots carrying
                    // the license's own name are skipped, and checking a root also records that
                    // root's main license in the check state.
                    foreach (MdOptionDependency depends in license.Options)
                    {
                        bool optionValid = true;
                        foreach (MdLicenseRoot root in depends.LicenseRoots)
                        {
                            if (root.Name != license.Name)
                            {
                                optionValid |= CheckLicenseRoot(root.Name);
                                if (optionValid)
                                {
                                    break;
                                }
                            }
                        }
                        result &= optionValid;
                    }
                }
                // The result is recorded once; later calls for the same license return it from the
                // check state.
                SetChecked(license, result);
            }
            else
            {
                result = mCheckState.GetState(license);
            }
            return result;
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="license"></param>
        private void AddToUseableLicenses(MdLicense license)
        {
            mUseableLicenses[license] = true;
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="license"></param>
        private void AddToUseableMainLicenses(MdLicense license)
        {
            if (license != null && license.Name != null)
            {
                if (license.Type.Matches(MdLicenseCategory.Counting))
                {
                    // Goes through the UseableMainLicenses getter, which is safe during validation
                    // because of the IsValidating guard.
                    UseableMainLicenses[license.Name] = license;
                }
            }
        }
    }
}
