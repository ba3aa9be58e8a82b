/*
 * Exposes a table of embedded strings and two icons as static typed members, so callers get
 * localized text without handling resource keys themselves. Each text or icon accessor goes
 * through one ResourceManager that is created lazily. That manager is bound to this class's
 * manifest resource in its own assembly, and each lookup passes the shared Culture override, or
 * null to follow the thread's UI culture. The Format methods fetch a template through the matching
 * property and fill its numbered placeholders with string.Format, using that same culture. The
 * nested ResourceNames class holds the raw keys as constants for code that queries the manager
 * directly. Nothing has to be called first, because the manager is built on first use.
 */
namespace de.syriRia.Common.Resources {
    using System.Reflection;
    using System.Threading;

    /// <summary>
    /// DebuggerNonUserCode makes the debugger step over these accessors instead of stopping inside
    /// them. Every member is static, so state set through one caller, such as Culture, is visible
    /// to all others in the process.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute(@"DMKSoftware.CodeGenerators.Tools.StronglyTypedResourceBuilderEx", @"2.3.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public class strings {
    
    
        /// <summary>
        /// Cached manager, null until the first read of ResourceManager. It is written once under
        /// the lock in that getter and afterwards only read, so all threads share one instance and
        /// its per-culture cache of resource sets.
        /// </summary>
        private static global::System.Resources.ResourceManager _resourceManager;
    
        /// <summary>
        /// Lock object that guards creation of the manager. InternalSyncObject creates it lazily
        /// through CompareExchange, and once set it is never replaced, which is what lets Enter and
        /// Exit refer to the same monitor.
        /// </summary>
        private static object _internalSyncObject;
    
        /// <summary>
        /// Culture used both to choose resource entries and to format Format arguments. It is null
        /// by default, which makes GetString use the thread's CurrentUICulture and string.Format
        /// use the thread's CurrentCulture.
        /// </summary>
        private static global::System.Globalization.CultureInfo _resourceCulture;
        /// <summary>
        /// Sets nothing. All data and behavior live in static members, so any instance shares the
        /// class-wide Culture and manager and has no state of its own.
        /// </summary>
        public strings() {
        }
    
