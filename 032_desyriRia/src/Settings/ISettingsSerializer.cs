namespace de.syriRia.Settings
{
    /// <summary>
    /// Summary description for ISettingsSerializer.
    /// </summary>
    public interface ISettingsSerializer
    {
        /// <summary>
        /// Tells whether the serialized bytes are XML.
        /// </summary>
        bool IsXmlSerializer { get; }
    }

    /// <summary>
    /// Summary description for ISettingsSerializer.
    /// </summary>
    public interface ISettingsSerializer<T>
        : ISettingsSerializer
    {
        /// <summary>
        /// The bytes are what ISettingsProvider.CommitData and GetData exchange.
        /// </summary>
        byte[] SerializeSettings(T settings);
        T DeserializeSettings(byte[] data);
    }
}
