namespace de.syriRia.Settings
{
    /// <summary>
    /// Specifies what kind of bindings can be used with a SettingsContainer
    /// </summary>
    public enum AllowedSettingsBindings
    {
        None = 0x0,
        UserOnly = 0x01,
        WorkstationOnly = 0x02,
        DeviceOnly = 0x03,
        UserAndWorkstation = 0x04,
        UserAndDevice = 0x05,
        WorkstationAndDevice = 0x06,
        All = 0x07,
        MasterServerWorkstationOnly = 0x08
    }
}
