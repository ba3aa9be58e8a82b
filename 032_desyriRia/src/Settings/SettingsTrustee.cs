/*
 * Keeps one settings provider per settings type and per normalized binding, and creates providers
 * on demand from factories registered for each settings type. Register<S, T> stores, keyed by T, a
 * delegate that builds an S for a binding, together with S's SettingsProviderUsageAttribute, but
 * only when that attribute's Targets match the host's operation mode. The static methods forward
 * to a lazily created SettingsTrusteeImpl. It first rewrites each incoming binding with
 * CheckBinding, then looks it up in a two-level cache: binding to settings type to provider. On a
 * miss the registered delegate builds the provider, the provider is cached and the type's
 * NewSettingsProvider event fires. Register must run before settings of that type are requested or
 * event handlers are attached, because both silently find nothing otherwise.
 */
#region using

using System;
using System.Collections.Generic;
using System.Diagnostics;
using de.syriRia.Common;
using de.syriRia.Common.Interfaces;
using de.syriRia.Net;

#endregion using

namespace de.syriRia.Settings
{
    // ==============
    //
    //  ***********
    //  * FACTORY *
    //  ***********
    //
    // --------------

    public static class SettingsTrustee
    {
        #region Inner classes

        /// <summary>
        /// Registry entry for one settings type: the factory delegate that builds a provider from a
        /// binding, the usage attribute that governs how bindings are normalized, and the event
        /// raised for each provider the factory creates.
        /// </summary>
        private class HandlerValue
        {
            #region Constructors

            /// <summary>
            /// Reads the first SettingsProviderUsageAttribute declared directly on the provider
            /// type. Register builds a HandlerValue only when that type carries the attribute, so
            /// attributes[0] exists on that path.
            /// </summary>
            public HandlerValue(Type returnType, Handler<ISettingsProvider, ISettingsBinding> handler)
            {
                mHandler = handler;
                object[] attributes = returnType.GetCustomAttributes(typeof (SettingsProviderUsageAttribute), false);
                mSettingsProviderUsage = attributes[0] as SettingsProviderUsageAttribute;
            }

            #endregion Constructors

            #region Fields

            /// <summary>
            /// Called as Handler(binding) in GetSettings and returns the new ISettingsProvider.
            /// </summary>
            private Handler<ISettingsProvider, ISettingsBinding> mHandler;

            /// <summary>
            /// Its Constraints and Name decide how CheckBinding rewrites every binding used with
            /// this settings type.
            /// </summary>
            private SettingsProviderUsageAttribute mSettingsProviderUsage;

            #endregion Fields

            #region Properties

            public Handler<ISettingsProvider, ISettingsBinding> Handler
            {
                get { return mHandler; }
            }

            public SettingsProviderUsageAttribute SettingsProviderUsage
            {
                get { return mSettingsProviderUsage; }
            }

            #endregion Properties

            #region Events

            /// <summary>
            /// Raised from GetSettings right after a provider is created and cached, once per
            /// created provider. Attaching happens through RegisterForNewSettingsEvent.
            /// </summary>
            public event EventHandler<de.syriRia.Common.EventArgs<ISettingsProvider>> NewSettingsProvider;

            #endregion Events

            #region Methods

            public void RaiseNewSettingsProviderEvent(ISettingsProvider provider)
            {
                if (NewSettingsProvider != null)
                {
                    // The new provider is passed both as sender and inside the event args.
                    NewSettingsProvider(provider, new de.syriRia.Common.EventArgs<ISettingsProvider>(provider));
                }
            }

            #endregion Methods
        }

        /// <summary>
        /// Instance-level cache of created providers. Each overload without a binding argument
        /// passes a default-constructed SettingsBinding, which is then normalized like any other
        /// binding.
        /// </summary>
        private sealed class SettingsTrusteeImpl : ISettingsTrustee
        {
            /// <summary>
            /// Per-binding map from settings type (the T of Register, not the provider type) to the
            /// provider created for it.
            /// </summary>
            private sealed class SettingsTypes
            {
                #region Constructors

                public SettingsTypes()
                {
                    Settings = new Dictionary<Type, ISettingsProvider>();
                }

