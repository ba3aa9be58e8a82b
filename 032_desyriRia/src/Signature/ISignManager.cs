/*
 * Declares a disposable signing service that hashes a stream with a chosen algorithm, signs stream
 * data and lists the smart card terminals.
 */
namespace de.syriRia.Signature
{
    using System;
    using System.Collections.Generic;
    using System.IO;

    /// <summary>
    /// Summary description for ISignManager.
    /// </summary>
    public interface ISignManager : IDisposable
    {
        byte[] CreateHashFromData(Stream inStream, HashAlgorhytmus which);
        byte[] SignData(Stream inStream);
        List<ISmartCardTerminal> SmartCardTerminals { get; }
    }
}
