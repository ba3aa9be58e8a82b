using System;
using de.syriRia.Common.Interfaces;
using de.syriRia.Settings;

namespace de.syriRia.Common.Interfaces
{
    /// <summary>
    /// Provides settings instances and the data about origin and other path related settings 
    /// e. g. which company belongs to this application instarnce.
    /// </summary>
    public interface ISettingsProvider 
    {
        /// <summary>
        /// These events report the outcome of Load, Save and Delete. SettingsError is raised
        /// instead when one of them fails.
        /// </summary>
        event EventHandler<SettingsEventArgs> SettingsLoaded;
        event EventHandler<SettingsEventArgs> SettingsSaved;
        event EventHandler<SettingsEventArgs> SettingsDeleted;
        event EventHandler<SettingsEventArgs> SettingsError;

        void Load();
        void Save();
        void Delete();
        void ExportToFile(string filename);
        /// <summary>
        /// Returns an instance of the settings it cannot load, always a copy o the standard one..
        /// </summary>
        object ImportFromFile(string filename, bool commitSettings);

        ISettingsBinding Binding { set; get;}
        Type GetSettingsType();
        /// <summary>
        /// CommitData and GetData exchange the serialized form of the settings, so both sides must
        /// use the same serializer.
        /// </summary>
        void CommitData(byte[] data);
        byte[] GetData();

        /// <summary>
        /// False until settings exist for the current Binding.
        /// </summary>
        bool HasSettings { get;}

    }
}
