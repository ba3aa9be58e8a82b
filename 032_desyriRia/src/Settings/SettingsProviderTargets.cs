namespace de.syriRia.Settings
{
    /// <summary>
    /// Specifies where a <see cref="ISettingsContainerProvider"/> class instance will be exectued in business context.
    /// </summary>
    public enum SettingsProviderTargets
    {
        /// <summary>
        /// No bindings since no user or machine infirmation or computer context available.
        /// </summary>
        Client = 0x1,
        /// <summary>
        /// The Settings will be used on client workstations so one settings file for a mulituser device, address must be IP.
        /// </summary>
        MasterServer = 0x2,
        /// <summary>
        /// The Settings will be used on centralized devices, address must be IP.
        /// </summary>
        BridgeServer = 0x4,
        /// <summary>
        /// The Settings will be used on centralized devices, address must NOT be IP.
        /// </summary>
        SlaveServer = 0x8,
        /// <summary>
        /// The Settings will be used on centralized devices several hops remote.,.
        /// </summary>
        RemoteMasterServer = 0x10,
        /// <summary>
        /// All Server settings..
        /// </summary>
        Servers = BridgeServer | MasterServer | SlaveServer | RemoteMasterServer,
    }
}
