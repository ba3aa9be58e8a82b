using System;
using System.Linq;
using de.syriRia.Diagnostics;
using de.syriRia.Settings;

namespace de.syriRia.Net
{
    /// <summary>
    /// The purpose of the class is it to communicate with a db provider dm-x
    /// Sends commands like
    /// Connection,receive response
    /// </summary>
    public class CommunicationWrapper : IServiceProviderWrapperProperties
    {
        /// <summary>
        /// ServviceProviderwrapper object
        /// The instance is createed in connect
        /// </summary>

        private ServiceProviderWrapper mSPW;

        /// <summary>
        /// Fortschrittsinformation beim Dateitransfer
        /// wird an Views weiter geleitet
        /// </summary>
        public event EventHandler<FileTransferProgressEventArgs> FileTransferProgress;

        public delegate void OnDisconnectedHandler(object sender, int id, string reason);
        public event OnDisconnectedHandler Disconnected;

        public delegate void OnServerRequestHandler(object sender, ServerToClientEventArgs args);
        public event OnServerRequestHandler ServerRequest;


        private string mRemoteHostName;
        private string mRemoteServiceName;
        private string mRemoteIpAddress;
        private string mRemotePort;
        private string mRemoteUserName;
        private string mRemoteMvzNummer;
        private string mRemotePraxisGuid;

        /// <summary>
        /// Returns true if their is a connection
        /// </summary>
        public bool IsConnected
        {
            // Reports false rather than throwing when no wrapper exists or the wrapper throws; the
            // exception is only logged.
            get
            {
                var connected = false;
                
                try
                {
                    if (this.mSPW != null)
                    {
                        connected = this.mSPW.IsConnected;
                    }

                }
                catch (Exception ex)
                {
                    Verboser.WriteLineError(ex);
                }

                return connected;
            }
        }

        /// <summary>
        /// Returns the Service Provider Wrapper
        /// </summary>
        public ServiceProviderWrapper Connector
        {
            get { return this.mSPW; }
        }

        public CommunicationWrapper()
        {
        }

        /// <summary>
        /// Copies the connection settings from another properties object; nothing connects until
        /// Connect is called.
        /// </summary>
        public CommunicationWrapper(IServiceProviderWrapperProperties spwp)
        {
            this.RemoteHostName = spwp.RemoteHostName;
            this.RemoteServiceName = spwp.RemoteServiceName;
            this.RemoteIpAddress = spwp.RemoteIpAddress;
            this.RemotePort = spwp.RemotePort;
            this.RemoteUserName = spwp.RemoteUserName;
            this.RemoteMvzNummer = spwp.RemoteMvzNummer;
            this.mRemotePraxisGuid = spwp.RemotePraxisGuid;
        }

        #region *** Verbindung zum Dateiprovider herstellen ***

        /// <summary>
        /// Gets raises when the progress of a FileTransfer is changed. Used from views.
        /// </summary>
        private void SPW_OnFileTransferProgress(object sender, FileTransferProgressEventArgs args)
        {
            // Fortschritt melden: FileTransferProgress weitersenden
            this.OnFileTransferProgress(args);
        }

        private void mSPW_OnDisconnected(object sender, int id, string reason)
        {
            this.OnDisconnected(sender, id, reason);
        }

        void mSPW_OnServerRequest(object sender, ServerToClientEventArgs args)
        {
            this.OnServerRequest(sender, args);
        }

        protected void OnFileTransferProgress(FileTransferProgressEventArgs args)
        {
            // pass event up FileTransferProgress
            if (this.FileTransferProgress != null)
            {
                this.FileTransferProgress(this, args);
            }
        }

        protected void OnDisconnected(object sender, int id, string reason)
        {
            if (Disconnected != null)
            {
                Disconnected(sender, id, reason);
            }
        }

        protected void OnServerRequest(object sender, ServerToClientEventArgs args)
        {
            System.Diagnostics.Trace.WriteLine(string.Format("SPW CommunicationWrapper: OnServerRequest {0}", args.Action));

            if (ServerRequest != null)
            {
                ServerRequest(sender, args);
            }
        }
        