                #endregion Constructors

                #region Properties

                public Dictionary<Type, ISettingsProvider> Settings { get; private set; }

                #endregion Properties

                #region Methods

                /// <summary>
                /// A second provider for the same settings type is rejected with
                /// InvalidOperationException. GetSettings only adds after Contains returned false.
                /// </summary>
                public void Add(Type typeOfSettings, ISettingsProvider settings)
                {
                    if (Settings.ContainsKey(typeOfSettings))
                    {
                        throw new InvalidOperationException();
                    }
                    Settings.Add(typeOfSettings, settings);
                }

                #endregion Methods
            }

            /// <summary>
            /// Dictionary from binding to its SettingsTypes. Every lookup compares keys with Equals
            /// one by one instead of using the hash lookup, so a binding matches a stored key
            /// whenever Equals says so, whatever its hash code.
            /// </summary>
            private sealed class SettingsRegistry : IDictionary<ISettingsBinding, SettingsTypes>
            {
                /// <summary>
                /// Backing store. Keys are the normalized binding instances passed to Add.
                /// </summary>
                private Dictionary<ISettingsBinding, SettingsTypes> mRegistry = new Dictionary<ISettingsBinding, SettingsTypes>();

                #region IDictionary Members

                /// <summary>
                /// Duplicate detection uses the Equals-based ContainsKey, and the error is
                /// ArgumentException, as with a plain Dictionary.
                /// </summary>
                public void Add(ISettingsBinding binding, SettingsTypes value)
                {
                    if (ContainsKey(binding))
                    {
                        throw new ArgumentException("An element with the same key already exists.");
                    }

                    mRegistry.Add(binding, value);
                }

                /// <summary>
                /// Linear scan, so lookup cost grows with the number of distinct bindings cached.
                /// </summary>
                public bool ContainsKey(ISettingsBinding binding)
                {
                    foreach (ISettingsBinding regKey in Keys)
                    {
                        if (regKey.Equals(binding))
                        {
                            return true;
                        }
                    }
                    return false;
                }

                public ICollection<ISettingsBinding> Keys
                {
                    get { return mRegistry.Keys; }
                }

                /// <summary>
                /// Removes the first key that Equals the binding and reports whether a key was
                /// removed.
                /// </summary>
                public bool Remove(ISettingsBinding binding)
                {
                    foreach (KeyValuePair<ISettingsBinding, SettingsTypes> pair in this)
                    {
                        if (pair.Key.Equals(binding))
                        {
                            // Returns straight after removing, so the enumerator is never advanced
                            // over the modified dictionary.
                            return mRegistry.Remove(pair.Key);
                        }
                    }
                    return false;
                }

                /// <summary>
                /// Same Equals scan as ContainsKey. On a miss, value is null and the result is
                /// false.
                /// </summary>
                public bool TryGetValue(ISettingsBinding binding, out SettingsTypes value)
                {
                    foreach (KeyValuePair<ISettingsBinding, SettingsTypes> pair in this)
                    {
                        if (pair.Key.Equals(binding))
                        {
                            value = pair.Value;
                            return true;
                        }
                    }
                    value = null;
                    return false;
                }

                public ICollection<SettingsTypes> Values
                {
                    get { return mRegistry.Values; }
                }

                public SettingsTypes this[ISettingsBinding binding]
                {
                    get
                    {
                        // On a miss the getter returns null instead of throwing
                        // KeyNotFoundException. Callers here check ContainsKey first.
                        foreach (KeyValuePair<ISettingsBinding, SettingsTypes> pair in this)
                        {
                            if (pair.Key.Equals(binding))
                            {
                                return pair.Value;
                            }
                        }
                        return null;
                    }
                    // Only replaces the value of an existing equal key. With no match it does
                    // nothing and adds no entry.
                    set
                    {
                        foreach (KeyValuePair<ISettingsBinding, SettingsTypes> pair in this)
                        {
                            if (pair.Key.Equals(binding))
                            {
                                mRegistry[pair.Key] = value;
                                // Returning immediately leaves the loop before the enumerator is
                                // advanced after the store was written to.
                                return;
                            }
                        }
                    }
                }

