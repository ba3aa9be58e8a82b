/*
 * Holds the activated licenses of an installation, together with a history of removed keys, an
 * optional demo expiry and a lazily built MdLicenseState index over them. Activate first runs
 * CanActivate, then tries to merge the incoming license into an existing counting main license or
 * module license, and adds it as a new entry only when no merge happened. Add, Delete, the update
 * methods and UpdateRuntimeInfo each call State.Invalidate so the index is rebuilt from Values.
 * Connection checks filter activated, valid licenses by client. Connect tries licenses already
 * used by the host, then ones registered for it, then unregistered free ones, before collecting
 * options of the remaining usable licenses. Serialization and cloning are delegated to Utility.
 */
using System;
using System.Collections.Generic;

namespace de.syriRia.Common
{
    [Serializable()]
    public class MdLicenses : IEnumerable<MdLicense>, System.Runtime.Serialization.ISerializable, ICloneable
    {
        /// <summary>
        /// These are const, so their values are copied into calling assemblies at build time, and
        /// changing them means rebuilding those callers.
        /// </summary>
        public const de.syriRia.Settings.AllowedSettingsBindings AllowedSettingsBinding =
            de.syriRia.Settings.AllowedSettingsBindings.None;
        public const string SettingsName = "mdLicenses";
        private string mProductKey;
        private string mPhysicalKey;
        /// <summary>
        /// Null means no demo was ever activated. A value is kept even after it has passed, which
        /// is what separates ActivatedDemoMode from IsDemoMode.
        /// </summary>
        private DateTime? mDemoExpiration;
        /// <summary>
        /// Not serialized, so after deserialization this is null and the State getter rebuilds it
        /// on first access.
        /// </summary>
        [NonSerialized]
        private MdLicenseState mState;

        public string ProductKey
        {
            get { return mProductKey; }
            set { mProductKey = value; }
        }
        public string PhysicalKey
        {
            get { return mPhysicalKey; }
            set { mPhysicalKey = value; }
        }
        /// <summary>
        /// hält bei einer aktiven Demolizenz von der aktivierten Demolizenz abweichenden Wert;
        /// </summary>
        public DateTime? DemoExpiration
        {
            get { return mDemoExpiration; }
            set { mDemoExpiration = value; }
        }
        /// <summary>
        /// true, wenn der syriRia im Demomodus läuft. Dies ist dann der Fall, wenn die als Demo
        /// konfigurierte und aktivierte Lizenz noch gültig ist.
        /// </summary>
        public bool IsDemoMode
        {
            // The comparison includes the last day. With an expiration on day D, demo mode is
            // still true on D and false from D+1; a null expiration always gives false.
            get { return DemoExpiration != null ? MdLicense.Today <= DemoExpiration : false; }
        }
        /// <summary>
        /// true, wenn die Lizenz ein einem zurückliegenden Zeitpunkt zum Demomodus geführt hat.
        /// Es genügt einmaliges Löschen der DemoExpiration-Eigenschaft, um diesen Umstand
        /// zu löschen oder das Aktivieren einer (gültigen) regulären Demo-Lizenz
        /// </summary>
        public bool ActivatedDemoMode
        {
            // Stays true after the demo date has passed, as long as the value has not been
            // cleared.
            get { return mDemoExpiration.HasValue; }
        }
        /// <summary>
        /// Field initializers also run for the serialization constructor, because it does not chain
        /// to this(). Both collections are therefore non-null before Utility.SetObjectData runs.
        /// </summary>
        private List<MdLicense> mValues = new List<MdLicense>();
        private Dictionary<string, DateTime> mHistory = new Dictionary<string, DateTime>();

        public MdLicenses()
            : base()
        {
        }

