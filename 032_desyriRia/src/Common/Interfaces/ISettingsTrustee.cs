/*
 * Declares a store of settings providers. Each settings type is a reference type implementing
 * ICloneable, addressed by its type and optionally by an ISettingsBinding, and can be fetched,
 * loaded, saved, unloaded or deleted. ISettingsView describes an editing view over one
 * ISettingsProvider, with BeginEdit/EndEdit, a change flag and event, and flags telling whether
 * saving, discarding or deleting is possible.
 */
using System;
using de.syriRia.Settings;

namespace de.syriRia.Common.Interfaces
{
    /// <summary>
    /// Provides and contains a graph of <seealso cref="ISettingsProvider"/>.
    /// </summary>
    public interface ISettingsTrustee
    {
        /// <summary>
        /// Almost every operation comes in a pair: one overload uses no binding, the other takes an
        /// explicit ISettingsBinding to pick which stored settings it acts on.
        /// </summary>
        void DeleteSettings<T>() 
            where T : class, ICloneable;
        void DeleteSettings<T>(ISettingsBinding binding) 
            where T : class, ICloneable;
        T Get<T>() 
            where T : class, ICloneable;
        T Get<T>(ISettingsBinding binding) 
            where T : class, ICloneable;
        SettingsProvider<T> GetSettingsProvider<T>(ISettingsBinding binding) 
            where T : class, ICloneable;
        SettingsProvider<T> GetSettingsProvider<T>() 
            where T : class, ICloneable;
        ISettingsProvider GetSettingsProvider(System.Type typeOfSettings);
        ISettingsProvider GetSettingsProvider(ISettingsBinding binding, System.Type typeOfSettings);
        ISettingsProvider GetSettingsProvider(ISettingsBinding binding, System.Type typeOfSettings, bool checkExistingBinding);
        void LoadSettings<T>(ISettingsBinding binding)
            where T : class, ICloneable;
        void LoadSettings<T>() 
            where T : class, ICloneable;
        /// <summary>
        /// UnloadSettings reports its outcome as a bool, whereas LoadSettings and SaveSettings
        /// return nothing.
        /// </summary>
        bool UnloadSettings<T>() 
            where T : class, ICloneable;
        bool UnloadSettings<T>(ISettingsBinding binding)
            where T : class, ICloneable;
        void SaveSettings<T>(ISettingsBinding binding) 
            where T : class, ICloneable;
        void SaveSettings<T>() 
            where T : class, ICloneable;
        /// <summary>
        /// TryGet returns success as a bool and passes the settings out, instead of returning them
        /// as Get does.
        /// </summary>
        bool TryGet<T>(ISettingsBinding binding, out T settings) 
            where T : class, ICloneable;
        bool TryGet<T>(out T settings) 
            where T : class, ICloneable;
    }

    /// <summary>
    /// Interface a for editing view of ISettingsProvider.
    /// </summary>
    public interface ISettingsView
    {
        event System.EventHandler Changed;

        bool HasChanged
        {
            get;
        }
        void BeginEdit();
        void EndEdit();

        bool CanSave
        {
           get;
        }

        bool CanDiscard
        {
            get;
        }

        bool CanDelete
        {
            get;
        }

        ISettingsProvider Settings
        {
            get;
            set; // must contain a settings provider
        }
    }
}