                #endregion IDictionary Members

                #region ICollection<KeyValuePair<ISettingsBinding,SettingsTypes>> Members

                public void Clear()
                {
                    mRegistry.Clear();
                }

                public int Count
                {
                    get { return mRegistry.Count; }
                }

                public bool IsReadOnly
                {
                    get { return false; }
                }

                #endregion ICollection<KeyValuePair<ISettingsBinding,SettingsTypes>> Members

                #region IEnumerable<KeyValuePair<ISettingsBinding,SettingsTypes>> Members

                public IEnumerator<KeyValuePair<ISettingsBinding, SettingsTypes>> GetEnumerator()
                {
                    return mRegistry.GetEnumerator();
                }

                #endregion IEnumerable<KeyValuePair<ISettingsBinding,SettingsTypes>> Members

                #region IEnumerable Members

                System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
                {
                    return GetEnumerator();
                }

                #endregion IEnumerable Members

                #region ICollection<KeyValuePair<ISettingsBinding,SettingsTypes>> ICollection<KeyValuePair<ISettingsBinding,List<ISettingsProvider>>> Members

                /// <summary>
                /// Routes the KeyValuePair form through Add, so the same duplicate check applies.
                /// </summary>
                void ICollection<KeyValuePair<ISettingsBinding, SettingsTypes>>.Add(KeyValuePair<ISettingsBinding, SettingsTypes> item)
                {
                    Add(item.Key, item.Value);
                }

                /// <summary>
                /// Matches on the key only; the pair's value is ignored.
                /// </summary>
                bool
                    ICollection<KeyValuePair<ISettingsBinding, SettingsTypes>>.
                    Contains(KeyValuePair<ISettingsBinding, SettingsTypes> item)
                {
                    return ContainsKey(item.Key);
                }

                void
                    ICollection<KeyValuePair<ISettingsBinding, SettingsTypes>>.
                    CopyTo(KeyValuePair<ISettingsBinding, SettingsTypes>[] array, int arrayIndex)
                {
                    ((ICollection<KeyValuePair<ISettingsBinding, SettingsTypes>>)mRegistry).
                        CopyTo(array, arrayIndex);
                }

                /// <summary>
                /// Removes by key only, whatever value the pair holds.
                /// </summary>
                bool ICollection<KeyValuePair<ISettingsBinding, SettingsTypes>>.Remove(KeyValuePair<ISettingsBinding, SettingsTypes> item)
                {
                    return Remove(item.Key);
                }

                #endregion IEnumerable Members

                #region IEnumerable<KeyValuePair<ISettingsBinding,SettingsTypes>> Members

                IEnumerator<KeyValuePair<ISettingsBinding, SettingsTypes>>
                    IEnumerable<KeyValuePair<ISettingsBinding, SettingsTypes>>.GetEnumerator()
                {
                    return GetEnumerator();
                }

                #endregion IEnumerable Members
            }

            #region Constructors

            public SettingsTrusteeImpl()
            {
                BoundSettingsRegistry = new SettingsRegistry();
            }

            #endregion Constructors

            #region Properties

            /// <summary>
            /// Cache of providers, keyed by normalized binding and then by settings type. Entries
            /// are added by GetSettings and dropped by UnloadSettings.
            /// </summary>
            private SettingsRegistry BoundSettingsRegistry { get; set; }

            #endregion Properties

            #region ISettingsTrustee Members

            /// <summary>
            /// Uses a default-constructed SettingsBinding, which still goes through CheckBinding
            /// for T's usage attribute.
            /// </summary>
            public T Get<T>() where T : class, ICloneable
            {
                return Get<T>(new SettingsBinding());
            }

            /// <summary>
            /// Returns null when T is not registered. Otherwise the provider is created and cached
            /// if needed, and loaded lazily.
            /// </summary>
            public T Get<T>(ISettingsBinding binding) where T : class, ICloneable
            {
                T ret;
                ret = default(T);

                SettingsProvider<T> provider = GetSettingsProvider<T>(binding);
                if (provider != null)
                {
                    // Loads only when Settings is null and DidLoad is false. Once DidLoad is set,
                    // a null Settings is returned as-is instead of calling Load on every Get.
                    if (provider.Settings == null && !provider.DidLoad)
                    {
                        provider.Load();
                    }
                    ret = provider.Settings;
                }
                return ret;
            }