        /// <summary>
        /// Connect to the Dataservice
        /// </summary>
        public bool Connect(string server, string ip, int port)
        {
            // Any existing wrapper is disconnected and unhooked first, so handlers of an old
            // connection never fire into this instance.
            this.Disconnect(); // close connections

            // create new Wrapper instance
            this.mSPW = new ServiceProviderWrapper();

            // handle FieTransferProgress when views will transfer files
            this.mSPW.OnFileTransferProgress += new ServiceProviderWrapper.OnFileTransferProgressHandler(SPW_OnFileTransferProgress);
            // These handlers forward wrapper events to this class's own events, so subscribers
            // survive a reconnect.
            this.mSPW.OnDisconnected += new ServiceProviderWrapper.OnDisconnectedHandler(mSPW_OnDisconnected);
            this.mSPW.OnServerRequest += new ServiceProviderWrapper.OnServerRequestEventHadler(mSPW_OnServerRequest);

            // connect to IP
            this.mSPW.Connect(server, ip, port);

            // The result reflects the wrapper state right after Connect, not whether Connect
            // threw.
            return this.mSPW.IsConnected;
        }

        /// <summary>
        /// Shuts down all connections
        /// </summary>
        public bool Disconnect()
        {
            // Returns IsConnected read after Disconnect, so true means the wrapper still reports a
            // connection.
            var isDisconnect = false;
            
            if (this.mSPW != null)
            {
                this.mSPW.Disconnect();
                isDisconnect = this.mSPW.IsConnected;
                
                // Unsubscribing before Dispose keeps a disposed wrapper from holding this instance
                // through its events.
                this.mSPW.OnFileTransferProgress -= new ServiceProviderWrapper.OnFileTransferProgressHandler(SPW_OnFileTransferProgress);
                this.mSPW.OnServerRequest -= new ServiceProviderWrapper.OnServerRequestEventHadler(mSPW_OnServerRequest);
                this.mSPW.OnDisconnected -= new ServiceProviderWrapper.OnDisconnectedHandler(mSPW_OnDisconnected);
                this.mSPW.Dispose();
                // Clearing the field makes later calls that use the wrapper fail until Connect
                // runs again.
                this.mSPW = null; // req. for open files
            }

            return isDisconnect;
        }

        #endregion

        #region *** allgemeine Kommunikation ***

        /// <summary>
        /// Returns null and sets ex when sending fails; when the reply status is not success it
        /// returns the parsed reply and also sets ex to its error.
        /// </summary>
        public ServerResponse SendAndReceive( out Exception ex, params string[] cmds)
        {
            ex = null;
            ServerResponse resp = null;
            try
            {
                // The commands are joined here and SendSequence appends the end marker, e.g.
                // "A","B" becomes "A\r\nB\r\n<EOF>".
                var cmdLines = string.Join("\r\n", cmds);

                // Kommando senden
                var res = this.SendSequence(out ex, cmdLines);
                if (ex!= null)
                {
                    // Fehler oder Exception gefangen
                    throw ex;
                }

                // Antwort auf die Kommandos aufbereiten
                resp = ServerResponse.Split(res);

                // Überprüfen der Antwort
                if (resp.Status != ResponseStatus.OK)
                {
                    // Exception erzeugen
                    ex = new Exception(resp.Error);
                }
            }
            catch (Exception exception)
            {
                ex = exception;
                Verboser.WriteLineError(ex);
                System.Diagnostics.Trace.WriteLine("BUGGY - SendAndReceive ERROR: " + ex?.ToString());
            }

            System.Diagnostics.Trace.WriteLine("BUGGY - SendAndReceive - ENDe");
            return resp;
        }

        /// <summary>
        /// Send some commands to the dataservice
        /// </summary>
        public string SendSequence(out Exception exc, params string[] cmds)
        {
            // An empty command list sends nothing and returns an empty string.
            var retstr = "";
            exc = null;
            try
            {
                if (cmds.Length > 0)
                {
                    var cmdSequence = string.Join("\r\n", cmds) + "\r\n<EOF>";
                    // Throws if not connected, since mSPW is null then; the exception goes to exc.
                    retstr = this.mSPW.Send(cmdSequence);
                }

            }
            catch (Exception ex)
            {
                exc = ex;
            }

            return retstr;
        }

        /// <summary>
        /// Waits for data with a 5000 timeout argument; response stays an empty ServerResponse
        /// unless the wrapper sets result to true.
        /// </summary>
        public bool ReceiveResponse(out ServerResponse response, out Exception exc)
        {
            var result = false;
            response = new ServerResponse();
            exc = null;
            try
            {
                var extendedError = "";
                var data = this.mSPW.GibDaten(ref extendedError, ref result, 5000, true);

                // An extended error sets exc but does not stop a reply that arrived from being
                // parsed.
                if (!string.IsNullOrEmpty(extendedError))
                {
                    exc = new Exception(extendedError);
                }

                if (result)
                {
                    response = ServerResponse.Split(data);
                }
            }
            catch (Exception ex)
            {
                exc = ex;
            }

            return result;
        }

