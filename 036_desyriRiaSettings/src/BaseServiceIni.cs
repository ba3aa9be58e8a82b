/*
 * Settings file holding an IP address and a port, registered under names equal to the property
 * names so that BaseIni's reflection check accepts them.
 */
using System;

namespace de.syriRia.Settings
{
    [Serializable]
    public class BaseServiceIni:BaseIni
    {
        #region Constants
        private const string ServerAddress = "IPAdresse";
        private const string ServerPort = "Port";
        #endregion

        #region Constructor
        /// <summary>
        /// Chains to the parameterless constructor first, so both keys are registered before the
        /// values are set.
        /// </summary>
        public BaseServiceIni(string ipAddresse, int port):this()
        {
            IPAdresse = ipAddresse;
            Port = port;
        }

        public BaseServiceIni():base()
        {
            // Registration order fixes the file order: IPAdresse comes before Port.
            AddKey(ServerAddress);
            AddKey(ServerPort);
        }
        #endregion

        #region Properties
        public string IPAdresse { get; set; }
        public int Port { get; set; }
        #endregion
    }
}