            public bool TryGet<T>(out T settings) where T : class, ICloneable
            {
                return TryGet<T>(new SettingsBinding(), out settings);
            }

            /// <summary>
            /// Unlike Get, this never calls Load itself. It reports true only when the provider,
            /// created and cached on demand, already holds Settings. An unregistered T yields false
            /// with settings null.
            /// </summary>
            public bool TryGet<T>(ISettingsBinding binding, out T settings) where T : class, ICloneable
            {
                settings = default(T);
                SettingsProvider<T> provider = GetSettingsProvider<T>(binding);
                if (provider != null)
                {
                    settings = provider.Settings;
                }
                // The result is true exactly when a non-null settings object was obtained.
                return settings != null;
            }

            public SettingsProvider<T> GetSettingsProvider<T>() where T : class, ICloneable
            {
                return GetSettingsProvider<T>(new SettingsBinding());
            }

            /// <summary>
            /// Goes through GetSettings, so a missing provider for a registered T is created,
            /// cached and announced.
            /// </summary>
            public SettingsProvider<T> GetSettingsProvider<T>(ISettingsBinding binding) where T : class, ICloneable
            {
                object settings = GetSettings(binding, typeof (T));
                // A null result stays null. A cached provider that is not a SettingsProvider<T>
                // makes this cast throw InvalidCastException.
                return (SettingsProvider<T>)settings;
            }

            /// <summary>
            /// With checkExistingBinding true this is a lookup only and returns null rather than
            /// creating a provider. With false it behaves like GetSettings and creates one on a
            /// miss.
            /// </summary>
            ISettingsProvider ISettingsTrustee.GetSettingsProvider(ISettingsBinding binding, Type typeOfSettings, bool checkExistingBinding)
            {
                if (checkExistingBinding)
                {
                    SettingsTrustee.HandlerValue usage;
                    if (SettingsTrustee.SettingsTypeCreatorRegistry.TryGetValue(typeOfSettings, out usage))
                    {
                        // Cache keys are normalized bindings, so the caller's binding must be
                        // rewritten the same way before Contains can match it.
                        binding = CheckBinding(usage.SettingsProviderUsage, binding);
                        if (Contains(binding, typeOfSettings))
                        {
                            return GetSettings(binding, typeOfSettings);
                        }
                    }
                    // Reached for an unregistered type as well as for a registered type with
                    // nothing cached under the normalized binding.
                    return null;
                }
                else
                {
                    return GetSettings(binding, typeOfSettings);
                }
            }

            ISettingsProvider ISettingsTrustee.GetSettingsProvider(Type typeOfSettings)
            {
                return ((ISettingsTrustee)this).GetSettingsProvider(new SettingsBinding(), typeOfSettings);
            }

            /// <summary>
            /// Passes true, so calls through this overload, and the one-argument overload above,
            /// never create a provider.
            /// </summary>
            ISettingsProvider ISettingsTrustee.GetSettingsProvider(ISettingsBinding binding, Type typeOfSettings)
            {
                return ((ISettingsTrustee)this).GetSettingsProvider(binding, typeOfSettings, true);
            }

            private ISettingsProvider GetSettings(Type typeOfSettings)
            {
                return GetSettings(new SettingsBinding(), typeOfSettings);
            }

