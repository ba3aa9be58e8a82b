using System;
using System.Runtime.InteropServices;

namespace de.syriRia.Net
{
    /// <summary>
    /// Outgoing event interface. The handler signatures and DispIds form the contract with COM
    /// sinks, so changing parameters breaks existing sinks.
    /// </summary>
    [Guid("01A3CEE5-C4DE-4f53-8AAB-6134F74C845B")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [ComVisible(true)]
    public interface IServiceProviderWrapperEvent
    {
        /// <summary>
        /// Event für Empfang neuer Daten. Hier findet der Rücklauf vom Server an den Client
        /// bzw. vom Client an den Server statt
        /// </summary>
        [DispId(1)]
        void OnReceive(object sender, string message);

        /// <summary>
        /// Event für Verbindungsabbau. Hier findet die Mitteilung über die 
        /// serverseitige Trennung statt.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="id"></param>
        /// <param name="reason"></param>
        [DispId(2)]
        void OnDisconnected(object sender, int id, string reason);

        [DispId(3)]
        void OnAssociationAccepted(object sender);

        [DispId(4)]
        void OnAssociationRequestedHandler(object sender);

        /// <summary>
        /// After a Failed transfer built from an error text only, args.SourceFileName is null and
        /// PercentDone is 0.
        /// </summary>
        [DispId(5)]
        void OnFileTransferProgress(object sender, FileTransferProgressEventArgs args);

        /// <summary>
        /// Anfrage bzw. Mitteilung des Servers an den Client
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="args"></param>
        [DispId(6)]
        void OnServerRequest(object sender, ServerToClientEventArgs args);
    }
}
