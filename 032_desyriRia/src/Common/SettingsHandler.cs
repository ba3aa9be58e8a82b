using System;

using de.syriRia.Common.Interfaces;
using de.syriRia.Settings;

namespace de.syriRia.Common
{
    /// <summary>
    /// Stellt einen Händler für Einstellungen bereit.
    /// </summary>
    /// <typeparam name="T">Der Typ der Einstellungen.</typeparam>
    public abstract class SettingsHandler<T> : SettingsHandler<T, T>
        where T : class, ICloneable
    {
        /// <summary>
        /// Initialize an instance of a SettingsHandler.
        /// </summary>
        /// <param name="binding">The ISettingsBinding to use for SettingsBase resolution.</param>
        public SettingsHandler(ISettingsBinding binding)
            : base(binding)
        { }
    }

    /// <summary>
    /// Exposes settings as B while the provider holds them as T, which must derive from B.
    /// SettingsHandler&lt;T&gt; covers the case where both are the same type.
    /// </summary>
    public abstract class SettingsHandler<T, B> :
        ISettingsHandler<B>
        where T : class, B, ICloneable
        where B : class, ICloneable
    {
        private SettingsProvider<T> mProvider;
        private ISettingsBinding mBinding;

        public SettingsProvider<T> Provider
        {
            get { return mProvider; }
            set { mProvider = value; }
        }

        private ISettingsBinding Binding
        {
            get { return mBinding; }
            set { mBinding = value; }
        }

        /// <summary>
        /// Initialize an instance of a SettingsHandler.
        /// </summary>
        /// <param name="binding">The ISettingsBinding to use for SettingsBase resolution.</param>
        public SettingsHandler(ISettingsBinding binding)
        {
            Binding = binding;
            Provider = SettingsTrustee.GetSettingsProvider<T>(binding);
        }

        #region ISettingsHandler<B> Members

        /// <summary>
        /// Clones given B.
        /// </summary>
        /// <param name="settings">The Settings Object to clone.</param>
        /// <returns>Returns the cloned Settings Object.</returns>
        public B CloneSettings(B settings)
        {
            // settings must be non-null. If Clone returns something that is not a B, the result is
            // null.
            return settings.Clone() as B;
        }

        /// <summary>
        /// Persists a cloned B. If settings are not cloned
        /// the method will return immediately.
        /// </summary>
        /// <param name="settings">The cloned settings.</param>
        public void CommitClone(B settings)
        {
            // A B that is not a T reaches the provider as null.
            Provider.CommitClone(settings as T);
        }

        /// <summary>
        /// Returns the associated B readOnly.
        /// </summary>
        /// <returns>Returns the associated B readOnly.</returns>
        public B GetSettings()
        {
            // Read through SettingsTrustee with the binding on every call, not through Provider.
            return SettingsTrustee.Get<T>(Binding);
        }

        /// <summary>
        /// Returns a cloned B.
        /// </summary>
        /// <returns>Returns a cloned B.</returns>
        public B GetClone()
        {
            return Provider.GetClone();
        }

        /// <summary>
        /// Returns the default B.
        /// </summary>
        /// <returns>Returns the default B.</returns>
        public abstract B GetDefault();
        #endregion
    }
}