            /// <summary>
            /// Central lookup-or-create step. It returns null when the type is not registered or
            /// its handler is null.
            /// </summary>
            private ISettingsProvider GetSettings(ISettingsBinding binding, Type typeOfSettings)
            {
                ISettingsProvider ret = null;
                SettingsTrustee.HandlerValue usage;

                if (SettingsTrustee.SettingsTypeCreatorRegistry.TryGetValue(typeOfSettings, out usage))
                {
                    // Example: a UserOnly type asked for with ArbeitsstationId 5, BenutzerId 7 and
                    // GeraetId 3 is looked up under 0, 7, 0, so callers differing only in
                    // ArbeitsstationId share one provider.
                    binding = CheckBinding(usage.SettingsProviderUsage, binding);

                    if (!Contains(binding, typeOfSettings))
                    {
                        // invoke the Handler to retrieve new settings
                        if (usage.Handler != null)
                        {
                            // The factory receives the normalized binding, so the provider's
                            // Binding equals its cache key.
                            ret = usage.Handler(binding);
                            // Caching happens before the event is raised, so a handler that asks
                            // for the same settings finds this provider instead of creating a
                            // second one.
                            Add(binding, typeOfSettings, ret);
                            usage.RaiseNewSettingsProviderEvent(ret);
                        }
                    }
                    else
                    {
                        // Contains has just confirmed that both the binding entry and the type
                        // entry exist, so neither indexer misses here.
                        ret = BoundSettingsRegistry[binding].Settings[typeOfSettings];
                    }
                }
                return ret;
            }

            public bool UnloadSettings<T>() where T : class, ICloneable
            {
                return UnloadSettings<T>(new SettingsBinding());
            }

            /// <summary>
            /// Drops the provider from the cache only: nothing is saved or deleted. A later Get
            /// builds a new provider through the factory and raises NewSettingsProvider again.
            /// Returns false when nothing was cached.
            /// </summary>
            public bool UnloadSettings<T>(ISettingsBinding binding) where T : class, ICloneable
            {
                SettingsTrustee.HandlerValue usage;
                // For an unregistered T the binding is used unnormalized. Such a type never has
                // cache entries, so Remove then returns false.
                if (SettingsTrustee.SettingsTypeCreatorRegistry.TryGetValue(typeof (T), out usage))
                {
                    binding = CheckBinding(usage.SettingsProviderUsage, binding);
                }
                return Remove(binding, typeof (T));
            }

            public void LoadSettings<T>() where T : class, ICloneable
            {
                LoadSettings<T>(new SettingsBinding());
            }

            /// <summary>
            /// Creates and caches the provider if needed, then calls Load regardless of whether it
            /// has loaded before. Does nothing for an unregistered T.
            /// </summary>
            public void LoadSettings<T>(ISettingsBinding binding) where T : class, ICloneable
            {
                SettingsProvider<T> provider = GetSettingsProvider<T>(binding);
                if (provider != null)
                {
                    provider.Load();
                }
            }

            public void SaveSettings<T>() where T : class, ICloneable
            {
                SaveSettings<T>(new SettingsBinding());
            }

            /// <summary>
            /// Creates the provider first if none is cached, so saving a type that was never read
            /// still goes through its factory.
            /// </summary>
            public void SaveSettings<T>(ISettingsBinding binding) where T : class, ICloneable
            {
                SettingsProvider<T> provider = GetSettingsProvider<T>(binding);
                if (provider != null)
                {
                    provider.Save();
                }
            }

            public void DeleteSettings<T>() where T : class, ICloneable
            {
                DeleteSettings<T>(new SettingsBinding());
            }

            /// <summary>
            /// Calls Delete on the provider but leaves it in the cache; UnloadSettings is what
            /// removes it.
            /// </summary>
            public void DeleteSettings<T>(ISettingsBinding binding) where T : class, ICloneable
            {
                SettingsProvider<T> provider = GetSettingsProvider<T>(binding);
                if (provider != null)
                {
                    provider.Delete();
                }
            }
            #endregion ISettingsTrustee Members

            #region Private methods

            private void Add(Type typeofSettings, ISettingsProvider settings)
            {
                Add(new SettingsBinding(), typeofSettings, settings);
            }

            /// <summary>
            /// Creates the binding's SettingsTypes on first use. Adding a type already present for
            /// that binding throws InvalidOperationException from SettingsTypes.Add.
            /// </summary>
            private void Add(ISettingsBinding binding, Type typeofSettings, ISettingsProvider settings)
            {
                if (!BoundSettingsRegistry.ContainsKey(binding))
                {
                    BoundSettingsRegistry.Add(binding, new SettingsTypes());
                }
                BoundSettingsRegistry[binding].Add(typeofSettings, settings);
            }