        /// <summary>
        ///   Returns the object used to synchronize the creation of the ResourceManager.
        /// </summary>
        public static object InternalSyncObject {
            get {
                // The null check lets every call after the first skip the atomic operation. Two
                // threads may both see null here, and the next line tolerates that race.
                if ((_internalSyncObject == null)) {
                    // CompareExchange stores the new object only if the field is still null. When
                    // two threads race, the later thread's object is discarded and both threads
                    // observe the first one stored.
                    global::System.Threading.Interlocked.CompareExchange(ref _internalSyncObject, new object(), null);
                }
                // Returns the field rather than the freshly created local, so every caller,
                // including the thread that lost the race, gets the single stored instance.
                return _internalSyncObject;
            }
        }
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                // First check, without a lock: once the manager exists, every later read returns
                // it without taking the monitor.
                if ((_resourceManager == null)) {
                    // Only one thread at a time can run the creation block. A thread that waited
                    // here finds the manager already set when it reaches the inner check.
                    System.Threading.Monitor.Enter(InternalSyncObject);
                    try {
                        // Second check inside the lock. Without it, a thread that blocked at Enter
                        // while another thread created the manager would build and store a second
                        // manager.
                        if ((_resourceManager == null)) {
                            // The base name must equal the manifest resource name embedded in this
                            // class's assembly. If the namespace or resource file is renamed
                            // without updating it, construction still succeeds, because it reads
                            // nothing, but the first lookup throws
                            // MissingManifestResourceException. Exchange publishes the reference
                            // with a full memory fence.
                            System.Threading.Interlocked.Exchange(ref _resourceManager, new global::System.Resources.ResourceManager("de.syriRia.Common.Resources.strings", typeof(strings).Assembly));
                        }
                    }
                    finally {
                        // Sits in finally so that an exception from the ResourceManager
                        // constructor cannot leave the monitor held. InternalSyncObject is read
                        // again here and yields the same object Enter locked, because that field
                        // is set only once.
                        System.Threading.Monitor.Exit(InternalSyncObject);
                    }
                }
                // Reads the field after the optional lock, so threads that skipped the lock and
                // the thread that built the manager all return the same instance.
                return _resourceManager;
            }
        }
        
        /// <summary>
        ///   Overrides the current thread's CurrentUICulture property for all
        ///   resource lookups using this strongly typed resource class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            // Returns null until a caller assigns a culture. Null means lookups follow each
            // thread's UI culture instead of one fixed culture.
            get {
                return _resourceCulture;
            }
            // Plain static assignment with no lock or validation. The value applies to every
            // thread and to every later lookup and Format call, and assigning null restores
            // per-thread behavior. Strings returned earlier are not changed.
            set {
                _resourceCulture = value;
            }
        }
        
        /// <summary>
        /// Icon stored under key expanded. GetObject falls back through parent cultures to the
        /// neutral resources, and the cast yields null when no culture holds the key.
        /// </summary>
        public static System.Drawing.Icon expanded {
            get {
                // The lookup receives _resourceCulture directly, so setting Culture also selects
                // culture-specific icon entries when satellite resources provide them.
                object obj = ResourceManager.GetObject("expanded", _resourceCulture);
                // This is a direct cast rather than as, so a stored object of another type under
                // this key throws InvalidCastException instead of returning null.
                return ((global::System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        /// Separate entry read under key expanded2; it is looked up and cast independently of
        /// expanded, with the same null and cast rules.
        /// </summary>
        public static System.Drawing.Icon expanded2 {
            get {
                // Uses the same culture argument as every other accessor, so a Culture change
                // affects icons and strings alike.
                object obj = ResourceManager.GetObject("expanded2", _resourceCulture);
                return ((global::System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        /// Text for key str. Each read performs a fresh lookup under the current Culture, so
        /// changing Culture between two reads can return different text.
        /// </summary>
        public static string str {
            get {
                return ResourceManager.GetString("str", _resourceCulture);
            }
        }
        
        /// <summary>
        /// Looked up on every access. With Culture null and a thread UI culture of de-DE, the de-DE
        /// entry is used if present, otherwise de, otherwise the neutral text.
        /// </summary>
        public static string str100shDispSat {
            get {
                return ResourceManager.GetString("str100shDispSat", _resourceCulture);
            }
        }
        
        /// <summary>
        /// No Format method wraps this key, so the text comes back exactly as stored, with any
        /// braces left untouched.
        /// </summary>
        public static string str101DispSat {
            get {
                return ResourceManager.GetString("str101DispSat", _resourceCulture);
            }
        }
        
        /// <summary>
        /// Returns null rather than throwing when the key is absent from the neutral and all
        /// satellite resources, so callers that display it must handle null.
        /// </summary>
        public static string str102SelectSat {
            get {
                return ResourceManager.GetString("str102SelectSat", _resourceCulture);
            }
        }
        
        /// <summary>
        /// Key matching is case-sensitive, because IgnoreCase on the manager is never enabled; the
        /// literal must match the resource entry exactly.
        /// </summary>
        public static string str102shDispSat {
            get {
                return ResourceManager.GetString("str102shDispSat", _resourceCulture);
            }
        }
        
        /// <summary>
        /// GetString throws InvalidOperationException if the entry under this key is not a string,
        /// for example an embedded image.
        /// </summary>
        public static string str103DispSat {
            get {
                return ResourceManager.GetString("str103DispSat", _resourceCulture);
            }
        }
        
        /// <summary>
        /// The key literal and the property name match, so ResourceNames.str104SelectSat addresses
        /// the same entry for callers using the manager directly.
        /// </summary>
        public static string str104SelectSat {
            get {
                return ResourceManager.GetString("str104SelectSat", _resourceCulture);
            }
        }
        
        /// <summary>
        /// Resolved through the cached resource sets after the first use of a culture, so repeated
        /// reads do not reopen the resource stream.
        /// </summary>
        public static string str105shDispScanHS {
            get {
                return ResourceManager.GetString("str105shDispScanHS", _resourceCulture);
            }
        }
        
        /// <summary>
        /// Follows Culture when set; with Culture assigned to the invariant culture, only the
        /// neutral resources are consulted.
        /// </summary>
        public static string str106DispScanHS {
            get {
                return ResourceManager.GetString("str106DispScanHS", _resourceCulture);
            }
        }
        
        /// <summary>
        /// Returns whatever text the active culture chain supplies; nothing here trims, escapes or
        /// caches the result.
        /// </summary>
        public static string str108shDispVidHS {
            get {
                return ResourceManager.GetString("str108shDispVidHS", _resourceCulture);
            }
        }
        
        /// <summary>
        /// Plain lookup with no arguments; placeholders in the stored text, if any, are returned
        /// unfilled.
        /// </summary>
        public static string str109DispVidHS {
            get {
                return ResourceManager.GetString("str109DispVidHS", _resourceCulture);
            }
        }
        
        /// <summary>
        /// Raw template for str10WrongDomainInContainerFormat, which supplies two arguments;
        /// reading it here performs no substitution.
        /// </summary>
        public static string str10WrongDomainInContainer {
            get {
                return ResourceManager.GetString("str10WrongDomainInContainer", _resourceCulture);
            }
        }
        
        /// <summary>
        /// Independent of Format methods: no formatting step runs, so braces in the stored text
        /// cause no FormatException here.
        /// </summary>
        public static string str110SelectVidHS {
            get {
                return ResourceManager.GetString("str110SelectVidHS", _resourceCulture);
            }
        }
        
        /// <summary>
        /// Null when missing; a caller concatenating it with + gets an empty contribution instead
        /// of an exception, since C# treats a null string operand as empty.
        /// </summary>
        public static string str111shDispHtml {
            get {
                return ResourceManager.GetString("str111shDispHtml", _resourceCulture);
            }
        }
        
        /// <summary>
        /// Each read calls GetString with _resourceCulture, so the value tracks later Culture
        /// assignments.
        /// </summary>
        public static string str112DispHtml {
            get {
                return ResourceManager.GetString("str112DispHtml", _resourceCulture);
            }
        }
        
        /// <summary>
        /// Same lookup path as every other string accessor: the shared manager, this key, and the
        /// shared culture.
        /// </summary>
        public static string str113SelectHtml {
            get {
                return ResourceManager.GetString("str113SelectHtml", _resourceCulture);
            }
        }
        
        /// <summary>
        /// Case-sensitive key; the literal has to match the entry name including the lowercase sh
        /// segment.
        /// </summary>
        public static string str114shDispOcr {
            get {
                return ResourceManager.GetString("str114shDispOcr", _resourceCulture);
            }
        }
        
        /// <summary>
        /// Fresh lookup per access; store the result in a local if it is read repeatedly in a loop.
        /// </summary>
        public static string str115DispOcr {
            get {
                return ResourceManager.GetString("str115DispOcr", _resourceCulture);
            }
        }
        
        /// <summary>
        /// Returns the stored text verbatim; no Format method for this key exists in this class.
        /// </summary>
        public static string str116SelectOcr {
            get {
                return ResourceManager.GetString("str116SelectOcr", _resourceCulture);
            }
        }
        
        /// <summary>
        /// For a thread with UI culture fr-CA and no fr entries, the lookup falls back straight to
        /// the neutral text.
        /// </summary>
        public static string str117shDispPdf {
            get {
                return ResourceManager.GetString("str117shDispPdf", _resourceCulture);
            }
        }
        
        /// <summary>
        /// Returns null if the key is missing everywhere, and throws
        /// MissingManifestResourceException only if the neutral resources themselves cannot be
        /// found.
        /// </summary>
        public static string str118DispPdf {
            get {
                return ResourceManager.GetString("str118DispPdf", _resourceCulture);
            }
        }
        
        /// <summary>
        /// Uses the manager's cached resource set for the chosen culture after the first read.
        /// </summary>
        public static string str119SelectPdf {
            get {
                return ResourceManager.GetString("str119SelectPdf", _resourceCulture);
            }
        }
        
        /// <summary>
        /// Raw template; str11FileExistsFormat fills one argument into it, while this property
        /// performs no substitution.
        /// </summary>
        public static string str11FileExists {
            get {
                return ResourceManager.GetString("str11FileExists", _resourceCulture);
            }
        }
        
        /// <summary>
        /// Plain text accessor; any change of Culture applies from the next read on.
        /// </summary>
        public static string str120shDispExp {
            get {
                return ResourceManager.GetString("str120shDispExp", _resourceCulture);
            }
        }
        
        /// <summary>
        /// No arguments are applied, so the result may be shown directly.
        /// </summary>
        public static string str121DispExp {
            get {
                return ResourceManager.GetString("str121DispExp", _resourceCulture);
            }
        }
        
        /// <summary>
        /// Key literal duplicated in ResourceNames.str122SelectExp; renaming the entry requires
        /// changing both spots.
        /// </summary>
        public static string str122SelectExp {
            get {
                return ResourceManager.GetString("str122SelectExp", _resourceCulture);
            }
        }
        
        /// <summary>
        /// Reads through the shared manager, which is created on first use if no earlier accessor
        /// has created it.
        /// </summary>
        public static string str123shDispRoent {
            get {
                return ResourceManager.GetString("str123shDispRoent", _resourceCulture);
            }
        }
        
        /// <summary>
        /// Returns null for a missing key; nothing in this class substitutes a default.
        /// </summary>
        public static string str124DispRoent {
            get {
                return ResourceManager.GetString("str124DispRoent", _resourceCulture);
            }
        }
        
        /// <summary>
        /// Per-read lookup under _resourceCulture, with the usual fallback from specific culture to
        /// parent to neutral.
        /// </summary>
        public static string str125SelectRoent {
            get {
                return ResourceManager.GetString("str125SelectRoent", _resourceCulture);
            }
        }
        
        /// <summary>
        /// A non-string value stored under this key would make GetString throw
        /// InvalidOperationException.
        /// </summary>
        public static string str126shDispDS {
            get {
                return ResourceManager.GetString("str126shDispDS", _resourceCulture);
            }
        }
        
        /// <summary>
        /// Returned unformatted; braces are significant only to callers who pass the text to
        /// string.Format themselves.
        /// </summary>
        public static string str127DispDS {
            get {
                return ResourceManager.GetString("str127DispDS", _resourceCulture);
            }
        }
        
        /// <summary>
        /// Case-sensitive lookup of this exact literal.
        /// </summary>
        public static string str128SelectDS {
            get {
                return ResourceManager.GetString("str128SelectDS", _resourceCulture);
            }
        }
        
        /// <summary>
        /// Same accessor pattern; reading it may be the call that builds the manager.
        /// </summary>
        public static string str129shDispRI {
            get {
                return ResourceManager.GetString("str129shDispRI", _resourceCulture);
            }
        }
        
        /// <summary>
        /// Raw template for str12FileNotFoundFormat, which supplies one argument; it is a different
        /// key from strFileNotFound.
        /// </summary>
        public static string str12FileNotFound {
            get {
                return ResourceManager.GetString("str12FileNotFound", _resourceCulture);
            }
        }
        
        /// <summary>
        /// Unformatted text; culture fallback applies as for every key.
        /// </summary>
        public static string str130DispRi {
            get {
                return ResourceManager.GetString("str130DispRi", _resourceCulture);
            }
        }
        
        /// <summary>
        /// Null when absent from all cultures.
        /// </summary>
        public static string str131SelectRi {
            get {
                return ResourceManager.GetString("str131SelectRi", _resourceCulture);
            }
        }
        
        /// <summary>
        /// Looked up afresh on every read.
        /// </summary>
        public static string str132shDispDPat {
            get {
                return ResourceManager.GetString("str132shDispDPat", _resourceCulture);
            }
        }
        
        /// <summary>
        /// No substitution is performed; the stored text is returned as is.
        /// </summary>
        public static string str133DispDPat {
            get {
                return ResourceManager.GetString("str133DispDPat", _resourceCulture);
            }
        }
        
        /// <summary>
        /// Key must match exactly; matching is case-sensitive.
        /// </summary>
        public static string str134SelectDPat {
            get {
                return ResourceManager.GetString("str134SelectDPat", _resourceCulture);
            }
        }
        
        /// <summary>
        /// Follows Culture, or the thread UI culture when Culture is null.
        /// </summary>
        public static string str135shDispPatIm {
            get {
                return ResourceManager.GetString("str135shDispPatIm", _resourceCulture);
            }
        }
        
        /// <summary>
        /// Plain lookup through the cached manager.
        /// </summary>
        public static string str136DispPatIm {
            get {
                return ResourceManager.GetString("str136DispPatIm", _resourceCulture);
            }
        }
        
        /// <summary>
        /// Mirrors ResourceNames.str137SelectPatIm for direct manager access.
        /// </summary>
        public static string str137SelectPatIm {
            get {
                return ResourceManager.GetString("str137SelectPatIm", _resourceCulture);
            }
        }
        
        /// <summary>
        /// Returns null if missing, without throwing.
        /// </summary>
        public static string str138shDispWorkl {
            get {
                return ResourceManager.GetString("str138shDispWorkl", _resourceCulture);
            }
        }
        
        /// <summary>
        /// Unformatted, per-read lookup.
        /// </summary>
        public static string str139DispWorkl {
            get {
                return ResourceManager.GetString("str139DispWorkl", _resourceCulture);
            }
        }
        
        /// <summary>
        /// Raw template for str13NotArchiveFormat, which supplies one argument.
        /// </summary>
        public static string str13NotArchive {
            get {
                return ResourceManager.GetString("str13NotArchive", _resourceCulture);
            }
        }
        
        /// <summary>
        /// No formatting step runs, so this read cannot throw FormatException.
        /// </summary>
        public static string str140SelectWorkl {
            get {
                return ResourceManager.GetString("str140SelectWorkl", _resourceCulture);
            }
        }
        
        /// <summary>
        /// Tracks Culture changes from the next access on.
        /// </summary>
        public static string str141shDispDSScu {
            get {
                return ResourceManager.GetString("str141shDispDSScu", _resourceCulture);
            }
        }
        
        /// <summary>
        /// Uses the shared manager and culture like every text accessor.
        /// </summary>
        public static string str142DispDSScu {
            get {
                return ResourceManager.GetString("str142DispDSScu", _resourceCulture);
            }
        }
        
        /// <summary>
        /// Distinct entry from str143shDispDWScu despite the shared number; each literal names its
        /// own resource.
        /// </summary>
        public static string str143SelectDSScu {
            get {
                return ResourceManager.GetString("str143SelectDSScu", _resourceCulture);
            }
        }
        
        /// <summary>
        /// Looked up by its own literal, independent of str143SelectDSScu.
        /// </summary>
        public static string str143shDispDWScu {
            get {
                return ResourceManager.GetString("str143shDispDWScu", _resourceCulture);
            }
        }
        
        /// <summary>
        /// Returned verbatim; null when absent.
        /// </summary>
        public static string str144DispDWScu {
            get {
                return ResourceManager.GetString("str144DispDWScu", _resourceCulture);
            }
        }
        
        /// <summary>
        /// Case-sensitive key lookup.
        /// </summary>
        public static string str145SelectDWScu {
            get {
                return ResourceManager.GetString("str145SelectDWScu", _resourceCulture);
            }
        }
        
        /// <summary>
        /// Plain text accessor with per-read lookup.
        /// </summary>
        public static string str146shDispDQScu {
            get {
                return ResourceManager.GetString("str146shDispDQScu", _resourceCulture);
            }
        }
        
        /// <summary>
        /// No arguments are applied.
        /// </summary>
        public static string str147DispDQScu {
            get {
                return ResourceManager.GetString("str147DispDQScu", _resourceCulture);
            }
        }
        
        /// <summary>
        /// Culture fallback applies: specific, then parent, then neutral.
        /// </summary>
        public static string str148SelectDQScu {
            get {
                return ResourceManager.GetString("str148SelectDQScu", _resourceCulture);
            }
        }
        
        /// <summary>
        /// Returns null when the key is missing everywhere.
        /// </summary>
        public static string str149shDispDK {
            get {
                return ResourceManager.GetString("str149shDispDK", _resourceCulture);
            }
        }
        
        /// <summary>
        /// Raw template for str14ContNotSealedFormat, which supplies one argument.
        /// </summary>
        public static string str14ContNotSealed {
            get {
                return ResourceManager.GetString("str14ContNotSealed", _resourceCulture);
            }
        }
        
        /// <summary>
        /// Unformatted lookup through the shared manager.
        /// </summary>
        public static string str150DispDK {
            get {
                return ResourceManager.GetString("str150DispDK", _resourceCulture);
            }
        }
        
        /// <summary>
        /// Per-read lookup; cache the value locally if it is read often.
        /// </summary>
        public static string str151SelectDK {
            get {
                return ResourceManager.GetString("str151SelectDK", _resourceCulture);
            }
        }
        
        /// <summary>
        /// Key literal mirrored in ResourceNames.
        /// </summary>
        public static string str152shDispPacsU {
            get {
                return ResourceManager.GetString("str152shDispPacsU", _resourceCulture);
            }
        }
        
        /// <summary>
        /// Text returned exactly as stored.
        /// </summary>
        public static string str153DispPacsU {
            get {
                return ResourceManager.GetString("str153DispPacsU", _resourceCulture);
            }
        }
        
        /// <summary>
        /// Follows the shared Culture setting.
        /// </summary>
        public static string str154SelectPacsU {
            get {
                return ResourceManager.GetString("str154SelectPacsU", _resourceCulture);
            }
        }
        
        /// <summary>
        /// Null if absent; no default text.
        /// </summary>
        public static string str155shDispPacs {
            get {
                return ResourceManager.GetString("str155shDispPacs", _resourceCulture);
            }
        }
        
        /// <summary>
        /// Case-sensitive entry name.
        /// </summary>
        public static string str156DispPacs {
            get {
                return ResourceManager.GetString("str156DispPacs", _resourceCulture);
            }
        }
        
        /// <summary>
        /// Plain lookup with no substitution.
        /// </summary>
        public static string str157SelectPacs {
            get {
                return ResourceManager.GetString("str157SelectPacs", _resourceCulture);
            }
        }
        
        /// <summary>
        /// Uses the cached resource set after the first read in a culture.
        /// </summary>
        public static string str158shDispPacsM {
            get {
                return ResourceManager.GetString("str158shDispPacsM", _resourceCulture);
            }
        }
        
        /// <summary>
        /// Returned verbatim.
        /// </summary>
        public static string str159DispPacsM {
            get {
                return ResourceManager.GetString("str159DispPacsM", _resourceCulture);
            }
        }
        
        /// <summary>
        /// Raw template for str15CopyContFailedFormat, which supplies two arguments.
        /// </summary>
        public static string str15CopyContFailed {
            get {
                return ResourceManager.GetString("str15CopyContFailed", _resourceCulture);
            }
        }
        
        /// <summary>
        /// No formatting here.
        /// </summary>
        public static string str160SelectPacsM {
            get {
                return ResourceManager.GetString("str160SelectPacsM", _resourceCulture);
            }
        }
        
        /// <summary>
        /// Its key is separate from str162DispRsmu and str163SelectRsmu; each literal stands for
        /// itself.
        /// </summary>
        public static string str161shDispRmsu {
            get {
                return ResourceManager.GetString("str161shDispRmsu", _resourceCulture);
            }
        }
        
        /// <summary>
        /// Looks up its own literal, unrelated to the spelling of str161shDispRmsu.
        /// </summary>
        public static string str162DispRsmu {
            get {
                return ResourceManager.GetString("str162DispRsmu", _resourceCulture);
            }
        }
        
        /// <summary>
        /// Null when the key is absent.
        /// </summary>
        public static string str163SelectRsmu {
            get {
                return ResourceManager.GetString("str163SelectRsmu", _resourceCulture);
            }
        }
        
        /// <summary>
        /// Per-read lookup under _resourceCulture.
        /// </summary>
        public static string str164shDispRms {
            get {
                return ResourceManager.GetString("str164shDispRms", _resourceCulture);
            }
        }
        
        /// <summary>
        /// Returned as stored.
        /// </summary>
        public static string str165DispRms {
            get {
                return ResourceManager.GetString("str165DispRms", _resourceCulture);
            }
        }
        
        /// <summary>
        /// Case-sensitive key.
        /// </summary>
        public static string str166SelectRms {
            get {
                return ResourceManager.GetString("str166SelectRms", _resourceCulture);
            }
        }
        
        /// <summary>
        /// Plain accessor through the shared manager.
        /// </summary>
        public static string str167shDispRmsm {
            get {
                return ResourceManager.GetString("str167shDispRmsm", _resourceCulture);
            }
        }
        
        /// <summary>
        /// No arguments applied.
        /// </summary>
        public static string str168DispRmsm {
            get {
                return ResourceManager.GetString("str168DispRmsm", _resourceCulture);
            }
        }
        
        /// <summary>
        /// Follows Culture changes on the next read.
        /// </summary>
        public static string str169SelectRmsm {
            get {
                return ResourceManager.GetString("str169SelectRmsm", _resourceCulture);
            }
        }
        
        /// <summary>
        /// Distinct from str13NotArchive; each key is looked up independently.
        /// </summary>
        public static string str16NoArchive {
            get {
                return ResourceManager.GetString("str16NoArchive", _resourceCulture);
            }
        }
        
        /// <summary>
        /// Null if the key is missing.
        /// </summary>
        public static string str170shDispWorklk {
            get {
                return ResourceManager.GetString("str170shDispWorklk", _resourceCulture);
            }
        }
        
        /// <summary>
        /// Unformatted per-read lookup.
        /// </summary>
        public static string str171DispWorklk {
            get {
                return ResourceManager.GetString("str171DispWorklk", _resourceCulture);
            }
        }
        
        /// <summary>
        /// Key mirrored by ResourceNames.str172SelectWorklk.
        /// </summary>
        public static string str172SelectWorklk {
            get {
                return ResourceManager.GetString("str172SelectWorklk", _resourceCulture);
            }
        }
        
        /// <summary>
        /// Returned verbatim.
        /// </summary>
        public static string str173shDispV3d {
            get {
                return ResourceManager.GetString("str173shDispV3d", _resourceCulture);
            }
        }
        
        /// <summary>
        /// Culture fallback applies.
        /// </summary>
        public static string str174DispV3d {
            get {
                return ResourceManager.GetString("str174DispV3d", _resourceCulture);
            }
        }
        
        /// <summary>
        /// Case-sensitive lookup.
        /// </summary>
        public static string str175SelectV3d {
            get {
                return ResourceManager.GetString("str175SelectV3d", _resourceCulture);
            }
        }
        
        /// <summary>
        /// Plain lookup through the shared manager.
        /// </summary>
        public static string str176shDispDPScu {
            get {
                return ResourceManager.GetString("str176shDispDPScu", _resourceCulture);
            }
        }
        
        /// <summary>
        /// No substitution performed.
        /// </summary>
        public static string str177DispDPScu {
            get {
                return ResourceManager.GetString("str177DispDPScu", _resourceCulture);
            }
        }
        
        /// <summary>
        /// Null when absent.
        /// </summary>
        public static string str178SelectDPScu {
            get {
                return ResourceManager.GetString("str178SelectDPScu", _resourceCulture);
            }
        }
        
        /// <summary>
        /// No Format companion exists, so the text is returned with any braces intact.
        /// </summary>
        public static string str179UnknownMod {
            get {
                return ResourceManager.GetString("str179UnknownMod", _resourceCulture);
            }
        }
        
        /// <summary>
        /// Raw template for str17UnexVersFormat, which supplies two arguments.
        /// </summary>
        public static string str17UnexVers {
            get {
                return ResourceManager.GetString("str17UnexVers", _resourceCulture);
            }
        }
        
        /// <summary>
        /// Raw template for str180OpNoFuncFormat, which supplies one argument.
        /// </summary>
        public static string str180OpNoFunc {
            get {
                return ResourceManager.GetString("str180OpNoFunc", _resourceCulture);
            }
        }
        
        /// <summary>
        /// Raw template for str181FuncNotRegFormat, which supplies one argument.
        /// </summary>
        public static string str181FuncNotReg {
            get {
                return ResourceManager.GetString("str181FuncNotReg", _resourceCulture);
            }
        }
        
        /// <summary>
        /// Raw template for str182FuncCodeNotRegFormat, which supplies one argument.
        /// </summary>
        public static string str182FuncCodeNotReg {
            get {
                return ResourceManager.GetString("str182FuncCodeNotReg", _resourceCulture);
            }
        }
        
        /// <summary>
        /// Raw template for str183FucCodeInvFormat; the key literal is spelled exactly as the
        /// property name.
        /// </summary>
        public static string str183FucCodeInv {
            get {
                return ResourceManager.GetString("str183FucCodeInv", _resourceCulture);
            }
        }
        
        /// <summary>
        /// Plain text; no Format method wraps it.
        /// </summary>
        public static string str184LicNoEnd {
            get {
                return ResourceManager.GetString("str184LicNoEnd", _resourceCulture);
            }
        }
        
        /// <summary>
        /// Raw template for str185VersionBuildFormat, which supplies one argument.
        /// </summary>
        public static string str185VersionBuild {
            get {
                return ResourceManager.GetString("str185VersionBuild", _resourceCulture);
            }
        }
        
        /// <summary>
        /// Plain lookup; null when absent.
        /// </summary>
        public static string str186StateUndef {
            get {
                return ResourceManager.GetString("str186StateUndef", _resourceCulture);
            }
        }
        
        /// <summary>
        /// Returned verbatim under the active culture.
        /// </summary>
        public static string str187StateAccep {
            get {
                return ResourceManager.GetString("str187StateAccep", _resourceCulture);
            }
        }
        
        /// <summary>
        /// Per-read lookup.
        /// </summary>
        public static string str188StatePrep {
            get {
                return ResourceManager.GetString("str188StatePrep", _resourceCulture);
            }
        }
        
        /// <summary>
        /// Case-sensitive key.
        /// </summary>
        public static string str189StateReject {
            get {
                return ResourceManager.GetString("str189StateReject", _resourceCulture);
            }
        }
        
        /// <summary>
        /// Unformatted text accessor.
        /// </summary>
        public static string str18SourceOutEx {
            get {
                return ResourceManager.GetString("str18SourceOutEx", _resourceCulture);
            }
        }
        
        /// <summary>
        /// Follows Culture.
        /// </summary>
        public static string str190StateWaiting {
            get {
                return ResourceManager.GetString("str190StateWaiting", _resourceCulture);
            }
        }
        
        /// <summary>
        /// Plain lookup through the shared manager.
        /// </summary>
        public static string str191ActionHide {
            get {
                return ResourceManager.GetString("str191ActionHide", _resourceCulture);
            }
        }
        
        /// <summary>
        /// The key literal matches the property name exactly, including its spelling.
        /// </summary>
        public static string str192ActinLogoff {
            get {
                return ResourceManager.GetString("str192ActinLogoff", _resourceCulture);
            }
        }
        
        /// <summary>
        /// Returned as stored.
        /// </summary>
        public static string str193ActionShutdown {
            get {
                return ResourceManager.GetString("str193ActionShutdown", _resourceCulture);
            }
        }
        
        /// <summary>
        /// Null when missing.
        /// </summary>
        public static string str194ActionShNewVers {
            get {
                return ResourceManager.GetString("str194ActionShNewVers", _resourceCulture);
            }
        }
        
        /// <summary>
        /// Per-read lookup with culture fallback.
        /// </summary>
        public static string str195DefendInterv {
            get {
                return ResourceManager.GetString("str195DefendInterv", _resourceCulture);
            }
        }
        
        /// <summary>
        /// Unformatted; str197 and str198 carry the argument-taking variants as separate keys.
        /// </summary>
        public static string str196ErrorMsg {
            get {
                return ResourceManager.GetString("str196ErrorMsg", _resourceCulture);
            }
        }
        
        /// <summary>
        /// Raw template for str197ErrorMsg2ArgFormat, which supplies two arguments.
        /// </summary>
        public static string str197ErrorMsg2Arg {
            get {
                return ResourceManager.GetString("str197ErrorMsg2Arg", _resourceCulture);
            }
        }
        
        /// <summary>
        /// Raw template for str198ErrorMsg1ArgFormat, which supplies one argument.
        /// </summary>
        public static string str198ErrorMsg1Arg {
            get {
                return ResourceManager.GetString("str198ErrorMsg1Arg", _resourceCulture);
            }
        }
        
        /// <summary>
        /// Plain text; the one-argument variant is the separate key str200SuccessMsg1Arg.
        /// </summary>
        public static string str199SuccessMsg {
            get {
                return ResourceManager.GetString("str199SuccessMsg", _resourceCulture);
            }
        }
        
        /// <summary>
        /// Unformatted lookup.
        /// </summary>
        public static string str19MasterIsNull {
            get {
                return ResourceManager.GetString("str19MasterIsNull", _resourceCulture);
            }
        }
        
        /// <summary>
        /// Returned verbatim; null if absent.
        /// </summary>
        public static string str1ColError {
            get {
                return ResourceManager.GetString("str1ColError", _resourceCulture);
            }
        }
        
        /// <summary>
        /// Raw template for str200SuccessMsg1ArgFormat, which supplies one argument.
        /// </summary>
        public static string str200SuccessMsg1Arg {
            get {
                return ResourceManager.GetString("str200SuccessMsg1Arg", _resourceCulture);
            }
        }
        
        /// <summary>
        /// Per-read lookup.
        /// </summary>
        public static string str20MasterIsReader {
            get {
                return ResourceManager.GetString("str20MasterIsReader", _resourceCulture);
            }
        }
        
        /// <summary>
        /// Case-sensitive key.
        /// </summary>
        public static string str21SlaveIsReader {
            get {
                return ResourceManager.GetString("str21SlaveIsReader", _resourceCulture);
            }
        }
        
        /// <summary>
        /// Plain accessor.
        /// </summary>
        public static string str22SlaveTerm {
            get {
                return ResourceManager.GetString("str22SlaveTerm", _resourceCulture);
            }
        }
        
        /// <summary>
        /// Follows Culture.
        /// </summary>
        public static string str23MasterTerm {
            get {
                return ResourceManager.GetString("str23MasterTerm", _resourceCulture);
            }
        }
        
        /// <summary>
        /// Returned as stored.
        /// </summary>
        public static string str24ArchiveSettCh {
            get {
                return ResourceManager.GetString("str24ArchiveSettCh", _resourceCulture);
            }
        }
        
        /// <summary>
        /// Null when missing.
        /// </summary>
        public static string str25CorrDic {
            get {
                return ResourceManager.GetString("str25CorrDic", _resourceCulture);
            }
        }
        
        /// <summary>
        /// Unformatted lookup.
        /// </summary>
        public static string str26CorrArch {
            get {
                return ResourceManager.GetString("str26CorrArch", _resourceCulture);
            }
        }
        
        /// <summary>
        /// Raw template for str27NotAllContReachFormat, which supplies one argument.
        /// </summary>
        public static string str27NotAllContReach {
            get {
                return ResourceManager.GetString("str27NotAllContReach", _resourceCulture);
            }
        }
        
        /// <summary>
        /// Raw template for str28UnabToRepContFormat, which supplies one argument.
        /// </summary>
        public static string str28UnabToRepCont {
            get {
                return ResourceManager.GetString("str28UnabToRepCont", _resourceCulture);
            }
        }
        
        /// <summary>
        /// Raw template for str29ContNotFoundFormat, which supplies two arguments; it is separate
        /// from str30ContNotFound.
        /// </summary>
        public static string str29ContNotFound {
            get {
                return ResourceManager.GetString("str29ContNotFound", _resourceCulture);
            }
        }
        
        /// <summary>
        /// Raw template for str2TestExFormat, which supplies one argument.
        /// </summary>
        public static string str2TestEx {
            get {
                return ResourceManager.GetString("str2TestEx", _resourceCulture);
            }
        }
        
        /// <summary>
        /// Raw template for str30ContNotFoundFormat, which supplies two arguments; its lookup is
        /// independent of str29.
        /// </summary>
        public static string str30ContNotFound {
            get {
                return ResourceManager.GetString("str30ContNotFound", _resourceCulture);
            }
        }
        
        /// <summary>
        /// Raw template for str31VolumesNonReachFormat, which supplies one argument.
        /// </summary>
        public static string str31VolumesNonReach {
            get {
                return ResourceManager.GetString("str31VolumesNonReach", _resourceCulture);
            }
        }
        
        /// <summary>
        /// Raw template for str32ContInconsistFormat, which supplies five arguments.
        /// </summary>
        public static string str32ContInconsist {
            get {
                return ResourceManager.GetString("str32ContInconsist", _resourceCulture);
            }
        }
        
        /// <summary>
        /// Raw template for str33ContNotInDBFormat, which supplies one argument.
        /// </summary>
        public static string str33ContNotInDB {
            get {
                return ResourceManager.GetString("str33ContNotInDB", _resourceCulture);
            }
        }
        
        /// <summary>
        /// Plain text; no Format companion.
        /// </summary>
        public static string str34InitServFail {
            get {
                return ResourceManager.GetString("str34InitServFail", _resourceCulture);
            }
        }
        
        /// <summary>
        /// Returned verbatim.
        /// </summary>
        public static string str35ServLocked {
            get {
                return ResourceManager.GetString("str35ServLocked", _resourceCulture);
            }
        }
        
        /// <summary>
        /// Per-read lookup.
        /// </summary>
        public static string str36ServStartFail {
            get {
                return ResourceManager.GetString("str36ServStartFail", _resourceCulture);
            }
        }
        
        /// <summary>
        /// Raw template for str37ContDateErrFormat, which supplies five arguments.
        /// </summary>
        public static string str37ContDateErr {
            get {
                return ResourceManager.GetString("str37ContDateErr", _resourceCulture);
            }
        }
        
        /// <summary>
        /// Raw template for str38DicDateErrFormat, which supplies five arguments.
        /// </summary>
        public static string str38DicDateErr {
            get {
                return ResourceManager.GetString("str38DicDateErr", _resourceCulture);
            }
        }
        
        /// <summary>
        /// Plain lookup; null when absent.
        /// </summary>
        public static string str39ServValErr {
            get {
                return ResourceManager.GetString("str39ServValErr", _resourceCulture);
            }
        }
        
        /// <summary>
        /// Unformatted text accessor.
        /// </summary>
        public static string str3SourceOutVolumeValue {
            get {
                return ResourceManager.GetString("str3SourceOutVolumeValue", _resourceCulture);
            }
        }
        
        /// <summary>
        /// Raw template for str40VolNotLocalFormat, which supplies two arguments.
        /// </summary>
        public static string str40VolNotLocal {
            get {
                return ResourceManager.GetString("str40VolNotLocal", _resourceCulture);
            }
        }
        
        /// <summary>
        /// Raw template for str41LicArbeitStErrFormat, which supplies two arguments.
        /// </summary>
        public static string str41LicArbeitStErr {
            get {
                return ResourceManager.GetString("str41LicArbeitStErr", _resourceCulture);
            }
        }
        
        /// <summary>
        /// Raw template for str42MaxLicErrFormat, which supplies three arguments.
        /// </summary>
        public static string str42MaxLicErr {
            get {
                return ResourceManager.GetString("str42MaxLicErr", _resourceCulture);
            }
        }
        
        /// <summary>
        /// Raw template for str43MaxLicGerFormat, which supplies two arguments.
        /// </summary>
        public static string str43MaxLicGer {
            get {
                return ResourceManager.GetString("str43MaxLicGer", _resourceCulture);
            }
        }
        
        /// <summary>
        /// Raw template for str44MaxLicNGerFormat, which supplies three arguments.
        /// </summary>
        public static string str44MaxLicNGer {
            get {
                return ResourceManager.GetString("str44MaxLicNGer", _resourceCulture);
            }
        }
        
        /// <summary>
        /// Raw template for str45ModBindFailFormat, which supplies two arguments.
        /// </summary>
        public static string str45ModBindFail {
            get {
                return ResourceManager.GetString("str45ModBindFail", _resourceCulture);
            }
        }
        
        /// <summary>
        /// Raw template for str46FreeModFailFormat, which supplies two arguments.
        /// </summary>
        public static string str46FreeModFail {
            get {
                return ResourceManager.GetString("str46FreeModFail", _resourceCulture);
            }
        }
        
        /// <summary>
        /// Plain text; no Format companion.
        /// </summary>
        public static string str47NoLic {
            get {
                return ResourceManager.GetString("str47NoLic", _resourceCulture);
            }
        }
        
        /// <summary>
        /// Raw template for str48BasisLicFormat, which supplies one argument.
        /// </summary>
        public static string str48BasisLic {
            get {
                return ResourceManager.GetString("str48BasisLic", _resourceCulture);
            }
        }
        
        /// <summary>
        /// Raw template for str49BasisActFormat, which supplies one argument.
        /// </summary>
        public static string str49BasisAct {
            get {
                return ResourceManager.GetString("str49BasisAct", _resourceCulture);
            }
        }
        
        /// <summary>
        /// Unformatted lookup.
        /// </summary>
        public static string str4NoBackupVolumeValue {
            get {
                return ResourceManager.GetString("str4NoBackupVolumeValue", _resourceCulture);
            }
        }
        
        /// <summary>
        /// Returned verbatim.
        /// </summary>
        public static string str50NoMoreWorkSt {
            get {
                return ResourceManager.GetString("str50NoMoreWorkSt", _resourceCulture);
            }
        }
        
        /// <summary>
        /// Raw template for str51UnableOpenSerFormat, which supplies one argument.
        /// </summary>
        public static string str51UnableOpenSer {
            get {
                return ResourceManager.GetString("str51UnableOpenSer", _resourceCulture);
            }
        }
        
        /// <summary>
        /// Plain text; null when absent.
        /// </summary>
        public static string str52NoConLic {
            get {
                return ResourceManager.GetString("str52NoConLic", _resourceCulture);
            }
        }
        
        /// <summary>
        /// Raw template for str53LicNotValFormat, which supplies two arguments.
        /// </summary>
        public static string str53LicNotVal {
            get {
                return ResourceManager.GetString("str53LicNotVal", _resourceCulture);
            }
        }
        
        /// <summary>
        /// Raw template for str54DepInvLicFormat, which supplies two arguments.
        /// </summary>
        public static string str54DepInvLic {
            get {
                return ResourceManager.GetString("str54DepInvLic", _resourceCulture);
            }
        }
        
        /// <summary>
        /// Raw template for str55DepLicErrFormat, which supplies two arguments.
        /// </summary>
        public static string str55DepLicErr {
            get {
                return ResourceManager.GetString("str55DepLicErr", _resourceCulture);
            }
        }
        
        /// <summary>
        /// Raw template for str56ActiveLicErrFormat, which supplies one argument.
        /// </summary>
        public static string str56ActiveLicErr {
            get {
                return ResourceManager.GetString("str56ActiveLicErr", _resourceCulture);
            }
        }
        
        /// <summary>
        /// Raw template for str57ActiveFailFormat, which supplies one argument.
        /// </summary>
        public static string str57ActiveFail {
            get {
                return ResourceManager.GetString("str57ActiveFail", _resourceCulture);
            }
        }
        
        /// <summary>
        /// Raw template for str58LicRemFailFormat, which supplies one argument.
        /// </summary>
        public static string str58LicRemFail {
            get {
                return ResourceManager.GetString("str58LicRemFail", _resourceCulture);
            }
        }
        
        /// <summary>
        /// Plain text with no Format companion.
        /// </summary>
        public static string str59RemBasLicErr {
            get {
                return ResourceManager.GetString("str59RemBasLicErr", _resourceCulture);
            }
        }
        
        /// <summary>
        /// Unformatted lookup.
        /// </summary>
        public static string str5NoArchiveServerValue {
            get {
                return ResourceManager.GetString("str5NoArchiveServerValue", _resourceCulture);
            }
        }
        
        /// <summary>
        /// Raw template for str60BoundLicErrFormat, which supplies one argument.
        /// </summary>
        public static string str60BoundLicErr {
            get {
                return ResourceManager.GetString("str60BoundLicErr", _resourceCulture);
            }
        }
        
        /// <summary>
        /// Raw template for str61ActKeyErrFormat, which supplies two arguments.
        /// </summary>
        public static string str61ActKeyErr {
            get {
                return ResourceManager.GetString("str61ActKeyErr", _resourceCulture);
            }
        }
        
        /// <summary>
        /// Raw template for str62DemoLicErrFormat, which supplies two arguments.
        /// </summary>
        public static string str62DemoLicErr {
            get {
                return ResourceManager.GetString("str62DemoLicErr", _resourceCulture);
            }
        }
        
        /// <summary>
        /// Raw template for str63InvActKeyFormat, which supplies one argument.
        /// </summary>
        public static string str63InvActKey {
            get {
                return ResourceManager.GetString("str63InvActKey", _resourceCulture);
            }
        }
        
        /// <summary>
        /// Raw template for str64OldActKeyFormat, which supplies one argument.
        /// </summary>
        public static string str64OldActKey {
            get {
                return ResourceManager.GetString("str64OldActKey", _resourceCulture);
            }
        }
        
        /// <summary>
        /// Raw template for str65IncompActKeyFormat, which supplies one argument.
        /// </summary>
        public static string str65IncompActKey {
            get {
                return ResourceManager.GetString("str65IncompActKey", _resourceCulture);
            }
        }
        
        /// <summary>
        /// Raw template for str66InvLicFormat, which supplies one argument.
        /// </summary>
        public static string str66InvLic {
            get {
                return ResourceManager.GetString("str66InvLic", _resourceCulture);
            }
        }
        
        /// <summary>
        /// Raw template for str67InvActKeyWorkstFormat, which supplies one argument.
        /// </summary>
        public static string str67InvActKeyWorkst {
            get {
                return ResourceManager.GetString("str67InvActKeyWorkst", _resourceCulture);
            }
        }
        
        /// <summary>
        /// Raw template for str68SatLicErrFormat, which supplies two arguments.
        /// </summary>
        public static string str68SatLicErr {
            get {
                return ResourceManager.GetString("str68SatLicErr", _resourceCulture);
            }
        }
        
        /// <summary>
        /// Plain text; per-read lookup.
        /// </summary>
        public static string str69shDispBasis {
            get {
                return ResourceManager.GetString("str69shDispBasis", _resourceCulture);
            }
        }
        
        /// <summary>
        /// Raw template for str6slaveServerFormat, which supplies one argument.
        /// </summary>
        public static string str6slaveServer {
            get {
                return ResourceManager.GetString("str6slaveServer", _resourceCulture);
            }
        }
        
        /// <summary>
        /// Returned verbatim.
        /// </summary>
        public static string str70DispBasis {
            get {
                return ResourceManager.GetString("str70DispBasis", _resourceCulture);
            }
        }
        
        /// <summary>
        /// Null when absent.
        /// </summary>
        public static string str71SelectBasis {
            get {
                return ResourceManager.GetString("str71SelectBasis", _resourceCulture);
            }
        }
        
        public static string str72shDispScan {
            get {
                return ResourceManager.GetString("str72shDispScan", _resourceCulture);
            }
        }
        
        public static string str73DispScan {
            get {
                return ResourceManager.GetString("str73DispScan", _resourceCulture);
            }
        }
        
        public static string str74SelectScan {
            get {
                return ResourceManager.GetString("str74SelectScan", _resourceCulture);
            }
        }
        
        public static string str75shDispZus {
            get {
                return ResourceManager.GetString("str75shDispZus", _resourceCulture);
            }
        }
        
        public static string str76DispZus {
            get {
                return ResourceManager.GetString("str76DispZus", _resourceCulture);
            }
        }
        
        public static string str77SelectZus {
            get {
                return ResourceManager.GetString("str77SelectZus", _resourceCulture);
            }
        }
        
        public static string str78SelectBasisUp {
            get {
                return ResourceManager.GetString("str78SelectBasisUp", _resourceCulture);
            }
        }
        
        public static string str79shDispAVI {
            get {
                return ResourceManager.GetString("str79shDispAVI", _resourceCulture);
            }
        }
        
        /// <summary>
        /// Raw template for str7VolumeNotOnDiskFormat, which supplies two arguments;
        /// strVolumeNotOnDisk is a separate key taking one.
        /// </summary>
        public static string str7VolumeNotOnDisk {
            get {
                return ResourceManager.GetString("str7VolumeNotOnDisk", _resourceCulture);
            }
        }
        
        public static string str80DispAVI {
            get {
                return ResourceManager.GetString("str80DispAVI", _resourceCulture);
            }
        }
        
        public static string str81SelectAVI {
            get {
                return ResourceManager.GetString("str81SelectAVI", _resourceCulture);
            }
        }
        
        public static string str82shDispFax {
            get {
                return ResourceManager.GetString("str82shDispFax", _resourceCulture);
            }
        }
        
        public static string str83DispFax {
            get {
                return ResourceManager.GetString("str83DispFax", _resourceCulture);
            }
        }
        
        public static string str84SelectFax {
            get {
                return ResourceManager.GetString("str84SelectFax", _resourceCulture);
            }
        }
        
        public static string str85shDispPatCD {
            get {
                return ResourceManager.GetString("str85shDispPatCD", _resourceCulture);
            }
        }
        
        public static string str86DispPatCD {
            get {
                return ResourceManager.GetString("str86DispPatCD", _resourceCulture);
            }
        }
        
        public static string str87SelectPatCD {
            get {
                return ResourceManager.GetString("str87SelectPatCD", _resourceCulture);
            }
        }
        
        public static string str88shDispPrint {
            get {
                return ResourceManager.GetString("str88shDispPrint", _resourceCulture);
            }
        }
        
        public static string str89DispPrint {
            get {
                return ResourceManager.GetString("str89DispPrint", _resourceCulture);
            }
        }
        
        /// <summary>
        /// Raw template for str8CannotAccessVolumeFormat, which supplies two arguments.
        /// </summary>
        public static string str8CannotAccessVolume {
            get {
                return ResourceManager.GetString("str8CannotAccessVolume", _resourceCulture);
            }
        }
        
        public static string str90SelectPrint {
            get {
                return ResourceManager.GetString("str90SelectPrint", _resourceCulture);
            }
        }
        
        public static string str91shDispWord {
            get {
                return ResourceManager.GetString("str91shDispWord", _resourceCulture);
            }
        }
        
        public static string str92DispWord {
            get {
                return ResourceManager.GetString("str92DispWord", _resourceCulture);
            }
        }
        
        public static string str93SelectWord {
            get {
                return ResourceManager.GetString("str93SelectWord", _resourceCulture);
            }
        }
        
        public static string str94shDispRemSc {
            get {
                return ResourceManager.GetString("str94shDispRemSc", _resourceCulture);
            }
        }
        
        public static string str95DispRemSc {
            get {
                return ResourceManager.GetString("str95DispRemSc", _resourceCulture);
            }
        }
        
        public static string str96SelectRemSc {
            get {
                return ResourceManager.GetString("str96SelectRemSc", _resourceCulture);
            }
        }
        
        public static string str97shDispRemVid {
            get {
                return ResourceManager.GetString("str97shDispRemVid", _resourceCulture);
            }
        }
        
        public static string str98DispRemVid {
            get {
                return ResourceManager.GetString("str98DispRemVid", _resourceCulture);
            }
        }
        
        public static string str99SelectRemVid {
            get {
                return ResourceManager.GetString("str99SelectRemVid", _resourceCulture);
            }
        }
        
        /// <summary>
        /// Raw template for str9WrongContainerFormat, which supplies two arguments.
        /// </summary>
        public static string str9WrongContainer {
            get {
                return ResourceManager.GetString("str9WrongContainer", _resourceCulture);
            }
        }
        
        /// <summary>
        /// Plain text for its own key; per-read lookup under the shared culture.
        /// </summary>
        public static string strAbort {
            get {
                return ResourceManager.GetString("strAbort", _resourceCulture);
            }
        }
        
        public static string strAbsolutText {
            get {
                return ResourceManager.GetString("strAbsolutText", _resourceCulture);
            }
        }
        
        public static string strAppendData1 {
            get {
                return ResourceManager.GetString("strAppendData1", _resourceCulture);
            }
        }
        
        public static string strAppendData2 {
            get {
                return ResourceManager.GetString("strAppendData2", _resourceCulture);
            }
        }
        
        /// <summary>
        /// The key literal is used exactly as named; lookup is case-sensitive.
        /// </summary>
        public static string strBildschirmeinstellungen {
            get {
                return ResourceManager.GetString("strBildschirmeinstellungen", _resourceCulture);
            }
        }
        
        public static string strBinaryEndOfBuffer {
            get {
                return ResourceManager.GetString("strBinaryEndOfBuffer", _resourceCulture);
            }
        }
        
        public static string strByte {
            get {
                return ResourceManager.GetString("strByte", _resourceCulture);
            }
        }
        
        public static string strCacheManagerNotInitialized {
            get {
                return ResourceManager.GetString("strCacheManagerNotInitialized", _resourceCulture);
            }
        }
        
        public static string strCancel {
            get {
                return ResourceManager.GetString("strCancel", _resourceCulture);
            }
        }
        
        /// <summary>
        /// Raw template for strCannotReplaceColumnDefFormat, which supplies two arguments.
        /// </summary>
        public static string strCannotReplaceColumnDef {
            get {
                return ResourceManager.GetString("strCannotReplaceColumnDef", _resourceCulture);
            }
        }
        
        public static string strClientExceptionFunctionRequiresOpenPatient {
            get {
                return ResourceManager.GetString("strClientExceptionFunctionRequiresOpenPatient", _resourceCulture);
            }
        }
        
        public static string strCompressing {
            get {
                return ResourceManager.GetString("strCompressing", _resourceCulture);
            }
        }
        
        /// <summary>
        /// Raw template for strConverterStartFormat, which supplies one argument.
        /// </summary>
        public static string strConverterStart {
            get {
                return ResourceManager.GetString("strConverterStart", _resourceCulture);
            }
        }
        
        public static string strDokumentendarstellung {
            get {
                return ResourceManager.GetString("strDokumentendarstellung", _resourceCulture);
            }
        }
        
        public static string strDriveNotReady {
            get {
                return ResourceManager.GetString("strDriveNotReady", _resourceCulture);
            }
        }
        
        public static string strDriveNotReadyTitle {
            get {
                return ResourceManager.GetString("strDriveNotReadyTitle", _resourceCulture);
            }
        }
        
        public static string strEmailBinaryEncodingNotSupported {
            get {
                return ResourceManager.GetString("strEmailBinaryEncodingNotSupported", _resourceCulture);
            }
        }
        
        public static string strEmailServerNotResponded {
            get {
                return ResourceManager.GetString("strEmailServerNotResponded", _resourceCulture);
            }
        }
        
        /// <summary>
        /// Returns whatever text is stored under this key, which may itself be non-empty; a missing
        /// key gives null, not an empty string.
        /// </summary>
        public static string strEmptyString {
            get {
                return ResourceManager.GetString("strEmptyString", _resourceCulture);
            }
        }
        
        public static string strEncapsulatedEmailWithoutSubject {
            get {
                return ResourceManager.GetString("strEncapsulatedEmailWithoutSubject", _resourceCulture);
            }
        }
        
        public static string strEnhanced1 {
            get {
                return ResourceManager.GetString("strEnhanced1", _resourceCulture);
            }
        }
        
        public static string strEnhanced2 {
            get {
                return ResourceManager.GetString("strEnhanced2", _resourceCulture);
            }
        }
        
        public static string strError {
            get {
                return ResourceManager.GetString("strError", _resourceCulture);
            }
        }
        
        /// <summary>
        /// Raw template for strErrorMovingSettingsFormat, which supplies three arguments.
        /// </summary>
        public static string strErrorMovingSettings {
            get {
                return ResourceManager.GetString("strErrorMovingSettings", _resourceCulture);
            }
        }
        
        public static string strErrorReport {
            get {
                return ResourceManager.GetString("strErrorReport", _resourceCulture);
            }
        }
        
        public static string strErrorSendingEmail {
            get {
                return ResourceManager.GetString("strErrorSendingEmail", _resourceCulture);
            }
        }
        
        public static string strExceptionInfoObjectInvalid {
            get {
                return ResourceManager.GetString("strExceptionInfoObjectInvalid", _resourceCulture);
            }
        }
        
        public static string strExceptionInvalid {
            get {
                return ResourceManager.GetString("strExceptionInvalid", _resourceCulture);
            }
        }
        
        public static string strExceptionNameDICOMImportBridge {
            get {
                return ResourceManager.GetString("strExceptionNameDICOMImportBridge", _resourceCulture);
            }
        }
        
        public static string strExposureUnit_mAs {
            get {
                return ResourceManager.GetString("strExposureUnit_mAs", _resourceCulture);
            }
        }
        
        public static string strExposureUnit_muAs {
            get {
                return ResourceManager.GetString("strExposureUnit_muAs", _resourceCulture);
            }
        }
        
        public static string strFileChooserDesktop {
            get {
                return ResourceManager.GetString("strFileChooserDesktop", _resourceCulture);
            }
        }
        
        public static string strFileChooserFilterItemAllDocuments {
            get {
                return ResourceManager.GetString("strFileChooserFilterItemAllDocuments", _resourceCulture);
            }
        }
        
        public static string strFileChooserFilterItemAllPicture {
            get {
                return ResourceManager.GetString("strFileChooserFilterItemAllPicture", _resourceCulture);
            }
        }
        
        public static string strFileChooserFilterItemAllText {
            get {
                return ResourceManager.GetString("strFileChooserFilterItemAllText", _resourceCulture);
            }
        }
        
        public static string strFileChooserFilterItemAllVideo {
            get {
                return ResourceManager.GetString("strFileChooserFilterItemAllVideo", _resourceCulture);
            }
        }
        
        public static string strFileChooserFilterItemAVI {
            get {
                return ResourceManager.GetString("strFileChooserFilterItemAVI", _resourceCulture);
            }
        }
        
        public static string strFileChooserFilterItemBMP {
            get {
                return ResourceManager.GetString("strFileChooserFilterItemBMP", _resourceCulture);
            }
        }
        
        public static string strFileChooserFilterItemDCM {
            get {
                return ResourceManager.GetString("strFileChooserFilterItemDCM", _resourceCulture);
            }
        }
        
        public static string strFileChooserFilterItemDOC {
            get {
                return ResourceManager.GetString("strFileChooserFilterItemDOC", _resourceCulture);
            }
        }
        
        public static string strFileChooserFilterItemGIF {
            get {
                return ResourceManager.GetString("strFileChooserFilterItemGIF", _resourceCulture);
            }
        }
        
        public static string strFileChooserFilterItemJPG {
            get {
                return ResourceManager.GetString("strFileChooserFilterItemJPG", _resourceCulture);
            }
        }
        
        public static string strFileChooserFilterItemMPG {
            get {
                return ResourceManager.GetString("strFileChooserFilterItemMPG", _resourceCulture);
            }
        }
        
        public static string strFileChooserFilterItemPCX {
            get {
                return ResourceManager.GetString("strFileChooserFilterItemPCX", _resourceCulture);
            }
        }
        
        public static string strFileChooserFilterItemPDF {
            get {
                return ResourceManager.GetString("strFileChooserFilterItemPDF", _resourceCulture);
            }
        }
        
        public static string strFileChooserFilterItemPNG {
            get {
                return ResourceManager.GetString("strFileChooserFilterItemPNG", _resourceCulture);
            }
        }
        
        public static string strFileChooserFilterItemRTF {
            get {
                return ResourceManager.GetString("strFileChooserFilterItemRTF", _resourceCulture);
            }
        }
        
        public static string strFileChooserFilterItemTIF {
            get {
                return ResourceManager.GetString("strFileChooserFilterItemTIF", _resourceCulture);
            }
        }
        
        public static string strFileChooserFilterItemTXT {
            get {
                return ResourceManager.GetString("strFileChooserFilterItemTXT", _resourceCulture);
            }
        }
        
        public static string strFileChooserFilterItemXML {
            get {
                return ResourceManager.GetString("strFileChooserFilterItemXML", _resourceCulture);
            }
        }
        
        public static string strFileChooserFolder {
            get {
                return ResourceManager.GetString("strFileChooserFolder", _resourceCulture);
            }
        }
        
        public static string strFileChooserMyComputer {
            get {
                return ResourceManager.GetString("strFileChooserMyComputer", _resourceCulture);
            }
        }
        
        public static string strFileChooserNetworkPlaces {
            get {
                return ResourceManager.GetString("strFileChooserNetworkPlaces", _resourceCulture);
            }
        }
        
        public static string strFileChooserSystemFolder {
            get {
                return ResourceManager.GetString("strFileChooserSystemFolder", _resourceCulture);
            }
        }
        
        public static string strFileChooserXFile {
            get {
                return ResourceManager.GetString("strFileChooserXFile", _resourceCulture);
            }
        }
        
        public static string strFileContainerErrorCompressionType {
            get {
                return ResourceManager.GetString("strFileContainerErrorCompressionType", _resourceCulture);
            }
        }
        
        public static string strFileContainerErrorFileID {
            get {
                return ResourceManager.GetString("strFileContainerErrorFileID", _resourceCulture);
            }
        }
        
        public static string strFileContainerErrorHashCode {
            get {
                return ResourceManager.GetString("strFileContainerErrorHashCode", _resourceCulture);
            }
        }
        
        public static string strFileContainerErrorStartSequence {
            get {
                return ResourceManager.GetString("strFileContainerErrorStartSequence", _resourceCulture);
            }
        }
        
        /// <summary>
        /// Raw template for strFileContainerProgressCompressFormat, which supplies one argument.
        /// </summary>
        public static string strFileContainerProgressCompress {
            get {
                return ResourceManager.GetString("strFileContainerProgressCompress", _resourceCulture);
            }
        }
        
        public static string strFileContainerProgressCreateHeader {
            get {
                return ResourceManager.GetString("strFileContainerProgressCreateHeader", _resourceCulture);
            }
        }
        
        /// <summary>
        /// Raw template for strFileContainerProgressFileEndFormat, which supplies one argument.
        /// </summary>
        public static string strFileContainerProgressFileEnd {
            get {
                return ResourceManager.GetString("strFileContainerProgressFileEnd", _resourceCulture);
            }
        }
        
        /// <summary>
        /// Raw template for strFileContainerProgressFileStartFormat, which supplies one argument.
        /// </summary>
        public static string strFileContainerProgressFileStart {
            get {
                return ResourceManager.GetString("strFileContainerProgressFileStart", _resourceCulture);
            }
        }
        
        /// <summary>
        /// Raw template for strFileContainerProgressRepairFromHeaderFormat, which supplies one
        /// argument.
        /// </summary>
        public static string strFileContainerProgressRepairFromHeader {
            get {
                return ResourceManager.GetString("strFileContainerProgressRepairFromHeader", _resourceCulture);
            }
        }
        
        /// <summary>
        /// Plain text; unlike RepairFromHeader it has no Format companion.
        /// </summary>
        public static string strFileContainerProgressRepairFromInnerData {
            get {
                return ResourceManager.GetString("strFileContainerProgressRepairFromInnerData", _resourceCulture);
            }
        }
        
        public static string strFileContainerProgressRepairStart {
            get {
                return ResourceManager.GetString("strFileContainerProgressRepairStart", _resourceCulture);
            }
        }
        
        public static string strFileContainerProgressStoringEnd {
            get {
                return ResourceManager.GetString("strFileContainerProgressStoringEnd", _resourceCulture);
            }
        }
        
        public static string strFileContainerProgressStoringStart {
            get {
                return ResourceManager.GetString("strFileContainerProgressStoringStart", _resourceCulture);
            }
        }
        
        /// <summary>
        /// Different key from str11FileExists; it has no Format companion, so the text is returned
        /// as stored.
        /// </summary>
        public static string strFileExists {
            get {
                return ResourceManager.GetString("strFileExists", _resourceCulture);
            }
        }
        
        /// <summary>
        /// Raw template for strFilenameIsFormat, which supplies one argument.
        /// </summary>
        public static string strFilenameIs {
            get {
                return ResourceManager.GetString("strFilenameIs", _resourceCulture);
            }
        }
        
        /// <summary>
        /// Different key from str12FileNotFound; it is returned unformatted.
        /// </summary>
        public static string strFileNotFound {
            get {
                return ResourceManager.GetString("strFileNotFound", _resourceCulture);
            }
        }
        
        /// <summary>
        /// Raw template for strFontFamilyNotAllowedFormat, which supplies one argument;
        /// strTitleFontFamilyNotAllowed is separate and unformatted.
        /// </summary>
        public static string strFontFamilyNotAllowed {
            get {
                return ResourceManager.GetString("strFontFamilyNotAllowed", _resourceCulture);
            }
        }
        
        public static string strFrmWait3ErrorProcessing {
            get {
                return ResourceManager.GetString("strFrmWait3ErrorProcessing", _resourceCulture);
            }
        }
        
        public static string strFrmWait3UnexpectedError {
            get {
                return ResourceManager.GetString("strFrmWait3UnexpectedError", _resourceCulture);
            }
        }
        
        /// <summary>
        /// Raw template for strFunctionListExceptionWhileCatchingFormat, which supplies two
        /// arguments.
        /// </summary>
        public static string strFunctionListExceptionWhileCatching {
            get {
                return ResourceManager.GetString("strFunctionListExceptionWhileCatching", _resourceCulture);
            }
        }
        
        /// <summary>
        /// Raw template for strFunctionListPlugabbleCallExceptionFormat; the key keeps the spelling
        /// of the property name.
        /// </summary>
        public static string strFunctionListPlugabbleCallException {
            get {
                return ResourceManager.GetString("strFunctionListPlugabbleCallException", _resourceCulture);
            }
        }
        
        public static string strHelp {
            get {
                return ResourceManager.GetString("strHelp", _resourceCulture);
            }
        }
        
        public static string strIgnore {
            get {
                return ResourceManager.GetString("strIgnore", _resourceCulture);
            }
        }
        
        public static string strIllegalDateFormat {
            get {
                return ResourceManager.GetString("strIllegalDateFormat", _resourceCulture);
            }
        }
        
        public static string strImageAreaDoseProduct_dGy_cm2 {
            get {
                return ResourceManager.GetString("strImageAreaDoseProduct_dGy_cm2", _resourceCulture);
            }
        }
        
        public static string strImageAreaDoseProduct_Gy_cm2 {
            get {
                return ResourceManager.GetString("strImageAreaDoseProduct_Gy_cm2", _resourceCulture);
            }
        }
        
        public static string strImageAreaDoseProduct_mGy_cm2 {
            get {
                return ResourceManager.GetString("strImageAreaDoseProduct_mGy_cm2", _resourceCulture);
            }
        }
        
        public static string strImageAreaDoseProduct_muGy_m2 {
            get {
                return ResourceManager.GetString("strImageAreaDoseProduct_muGy_m2", _resourceCulture);
            }
        }
        
        public static string strImageAreaDoseProductUnit_cGy_cm2 {
            get {
                return ResourceManager.GetString("strImageAreaDoseProductUnit_cGy_cm2", _resourceCulture);
            }
        }
        
        public static string strLicenseKeyMismatch {
            get {
                return ResourceManager.GetString("strLicenseKeyMismatch", _resourceCulture);
            }
        }
        
        public static string strNo {
            get {
                return ResourceManager.GetString("strNo", _resourceCulture);
            }
        }
        
        public static string strOK {
            get {
                return ResourceManager.GetString("strOK", _resourceCulture);
            }
        }
        
        public static string strOverwriteFile {
            get {
                return ResourceManager.GetString("strOverwriteFile", _resourceCulture);
            }
        }
        
        public static string strPasteFailed {
            get {
                return ResourceManager.GetString("strPasteFailed", _resourceCulture);
            }
        }
        
        public static string strProcessNotStarted {
            get {
                return ResourceManager.GetString("strProcessNotStarted", _resourceCulture);
            }
        }
        
        public static string strRelativText {
            get {
                return ResourceManager.GetString("strRelativText", _resourceCulture);
            }
        }
        
        /// <summary>
        /// Raw template for strRequestNoMethodFoundFormat, which supplies one argument.
        /// </summary>
        public static string strRequestNoMethodFound {
            get {
                return ResourceManager.GetString("strRequestNoMethodFound", _resourceCulture);
            }
        }
        
        public static string strRetry {
            get {
                return ResourceManager.GetString("strRetry", _resourceCulture);
            }
        }
        
        public static string strScheduleSetterDaily {
            get {
                return ResourceManager.GetString("strScheduleSetterDaily", _resourceCulture);
            }
        }
        
        /// <summary>
        /// Returned as stored. If a caller uses it as a date pattern, it follows Culture like any
        /// other entry.
        /// </summary>
        public static string strScheduleSetterDateFormat {
            get {
                return ResourceManager.GetString("strScheduleSetterDateFormat", _resourceCulture);
            }
        }
        
        public static string strScheduleSetterHourely {
            get {
                return ResourceManager.GetString("strScheduleSetterHourely", _resourceCulture);
            }
        }
        
        public static string strScheduleSetterManually {
            get {
                return ResourceManager.GetString("strScheduleSetterManually", _resourceCulture);
            }
        }
        
        public static string strScheduleSetterMinutely {
            get {
                return ResourceManager.GetString("strScheduleSetterMinutely", _resourceCulture);
            }
        }
        
        public static string strScheduleSetterNever {
            get {
                return ResourceManager.GetString("strScheduleSetterNever", _resourceCulture);
            }
        }
        
        public static string strScheduleSetterOneTime {
            get {
                return ResourceManager.GetString("strScheduleSetterOneTime", _resourceCulture);
            }
        }
        
        public static string strScheduleSetterOnStart {
            get {
                return ResourceManager.GetString("strScheduleSetterOnStart", _resourceCulture);
            }
        }
        
        public static string strScheduleSetterWeekly {
            get {
                return ResourceManager.GetString("strScheduleSetterWeekly", _resourceCulture);
            }
        }
        
        /// <summary>
        /// Raw template for strSessionHostAlreadyRegisteredFormat, which supplies one argument.
        /// </summary>
        public static string strSessionHostAlreadyRegistered {
            get {
                return ResourceManager.GetString("strSessionHostAlreadyRegistered", _resourceCulture);
            }
        }
        
        public static string strSessionInstigatorIsNull {
            get {
                return ResourceManager.GetString("strSessionInstigatorIsNull", _resourceCulture);
            }
        }
        
        public static string strSessionIsNull {
            get {
                return ResourceManager.GetString("strSessionIsNull", _resourceCulture);
            }
        }
        
        public static string strStandardMessage {
            get {
                return ResourceManager.GetString("strStandardMessage", _resourceCulture);
            }
        }
        
        public static string strStandardNoHelpText {
            get {
                return ResourceManager.GetString("strStandardNoHelpText", _resourceCulture);
            }
        }
        
        /// <summary>
        /// Raw template for strStandardReportTextFormat, which supplies one argument.
        /// </summary>
        public static string strStandardReportText {
            get {
                return ResourceManager.GetString("strStandardReportText", _resourceCulture);
            }
        }
        
        public static string strStandardTitleText {
            get {
                return ResourceManager.GetString("strStandardTitleText", _resourceCulture);
            }
        }
        
        /// <summary>
        /// Raw template for strStartProcessAsUserFailedFormat, which supplies one argument.
        /// </summary>
        public static string strStartProcessAsUserFailed {
            get {
                return ResourceManager.GetString("strStartProcessAsUserFailed", _resourceCulture);
            }
        }
        
        public static string strStartProcessFailedOpenProcessToken {
            get {
                return ResourceManager.GetString("strStartProcessFailedOpenProcessToken", _resourceCulture);
            }
        }
        
        public static string strStartProcessNoExplorer {
            get {
                return ResourceManager.GetString("strStartProcessNoExplorer", _resourceCulture);
            }
        }
        
        public static string strStartProcessNoSuitableExplorer {
            get {
                return ResourceManager.GetString("strStartProcessNoSuitableExplorer", _resourceCulture);
            }
        }
        
        /// <summary>
        /// Raw template for strStorageContainerCannotCreateFormat; the Standby variant is a
        /// separate key without a Format method.
        /// </summary>
        public static string strStorageContainerCannotCreate {
            get {
                return ResourceManager.GetString("strStorageContainerCannotCreate", _resourceCulture);
            }
        }
        
        public static string strStorageContainerCannotCreateStandby {
            get {
                return ResourceManager.GetString("strStorageContainerCannotCreateStandby", _resourceCulture);
            }
        }
        
        /// <summary>
        /// Raw template for strStorageContainerFileNotAvailableFormat, which supplies one argument.
        /// </summary>
        public static string strStorageContainerFileNotAvailable {
            get {
                return ResourceManager.GetString("strStorageContainerFileNotAvailable", _resourceCulture);
            }
        }
        
        /// <summary>
        /// Raw template for strStorageContainerFileToSmallFormat, which supplies two arguments.
        /// </summary>
        public static string strStorageContainerFileToSmall {
            get {
                return ResourceManager.GetString("strStorageContainerFileToSmall", _resourceCulture);
            }
        }
        
        /// <summary>
        /// Raw template for strStorageContainerIdMismatchFormat, which supplies three arguments.
        /// </summary>
        public static string strStorageContainerIdMismatch {
            get {
                return ResourceManager.GetString("strStorageContainerIdMismatch", _resourceCulture);
            }
        }
        
        /// <summary>
        /// Raw template for strStorageContainerNotExistFormat, which supplies one argument.
        /// </summary>
        public static string strStorageContainerNotExist {
            get {
                return ResourceManager.GetString("strStorageContainerNotExist", _resourceCulture);
            }
        }
        
        /// <summary>
        /// Raw template for strStorageContainerNotInDBFormat, which supplies one argument.
        /// </summary>
        public static string strStorageContainerNotInDB {
            get {
                return ResourceManager.GetString("strStorageContainerNotInDB", _resourceCulture);
            }
        }
        
        /// <summary>
        /// Raw template for strStorageContainerPositionBehindStreamFormat, which supplies one
        /// argument.
        /// </summary>
        public static string strStorageContainerPositionBehindStream {
            get {
                return ResourceManager.GetString("strStorageContainerPositionBehindStream", _resourceCulture);
            }
        }
        
        /// <summary>
        /// Raw template for strStorageContainerUnableToOpenFormat, which supplies one argument.
        /// </summary>
        public static string strStorageContainerUnableToOpen {
            get {
                return ResourceManager.GetString("strStorageContainerUnableToOpen", _resourceCulture);
            }
        }
        
        public static string strStorageContainerUnableToProvide {
            get {
                return ResourceManager.GetString("strStorageContainerUnableToProvide", _resourceCulture);
            }
        }
        
        /// <summary>
        /// Raw template for strStorageContainerVersionUnknownFormat, which supplies two arguments.
        /// </summary>
        public static string strStorageContainerVersionUnknown {
            get {
                return ResourceManager.GetString("strStorageContainerVersionUnknown", _resourceCulture);
            }
        }
        
        /// <summary>
        /// Raw template for strStorageExceptionDbBildNotFoundFormat, which supplies one argument.
        /// </summary>
        public static string strStorageExceptionDbBildNotFound {
            get {
                return ResourceManager.GetString("strStorageExceptionDbBildNotFound", _resourceCulture);
            }
        }
        
        public static string strStorageRequestException {
            get {
                return ResourceManager.GetString("strStorageRequestException", _resourceCulture);
            }
        }
        
        public static string strStorageRequestExceptionPossibleReasons {
            get {
                return ResourceManager.GetString("strStorageRequestExceptionPossibleReasons", _resourceCulture);
            }
        }
        
        public static string strTitleFontFamilyNotAllowed {
            get {
                return ResourceManager.GetString("strTitleFontFamilyNotAllowed", _resourceCulture);
            }
        }
        
        public static string strUnitGB {
            get {
                return ResourceManager.GetString("strUnitGB", _resourceCulture);
            }
        }
        
        public static string strUnitMB {
            get {
                return ResourceManager.GetString("strUnitMB", _resourceCulture);
            }
        }
        
        /// <summary>
        /// Raw template for strV1ToV2DataTypeNotResolvedFormat, which supplies one argument.
        /// </summary>
        public static string strV1ToV2DataTypeNotResolved {
            get {
                return ResourceManager.GetString("strV1ToV2DataTypeNotResolved", _resourceCulture);
            }
        }
        
        /// <summary>
        /// Raw template for strValueTypesColumnNotSupportedFormat, which supplies one argument.
        /// </summary>
        public static string strValueTypesColumnNotSupported {
            get {
                return ResourceManager.GetString("strValueTypesColumnNotSupported", _resourceCulture);
            }
        }
        
        /// <summary>
        /// Raw template for strValueTypesInvalidComparisonFormat, which supplies two arguments.
        /// </summary>
        public static string strValueTypesInvalidComparison {
            get {
                return ResourceManager.GetString("strValueTypesInvalidComparison", _resourceCulture);
            }
        }
        
        /// <summary>
        /// Raw template for strVolumeAccessFailedFormat, which supplies one argument.
        /// </summary>
        public static string strVolumeAccessFailed {
            get {
                return ResourceManager.GetString("strVolumeAccessFailed", _resourceCulture);
            }
        }
        
        public static string strVolumeNonFound {
            get {
                return ResourceManager.GetString("strVolumeNonFound", _resourceCulture);
            }
        }
        
        /// <summary>
        /// Raw template for strVolumeNotOnDiskFormat, which supplies one argument, unlike
        /// str7VolumeNotOnDisk, which takes two.
        /// </summary>
        public static string strVolumeNotOnDisk {
            get {
                return ResourceManager.GetString("strVolumeNotOnDisk", _resourceCulture);
            }
        }
        
        /// <summary>
        /// Raw template for strVolumeOutOfFreeSpaceFormat, which supplies three arguments.
        /// </summary>
        public static string strVolumeOutOfFreeSpace {
            get {
                return ResourceManager.GetString("strVolumeOutOfFreeSpace", _resourceCulture);
            }
        }
        
        /// <summary>
        /// Raw template for strVolumeOutOfSpaceFormat, which supplies three arguments.
        /// </summary>
        public static string strVolumeOutOfSpace {
            get {
                return ResourceManager.GetString("strVolumeOutOfSpace", _resourceCulture);
            }
        }
        
        /// <summary>
        /// Raw template for strVolumeReadonlyFormat; strVolumeSystemReadonly is a separate key
        /// without a Format method.
        /// </summary>
        public static string strVolumeReadonly {
            get {
                return ResourceManager.GetString("strVolumeReadonly", _resourceCulture);
            }
        }
        
        public static string strVolumeSystemReadonly {
            get {
                return ResourceManager.GetString("strVolumeSystemReadonly", _resourceCulture);
            }
        }
        
        /// <summary>
        /// Raw template for strXxY_GitterFormat, which supplies two arguments.
        /// </summary>
        public static string strXxY_Gitter {
            get {
                return ResourceManager.GetString("strXxY_Gitter", _resourceCulture);
            }
        }
        
        /// <summary>
        /// Last plain accessor; like the others it returns null for a missing key.
        /// </summary>
        public static string strYes {
            get {
                return ResourceManager.GetString("strYes", _resourceCulture);
            }
        }
        
        /// <summary>
        /// Reads the template through the property and formats it with _resourceCulture. Passing
        /// ("A", "B") puts "A" at each {0} and "B" at each {1}; a {2} in the stored text would
        /// throw FormatException, since only two values exist.
        /// </summary>
        public static string str10WrongDomainInContainerFormat(object arg0, object arg1) {
            // _resourceCulture is both the lookup culture inside the property and the format
            // provider here. If it is null, string.Format falls back to the thread's
            // CurrentCulture.
            return string.Format(_resourceCulture, str10WrongDomainInContainer, arg0, arg1);
        }
        
        /// <summary>
        /// One argument fills {0}. A null template, from a missing key, makes string.Format throw
        /// ArgumentNullException.
        /// </summary>
        public static string str11FileExistsFormat(object arg0) {
            return string.Format(_resourceCulture, str11FileExists, arg0);
        }
        
        /// <summary>
        /// Fills {0} with arg0. A null arg0 is formatted as an empty string, not as the word null.
        /// </summary>
        public static string str12FileNotFoundFormat(object arg0) {
            return string.Format(_resourceCulture, str12FileNotFound, arg0);
        }
        
        /// <summary>
        /// One argument; any format specifier on {0} is applied using the shared culture.
        /// </summary>
        public static string str13NotArchiveFormat(object arg0) {
            return string.Format(_resourceCulture, str13NotArchive, arg0);
        }
        
        /// <summary>
        /// Fills {0}. With Culture set to de-DE, a {0:N1} placeholder given 1234.5 renders as
        /// 1.234,5; under en-US it renders as 1,234.5.
        /// </summary>
        public static string str14ContNotSealedFormat(object arg0) {
            return string.Format(_resourceCulture, str14ContNotSealed, arg0);
        }
        
        /// <summary>
        /// Two arguments for {0} and {1}. Extra placeholders in the template beyond {1} throw
        /// FormatException.
        /// </summary>
        public static string str15CopyContFailedFormat(object arg0, object arg1) {
            return string.Format(_resourceCulture, str15CopyContFailed, arg0, arg1);
        }
        
        /// <summary>
        /// Fills {0} and {1}. When both are version numbers passed as objects, each is formatted
        /// through its own ToString with the shared culture.
        /// </summary>
        public static string str17UnexVersFormat(object arg0, object arg1) {
            return string.Format(_resourceCulture, str17UnexVers, arg0, arg1);
        }
        
        /// <summary>
        /// One argument; the template comes from str180OpNoFunc, read fresh on this call.
        /// </summary>
        public static string str180OpNoFuncFormat(object arg0) {
            return string.Format(_resourceCulture, str180OpNoFunc, arg0);
        }
        
        /// <summary>
        /// Fills {0} from arg0 after looking up str181FuncNotReg under the shared culture.
        /// </summary>
        public static string str181FuncNotRegFormat(object arg0) {
            return string.Format(_resourceCulture, str181FuncNotReg, arg0);
        }
        
        /// <summary>
        /// Fills {0}. An integer arg0 of 42 with a placeholder {0:X} in the template would render
        /// as 2A.
        /// </summary>
        public static string str182FuncCodeNotRegFormat(object arg0) {
            return string.Format(_resourceCulture, str182FuncCodeNotReg, arg0);
        }
        
        /// <summary>
        /// Single placeholder substitution over the str183FucCodeInv template.
        /// </summary>
        public static string str183FucCodeInvFormat(object arg0) {
            return string.Format(_resourceCulture, str183FucCodeInv, arg0);
        }
        
        /// <summary>
        /// Fills {0}. If the template uses only literal text, arg0 is ignored without error.
        /// </summary>
        public static string str185VersionBuildFormat(object arg0) {
            return string.Format(_resourceCulture, str185VersionBuild, arg0);
        }
        
        /// <summary>
        /// Fills {0} and {1}. Passing the same object twice is allowed, and each placeholder
        /// formats it independently.
        /// </summary>
        public static string str197ErrorMsg2ArgFormat(object arg0, object arg1) {
            return string.Format(_resourceCulture, str197ErrorMsg2Arg, arg0, arg1);
        }
        
        /// <summary>
        /// One-argument variant. Supplying a template that expects {1} would throw FormatException.
        /// </summary>
        public static string str198ErrorMsg1ArgFormat(object arg0) {
            return string.Format(_resourceCulture, str198ErrorMsg1Arg, arg0);
        }
        
        /// <summary>
        /// Fills {0} in the str200 template under the shared culture.
        /// </summary>
        public static string str200SuccessMsg1ArgFormat(object arg0) {
            return string.Format(_resourceCulture, str200SuccessMsg1Arg, arg0);
        }
        
        /// <summary>
        /// One argument. A FormatException also arises if the template contains a single unmatched
        /// brace.
        /// </summary>
        public static string str27NotAllContReachFormat(object arg0) {
            return string.Format(_resourceCulture, str27NotAllContReach, arg0);
        }
        
        /// <summary>
        /// Fills {0}. Literal braces in the template must be doubled, as {{ and }}, to survive
        /// formatting.
        /// </summary>
        public static string str28UnabToRepContFormat(object arg0) {
            return string.Format(_resourceCulture, str28UnabToRepCont, arg0);
        }
        
        /// <summary>
        /// Two arguments for the str29 template. (x, y) maps x to {0} and y to {1}, whatever order
        /// they appear in the text.
        /// </summary>
        public static string str29ContNotFoundFormat(object arg0, object arg1) {
            return string.Format(_resourceCulture, str29ContNotFound, arg0, arg1);
        }
        
        /// <summary>
        /// Fills {0}. A template that repeats {0} twice substitutes arg0 at both places.
        /// </summary>
        public static string str2TestExFormat(object arg0) {
            return string.Format(_resourceCulture, str2TestEx, arg0);
        }
        
        /// <summary>
        /// Two arguments for the str30 template, independent of str29ContNotFoundFormat.
        /// </summary>
        public static string str30ContNotFoundFormat(object arg0, object arg1) {
            return string.Format(_resourceCulture, str30ContNotFound, arg0, arg1);
        }
        
        /// <summary>
        /// Fills {0} with arg0 formatted under the shared culture.
        /// </summary>
        public static string str31VolumesNonReachFormat(object arg0) {
            return string.Format(_resourceCulture, str31VolumesNonReach, arg0);
        }
        
        /// <summary>
        /// Five arguments fill {0} through {4}. If the template uses only {0} to {2}, arg3 and arg4
        /// are ignored, while a {5} would throw FormatException.
        /// </summary>
        public static string str32ContInconsistFormat(object arg0, object arg1, object arg2, object arg3, object arg4) {
            return string.Format(_resourceCulture, str32ContInconsist, arg0, arg1, arg2, arg3, arg4);
        }
        
        /// <summary>
        /// Single-argument substitution into the str33 template.
        /// </summary>
        public static string str33ContNotInDBFormat(object arg0) {
            return string.Format(_resourceCulture, str33ContNotInDB, arg0);
        }
        
        /// <summary>
        /// Five arguments. DateTime values among them use the shared culture's date patterns, so
        /// de-DE gives day.month.year ordering for a {0:d} placeholder.
        /// </summary>
        public static string str37ContDateErrFormat(object arg0, object arg1, object arg2, object arg3, object arg4) {
            return string.Format(_resourceCulture, str37ContDateErr, arg0, arg1, arg2, arg3, arg4);
        }
        
        /// <summary>
        /// Five arguments, formatted exactly as in str37ContDateErrFormat but over the str38
        /// template.
        /// </summary>
        public static string str38DicDateErrFormat(object arg0, object arg1, object arg2, object arg3, object arg4) {
            return string.Format(_resourceCulture, str38DicDateErr, arg0, arg1, arg2, arg3, arg4);
        }
        
        /// <summary>
        /// Fills {0} and {1}. A missing template key makes string.Format throw
        /// ArgumentNullException.
        /// </summary>
        public static string str40VolNotLocalFormat(object arg0, object arg1) {
            return string.Format(_resourceCulture, str40VolNotLocal, arg0, arg1);
        }
        
        /// <summary>
        /// Two arguments into the str41 template under the shared culture.
        /// </summary>
        public static string str41LicArbeitStErrFormat(object arg0, object arg1) {
            return string.Format(_resourceCulture, str41LicArbeitStErr, arg0, arg1);
        }
        
        /// <summary>
        /// Three arguments fill {0}, {1} and {2}; numeric ones use the culture's digit grouping
        /// when a specifier such as N asks for it.
        /// </summary>
        public static string str42MaxLicErrFormat(object arg0, object arg1, object arg2) {
            return string.Format(_resourceCulture, str42MaxLicErr, arg0, arg1, arg2);
        }
        
        /// <summary>
        /// Two arguments for the str43 template.
        /// </summary>
        public static string str43MaxLicGerFormat(object arg0, object arg1) {
            return string.Format(_resourceCulture, str43MaxLicGer, arg0, arg1);
        }
        
        /// <summary>
        /// Three arguments for the str44 template; a {3} there would throw FormatException.
        /// </summary>
        public static string str44MaxLicNGerFormat(object arg0, object arg1, object arg2) {
            return string.Format(_resourceCulture, str44MaxLicNGer, arg0, arg1, arg2);
        }
        
        /// <summary>
        /// Fills {0} and {1} into the str45 template.
        /// </summary>
        public static string str45ModBindFailFormat(object arg0, object arg1) {
            return string.Format(_resourceCulture, str45ModBindFail, arg0, arg1);
        }
        
        /// <summary>
        /// Fills {0} and {1} into the str46 template.
        /// </summary>
        public static string str46FreeModFailFormat(object arg0, object arg1) {
            return string.Format(_resourceCulture, str46FreeModFail, arg0, arg1);
        }
        
        /// <summary>
        /// One argument for the str48 template.
        /// </summary>
        public static string str48BasisLicFormat(object arg0) {
            return string.Format(_resourceCulture, str48BasisLic, arg0);
        }
        
        /// <summary>
        /// One argument for the str49 template.
        /// </summary>
        public static string str49BasisActFormat(object arg0) {
            return string.Format(_resourceCulture, str49BasisAct, arg0);
        }
        
        /// <summary>
        /// Fills {0}. A string arg0 is inserted unchanged, since the culture affects only
        /// formattable types.
        /// </summary>
        public static string str51UnableOpenSerFormat(object arg0) {
            return string.Format(_resourceCulture, str51UnableOpenSer, arg0);
        }
        
        /// <summary>
        /// Two arguments for the str53 template.
        /// </summary>
        public static string str53LicNotValFormat(object arg0, object arg1) {
            return string.Format(_resourceCulture, str53LicNotVal, arg0, arg1);
        }
        
        /// <summary>
        /// Two arguments for the str54 template.
        /// </summary>
        public static string str54DepInvLicFormat(object arg0, object arg1) {
            return string.Format(_resourceCulture, str54DepInvLic, arg0, arg1);
        }
        
        /// <summary>
        /// Two arguments for the str55 template.
        /// </summary>
        public static string str55DepLicErrFormat(object arg0, object arg1) {
            return string.Format(_resourceCulture, str55DepLicErr, arg0, arg1);
        }
        
        /// <summary>
        /// One argument for the str56 template.
        /// </summary>
        public static string str56ActiveLicErrFormat(object arg0) {
            return string.Format(_resourceCulture, str56ActiveLicErr, arg0);
        }
        
        /// <summary>
        /// One argument for the str57 template.
        /// </summary>
        public static string str57ActiveFailFormat(object arg0) {
            return string.Format(_resourceCulture, str57ActiveFail, arg0);
        }
        
        /// <summary>
        /// One argument for the str58 template.
        /// </summary>
        public static string str58LicRemFailFormat(object arg0) {
            return string.Format(_resourceCulture, str58LicRemFail, arg0);
        }
        
        /// <summary>
        /// One argument for the str60 template.
        /// </summary>
        public static string str60BoundLicErrFormat(object arg0) {
            return string.Format(_resourceCulture, str60BoundLicErr, arg0);
        }
        
        /// <summary>
        /// Two arguments for the str61 template.
        /// </summary>
        public static string str61ActKeyErrFormat(object arg0, object arg1) {
            return string.Format(_resourceCulture, str61ActKeyErr, arg0, arg1);
        }
        
        /// <summary>
        /// Two arguments for the str62 template.
        /// </summary>
        public static string str62DemoLicErrFormat(object arg0, object arg1) {
            return string.Format(_resourceCulture, str62DemoLicErr, arg0, arg1);
        }
        
        /// <summary>
        /// One argument for the str63 template.
        /// </summary>
        public static string str63InvActKeyFormat(object arg0) {
            return string.Format(_resourceCulture, str63InvActKey, arg0);
        }
        
        /// <summary>
        /// One argument for the str64 template.
        /// </summary>
        public static string str64OldActKeyFormat(object arg0) {
            return string.Format(_resourceCulture, str64OldActKey, arg0);
        }
        
        /// <summary>
        /// One argument for the str65 template.
        /// </summary>
        public static string str65IncompActKeyFormat(object arg0) {
            return string.Format(_resourceCulture, str65IncompActKey, arg0);
        }
        
        /// <summary>
        /// One argument for the str66 template.
        /// </summary>
        public static string str66InvLicFormat(object arg0) {
            return string.Format(_resourceCulture, str66InvLic, arg0);
        }
        
        /// <summary>
        /// One argument for the str67 template.
        /// </summary>
        public static string str67InvActKeyWorkstFormat(object arg0) {
            return string.Format(_resourceCulture, str67InvActKeyWorkst, arg0);
        }
        
        /// <summary>
        /// Two arguments for the str68 template.
        /// </summary>
        public static string str68SatLicErrFormat(object arg0, object arg1) {
            return string.Format(_resourceCulture, str68SatLicErr, arg0, arg1);
        }
        
        /// <summary>
        /// One argument for the str6slaveServer template, read fresh each call.
        /// </summary>
        public static string str6slaveServerFormat(object arg0) {
            return string.Format(_resourceCulture, str6slaveServer, arg0);
        }
        
        /// <summary>
        /// Two arguments. This is a different template and argument count from
        /// strVolumeNotOnDiskFormat, which takes one.
        /// </summary>
        public static string str7VolumeNotOnDiskFormat(object arg0, object arg1) {
            return string.Format(_resourceCulture, str7VolumeNotOnDisk, arg0, arg1);
        }
        
        /// <summary>
        /// Fills {0} and {1} into the str8 template.
        /// </summary>
        public static string str8CannotAccessVolumeFormat(object arg0, object arg1) {
            return string.Format(_resourceCulture, str8CannotAccessVolume, arg0, arg1);
        }
        
        /// <summary>
        /// Fills {0} and {1} into the str9 template.
        /// </summary>
        public static string str9WrongContainerFormat(object arg0, object arg1) {
            return string.Format(_resourceCulture, str9WrongContainer, arg0, arg1);
        }
        
        /// <summary>
        /// Two arguments for the strCannotReplaceColumnDef template.
        /// </summary>
        public static string strCannotReplaceColumnDefFormat(object arg0, object arg1) {
            return string.Format(_resourceCulture, strCannotReplaceColumnDef, arg0, arg1);
        }
        
        /// <summary>
        /// One argument for the strConverterStart template.
        /// </summary>
        public static string strConverterStartFormat(object arg0) {
            return string.Format(_resourceCulture, strConverterStart, arg0);
        }
        
        /// <summary>
        /// Three arguments fill {0} to {2} in the strErrorMovingSettings template.
        /// </summary>
        public static string strErrorMovingSettingsFormat(object arg0, object arg1, object arg2) {
            return string.Format(_resourceCulture, strErrorMovingSettings, arg0, arg1, arg2);
        }
        
        /// <summary>
        /// One argument. Called repeatedly with a changing value, each call re-reads the template
        /// and formats it anew.
        /// </summary>
        public static string strFileContainerProgressCompressFormat(object arg0) {
            return string.Format(_resourceCulture, strFileContainerProgressCompress, arg0);
        }
        
        /// <summary>
        /// One argument for the strFileContainerProgressFileEnd template.
        /// </summary>
        public static string strFileContainerProgressFileEndFormat(object arg0) {
            return string.Format(_resourceCulture, strFileContainerProgressFileEnd, arg0);
        }
        
        /// <summary>
        /// One argument for the strFileContainerProgressFileStart template.
        /// </summary>
        public static string strFileContainerProgressFileStartFormat(object arg0) {
            return string.Format(_resourceCulture, strFileContainerProgressFileStart, arg0);
        }
        
        /// <summary>
        /// One argument for the RepairFromHeader template.
        /// </summary>
        public static string strFileContainerProgressRepairFromHeaderFormat(object arg0) {
            return string.Format(_resourceCulture, strFileContainerProgressRepairFromHeader, arg0);
        }
        
        /// <summary>
        /// Fills {0} with arg0, inserted as its culture-formatted string.
        /// </summary>
        public static string strFilenameIsFormat(object arg0) {
            return string.Format(_resourceCulture, strFilenameIs, arg0);
        }
        
        /// <summary>
        /// One argument for the strFontFamilyNotAllowed template.
        /// </summary>
        public static string strFontFamilyNotAllowedFormat(object arg0) {
            return string.Format(_resourceCulture, strFontFamilyNotAllowed, arg0);
        }
        
        /// <summary>
        /// Two arguments. An Exception passed as an argument contributes its ToString output.
        /// </summary>
        public static string strFunctionListExceptionWhileCatchingFormat(object arg0, object arg1) {
            return string.Format(_resourceCulture, strFunctionListExceptionWhileCatching, arg0, arg1);
        }
        
        /// <summary>
        /// One argument for the strFunctionListPlugabbleCallException template.
        /// </summary>
        public static string strFunctionListPlugabbleCallExceptionFormat(object arg0) {
            return string.Format(_resourceCulture, strFunctionListPlugabbleCallException, arg0);
        }
        
        /// <summary>
        /// One argument for the strRequestNoMethodFound template.
        /// </summary>
        public static string strRequestNoMethodFoundFormat(object arg0) {
            return string.Format(_resourceCulture, strRequestNoMethodFound, arg0);
        }
        
        /// <summary>
        /// One argument for the strSessionHostAlreadyRegistered template.
        /// </summary>
        public static string strSessionHostAlreadyRegisteredFormat(object arg0) {
            return string.Format(_resourceCulture, strSessionHostAlreadyRegistered, arg0);
        }
        
        /// <summary>
        /// One argument for the strStandardReportText template.
        /// </summary>
        public static string strStandardReportTextFormat(object arg0) {
            return string.Format(_resourceCulture, strStandardReportText, arg0);
        }
        
        /// <summary>
        /// One argument for the strStartProcessAsUserFailed template.
        /// </summary>
        public static string strStartProcessAsUserFailedFormat(object arg0) {
            return string.Format(_resourceCulture, strStartProcessAsUserFailed, arg0);
        }
        
        /// <summary>
        /// One argument for the strStorageContainerCannotCreate template.
        /// </summary>
        public static string strStorageContainerCannotCreateFormat(object arg0) {
            return string.Format(_resourceCulture, strStorageContainerCannotCreate, arg0);
        }
        
        /// <summary>
        /// One argument for the strStorageContainerFileNotAvailable template.
        /// </summary>
        public static string strStorageContainerFileNotAvailableFormat(object arg0) {
            return string.Format(_resourceCulture, strStorageContainerFileNotAvailable, arg0);
        }
        
        /// <summary>
        /// Two arguments. Sizes passed as longs with a {0:N0} placeholder would render as 1,048,576
        /// under en-US.
        /// </summary>
        public static string strStorageContainerFileToSmallFormat(object arg0, object arg1) {
            return string.Format(_resourceCulture, strStorageContainerFileToSmall, arg0, arg1);
        }
        
        /// <summary>
        /// Three arguments into the strStorageContainerIdMismatch template.
        /// </summary>
        public static string strStorageContainerIdMismatchFormat(object arg0, object arg1, object arg2) {
            return string.Format(_resourceCulture, strStorageContainerIdMismatch, arg0, arg1, arg2);
        }
        
        /// <summary>
        /// One argument for the strStorageContainerNotExist template.
        /// </summary>
        public static string strStorageContainerNotExistFormat(object arg0) {
            return string.Format(_resourceCulture, strStorageContainerNotExist, arg0);
        }
        
        /// <summary>
        /// One argument for the strStorageContainerNotInDB template.
        /// </summary>
        public static string strStorageContainerNotInDBFormat(object arg0) {
            return string.Format(_resourceCulture, strStorageContainerNotInDB, arg0);
        }
        
        /// <summary>
        /// One argument for the strStorageContainerPositionBehindStream template.
        /// </summary>
        public static string strStorageContainerPositionBehindStreamFormat(object arg0) {
            return string.Format(_resourceCulture, strStorageContainerPositionBehindStream, arg0);
        }
        
        /// <summary>
        /// One argument for the strStorageContainerUnableToOpen template.
        /// </summary>
        public static string strStorageContainerUnableToOpenFormat(object arg0) {
            return string.Format(_resourceCulture, strStorageContainerUnableToOpen, arg0);
        }
        
        /// <summary>
        /// Two arguments for the strStorageContainerVersionUnknown template.
        /// </summary>
        public static string strStorageContainerVersionUnknownFormat(object arg0, object arg1) {
            return string.Format(_resourceCulture, strStorageContainerVersionUnknown, arg0, arg1);
        }
        
        /// <summary>
        /// One argument for the strStorageExceptionDbBildNotFound template.
        /// </summary>
        public static string strStorageExceptionDbBildNotFoundFormat(object arg0) {
            return string.Format(_resourceCulture, strStorageExceptionDbBildNotFound, arg0);
        }
        
        /// <summary>
        /// One argument for the strV1ToV2DataTypeNotResolved template.
        /// </summary>
        public static string strV1ToV2DataTypeNotResolvedFormat(object arg0) {
            return string.Format(_resourceCulture, strV1ToV2DataTypeNotResolved, arg0);
        }
        
        /// <summary>
        /// One argument for the strValueTypesColumnNotSupported template.
        /// </summary>
        public static string strValueTypesColumnNotSupportedFormat(object arg0) {
            return string.Format(_resourceCulture, strValueTypesColumnNotSupported, arg0);
        }
        
        /// <summary>
        /// Two arguments for the strValueTypesInvalidComparison template.
        /// </summary>
        public static string strValueTypesInvalidComparisonFormat(object arg0, object arg1) {
            return string.Format(_resourceCulture, strValueTypesInvalidComparison, arg0, arg1);
        }
        
        /// <summary>
        /// One argument for the strVolumeAccessFailed template.
        /// </summary>
        public static string strVolumeAccessFailedFormat(object arg0) {
            return string.Format(_resourceCulture, strVolumeAccessFailed, arg0);
        }
        
        /// <summary>
        /// One argument. Passing two values here would leave the second unused rather than failing.
        /// </summary>
        public static string strVolumeNotOnDiskFormat(object arg0) {
            return string.Format(_resourceCulture, strVolumeNotOnDisk, arg0);
        }
        
        /// <summary>
        /// Three arguments. A decimal 2.5 with a {2:F1} placeholder renders as 2,5 under de-DE and
        /// 2.5 under en-US.
        /// </summary>
        public static string strVolumeOutOfFreeSpaceFormat(object arg0, object arg1, object arg2) {
            return string.Format(_resourceCulture, strVolumeOutOfFreeSpace, arg0, arg1, arg2);
        }
        
        /// <summary>
        /// Three arguments into the strVolumeOutOfSpace template, formatted with the same culture
        /// rules.
        /// </summary>
        public static string strVolumeOutOfSpaceFormat(object arg0, object arg1, object arg2) {
            return string.Format(_resourceCulture, strVolumeOutOfSpace, arg0, arg1, arg2);
        }
        
        /// <summary>
        /// One argument for the strVolumeReadonly template.
        /// </summary>
        public static string strVolumeReadonlyFormat(object arg0) {
            return string.Format(_resourceCulture, strVolumeReadonly, arg0);
        }
        
        /// <summary>
        /// Two arguments. (3, 4) puts 3 at {0} and 4 at {1}, so a template of the shape {0} x {1}
        /// would read 3 x 4.
        /// </summary>
        public static string strXxY_GitterFormat(object arg0, object arg1) {
            return string.Format(_resourceCulture, strXxY_Gitter, arg0, arg1);
        }

        /// <summary>
        /// Each constant here equals its own member name and the key its accessor looks up. Const
        /// values are copied into calling assemblies at compile time, so renaming an entry requires
        /// recompiling those callers as well as editing the accessor literal.
        /// </summary>
        public class ResourceNames {

            /// <summary>
            /// Key of an icon entry. Use it with GetObject, since GetString throws
            /// InvalidOperationException for a non-string resource.
            /// </summary>
            public const string expanded = @"expanded";

            /// <summary>
            /// Icon key, read through GetObject by expanded2.
            /// </summary>
            public const string expanded2 = @"expanded2";

            /// <summary>
            /// ResourceManager.GetString(ResourceNames.str, Culture) returns the same text as the
            /// str property.
            /// </summary>
            public const string str = @"str";

            public const string str100shDispSat = @"str100shDispSat";

            public const string str101DispSat = @"str101DispSat";

            public const string str102SelectSat = @"str102SelectSat";

            public const string str102shDispSat = @"str102shDispSat";

            public const string str103DispSat = @"str103DispSat";

            public const string str104SelectSat = @"str104SelectSat";

            public const string str105shDispScanHS = @"str105shDispScanHS";

            public const string str106DispScanHS = @"str106DispScanHS";

            public const string str108shDispVidHS = @"str108shDispVidHS";

            public const string str109DispVidHS = @"str109DispVidHS";

            /// <summary>
            /// Gives a template key; pass the text it retrieves to string.Format with two arguments
            /// to match str10WrongDomainInContainerFormat.
            /// </summary>
            public const string str10WrongDomainInContainer = @"str10WrongDomainInContainer";

            public const string str110SelectVidHS = @"str110SelectVidHS";

            public const string str111shDispHtml = @"str111shDispHtml";

            public const string str112DispHtml = @"str112DispHtml";

            public const string str113SelectHtml = @"str113SelectHtml";

            public const string str114shDispOcr = @"str114shDispOcr";

            public const string str115DispOcr = @"str115DispOcr";

            public const string str116SelectOcr = @"str116SelectOcr";

            public const string str117shDispPdf = @"str117shDispPdf";

            public const string str118DispPdf = @"str118DispPdf";

            public const string str119SelectPdf = @"str119SelectPdf";

            /// <summary>
            /// Gives a template key; the retrieved text expects one argument, as
            /// str11FileExistsFormat supplies.
            /// </summary>
            public const string str11FileExists = @"str11FileExists";

            public const string str120shDispExp = @"str120shDispExp";

            public const string str121DispExp = @"str121DispExp";

            public const string str122SelectExp = @"str122SelectExp";

            public const string str123shDispRoent = @"str123shDispRoent";

            public const string str124DispRoent = @"str124DispRoent";

            public const string str125SelectRoent = @"str125SelectRoent";

            public const string str126shDispDS = @"str126shDispDS";

            public const string str127DispDS = @"str127DispDS";

            public const string str128SelectDS = @"str128SelectDS";

            public const string str129shDispRI = @"str129shDispRI";

            public const string str12FileNotFound = @"str12FileNotFound";

            public const string str130DispRi = @"str130DispRi";

            public const string str131SelectRi = @"str131SelectRi";

            public const string str132shDispDPat = @"str132shDispDPat";

            public const string str133DispDPat = @"str133DispDPat";

            public const string str134SelectDPat = @"str134SelectDPat";

            public const string str135shDispPatIm = @"str135shDispPatIm";

            public const string str136DispPatIm = @"str136DispPatIm";

            public const string str137SelectPatIm = @"str137SelectPatIm";

            public const string str138shDispWorkl = @"str138shDispWorkl";

            public const string str139DispWorkl = @"str139DispWorkl";

            public const string str13NotArchive = @"str13NotArchive";

            public const string str140SelectWorkl = @"str140SelectWorkl";

            public const string str141shDispDSScu = @"str141shDispDSScu";

            public const string str142DispDSScu = @"str142DispDSScu";

            public const string str143SelectDSScu = @"str143SelectDSScu";

            /// <summary>
            /// Its own literal, distinct from str143SelectDSScu, despite the shared number.
            /// </summary>
            public const string str143shDispDWScu = @"str143shDispDWScu";

            public const string str144DispDWScu = @"str144DispDWScu";

            public const string str145SelectDWScu = @"str145SelectDWScu";

            public const string str146shDispDQScu = @"str146shDispDQScu";

            public const string str147DispDQScu = @"str147DispDQScu";

            public const string str148SelectDQScu = @"str148SelectDQScu";

            public const string str149shDispDK = @"str149shDispDK";

            public const string str14ContNotSealed = @"str14ContNotSealed";

            public const string str150DispDK = @"str150DispDK";

            public const string str151SelectDK = @"str151SelectDK";

            public const string str152shDispPacsU = @"str152shDispPacsU";

            public const string str153DispPacsU = @"str153DispPacsU";

            public const string str154SelectPacsU = @"str154SelectPacsU";

            public const string str155shDispPacs = @"str155shDispPacs";

            public const string str156DispPacs = @"str156DispPacs";

            public const string str157SelectPacs = @"str157SelectPacs";

            public const string str158shDispPacsM = @"str158shDispPacsM";

            public const string str159DispPacsM = @"str159DispPacsM";

            public const string str15CopyContFailed = @"str15CopyContFailed";

            public const string str160SelectPacsM = @"str160SelectPacsM";

            public const string str161shDispRmsu = @"str161shDispRmsu";

            public const string str162DispRsmu = @"str162DispRsmu";

            public const string str163SelectRsmu = @"str163SelectRsmu";

            public const string str164shDispRms = @"str164shDispRms";

            public const string str165DispRms = @"str165DispRms";

            public const string str166SelectRms = @"str166SelectRms";

            public const string str167shDispRmsm = @"str167shDispRmsm";

            public const string str168DispRmsm = @"str168DispRmsm";

            public const string str169SelectRmsm = @"str169SelectRmsm";

            public const string str16NoArchive = @"str16NoArchive";

            public const string str170shDispWorklk = @"str170shDispWorklk";

            public const string str171DispWorklk = @"str171DispWorklk";

            public const string str172SelectWorklk = @"str172SelectWorklk";

            public const string str173shDispV3d = @"str173shDispV3d";

            public const string str174DispV3d = @"str174DispV3d";

            public const string str175SelectV3d = @"str175SelectV3d";

            public const string str176shDispDPScu = @"str176shDispDPScu";

            public const string str177DispDPScu = @"str177DispDPScu";

            public const string str178SelectDPScu = @"str178SelectDPScu";

            public const string str179UnknownMod = @"str179UnknownMod";

            public const string str17UnexVers = @"str17UnexVers";

            public const string str180OpNoFunc = @"str180OpNoFunc";

            public const string str181FuncNotReg = @"str181FuncNotReg";

            public const string str182FuncCodeNotReg = @"str182FuncCodeNotReg";

            public const string str183FucCodeInv = @"str183FucCodeInv";

            public const string str184LicNoEnd = @"str184LicNoEnd";

            public const string str185VersionBuild = @"str185VersionBuild";

            public const string str186StateUndef = @"str186StateUndef";

            public const string str187StateAccep = @"str187StateAccep";

            public const string str188StatePrep = @"str188StatePrep";

            public const string str189StateReject = @"str189StateReject";

            public const string str18SourceOutEx = @"str18SourceOutEx";

            public const string str190StateWaiting = @"str190StateWaiting";

            public const string str191ActionHide = @"str191ActionHide";

            public const string str192ActinLogoff = @"str192ActinLogoff";

            public const string str193ActionShutdown = @"str193ActionShutdown";

            public const string str194ActionShNewVers = @"str194ActionShNewVers";

            public const string str195DefendInterv = @"str195DefendInterv";

            /// <summary>
            /// The plain error-message key; the argument-taking variants are separate keys below
            /// it.
            /// </summary>
            public const string str196ErrorMsg = @"str196ErrorMsg";

            public const string str197ErrorMsg2Arg = @"str197ErrorMsg2Arg";

            public const string str198ErrorMsg1Arg = @"str198ErrorMsg1Arg";

            public const string str199SuccessMsg = @"str199SuccessMsg";

            public const string str19MasterIsNull = @"str19MasterIsNull";

            public const string str1ColError = @"str1ColError";

            public const string str200SuccessMsg1Arg = @"str200SuccessMsg1Arg";

            public const string str20MasterIsReader = @"str20MasterIsReader";

            public const string str21SlaveIsReader = @"str21SlaveIsReader";

            public const string str22SlaveTerm = @"str22SlaveTerm";

            public const string str23MasterTerm = @"str23MasterTerm";

            public const string str24ArchiveSettCh = @"str24ArchiveSettCh";

            public const string str25CorrDic = @"str25CorrDic";

            public const string str26CorrArch = @"str26CorrArch";

            public const string str27NotAllContReach = @"str27NotAllContReach";

            public const string str28UnabToRepCont = @"str28UnabToRepCont";

            public const string str29ContNotFound = @"str29ContNotFound";

            public const string str2TestEx = @"str2TestEx";

            public const string str30ContNotFound = @"str30ContNotFound";

            public const string str31VolumesNonReach = @"str31VolumesNonReach";

            /// <summary>
            /// Template key whose text str32ContInconsistFormat fills with five arguments.
            /// </summary>
            public const string str32ContInconsist = @"str32ContInconsist";

            public const string str33ContNotInDB = @"str33ContNotInDB";

            public const string str34InitServFail = @"str34InitServFail";

            public const string str35ServLocked = @"str35ServLocked";

            public const string str36ServStartFail = @"str36ServStartFail";

            /// <summary>
            /// Template key whose text str37ContDateErrFormat fills with five arguments.
            /// </summary>
            public const string str37ContDateErr = @"str37ContDateErr";

            public const string str38DicDateErr = @"str38DicDateErr";

            public const string str39ServValErr = @"str39ServValErr";

            public const string str3SourceOutVolumeValue = @"str3SourceOutVolumeValue";

            public const string str40VolNotLocal = @"str40VolNotLocal";

            public const string str41LicArbeitStErr = @"str41LicArbeitStErr";

            public const string str42MaxLicErr = @"str42MaxLicErr";

            public const string str43MaxLicGer = @"str43MaxLicGer";

            public const string str44MaxLicNGer = @"str44MaxLicNGer";

            public const string str45ModBindFail = @"str45ModBindFail";

            public const string str46FreeModFail = @"str46FreeModFail";

            public const string str47NoLic = @"str47NoLic";

            public const string str48BasisLic = @"str48BasisLic";

            public const string str49BasisAct = @"str49BasisAct";

            public const string str4NoBackupVolumeValue = @"str4NoBackupVolumeValue";

            public const string str50NoMoreWorkSt = @"str50NoMoreWorkSt";

            public const string str51UnableOpenSer = @"str51UnableOpenSer";

            public const string str52NoConLic = @"str52NoConLic";

            public const string str53LicNotVal = @"str53LicNotVal";

            public const string str54DepInvLic = @"str54DepInvLic";

            public const string str55DepLicErr = @"str55DepLicErr";

            public const string str56ActiveLicErr = @"str56ActiveLicErr";

            public const string str57ActiveFail = @"str57ActiveFail";

            public const string str58LicRemFail = @"str58LicRemFail";

            public const string str59RemBasLicErr = @"str59RemBasLicErr";

            public const string str5NoArchiveServerValue = @"str5NoArchiveServerValue";

            public const string str60BoundLicErr = @"str60BoundLicErr";

            public const string str61ActKeyErr = @"str61ActKeyErr";

            public const string str62DemoLicErr = @"str62DemoLicErr";

            public const string str63InvActKey = @"str63InvActKey";

            public const string str64OldActKey = @"str64OldActKey";

            public const string str65IncompActKey = @"str65IncompActKey";

            public const string str66InvLic = @"str66InvLic";

            public const string str67InvActKeyWorkst = @"str67InvActKeyWorkst";

            public const string str68SatLicErr = @"str68SatLicErr";

            public const string str69shDispBasis = @"str69shDispBasis";

            public const string str6slaveServer = @"str6slaveServer";

            public const string str70DispBasis = @"str70DispBasis";

            public const string str71SelectBasis = @"str71SelectBasis";

            public const string str72shDispScan = @"str72shDispScan";

            public const string str73DispScan = @"str73DispScan";

            public const string str74SelectScan = @"str74SelectScan";

            public const string str75shDispZus = @"str75shDispZus";

            public const string str76DispZus = @"str76DispZus";

            public const string str77SelectZus = @"str77SelectZus";

            public const string str78SelectBasisUp = @"str78SelectBasisUp";

            public const string str79shDispAVI = @"str79shDispAVI";

            /// <summary>
            /// Template key taking two arguments, unlike strVolumeNotOnDisk further down, which
            /// takes one.
            /// </summary>
            public const string str7VolumeNotOnDisk = @"str7VolumeNotOnDisk";

            public const string str80DispAVI = @"str80DispAVI";

            public const string str81SelectAVI = @"str81SelectAVI";

            public const string str82shDispFax = @"str82shDispFax";

            public const string str83DispFax = @"str83DispFax";

            public const string str84SelectFax = @"str84SelectFax";

            public const string str85shDispPatCD = @"str85shDispPatCD";

            public const string str86DispPatCD = @"str86DispPatCD";

            public const string str87SelectPatCD = @"str87SelectPatCD";

            public const string str88shDispPrint = @"str88shDispPrint";

            public const string str89DispPrint = @"str89DispPrint";

            public const string str8CannotAccessVolume = @"str8CannotAccessVolume";

            public const string str90SelectPrint = @"str90SelectPrint";

            public const string str91shDispWord = @"str91shDispWord";

            public const string str92DispWord = @"str92DispWord";

            public const string str93SelectWord = @"str93SelectWord";

            public const string str94shDispRemSc = @"str94shDispRemSc";

            public const string str95DispRemSc = @"str95DispRemSc";

            public const string str96SelectRemSc = @"str96SelectRemSc";

            public const string str97shDispRemVid = @"str97shDispRemVid";

            public const string str98DispRemVid = @"str98DispRemVid";

            public const string str99SelectRemVid = @"str99SelectRemVid";

            public const string str9WrongContainer = @"str9WrongContainer";

            public const string strAbort = @"strAbort";

            public const string strAbsolutText = @"strAbsolutText";

            public const string strAppendData1 = @"strAppendData1";

            public const string strAppendData2 = @"strAppendData2";

            public const string strBildschirmeinstellungen = @"strBildschirmeinstellungen";

            public const string strBinaryEndOfBuffer = @"strBinaryEndOfBuffer";

            public const string strByte = @"strByte";

            public const string strCacheManagerNotInitialized = @"strCacheManagerNotInitialized";

            public const string strCancel = @"strCancel";

            public const string strCannotReplaceColumnDef = @"strCannotReplaceColumnDef";

            public const string strClientExceptionFunctionRequiresOpenPatient = @"strClientExceptionFunctionRequiresOpenPatient";

            public const string strCompressing = @"strCompressing";

            public const string strConverterStart = @"strConverterStart";

            public const string strDokumentendarstellung = @"strDokumentendarstellung";

            public const string strDriveNotReady = @"strDriveNotReady";

            public const string strDriveNotReadyTitle = @"strDriveNotReadyTitle";

            public const string strEmailBinaryEncodingNotSupported = @"strEmailBinaryEncodingNotSupported";

            public const string strEmailServerNotResponded = @"strEmailServerNotResponded";

            /// <summary>
            /// Only the key name; the text stored under it is whatever the resources hold and may
            /// be non-empty.
            /// </summary>
            public const string strEmptyString = @"strEmptyString";

            public const string strEncapsulatedEmailWithoutSubject = @"strEncapsulatedEmailWithoutSubject";

            public const string strEnhanced1 = @"strEnhanced1";

            public const string strEnhanced2 = @"strEnhanced2";

            public const string strError = @"strError";

            public const string strErrorMovingSettings = @"strErrorMovingSettings";

            public const string strErrorReport = @"strErrorReport";

            public const string strErrorSendingEmail = @"strErrorSendingEmail";

            public const string strExceptionInfoObjectInvalid = @"strExceptionInfoObjectInvalid";

            public const string strExceptionInvalid = @"strExceptionInvalid";

            public const string strExceptionNameDICOMImportBridge = @"strExceptionNameDICOMImportBridge";

            public const string strExposureUnit_mAs = @"strExposureUnit_mAs";

            public const string strExposureUnit_muAs = @"strExposureUnit_muAs";

            public const string strFileChooserDesktop = @"strFileChooserDesktop";

            public const string strFileChooserFilterItemAllDocuments = @"strFileChooserFilterItemAllDocuments";

            public const string strFileChooserFilterItemAllPicture = @"strFileChooserFilterItemAllPicture";

            public const string strFileChooserFilterItemAllText = @"strFileChooserFilterItemAllText";

            public const string strFileChooserFilterItemAllVideo = @"strFileChooserFilterItemAllVideo";

            public const string strFileChooserFilterItemAVI = @"strFileChooserFilterItemAVI";

            public const string strFileChooserFilterItemBMP = @"strFileChooserFilterItemBMP";

            public const string strFileChooserFilterItemDCM = @"strFileChooserFilterItemDCM";

            public const string strFileChooserFilterItemDOC = @"strFileChooserFilterItemDOC";

            public const string strFileChooserFilterItemGIF = @"strFileChooserFilterItemGIF";

            public const string strFileChooserFilterItemJPG = @"strFileChooserFilterItemJPG";

            public const string strFileChooserFilterItemMPG = @"strFileChooserFilterItemMPG";

            public const string strFileChooserFilterItemPCX = @"strFileChooserFilterItemPCX";

            public const string strFileChooserFilterItemPDF = @"strFileChooserFilterItemPDF";

            public const string strFileChooserFilterItemPNG = @"strFileChooserFilterItemPNG";

            public const string strFileChooserFilterItemRTF = @"strFileChooserFilterItemRTF";

            public const string strFileChooserFilterItemTIF = @"strFileChooserFilterItemTIF";

            public const string strFileChooserFilterItemTXT = @"strFileChooserFilterItemTXT";

            public const string strFileChooserFilterItemXML = @"strFileChooserFilterItemXML";

            public const string strFileChooserFolder = @"strFileChooserFolder";

            public const string strFileChooserMyComputer = @"strFileChooserMyComputer";

            public const string strFileChooserNetworkPlaces = @"strFileChooserNetworkPlaces";

            public const string strFileChooserSystemFolder = @"strFileChooserSystemFolder";

            public const string strFileChooserXFile = @"strFileChooserXFile";

            public const string strFileContainerErrorCompressionType = @"strFileContainerErrorCompressionType";

            public const string strFileContainerErrorFileID = @"strFileContainerErrorFileID";

            public const string strFileContainerErrorHashCode = @"strFileContainerErrorHashCode";

            public const string strFileContainerErrorStartSequence = @"strFileContainerErrorStartSequence";

            public const string strFileContainerProgressCompress = @"strFileContainerProgressCompress";

            public const string strFileContainerProgressCreateHeader = @"strFileContainerProgressCreateHeader";

            public const string strFileContainerProgressFileEnd = @"strFileContainerProgressFileEnd";

            public const string strFileContainerProgressFileStart = @"strFileContainerProgressFileStart";

            public const string strFileContainerProgressRepairFromHeader = @"strFileContainerProgressRepairFromHeader";

            public const string strFileContainerProgressRepairFromInnerData = @"strFileContainerProgressRepairFromInnerData";

            public const string strFileContainerProgressRepairStart = @"strFileContainerProgressRepairStart";

            public const string strFileContainerProgressStoringEnd = @"strFileContainerProgressStoringEnd";

            public const string strFileContainerProgressStoringStart = @"strFileContainerProgressStoringStart";

            /// <summary>
            /// Distinct key from str11FileExists; its text is used without substitution by the
            /// strFileExists property.
            /// </summary>
            public const string strFileExists = @"strFileExists";

            public const string strFilenameIs = @"strFilenameIs";

            public const string strFileNotFound = @"strFileNotFound";

            public const string strFontFamilyNotAllowed = @"strFontFamilyNotAllowed";

            public const string strFrmWait3ErrorProcessing = @"strFrmWait3ErrorProcessing";

            public const string strFrmWait3UnexpectedError = @"strFrmWait3UnexpectedError";

            public const string strFunctionListExceptionWhileCatching = @"strFunctionListExceptionWhileCatching";

            public const string strFunctionListPlugabbleCallException = @"strFunctionListPlugabbleCallException";

            public const string strHelp = @"strHelp";

            public const string strIgnore = @"strIgnore";

            public const string strIllegalDateFormat = @"strIllegalDateFormat";

            public const string strImageAreaDoseProduct_dGy_cm2 = @"strImageAreaDoseProduct_dGy_cm2";

            public const string strImageAreaDoseProduct_Gy_cm2 = @"strImageAreaDoseProduct_Gy_cm2";

            public const string strImageAreaDoseProduct_mGy_cm2 = @"strImageAreaDoseProduct_mGy_cm2";

            public const string strImageAreaDoseProduct_muGy_m2 = @"strImageAreaDoseProduct_muGy_m2";

            public const string strImageAreaDoseProductUnit_cGy_cm2 = @"strImageAreaDoseProductUnit_cGy_cm2";

            public const string strLicenseKeyMismatch = @"strLicenseKeyMismatch";

            public const string strNo = @"strNo";

            public const string strOK = @"strOK";

            public const string strOverwriteFile = @"strOverwriteFile";

            public const string strPasteFailed = @"strPasteFailed";

            public const string strProcessNotStarted = @"strProcessNotStarted";

            public const string strRelativText = @"strRelativText";

            public const string strRequestNoMethodFound = @"strRequestNoMethodFound";

            public const string strRetry = @"strRetry";

            public const string strScheduleSetterDaily = @"strScheduleSetterDaily";

            /// <summary>
            /// Key for text that the accessor returns raw, under the same culture rules as any
            /// other entry.
            /// </summary>
            public const string strScheduleSetterDateFormat = @"strScheduleSetterDateFormat";

            public const string strScheduleSetterHourely = @"strScheduleSetterHourely";

            public const string strScheduleSetterManually = @"strScheduleSetterManually";

            public const string strScheduleSetterMinutely = @"strScheduleSetterMinutely";

            public const string strScheduleSetterNever = @"strScheduleSetterNever";

            public const string strScheduleSetterOneTime = @"strScheduleSetterOneTime";

            public const string strScheduleSetterOnStart = @"strScheduleSetterOnStart";

            public const string strScheduleSetterWeekly = @"strScheduleSetterWeekly";

            public const string strSessionHostAlreadyRegistered = @"strSessionHostAlreadyRegistered";

            public const string strSessionInstigatorIsNull = @"strSessionInstigatorIsNull";

            public const string strSessionIsNull = @"strSessionIsNull";

            public const string strStandardMessage = @"strStandardMessage";

            public const string strStandardNoHelpText = @"strStandardNoHelpText";

            public const string strStandardReportText = @"strStandardReportText";

            public const string strStandardTitleText = @"strStandardTitleText";

            public const string strStartProcessAsUserFailed = @"strStartProcessAsUserFailed";

            public const string strStartProcessFailedOpenProcessToken = @"strStartProcessFailedOpenProcessToken";

            public const string strStartProcessNoExplorer = @"strStartProcessNoExplorer";

            public const string strStartProcessNoSuitableExplorer = @"strStartProcessNoSuitableExplorer";

            public const string strStorageContainerCannotCreate = @"strStorageContainerCannotCreate";

            public const string strStorageContainerCannotCreateStandby = @"strStorageContainerCannotCreateStandby";

            public const string strStorageContainerFileNotAvailable = @"strStorageContainerFileNotAvailable";

            public const string strStorageContainerFileToSmall = @"strStorageContainerFileToSmall";

            public const string strStorageContainerIdMismatch = @"strStorageContainerIdMismatch";

            public const string strStorageContainerNotExist = @"strStorageContainerNotExist";

            public const string strStorageContainerNotInDB = @"strStorageContainerNotInDB";

            public const string strStorageContainerPositionBehindStream = @"strStorageContainerPositionBehindStream";

            public const string strStorageContainerUnableToOpen = @"strStorageContainerUnableToOpen";

            public const string strStorageContainerUnableToProvide = @"strStorageContainerUnableToProvide";

            public const string strStorageContainerVersionUnknown = @"strStorageContainerVersionUnknown";

            public const string strStorageExceptionDbBildNotFound = @"strStorageExceptionDbBildNotFound";

            public const string strStorageRequestException = @"strStorageRequestException";

            public const string strStorageRequestExceptionPossibleReasons = @"strStorageRequestExceptionPossibleReasons";

            public const string strTitleFontFamilyNotAllowed = @"strTitleFontFamilyNotAllowed";

            public const string strUnitGB = @"strUnitGB";

            public const string strUnitMB = @"strUnitMB";

            public const string strV1ToV2DataTypeNotResolved = @"strV1ToV2DataTypeNotResolved";

            public const string strValueTypesColumnNotSupported = @"strValueTypesColumnNotSupported";

            public const string strValueTypesInvalidComparison = @"strValueTypesInvalidComparison";

            public const string strVolumeAccessFailed = @"strVolumeAccessFailed";

            public const string strVolumeNonFound = @"strVolumeNonFound";

            /// <summary>
            /// One-argument template key, separate from str7VolumeNotOnDisk.
            /// </summary>
            public const string strVolumeNotOnDisk = @"strVolumeNotOnDisk";

            public const string strVolumeOutOfFreeSpace = @"strVolumeOutOfFreeSpace";

            public const string strVolumeOutOfSpace = @"strVolumeOutOfSpace";

            public const string strVolumeReadonly = @"strVolumeReadonly";

            public const string strVolumeSystemReadonly = @"strVolumeSystemReadonly";

            public const string strXxY_Gitter = @"strXxY_Gitter";

            /// <summary>
            /// Last key constant, matching the final plain accessor strYes.
            /// </summary>
            public const string strYes = @"strYes";
        }
    }
}
