namespace de.syriRia.Signature
{
    using System;

    /// <summary>
    /// Summary description for ISmartCardTerminal.
    /// </summary>
    public interface ISmartCardTerminal : IDisposable
    {
        ISmartCard CurrentSmartCard { get; }
        /// <summary>
        /// Signs a hash that was computed beforehand, using the key in the named token container.
        /// </summary>
        byte[] SignHashValue(byte[] hash, string tokenContainer);
        /// <summary>
        /// Raised when a card is inserted or removed.
        /// </summary>
        event EventHandler<SmartCardStatusChangedArgs> StatusChanged;
        SmartCardTerminalStatus Staus { get; }
    }

    /// <summary>
    /// Summary description for SmartCardTerminalStatus.
    /// </summary>
    public enum SmartCardTerminalStatus
    {
        Unknown,
        NoCardInsetred,
        CardInserted
    }
}
