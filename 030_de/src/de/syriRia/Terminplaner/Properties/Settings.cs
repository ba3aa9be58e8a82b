namespace de.syriRia.Terminplaner.Properties
{
    /// <summary>
    /// Application settings of the scheduler server (Settings.settings); the value can be changed in the exe's .config.
    /// </summary>
    internal sealed class Settings : System.Configuration.ApplicationSettingsBase
    {
        public static Settings Default { get; } = (Settings)Synchronized(new Settings());

        /// <summary>
        /// Command timeout for long-running SQL (the same 300 s the server uses for its backup-path query).
        /// </summary>
        [System.Configuration.ApplicationScopedSetting]
        [System.Configuration.DefaultSettingValue("300")]
        public int SqlTimeoutInSecondsForTimeconsumingOperations => (int)this["SqlTimeoutInSecondsForTimeconsumingOperations"];
    }
}