            private bool Contains(Type typeOfSettings)
            {
                return Contains(new SettingsBinding(), typeOfSettings);
            }

            /// <summary>
            /// True only when both the binding and the type under it are cached. The &amp;&amp;
            /// keeps the indexer from being reached for an unknown binding.
            /// </summary>
            private bool Contains(ISettingsBinding binding, Type typeOfSettings)
            {
                return BoundSettingsRegistry.ContainsKey(binding) && BoundSettingsRegistry[binding].Settings.ContainsKey(typeOfSettings);
            }

            private bool Remove(Type typeOfSettings)
            {
                return Remove(new SettingsBinding(), typeOfSettings);
            }

            private bool Remove(ISettingsBinding binding, Type typeOfSettings)
            {
                // Removing the last type leaves the binding in the registry with an empty
                // SettingsTypes.
                return BoundSettingsRegistry.ContainsKey(binding) && BoundSettingsRegistry[binding].Settings.Remove(typeOfSettings);
            }

            #endregion
        }

        #endregion Inner classes

        #region Fields

        /// <summary>
        /// Backing field for Instance; stays null until the first static call that needs the cache.
        /// </summary>
        private static ISettingsTrustee mInstance;

        #endregion Fields

        #region Properties

        /// <summary>
        /// Creates the single SettingsTrusteeImpl on first access, so all static methods share one
        /// provider cache.
        /// </summary>
        private static ISettingsTrustee Instance
        {
            get
            {
                if (mInstance == null)
                {
                    mInstance = new SettingsTrusteeImpl();
                }
                return mInstance;
            }
        }

        #endregion

        #region public methods

        /// <summary>
        /// Runs before any static member is used, so the registry exists before the first Register
        /// call.
        /// </summary>
        static SettingsTrustee()
        {
            SettingsTypeCreatorRegistry = new Dictionary<Type, HandlerValue>();
        }

        #region RegisterForNewSettingsEvent

        /// <summary>
        /// Silently does nothing when T has not been registered, so this must be called after
        /// Register&lt;S, T&gt;. The handler is kept on that type's HandlerValue.
        /// </summary>
        public static void RegisterForNewSettingsEvent<T>(EventHandler<EventArgs<ISettingsProvider>> handler)
        {
            if (SettingsTypeCreatorRegistry == null)
                return;

            if (!SettingsTypeCreatorRegistry.ContainsKey(typeof(T)))
                return;

            SettingsTypeCreatorRegistry[typeof(T)].NewSettingsProvider += handler;
        }

        #endregion RegisterForNewSettingsEvent

        #region UnregisterForNewSettingsEvent

        /// <summary>
        /// Removes a handler attached with RegisterForNewSettingsEvent&lt;T&gt;. For an
        /// unregistered T it does nothing.
        /// </summary>
        public static void UnregisterForNewSettingsEvent<T>(EventHandler<EventArgs<ISettingsProvider>> handler)
        {
            if (SettingsTypeCreatorRegistry == null)
                return;

            if (!SettingsTypeCreatorRegistry.ContainsKey(typeof(T)))
                return;

            SettingsTypeCreatorRegistry[typeof(T)].NewSettingsProvider -= handler;
        }

        #endregion UnregisterForNewSettingsEvent

        /// <summary>
        /// Registry keyed by settings type, holding one factory per type. Nothing here removes
        /// entries, so the first successful registration for a type stays.
        /// </summary>
        private static Dictionary<Type, HandlerValue> SettingsTypeCreatorRegistry { get; set; }

        #region Register

