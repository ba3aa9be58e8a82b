/*
 * Extends the address-and-port settings file with a server name and a second address and port. The
 * base constructors register IPAdresse and Port, and this constructor appends Server,
 * BridgeIPAdresse and BridgePort; this is also the line order that WriteToFile produces.
 */
using System;
using System.Runtime.InteropServices;

namespace de.syriRia.Settings
{
    [Serializable]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [Guid("3F8715BE-8B31-4D1A-8E02-0C453C84B1D5")]
    [ComVisible(true)]
    public class ServerIni: BaseServiceIni, IServerIni
    {
        /// <summary>
        /// Each constant must equal a property name exactly, or AddKey throws KeyNotFoundException
        /// from the constructor.
        /// </summary>
        private const string ServerKey = "Server";
        private const string BridgeIPAdresseKey = "BridgeIPAdresse";
        private const string BridgePortKey = "BridgePort";
        
        public ServerIni():base()
        {
            AddKey(ServerKey);
            AddKey(BridgeIPAdresseKey);
            AddKey(BridgePortKey);
        }

        /// <summary>
        /// Chains to this() so that all five keys are registered before the values are assigned.
        /// </summary>
        public ServerIni(string server, string ip, int port, string bridgeIPAdresse, int bridgePort):this()
        {
            Server = server;
            IPAdresse = ip;
            Port = port;
            BridgeIPAdresse = bridgeIPAdresse;
            BridgePort = bridgePort;
        }

        #region Properties
        public String Server { get; set; }
        public String BridgeIPAdresse { get; set; }
        public Int32 BridgePort { get; set; }
        #endregion
    }
}