        #endregion

        #region *** Dateien laden und senden ***

        /// <summary>
        /// transfer a DB Backup file from client to the server
        /// </summary>
        /// <param name="chunkSize">size in bytes</param>
        public void TransferDBBackupTo(string srcPathClient, int chunkSize)
        {
            // The empty destination name leaves the target name to the server side.
            this.mSPW.UploadFile(FileTypeConstants.DBBackup, srcPathClient, "", chunkSize);
        }

        /// <summary>
        /// transfer a DB Backup file from the server to the client
        /// </summary>
        public void TransferDBBackupFrom(string dstPathClient, int chunkSize)
        {
            this.mSPW.DownloadFile(FileTypeConstants.DBBackup, "", dstPathClient, "", chunkSize);
        }

        #endregion

        #region *** Praxis ***

        /// <summary>
        /// Requires a prior Connect; with mSPW null the IsConnected check itself throws.
        /// </summary>
        public PraxisInfo GetConnectedPraxisInfo(out string error)
        {
            PraxisInfo praxisInfo = null;
            error = "";

            if (this.mSPW.IsConnected)
            {
                var result =
                    (GetPraxisInfoResult)this.mSPW.SendCommand(new GetPraxisInfoRequest());

                if (result.Success)
                {
                    praxisInfo = result.PraxisInfo;
                }
                else
                {
                    Verboser.WriteLineError(result.Exception);
                    // The error text holds exception type, message and full stack, e.g.
                    // "System.Exception: x\r\n...".
                    error = string.Format("{0}: {1}\r\n{2}", result.Exception.GetType().ToString(), result.Exception.Message, result.Exception.ToString());
                }
            }
            else
            {
                error = "Es besteht keine Verbindung zum Server";
            }

            return praxisInfo;
        }

        /// <summary>
        /// Sendet eine Logo-Datei
        /// </summary>
        /// <param name="chunkSize">size in bytes</param>
        public void UploadPraxisLogo(string srcPathClient, string destFilename, int chunkSize)
        {
            this.mSPW.UploadFile(FileTypeConstants.PraxisLogo, srcPathClient, destFilename, chunkSize);
        }
        
       /// <summary>
        /// Empfängt eine Logo-Datei
       /// </summary>
        /// <param name="path">Zielpfad des Clients</param>
        /// <param name="filename">Der Name der Logo Datei</param>
        public void DownloadPraxisLogo(string path, string filename)
        {
            // Gewünschte Infos für den Filetransfer
            var chunkSize =  512 * 1024; // 512 Kilobyte

            // Datei download - Methode aufrufen
            this.mSPW.DownloadFile(FileTypeConstants.PraxisLogo, "", path, filename, chunkSize);
        }
        #endregion
        
        #region *** IServiceProviderWrapper members ***

        /// <summary>
        /// Gets or Sets the remote host name
        /// </summary>
        public string RemoteHostName
        {
            get { return this.mRemoteHostName; }
            set { this.mRemoteHostName = value; }
        }

        /// <summary>
        /// Gets or Sets the remote service name
        /// </summary>
        public string RemoteServiceName
        {
            get { return this.mRemoteServiceName; }
            set { this.mRemoteServiceName = value; }
        }

        /// <summary>
        /// Gets or Sets the remote ip address
        /// </summary>
        public string RemoteIpAddress
        {
            get { return this.mRemoteIpAddress; }
            set { this.mRemoteIpAddress = value; }
        }

        /// <summary>
        /// Gets or sets the remote port to connect to
        /// </summary>
        public string RemotePort
        {
            get { return this.mRemotePort; }
            set { this.mRemotePort = value; }
        }


        /// <summary>
        /// Gets or Sets a the Username to connect in the remote database
        /// </summary>
        public string RemoteUserName
        {
            get { return this.mRemoteUserName; }
            set { this.mRemoteUserName = value; }
        }

        /// <summary>
        /// Gets or sets the ClientID of the Client
        /// </summary>
        public string RemoteMvzNummer
        {
            get { return this.mRemoteMvzNummer; }
            set { this.mRemoteMvzNummer = value; }
    }

    public string RemotePraxisGuid
    {
        get { return this.mRemotePraxisGuid; }
        set { this.mRemotePraxisGuid = value; }
    }

    #endregion
}
}