        /// <summary>
        /// S must have a public parameterless constructor and a settable Binding, because the
        /// stored delegate creates it with an object initializer.
        /// </summary>
        public static void Register<S, T>()
           where S : class, ISettingsProvider, new()
           where T : class, ICloneable
        {
            // Like HandlerValue, this search looks only at attributes declared on S itself.
            object[] settingsProviderAttributes = typeof(S).GetCustomAttributes(typeof (SettingsProviderUsageAttribute), false);
            // Starts true, so an S without the attribute, or a mode other than the five checked
            // below, leaves it true and the type is not registered at the check further down.
            bool bAllowed = true;

            SettingsProviderUsageAttribute usage = null;

            if (settingsProviderAttributes != null && settingsProviderAttributes.Length > 0)
            {
                // Example: in Client mode with Targets containing the Client bit, the AND is
                // nonzero, bAllowed becomes false and registration proceeds. Without that bit the
                // AND is 0, bAllowed is true and it does not.
                usage = settingsProviderAttributes[0] as SettingsProviderUsageAttribute;

                // Check, if SettingsProvider is set to allowed/denied for current OperationMode
                if (MdApplicationContext.Host.OpMode == ModeOfOperation.BridgeServer)
                {
                    // check for Server
                    bAllowed = (usage.Targets & SettingsProviderTargets.BridgeServer) == 0;
                }
                else if (MdApplicationContext.Host.OpMode == ModeOfOperation.Client)
                {
                    // check for Client
                    bAllowed = (usage.Targets & SettingsProviderTargets.Client) == 0;
                }
                else if (MdApplicationContext.Host.OpMode == ModeOfOperation.MasterServer)
                {
                    // check for MasterServer
                    bAllowed = (usage.Targets & SettingsProviderTargets.MasterServer) == 0;
                }
                else if (MdApplicationContext.Host.OpMode == ModeOfOperation.RemoteMasterServer)
                {
                    // check for RemoteMasterServer
                    bAllowed = (usage.Targets & SettingsProviderTargets.RemoteMasterServer) == 0;
                }
                else if (MdApplicationContext.Host.OpMode == ModeOfOperation.SlaveServer)
                {
                    // check for SlaveServer
                    bAllowed = (usage.Targets & SettingsProviderTargets.SlaveServer) == 0;
                }                
            }
            // Registers only when T is new and bAllowed is false. A second Register for the same T
            // keeps the first factory and traces NOT registered.
            if (!SettingsTypeCreatorRegistry.ContainsKey(typeof(T)) && !bAllowed)
            {
                Trace.WriteLine(string.Format("registered {0} -> {1}", typeof(S).Name, typeof(T).Name), "INIT");
                // The delegate builds a fresh S for each cache miss, with Binding set to the
                // already normalized binding handed over by GetSettings.
                SettingsTypeCreatorRegistry.Add(typeof(T), new HandlerValue(typeof(S), delegate(ISettingsBinding binding) { return new S { Binding = binding }; }));
            }
            else
            {
                // Both outcomes are written to the trace with category "INIT".
                Trace.WriteLine(string.Format("NOT registered {0} -> {1}", typeof(S).Name, typeof(T).Name), "INIT");
            }
        }

        #endregion Register

        #region DeleteSettings

        /// <summary>
        /// Forwards to the shared instance. The provider is created first if needed and stays
        /// cached after Delete.
        /// </summary>
        public static void DeleteSettings<T>(ISettingsBinding binding) where T : class, ICloneable
        {
            Instance.DeleteSettings<T>(binding);
        }

        #endregion DeleteSettings

        #region Get

        /// <summary>
        /// Returns null when T is not registered; otherwise loads lazily as described in the
        /// instance method.
        /// </summary>
        public static T Get<T>(ISettingsBinding binding) where T : class, ICloneable
        {
            return Instance.Get<T>(binding);
        }

        #endregion Get

        #region GetSettingsProvider

        public static SettingsProvider<T> GetSettingsProvider<T>(ISettingsBinding binding) where T : class, ICloneable
        {
            return Instance.GetSettingsProvider<T>(binding);
        }

        /// <summary>
        /// Goes through the two-argument interface overload, so it only returns an already cached
        /// provider, never a new one.
        /// </summary>
        public static ISettingsProvider GetSettingsProvider(ISettingsBinding binding, Type typeOfSetting)
        {
            return Instance.GetSettingsProvider(binding, typeOfSetting);
        }

        /// <summary>
        /// Passing false makes this create, cache and announce a provider on a miss. Passing true
        /// only looks up.
        /// </summary>
        public static ISettingsProvider GetSettingsProvider(ISettingsBinding binding, Type typeOfSetting, bool checkExistingBinding)
        {
            return Instance.GetSettingsProvider(binding, typeOfSetting, checkExistingBinding);
        }