        public List<MdLicense> Values
        {
            get { return mValues; }
        }
        /// <summary>
        /// Schlüsselverlauf: entfernte Schlüssel werden hier mit dem Entfernungsdatum
        /// von der Lizenz gespeichert (bis zu einer folgenden Bereinigung)
        /// </summary>
        public Dictionary<string, DateTime> History
        {
            get { return mHistory; }
            // The internal setter replaces the whole dictionary, so a reference to the old one
            // that a caller got from the getter no longer reflects this instance.
            internal set { mHistory = value; }
        }
        // beim Deserialisieren noch nicht expandiert
        internal MdLicenseState State
        {
            get
            {
                // The index is built on demand from this instance. It is only correct while every
                // mutation of Values is followed by State.Invalidate.
                if (mState == null)
                {
                    mState = new MdLicenseState(this);
                }
                return mState;
            }
        }
        /// <summary>
        /// Returns on the first match. A license must be activated, then either allow connections
        /// itself or carry ConnectionNonBasis, then be valid and affect the client. Licenses
        /// failing the second test are skipped before their validity is even read.
        /// </summary>
        public bool HasConnectionLicense(string client)
        {
            foreach (MdLicense license in Values)
            {
                if (license.IsActivated)
                {
                    if (!license.AllowsConnection)
                    {
                        // jetzt überprüfen, ob Lizenz überhaupt einen Verbindungsaufbau
                        // gestatten muss
                        if (!license.Type.DoAllowConnectionNonBasis)
                        {
                            continue;
                        }
                    }
                    if (license.IsValid)
                    {
                        if (license.AffectsClient(client))
                        {
                            return true;
                        }
                    }
                }
            }
            return false;
        }
        /// <summary>
        /// Uses the same filter as HasConnectionLicense(string) but collects every match. A null
        /// client disables the client filter, which GetAllConnectedHosts relies on to see
        /// connection licenses of all clients.
        /// </summary>
        public List<MdLicense> GetConnectionLicenses(string client)
        {
            List<MdLicense> result = new List<MdLicense>();
            foreach (MdLicense license in Values)
            {
                if (license.IsActivated)
                {
                    if (!license.AllowsConnection)
                    {
                        // jetzt überprüfen, ob Lizenz überhaupt einen Verbindungsaufbau
                        // gestatten muss
                        if (!license.Type.DoAllowConnectionNonBasis)
                        {
                            continue;
                        }
                    }
                    if (license.IsValid)
                    {
                        if (client == null || license.AffectsClient(client))
                        {
                            result.Add(license);
                        }
                    }
                }
            }
            return result;
        }
        /// <summary>
        /// Unlike the client overload, ConnectionNonBasis licenses do not count here and no client
        /// filter is applied. Only an activated, valid license that itself allows connections
        /// qualifies.
        /// </summary>
        public bool HasConnectionLicense()
        {
            foreach (MdLicense license in Values)
            {
                if (license.IsActivated)
                {
                    if (license.IsValid)
                    {
                        if (license.AllowsConnection)
                        {
                            return true;
                        }
                    }
                }
            }
            return false;
        }
        /// <summary>
        /// Walks the roots in order. The first root whose main license is usable wins at once.
        /// Otherwise the main license of a later root replaces the candidate only if both carry an
        /// activation day and the later one was activated after it. No matching main license, or an
        /// empty array, gives null.
        /// </summary>
        internal MdLicense FindLicense(MdLicenseRoot[] licenseRoots)
        {
            MdLicense result = null;
            MdLicense license;
            foreach (MdLicenseRoot root in licenseRoots)
            {
                if (State.MainLicenses.ContainsKey(root.Name))
                {
                    license = State.MainLicenses[root.Name];
                    if (State.IsUsableMainLicense(root.Name))
                    {
                        // gefunden
                        result = license;
                        break;
                    }
                    else
                    {
                        // zunächst einmal annehmen, dass die aktuell gefundene verwendet wird
                        // ggf. abgelaufene Lizenzen zählen ungültige Lizenzen nicht, das Abgleichen
                        // erfolgt nur für Lizenzen ohne Zeitbezug
                        if (result == null)
                        {
                            result = license;
                        }
                        else
                        {
                            // Zeitstempel prüfen
                            if (result.ActivationDay != null && license.ActivationDay != null)
                            {
                                if (result.ActivationDay < license.ActivationDay)
                                {
                                    result = license;
                                }
                            }
                        }
                    }
                }
            }
            return result;
        }
        /// <summary>
        /// Only licenses with an end date may be stored; others raise an exception with a localized
        /// message. The back-reference Licenses is set before the index is invalidated.
        /// </summary>
        private void Add(MdLicense license)
        {
            if (license.LastValidDay != null)
            {
                Values.Add(license);
                license.Licenses = this;
                State.Invalidate(this);
            }
            else
            {
                throw new Exception(ResourceManager.GetResourceString("str184LicNoEnd"));
            }
        }
        private void Delete(MdLicense license)
        {
            // If the license was not in the list, Remove simply returns false, but the index is
            // invalidated anyway.
            Values.Remove(license);
            State.Invalidate(this);
        }
        /// <summary>
        /// Reports whether a not-yet-activated license may be activated, with the reason for a
        /// refusal left in xOut. Already activated licenses give false with xOut null. Combining
        /// licenses always pass. Connection licenses need only to be valid. Other licenses need a
        /// connection license for their client, or a module-depended or DICOM-device type, and then
        /// every option dependency must resolve.
        /// </summary>
        private bool CanActivate(MdLicense license, out Exception xOut)
        {
            xOut = null;
            bool result = false;
            if (!license.IsActivated)
            {
                if (license != null)
                {
                    // Returns before any validity or dependency check, so even an expired
                    // combining license passes.
                    if (license.Type.Matches(MdLicenseType.Combining))
                    {
                        // immer möglich, da ohne Lizenzparameter
                        return true;
                    }
                    if (license.AllowsConnection)
                    {
                        result = license.IsValid;
                        if (!result)
                        {
                            xOut = LicenseException.LicenseNotValid(license.DisplayName, (DateTime)(license.LastValidDay));
                        }
                    }
                    else
                    {
                        // optionale Prüfung prüft tiefer
                        if (HasConnectionLicense(license.Client) ||
                            license.Type.IsModuleDepended || license.Type.IsDicomDevice)
                        {
                            result = true;
                            MdLicense cn;
                            foreach (MdOptionDependency option in license.Options)
                            {
                                // FindLicense is called before the root count is checked; with an
                                // empty root array it simply returns null.
                                cn = FindLicense(option.LicenseRoots);
                                // An option without roots depends on nothing else, so only the
                                // license's own validity decides. The loop then moves on to the
                                // next option.
                                if (option.LicenseRoots.Length == 0)
                                {
                                    result = license.IsValid;
                                    if (!result)
                                    {
                                        xOut = LicenseException.LicenseNotValid(license.DisplayName, (DateTime)(license.LastValidDay));
                                    }
                                }
                                else
                                {
                                    // A dependency is satisfied only by a valid license found for
                                    // one of its roots. Either a missing or an invalid target sets
                                    // xOut and ends the whole check with false.
                                    bool found = false;
                                    if (cn != null)
                                    {
                                        if (cn.IsValid)
                                        {
                                            found = true;
                                        }
                                        else
                                        {
                                            xOut = LicenseException.DependsOnInvalidLicense(license.DisplayName, cn.DisplayName, null,
                                                LicenseException.LicenseNotValid(cn.DisplayName, (DateTime)cn.LastValidDay));
                                        }
                                    }
                                    else
                                    {
                                        xOut = LicenseException.DependsOnLicenses(license.Name, option.LicenseRoots);
                                    }
                                    if (!found)
                                    {
                                        result = false;
                                        break;
                                    }
                                    // For module-depended licenses, one of State.ModuleLicenses
                                    // whose name equals one of this option's roots must also be
                                    // valid. An invalid match records xOut but stops only the
                                    // inner root loop, so other module licenses are still tried.
                                    if (license.Type.IsModuleDepended)
                                    {
                                        // zusätzlich muss auch mindestens eine PACS-Lizenz vorhanden sein;
                                        // andernfalls ist die Lizenz überhaupt nicht aktivierbar.
                                        bool isPacsFound = false;
                                        foreach (KeyValuePair<short, MdLicense> item in State.ModuleLicenses)
                                        {
                                            foreach (MdLicenseRoot rt in option.LicenseRoots)
                                            {
                                                if (item.Value.Name == rt.Name)
                                                {
                                                    if (item.Value.IsValid)
                                                    {
                                                        isPacsFound = true;
                                                        break;
                                                    }
                                                    xOut = LicenseException.DependsOnInvalidLicense(license.DisplayName, cn.DisplayName, null,
                                                        LicenseException.LicenseNotValid(
                                                            item.Value.DisplayName, (DateTime)item.Value.LastValidDay));
                                                    break;
                                                }
                                            }
                                        }
                                        if (!isPacsFound)
                                        {
                                            result = false;
                                            xOut = LicenseException.UnableToActivatePacsLicense(license.DisplayName);
                                            break;
                                        }
                                    }
                                }
                            }
                        }
                        else
                        {
                            result = false;
                            xOut = LicenseException.UnableToActivateNoConnectionLicense(license.DisplayName);
                        }
                    }
                }
            }
            return result;
        }
        /// <summary>
        /// Merges an incoming counting license into the main license of the same name that is
        /// already stored. It returns false when no such entry exists, which makes Activate store
        /// the incoming license itself instead.
        /// </summary>
        private bool UpdateMainLicense(MdLicense license)
        {
            bool result = false;
            MdLicense internalLicense = null;
            if (license != null)
            {
                if (license.Name != null)
                {
                    if (license.Type.Matches(MdLicenseCategory.Counting))
                    {
                        if (State.MainLicenses.ContainsKey(license.Name))
                        {
                            result = true;
                            internalLicense = State.MainLicenses[license.Name];
                            // A missing end date on the incoming license keeps the stored one; the
                            // creation day is always taken over.
                            internalLicense.LastValidDay = license.LastValidDay != null ? license.LastValidDay : internalLicense.LastValidDay;
                            internalLicense.CreationDay = license.CreationDay;
                            // ist eine Endlosanzahl enthalten, bleibt diese bestehen, sonst wird
                            // das Maximum hinzuaddiert (wenn Increasing), andernfalls ersetzt
                            if (license.MaxCount < 0)
                            {
                                internalLicense.MaxCount = -1;
                            }
                            else
                            {
                                // For example, a stored MaxCount of 5 and an incoming 3 give 8 for
                                // Increasing types, and 3 otherwise.
                                if (license.Type.Matches(MdLicenseCategory.Increasing))
                                {
                                    internalLicense.MaxCount += license.MaxCount;
                                }
                                else
                                {
                                    internalLicense.MaxCount = license.MaxCount;
                                }
                            }
                            // gibt es einen Aufruf-Ersatz des Moduls, dann dieses setzen
                            if (license.Type.Matches(MdLicenseCategory.ReplacesModule))
                            {
                                // Switches the stored license to the incoming license's module
                                // code.
                                internalLicense.SetModule(license.Module.Code);
                            }
                            // Activation day and affected keys are updated on the stored entry,
                            // and the incoming object itself is never added to Values.
                            internalLicense.ActivationDay = MdLicense.Today;
                            internalLicense.AffectedKeys.AddRange(license.AffectedKeys);
                            State.Invalidate(this);
                        }
                    }
                }
            }
            return result;
        }
        /// <summary>
        /// The counterpart of UpdateMainLicense for non-counting licenses, which are matched by
        /// module code rather than name. Here MaxCount and the module code stay untouched.
        /// </summary>
        private bool UpdateModuleLicense(MdLicense license)
        {
            bool result = false;
            MdLicense internalLicense = null;
            if (license != null)
            {
                if (!license.Type.Matches(MdLicenseCategory.Counting))
                {
                    if (State.ModuleLicenses.ContainsKey(license.Module.Code))
                    {
                        result = true;
                        internalLicense = State.ModuleLicenses[license.Module.Code];
                        internalLicense.LastValidDay = license.LastValidDay != null ? license.LastValidDay : internalLicense.LastValidDay;
                        internalLicense.CreationDay = license.CreationDay;
                        internalLicense.ActivationDay = MdLicense.Today;
                        internalLicense.AffectedKeys.AddRange(license.AffectedKeys);
                        State.Invalidate(this);
                    }
                }
            }
            return result;
        }
        /// <summary>
        /// setzt voraus, dass this mit jeder Änderung in einer ClientSettings-Instanz gespeichert wird
        /// </summary>
        internal void ExportLicenses()
        {
            try
            {
                string[] hkeys = new string[History.Count];
                int i = 0;
                String path;
                foreach (String s in History.Keys)
                {
                    hkeys[i] = s;
                    i++;
                }
                path = Utility.GetFolderPath();
                path = System.IO.Path.Combine(path, "ActivationKeys.lic");
                System.IO.File.WriteAllLines(path, hkeys);
            }
            catch (Exception xe)
            {
                de.syriRia.Diagnostics.Verboser.WriteLineError(xe);
            }
        }
        /// <summary>
        /// Connection-category licenses are never removed; the call still returns true for them. A
        /// bound license that still has registered clients throws LicenseStillBound, which the
        /// catch below wraps in DeactivationFailed. A null license returns true without action.
        /// </summary>
        public bool Deactivate(MdLicense license)
        {
            bool retval = true;
            try
            {
                if (license != null)
                {
                    if (!license.Type.Matches(MdLicenseCategory.Connection))
                    {
                        if (license.Type.Matches(MdLicenseCategory.Bound) && license.RegisteredClients.Count > 0)
                        {
                            throw LicenseException.LicenseStillBound(license.DisplayName);
                        }
                        Delete(license);
                    }
                }
            }
            catch (Exception xe)
            {
                retval = false;
                if (license != null)
                {
                    throw LicenseException.DeactivationFailed(license.DisplayName, null, xe);
                }
            }
            return retval;
        }
        /// <summary>
        /// Returns false for an already activated license. A refusal from CanActivate with a reason
        /// is thrown inside the try, so it reaches the caller wrapped in ActivationFailed. A null
        /// license fails on IsActivated and returns false without throwing, because the catch only
        /// rethrows for a non-null license.
        /// </summary>
        public bool Activate(MdLicense license)
        {
            bool retval = true;
            bool updated = false;
            Exception xe = null;
            try
            {
                if (!license.IsActivated)
                {
                    if (this.CanActivate(license, out xe))
                    {
                        // Combining licenses pass CanActivate but are neither merged nor added, so
                        // Activate returns true for them without changing Values.
                        if (!license.Type.Matches(MdLicenseType.Combining))
                        {
                            if (license.Type.Matches(MdLicenseCategory.Counting))
                            {
                                updated = UpdateMainLicense(license);
                            }
                            else
                            {
                                updated = UpdateModuleLicense(license);
                            }
                            // Only when nothing was merged is the license stamped with today's
                            // date and stored. Add throws when LastValidDay is null, and that
                            // error also surfaces as ActivationFailed.
                            if (!updated)
                            {
                                license.ActivationDay = MdLicense.Today;
                                Add(license);
                            }
                        }
                    }
                    else
                    {
                        retval = false;
                        if (xe != null)
                        {
                            throw xe;
                        }
                    }
                }
                else
                {
                    retval = false;
                }
            }
            catch (Exception exce)
            {
                retval = false;
                if (license != null)
                {
                    throw LicenseException.ActivationFailed(license.DisplayName, null, exce);
                }
            }
            return retval;
        }
        /// <summary>
        /// Needs a connection license for the host's client, otherwise returns false with
        /// connectedHosts null. It then succeeds if any connection license is already used by the
        /// host's access key, or if any has room according to CheckCount. On failure,
        /// connectedHosts lists the access keys of all hosts using connection licenses.
        /// </summary>
        public bool CanConnect(HostInformation host, out List<MdLicenseAccessKey> connectedHosts)
        {
            connectedHosts = null;
            MdLicenseAccessKey access = new MdLicenseAccessKey(host);
            if (this.HasConnectionLicense(host.ClientName))
            {
                List<MdLicense> cn = null;
                MdLicenseAccessKey clkey = new MdLicenseAccessKey(host);
                // gibt es bereits für den Client reservierte Lizenzen
                cn = this.GetConnectionsUsedByClient(clkey);
                // gibt es einen Zugriffsschlüsselmatch bei einer für den Nutzer
                // freigeschalteten Lizenz?
                if (cn.Count > 0)
                {
                    return true;
                }
                // gibt es noch einen freien Reservierungsplatz
                cn = this.GetConnectionLicenses(host.ClientName);
                foreach (MdLicense license in cn)
                {
                    if (license.CheckCount(clkey))
                    {
                        return true;
                    }
                }
                connectedHosts = GetAllConnectedHosts();
                return false;
            }
            return false;
        }
        /// <summary>
        /// Filters the client's connection licenses to those whose UsedByClient accepts this access
        /// key.
        /// </summary>
        private List<MdLicense> GetConnectionsUsedByClient(MdLicenseAccessKey access)
        {
            List<MdLicense> result = new List<MdLicense>();
            List<MdLicense> cn = GetConnectionLicenses(access.ClientName);
            foreach (MdLicense license in cn)
            {
                if (license.UsedByClient(access))
                {
                    result.Add(license);
                }
            }
            return result;
        }
        /// <summary>
        /// Filters the client's connection licenses to those whose RegisteredForClient accepts this
        /// access key.
        /// </summary>
        private List<MdLicense> GetConnectionsRegisteredForClient(MdLicenseAccessKey access)
        {
            List<MdLicense> result = new List<MdLicense>();
            List<MdLicense> cn = GetConnectionLicenses(access.ClientName);
            foreach (MdLicense license in cn)
            {
                if (license.RegisteredForClient(access))
                {
                    result.Add(license);
                }
            }
            return result;
        }
        /// <summary>
        /// Keeps licenses with no registered clients at all, except strictly bound types, which the
        /// loop never returns even when unregistered.
        /// </summary>
        private List<MdLicense> GetConnectionsNotRegisteredForClient(MdLicenseAccessKey access)
        {
            List<MdLicense> result = new List<MdLicense>();
            List<MdLicense> cn = GetConnectionLicenses(access.ClientName);
            foreach (MdLicense license in cn)
            {
                if (license.RegisteredClients.Count == 0)
                {
                    if (!license.Type.Matches(MdLicenseCategory.StrictlyBound))
                    {
                        result.Add(license);
                    }
                }
            }
            return result;
        }
        /// <summary>
        /// The null client includes connection licenses of all clients. A host using several
        /// licenses appears once per license.
        /// </summary>
        private List<MdLicenseAccessKey> GetAllConnectedHosts()
        {
            List<MdLicenseAccessKey> result = new List<MdLicenseAccessKey>();
            List<MdLicense> hasCn = GetConnectionLicenses(null);
            foreach (MdLicense license in hasCn)
            {
                foreach (MdLicenseAccessKey key in license.UsedClients.Keys)
                {
                    result.Add(key);
                }
            }
            return result;
        }
        /// <summary>
        /// The window is inclusive: with today as day 10, a license ending on day 17 is added and
        /// one ending on day 18 is not. A license already in the list is not added twice.
        /// </summary>
        private void CheckExpiration(MdLicense license, List<MdLicense> expiring)
        {
            if ((MdLicense.Today.AddDays(7) >= ((DateTime)license.LastValidDay)) &&
                (!expiring.Contains(license)))
            {
                expiring.Add(license);
            }
        }
        /// <summary>
        /// Walks the usable licenses from the index, all of them when host is null, and lets each
        /// append to the caller's options list. That same list is then handed to the returned
        /// MdAccessControl.
        /// </summary>
        public MdAccessControl CollectOptions(HostInformation host, List<MdOption> options, Dictionary<String, DateTime> expiring)
        {
            MdAccessControl result = new MdAccessControl();
            MdCheckState<MdLicense, bool?> checkState = new MdCheckState<MdLicense, bool?>();
            foreach (MdLicense license in this.State.UseableLicenses.Keys)
            {
                if (host == null || license.AffectsClient(host.ClientName))
                {
                    license.CollectOptions(host, checkState, options, expiring, true);
                    // wenn eine Nachschlagemöglichkeit für tatsächliche Nutzung und Limit etabliert wird,
                    // sind diese in Instanzen von MdLicense einzutragen
                }
            }
            result.AddOptions(options);
            return result;
        }
        /// <summary>
        /// Tries three tiers in order. First come licenses already used by this access key; finding
        /// any counts as success. Next come licenses registered for it, each of which may succeed.
        /// Last comes the first unregistered, non-strictly-bound license whose CollectOptions
        /// returns true. After success, the options of the other usable licenses are added;
        /// otherwise connectedHosts is filled.
        /// </summary>
        public bool Connect(HostInformation host, List<MdOption> options,
            out Dictionary<String, DateTime> expiring, out List<MdLicenseAccessKey> connectedHosts)
        {
            expiring = new Dictionary<string, DateTime>();
            connectedHosts = null;
            MdCheckState<MdLicense, bool?> checkState = new MdCheckState<MdLicense, bool?>();
            MdLicenseAccessKey access = new MdLicenseAccessKey(host);
            bool didCollectOptions = false;
            List<MdLicense> cn = null;
            // gibt es bereits für den Client reservierte Lizenzen
            cn = GetConnectionsUsedByClient(access);
            foreach (MdLicense license in cn)
            {
                // These licenses are collected with true, while the later tiers pass false and use
                // the returned value to decide success.
                license.CollectOptions(host, checkState, options, expiring, true);
                // wenn eine Nachschlagemöglichkeit für tatsächliche Nutzung und Limit etabliert wird,
                // sind diese in Instanzen von MdLicense einzutragen
            }
            if (cn.Count == 0)
            {
                cn = GetConnectionsRegisteredForClient(access);
                foreach (MdLicense license in cn)
                {
                    if (license.CollectOptions(host, checkState, options, expiring, false))
                    {
                        didCollectOptions = true;
                    }
                }
            }
            else
            {
                didCollectOptions = true;
            }
            if (!didCollectOptions)
            {
                cn = GetConnectionsNotRegisteredForClient(access);
                foreach (MdLicense license in cn)
                {
                    if (license.CollectOptions(host, checkState, options, expiring, false))
                    {
                        didCollectOptions = true;
                        break;
                    }
                }
            }
            if (didCollectOptions)
            {
                // jetzt sind wie bei Satellitenlizenzen alle Nutzungslizenzen freizugeben
                // im Gegensatz dazu dürfen andere Lizenzen (Archivierungslizenzen!!) nicht eingetragen werden
                foreach (MdLicense license in this.State.UseableLicenses.Keys)
                {
                    // Host is read directly here, so Connect, unlike CollectOptions, needs a
                    // non-null host.
                    if (license.AffectsClient(host.ClientName))
                    {
                        // dürfen Lizenzen Dicom-Verbindungen eingehen??
                        if (!license.AllowsConnection)
                        {
                            // jetzt überprüfen, ob Lizenz überhaupt einen Verbindungsaufbau
                            // gestatten muss
                            if (!license.Type.DoAllowConnectionNonBasis)
                            {
                                license.CollectOptions(host, checkState, options, expiring, true);
                            }
                        }
                    }
                }
            }
            else
            {
                connectedHosts = GetAllConnectedHosts();
            }
            return didCollectOptions;
        }
        /// <summary>
        /// Calls Release on every stored license, whatever its type and whether or not it ever
        /// served this host.
        /// </summary>
        public void Disconnect(HostInformation host)
        {
            foreach (MdLicense license in Values)
            {
                license.Release(host);
            }
        }
        /// <summary>
        /// Copies runtime data from another set. Each license is paired with the entry at the same
        /// position if their InternalKey values agree, otherwise it is looked up with IndexOf, and
        /// it is skipped when absent. The other set must hold at least as many entries, because
        /// index i is read before any lookup.
        /// </summary>
        internal void UpdateRuntimeInfo(MdLicenses licenses)
        {
            for (int i = 0; i < Values.Count; i++)
            {
                int j = i;
                if (Values[i].InternalKey != licenses.Values[j].InternalKey)
                {
                    j = licenses.Values.IndexOf(Values[i]);
                    if (j < 0)
                    {
                        continue;
                    }
                }
                Values[i].UpdateRuntimeInfo(licenses.Values[j]);
            }
            State.Invalidate(this);
        }
        private static MdLicenseInfo InfoFromLicense(MdLicense license, MdLicenseState state)
        {
            MdLicenseInfo result = new MdLicenseInfo(license, state);
            return result;
        }
        /// <summary>
        /// Only the first license with this name is considered. If onlyValid is set and that one is
        /// invalid, null is returned even if a later entry with the same name is valid.
        /// </summary>
        public MdLicense GetLicense(string name, bool onlyValid)
        {
            foreach (MdLicense license in Values)
            {
                if (name == license.Name)
                {
                    return (!onlyValid || license.IsValid) ? license : null;
                }
            }
            return null;
        }
        /// <summary>
        /// Behaves like the name overload but matches on the module code, again stopping at the
        /// first hit.
        /// </summary>
        public MdLicense GetLicense(short moduleCode, bool onlyValid)
        {
            foreach (MdLicense license in Values)
            {
                if (moduleCode == license.Module.Code)
                {
                    return (!onlyValid || license.IsValid) ? license : null;
                }
            }
            return null;
        }
        /// <summary>
        /// Matches requires every bit of the category to be set, so passing MdLicenseCategory.None
        /// selects every license.
        /// </summary>
        public List<MdLicenseInfo> QueryLicenseInfo(MdLicenseCategory category)
        {
            List<MdLicenseInfo> result = new List<MdLicenseInfo>();
            foreach (MdLicense license in Values)
            {
                if (license.Type.Matches(category))
                {
                    MdLicenseInfo info = InfoFromLicense(license, State);
                    result.Add(info);
                }
            }
            return result;
        }
        /// <summary>
        /// Each license whose module code appears in the list yields one info object, in the order
        /// of Values.
        /// </summary>
        public List<MdLicenseInfo> GetLicenseInfos(List<short> modules)
        {
            List<MdLicenseInfo> result = new List<MdLicenseInfo>();
            foreach (MdLicense license in Values)
            {
                if (modules.Contains(license.Module.Code))
                {
                    MdLicenseInfo info = InfoFromLicense(license, State);
                    result.Add(info);
                }
            }
            return result;
        }
        /// <summary>
        /// Returns the info for the first license with this module code, or null if none has it.
        /// </summary>
        public MdLicenseInfo GetLicenseInfo(short module)
        {
            MdLicenseInfo result = null;
            foreach (MdLicense license in Values)
            {
                if (license.Module.Code == module)
                {
                    result = InfoFromLicense(license, State);
                    break;
                }
            }
            return result;
        }
        public List<MdLicenseInfo> QueryLicenseInfo(MdLicenseType moduleType)
        {
            return QueryLicenseInfo(moduleType.UnderlyingCategories);
        }
        /// <summary>
        /// Resolves the module code through KnownModules to its license root name and then to the
        /// main license in the index. Unknown modules or a missing main license give false;
        /// otherwise the license's own RegisterClient result is returned.
        /// </summary>
        public bool RegisterClient(short module, MdLicenseAccessKey accesskey)
        {
            if (KnownModules.ModulesByCode.ContainsKey((int)module))
            {
                string name = KnownModules.ModulesByCode[module].LicenseRoot.Name;
                if (State.MainLicenses.ContainsKey(name))
                {
                    MdLicense license = State.MainLicenses[name];
                    if (license.RegisterClient(accesskey))
                    {
                        return true;
                    }
                }
            }
            return false;
        }
        /// <summary>
        /// Uses the same lookup as RegisterClient; unknown modules or a missing main license are
        /// ignored silently.
        /// </summary>
        public void UnregisterClient(short module, MdLicenseAccessKey accesskey)
        {
            if (KnownModules.ModulesByCode.ContainsKey((int)module))
            {
                string name = KnownModules.ModulesByCode[module].LicenseRoot.Name;
                if (State.MainLicenses.ContainsKey(name))
                {
                    MdLicense license = State.MainLicenses[name];
                    license.UnregisterClient(accesskey);
                }
            }
        }
        /// <summary>
        /// Uses the same lookup and clears every registration of the resolved main license, doing
        /// nothing if it cannot be found.
        /// </summary>
        public void ClearClientRegistrations(short module)
        {
            if (KnownModules.ModulesByCode.ContainsKey((int)module))
            {
                string name = KnownModules.ModulesByCode[module].LicenseRoot.Name;
                if (State.MainLicenses.ContainsKey(name))
                {
                    MdLicense license = State.MainLicenses[name];
                    license.ClearClientRegistrations();
                }
            }
        }

        #region IEnumerable<MdLicense> Members

        /// <summary>
        /// Iterates Values lazily, so activating or deactivating during a foreach over this object
        /// makes the underlying List enumerator throw InvalidOperationException.
        /// </summary>
        public IEnumerator<MdLicense> GetEnumerator()
        {
            foreach (MdLicense license in Values)
            {
                yield return license;
            }
        }

        #endregion
        #region IEnumerable Members

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        #endregion
        #region ISerializable Members

        /// <summary>
        /// Runs after the field initializers, so Values and History already exist when
        /// Utility.SetObjectData is called.
        /// </summary>
        public MdLicenses(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
        {
            Utility.SetObjectData(this, info, context);
        }
        public void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
        {
            Utility.GetObjectData(this, info, context);
        }

        #endregion
        #region ICloneable Members

        object ICloneable.Clone()
        {
            return Utility.Clone(this);
        }

        #endregion
    }
}