        #endregion GetSettingsProvider

        #region LoadSettings

        public static void LoadSettings<T>(ISettingsBinding binding) where T : class, ICloneable
        {
            Instance.LoadSettings<T>(binding);
        }

        #endregion LoadSettings

        #region UnloadSettings

        public static bool UnloadSettings<T>(ISettingsBinding binding) where T : class, ICloneable
        {
            return Instance.UnloadSettings<T>(binding);
        }

        #endregion UnloadSettings

        #region TryGet

        /// <summary>
        /// Returns true only when the provider already holds settings; it never triggers a load.
        /// </summary>
        public static bool TryGet<T>(ISettingsBinding binding, out T settings) where T : class, ICloneable
        {
            return Instance.TryGet<T>(binding, out settings);
        }

        #endregion TryGet

        #region CheckValue

        /// <summary>
        /// Reads the attribute declared on T itself (inherited attributes are not searched) and
        /// throws a plain Exception when T has none.
        /// </summary>
        public static ISettingsBinding CheckBinding<T>(ISettingsBinding binding)
        {
            object[] attributes = typeof(T).GetCustomAttributes(typeof(SettingsProviderUsageAttribute), false);

            if (attributes.Length == 0)
            {
                // no constraints defined
                throw new Exception("Missing SettingsProviderUsageAttribute");
            }
            return CheckBinding(attributes[0] as SettingsProviderUsageAttribute, binding);
        }

        /// <summary>
        /// Returns a rewritten copy of the binding in which fields the usage constraints exclude
        /// are zeroed and Name comes from the attribute. The input must be non-null and its clone
        /// must implement ISettingsBindingSetter.
        /// </summary>
        public static ISettingsBinding CheckBinding(SettingsProviderUsageAttribute usage,
                                                       ISettingsBinding value)
        {
            // Works on a clone so the caller's binding, and any binding already stored as a cache
            // key, stays unchanged.
            ISettingsBinding ret = (ISettingsBinding)value.Clone();
            ISettingsBindingSetter setter = (ISettingsBindingSetter)ret;
            // Each case zeroes the ids its constraint excludes, for example WorkstationAndDevice
            // clears only BenutzerId. A Constraints value not listed here leaves all three ids as
            // given.
            switch (usage.Constraints)
            {
                case AllowedSettingsBindings.None:
                    setter.ArbeitsstationId = 0;
                    setter.BenutzerId = 0;
                    setter.GeraetId = 0;
                    break;
                case AllowedSettingsBindings.DeviceOnly:
                    setter.ArbeitsstationId = 0;
                    setter.BenutzerId = 0;
                    break;
                case AllowedSettingsBindings.UserOnly:
                    setter.ArbeitsstationId = 0;
                    setter.GeraetId = 0;
                    break;
                case AllowedSettingsBindings.WorkstationOnly:
                    setter.BenutzerId = 0;
                    setter.GeraetId = 0;
                    break;
                case AllowedSettingsBindings.UserAndDevice:
                    setter.ArbeitsstationId = 0;
                    break;
                case AllowedSettingsBindings.UserAndWorkstation:
                    setter.GeraetId = 0;
                    break;
                case AllowedSettingsBindings.WorkstationAndDevice:
                    setter.BenutzerId = 0;
                    break;
                // Unlike the other cases, ArbeitsstationId is set to int.MinValue rather than kept
                // or zeroed, so these keys never equal WorkstationOnly keys for the same ids.
                case AllowedSettingsBindings.MasterServerWorkstationOnly:
                    setter.BenutzerId = 0;
                    setter.GeraetId = 0;
                    setter.ArbeitsstationId = int.MinValue;
                    break;
            }
            // Name is always overwritten: the binding's own Name never survives, and an empty
            // attribute name becomes null.
            if (!string.IsNullOrEmpty(usage.Name))
            {
                setter.Name = usage.Name;
            }
            else
            {
                setter.Name = null;
            }
            return ret;
        }

        #endregion CheckValue
        #endregion
    }
}
