/*
 * Runs a TCP listener that accepts client connections and answers a small set of text commands
 * that drive a client update. The commands connect to a master server named in a client-supplied
 * config file, download the setup files it lists, check that they all arrived, then wait for the
 * running client to exit, run the setup silently and relaunch the client. Each accepted
 * connection's state-change event reaches conn_ConChanged, which runs requests one at a time under
 * a mutex and dispatches by command name through PerformRequest and DoCallFunction, which bundles
 * the returned strings into one reply. DoInitService sets mMasterService and UpdateInformation,
 * which the download, check and install steps read, so clients must send the commands in that
 * order. Before the setup runs, the client's exe path, user and session are saved to a session
 * file, and a later start reads and deletes it to relaunch the client if needed.
 */
namespace de.syriRia.MOBridgeService
{
    using de.syriRia.Common;
    using de.syriRia.Diagnostics;
    using de.syriRia.MOBridgeService.Settings;
    using de.syriRia.Net;
    using de.syriRia.ServiceProviderCore;
    using de.syriRia.ServiceProviderCore.Controls;
    using de.syriRia.ServiceProviderCore.Delegates;
    using de.syriRia.ServiceProviderCore.Interfaces;
    using de.syriRia.ServiceProviderCore.Utilitys;
    using de.syriRia.Settings;
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.IO;
    using System.Linq;
    using System.Net;
    using System.Threading;
    using System.Text;
    using System.Windows.Forms;

    /// <summary>
    /// MoBridgeWatcher
    /// </summary>
    public class MoBridgeWatcher : IMoService, IDisposable, IServiceProviderWrapperProperties
    {
        #region Member


        /// <summary>
        /// Arguments passed to the constructor; Start() with no arguments reuses them, and
        /// Start(args) replaces them only when args is not null.
        /// </summary>
        private string[] mStartupArgs;

        /// <summary>
        /// One stopwatch shared by WatcherInfoOut and GetTimerDifferenz; each stops, reads and
        /// restarts it, so any reading is the time since whichever of the two ran last.
        /// </summary>
        private Stopwatch mStopwatch;

        /// <summary>
        /// Mutex for aufgabe
        /// </summary>
        private Mutex mMutexAufagbe;

        /// <summary>
        /// local ip
        /// </summary>
        private System.Net.IPAddress mIPAddress;

        /// <summary>
        /// Port
        /// </summary>
        private int mPort;

        /// <summary>
        /// is a userform
        /// </summary>
        private bool mRunsAsApp;

        /// <summary>
        /// AppForm
        /// </summary>
        private BaseServiceGUI mAppForm;

        /// <summary>
        /// Remote Server Name
        /// </summary>
        private string mRemoteServerHost;

        /// <summary>
        /// Listening address as text; Init copies it from the constructor's address, and Start
        /// listens on this value, so setting RemoteIpAddress before Start changes where it binds.
        /// </summary>
        private string mRemoteIpAddress;

        /// <summary>
        /// Port kept as a string; Start converts it with Convert.ToInt32, so a non-numeric value
        /// makes Start log the exception and return false.
        /// </summary>
        private string mRemotePort;

        private string mRemoteServiceName;

        private string mRemoteUserName;

        private string mRemoteMvzNummer;

        /// <summary>
        /// Sent as the server identifier with every ServerToClientRequest built by SendToClient and
        /// SendToAllClient.
        /// </summary>
        private string mRemotePraxisGuid;

        /// <summary>
        /// ConnectionListener
        /// </summary>
        private ConnectionListener mListener;

        /// <summary>
        /// conns
        /// </summary>
        private List<Connection> mConnections;

        /// <summary>
        /// Master-server connection set by each CMD_InitBridgeConnection request, replacing the
        /// previous one; until then it is null and DoDownloadUpdate replies "ERR" without
        /// downloading.
        /// </summary>
        private IServiceProviderWrapper mMasterService;

        /// <summary>
        /// Event that service_OnFileTransferProgress sets when a transfer ends in Success or
        /// Failed; DoDownloadUpdate resets it before each file and waits on it.
        /// </summary>
        private ManualResetEvent mUpdateMutex;

        /// <summary>
        /// Latest transfer progress report; DoDownloadUpdate clears it before downloading so a
        /// state left over from an earlier run is not read as this run's result.
        /// </summary>
        private FileTransferProgressEventArgs mLastDownloadState;

        /// <summary>
        /// Session data read back from the session file at startup; it is only non-null between
        /// OnServerStart and TryRestartUpdate, which sets it to null again.
        /// </summary>
        private SessionInfoSettings mSessionInfo;
        #endregion

        /// <summary>
        /// Folder the update files are saved into and the setup is run from; OnServerStart empties
        /// it each time the server starts.
        /// </summary>
        private string LocalClientSetupFolder
        {
            get { return syriRia.Common.Utility.GetFolderPath("ClientSetup", false, false, true); }
        }

        /// <summary>
        /// Whether a path sent by the client (its server.ini, its exe) lies in the program folder; taken as
        /// full path first, so ".." cannot leave the folder
        /// </summary>
        private static bool IsInProgramFolder(string path)
        {
            // Example: with program folder C:\App, "C:\App\sub\..\server.ini" resolves to
            // C:\App\server.ini and passes, while "C:\App\..\x.ini" resolves to C:\x.ini and
            // fails. The appended separator stops a sibling such as C:\AppOther from matching, and
            // the comparison ignores case.
            return Path.GetFullPath(path).StartsWith(syriRia.Common.Utility.GetFolderPath() + Path.DirectorySeparatorChar, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Relaunches the client after this process started again while an update was in progress:
        /// if no process with the client's name is running, it starts the saved exe for the saved
        /// user and session, and reports either way.
        /// </summary>
        private void TryRestartUpdate()
        {
            try
            {
                if (mSessionInfo != null)
                {
                    this.WatcherInfoOut("Init Restarting Update");
                    // The client is looked up by process name, not by the saved exe path, so any
                    // running process of that name counts as the client.
                    Process proz = SearchProcess("MEDorganizerV310Client");

                    if (proz == null)
                    {
                        this.WatcherInfoOut("Try Start Client");
                        var client = mSessionInfo.ExePath;
                        var userName = mSessionInfo.UserName;
                        var sessionID = mSessionInfo.SessionID;
                        int exitCode;
                        // Passing the saved user name selects the Utility.StartProcess path in
                        // LaunchApplication, which starts the exe in that user's session instead
                        // of through Process.Start.
                        if (LaunchApplication(Path.GetDirectoryName(client), client, "", userName, sessionID, false, false, out exitCode))
                        {
                            SendServiceStatus("Client exe ausgeführt... : " + client);
                        }
                        else
                        {
                            SendServiceStatus("Client exe nicht gefunden... : " + client);
                        }
                    }
                    else
                    {
                        this.WatcherInfoOut("Init Restarting Done");
                    }
                }
                // Clearing the session data on the normal path makes the relaunch a one-time
                // attempt per start; the file it came from was already deleted when it was loaded.
                mSessionInfo = null;
            }
            catch (Exception ex)
            {
                Verboser.WriteLineError(ex);
            }
        }

        /// <summary>
        /// Returns the first process with the given name, or null when none is running; with
        /// several matches it takes whichever GetProcessesByName lists first.
        /// </summary>
        private Process SearchProcess(string processName)
        {
            Process proz = null;
            Process[] procs = Process.GetProcessesByName(processName);
            if (procs.Count() > 0)
            {
                proz = procs[0];
            }
            return proz;
        }

        /// <summary>
        /// Logs the message locally and, when a connection is given, also pushes it to that client
        /// with BeginSendCommand, which does not wait, so the client sees progress while a long
        /// request is still running.
        /// </summary>
        private void SendServiceStatus(string msg, Connection conn = null)
        {
            WatcherInfoOut(msg);
            if (conn != null)
            {
                StringCommandRequest commReq = new StringCommandRequest(msg);
                conn.mServiceProvider.BeginSendCommand(commReq);
            }
        }

        #region LaunchApplicationMethod

        /// <summary>
        /// Overload with no user: it passes an empty user name and session 0, which makes the main
        /// overload use Process.Start.
        /// </summary>
        private bool LaunchApplication(string executableFolder, string executableFileFullPath, string argumentParams, bool waitForExit, bool silent, out int exitCode)
        {
            return LaunchApplication(executableFolder, executableFileFullPath, argumentParams, "", 0, waitForExit, silent, out exitCode);
        }

        /// <summary>
        /// Returns false without trying when the exe does not exist. With a user name, exitCode
        /// comes from Utility.StartProcess and success means it returned 0. Without one, success
        /// means Process.Start did not throw, and exitCode is the program's exit code only when
        /// waitForExit is true; otherwise it stays 0. waitForExit and silent only affect the
        /// Process.Start path.
        /// </summary>
        private bool LaunchApplication(string executableFolder, string executableFileFullPath, string argumentParams, string userName, int sessionID, bool waitForExit, bool silent, out int exitCode)
        {
            bool result = false;
            exitCode = 0;
            if (File.Exists(executableFileFullPath))
            {
                WatcherInfoOut("Try launch " + executableFileFullPath);
                if (!string.IsNullOrEmpty(argumentParams))
                {
                    WatcherInfoOut(" -> Arguments: " + argumentParams);
                }
                if (!string.IsNullOrEmpty(userName))
                {
                    WatcherInfoOut($" -> User: {userName}, Session-ID: {sessionID}");
                    exitCode = syriRia.Common.Utility.StartProcess(executableFileFullPath, "", executableFolder, sessionID, userName);
                    result = exitCode == 0;
                }
                else
                {
                    ProcessStartInfo info = new ProcessStartInfo();
                    info.CreateNoWindow = false;
                    info.UseShellExecute = true;
                    info.FileName = executableFileFullPath;
                    // Hidden is used for the silent setup run from DoInstallUpdate; client
                    // launches use the normal window style.
                    info.WindowStyle = silent ? ProcessWindowStyle.Hidden : ProcessWindowStyle.Normal;
                    info.Arguments = argumentParams;
                    try
                    {
                        // The using only releases the Process object; the started program keeps
                        // running when waitForExit is false.
                        using (Process proc = Process.Start(info))
                        {
                            if (waitForExit)
                            {
                                proc.WaitForExit();
                                exitCode = proc.ExitCode;
                            }
                        }
                        result = true;
                        WatcherInfoOut("  --> Success");
                    }
                    catch (Exception ex)
                    {
                        Verboser.WriteLineError(ex);
                        WatcherInfoOut("  --> Failed");
                    }
                }
            }
            return result;
        }
        #endregion

        #region SessionInfoBackupMethod

        /// <summary>
        /// Saves exe path, user and session so that OnServerStart can relaunch the client if this
        /// process starts again before the setup finishes.
        /// </summary>
        private void CreateSessionInfoBackup(string exePath, string userName, int sessionID, string filePath)
        {
            SessionInfoSettings info = new SessionInfoSettings(exePath, userName, sessionID);
            info.WriteToFile(filePath);
        }

        /// <summary>
        /// Reads the file and then deletes it, so a saved session is acted on by at most one start;
        /// OnServerStart handles the case where nothing was read.
        /// </summary>
        private SessionInfoSettings LoadAndRemoveSessionInfoBackup(string filePath)
        {
            SessionInfoSettings info = syriRia.Settings.BaseIni.ReadFromFile<SessionInfoSettings>(filePath);
            if (File.Exists(filePath))
            {
                File.Delete(filePath);
            }
            return info;
        }
        #endregion

        #region DeleteFilesFromDirectoryMethod
        /// <summary>
        /// Empties a folder recursively but keeps the folder itself: files first, then each
        /// subfolder is emptied before it is removed, because DirectoryInfo.Delete() without
        /// recursion fails on a non-empty folder. Each failed delete is logged and skipped, so one
        /// locked file does not stop the rest.
        /// </summary>
        private void DeleteFilesFromDirectory(string directoryPath)
        {
            try
            {
                var folder = new DirectoryInfo(directoryPath);

                foreach (var file in folder.GetFiles())
                {
                    try
                    {
                        file.Delete();
                    }
                    catch (Exception ex)
                    {
                        Verboser.WriteLineError(ex);
                    }
                }

                foreach (var subFolder in folder.GetDirectories())
                {
                    DeleteFilesFromDirectory(subFolder.FullName);
                    try
                    {
                        subFolder.Delete();
                    }
                    catch (Exception ex)
                    {
                        Verboser.WriteLineError(ex);
                    }
                }
            }
            catch (Exception ex)
            {
                Verboser.WriteLineError(ex);
            }
        }

        #endregion

        /// <summary>
        /// Builds a wrapper, connects it to the server name, IP and port from the config and hooks
        /// its progress event; it returns null only when the config is null, so callers still check
        /// IsConnected.
        /// </summary>
        private IServiceProviderWrapper CreateMasterServerConnection(ServerIni serverConfig)
        {
            IServiceProviderWrapper result = new syriRia.Net.ServiceProviderWrapper();
            if (serverConfig != null)
            {
                WatcherInfoOut("Connect to MasterServer");

                if (!result.IsConnected)
                {
                    ((syriRia.Net.ServiceProviderWrapper)result).Connect(serverConfig.Server, serverConfig.IPAdresse, serverConfig.Port);
                }

                WatcherInfoOut("Master Server Connection: " + serverConfig.IPAdresse + ":" + serverConfig.Port.ToString());
                // Hooking the transfer progress event is what lets DoDownloadUpdate learn when
                // each file has finished.
                this.RegisterServiceProviderEvent((ServiceProviderWrapper)result);
            }
            else
            {
                result = null;
            }
            return result;
        }

        private void RegisterServiceProviderEvent(ServiceProviderWrapper service)
        {
            if (service != null)
            {
                service.OnFileTransferProgress += service_OnFileTransferProgress;
            }
        }

        /// <summary>
        /// Each progress report is stored as the latest state, but only a final Success or Failed
        /// sets the event that the download loop waits on.
        /// </summary>
        private void service_OnFileTransferProgress(object sender, FileTransferProgressEventArgs args)
        {
            mLastDownloadState = args;
            if (args.Status == FileTransferProgressEventArgs.StatusConstants.Success || args.Status == FileTransferProgressEventArgs.StatusConstants.Failed)
            {
                this.mUpdateMutex.Set();
            }
        }

        /// <summary>
        /// Asks the master server which files the client update needs, sending a request with three
        /// empty strings. The file names are joined with a double quote, a character Windows file
        /// names cannot contain, and the download and check steps split them on it again. Example:
        /// ["a.msi", "b.cab"] becomes a.msi"b.cab. Returns null when the request or the cast
        /// throws.
        /// </summary>
        private UpdateInformation GetClientUpdateInformation(IServiceProviderWrapper serverProvider)
        {
            UpdateInformation result = null;
            try
            {
                CheckClientUpdateRequest commReq = new syriRia.Net.CheckClientUpdateRequest("", "", "");
                CheckClientUpdateResult commResp = (syriRia.Net.CheckClientUpdateResult)serverProvider.SendCommand(commReq);

                result = new UpdateInformation();
                result.UpdateIni = commResp.UpdateIni;
                StringBuilder sb = new StringBuilder();
                for (int i = 0; i < commResp.RequiredFiles.Count; i++)
                {
                    sb.Append(commResp.RequiredFiles[i]);
                    if (i + 1 < commResp.RequiredFiles.Count)
                    {
                        sb.Append("\"");
                    }
                }
                result.RequiredFiles = sb.ToString();

            }
            catch (Exception ex)
            {
                Verboser.WriteLineError(ex);
            }

            return result;
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="ipAddress">ipAdress</param>
        /// <param name="port">Port</param>
        public MoBridgeWatcher(IPAddress ipAddress, int port,string[] startupArgs)
        {
            mStartupArgs = startupArgs;
            this.mIPAddress = ipAddress;
            this.mPort = port;
            // Init needs mIPAddress and mPort already set, because it copies them into the
            // listening address and port properties.
            this.Init();
        }

        /// <summary>
        /// Init member
        /// </summary>
        private void Init()
        {
            // This mutex makes conn_ConChanged handle requests from all connections one at a time.
            this.mMutexAufagbe = new Mutex();
            this.mStopwatch = new Stopwatch();
            this.mConnections = new List<Connection>();
            this.mListener = new ConnectionListener();
            // Each accepted connection is wrapped and tracked by mListener_OnNewConnection.
            this.mListener.OnNewConnection += new ConnectionListener.OnNewConnectionHandler(mListener_OnNewConnection);
            this.mRemotePort = string.Format("{0}", this.mPort);
            this.mRemoteIpAddress = this.mIPAddress.ToString();
            // InitMember creates the download wait event; InitPropertys sets the service name.
            this.InitMember();
            this.InitPropertys();
        }

        /// <summary>
        /// sets the form
        /// </summary>
        public bool RunsAsApp
        {
            get { return this.mRunsAsApp; }
            set { this.mRunsAsApp = value; }
        }

        /// <summary>
        /// AppForm
        /// </summary>
        public BaseServiceGUI AppForm
        {
            get { return this.mAppForm; }
            set { this.mAppForm = value; }
        }

        /// <summary>
        /// Host
        /// </summary>
        public string RemoteHostName
        {
            get { return this.mRemoteServerHost; }
            set { mRemoteServerHost = value; }
        }

        public string RemoteIpAddress
        {
            get { return this.mRemoteIpAddress; }
            set { this.mRemoteIpAddress = value; }
        }

        public string RemotePort
        {
            get { return this.mRemotePort; }

            set { this.mRemotePort = value; }
        }

        public string RemoteServiceName
        {
            get { return this.mRemoteServiceName; }
            set { this.mRemoteServiceName = value; }
        }

        public string RemoteUserName
        {
            get { return this.mRemoteUserName; }
            set { this.mRemoteUserName = value; }
        }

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

        /// <summary>
        /// Starts Service
        /// </summary>
        /// <returns>bool</returns>
        public bool Start()
        {
            return Start(mStartupArgs);
        }

        /// <summary>
        /// Start
        /// </summary>
        /// <param name="args">Startup Args</param>
        /// <returns></returns>
        public bool Start(string[] args)
        {
            if (args != null)
            {
                mStartupArgs = args;
                // The -app flag is looked up by Utility.ParseCommandLine, which is not given args;
                // RunsAsApp is only reevaluated when args is not null.
                this.RunsAsApp = syriRia.Common.Utility.ParseCommandLine("-app");
            }
            // try to startup
            bool result = false;

            try
            {
                // Stopping first lets Start be called again to rebind, for example after the
                // address or port properties were changed.
                if (this.mListener.IsListening)
                {
                    mListener.StopListen();
                }

                // Listens on the RemoteIpAddress and RemotePort properties while the messages
                // print the constructor's address and port; these differ only if the properties
                // were set after construction.
                if (!this.mListener.StartListen(this.RemoteIpAddress, Convert.ToInt32(this.RemotePort)))
                    throw new InvalidOperationException("Cannot listen on " + this.mIPAddress.ToString() + ":" + this.mPort.ToString());

                this.WatcherInfoOut("Server started: " + this.mIPAddress.ToString() + ":" + this.mPort.ToString());
                result = true;

                // Failures in the startup tasks are ignored so that a server that is already
                // listening still reports success.
                try { OnServerStart(); }
                catch { };
            }
            catch (Exception ex)
            {
                Verboser.WriteLineError(ex);
                this.WatcherInfoOut(ex.ToString());
            }
            return result;
        }

        /// <summary>
        /// Stops Service
        /// </summary>
        /// <returns>bool</returns>
        public bool Stop()
        {
            bool result = false;

            try
            {
                // StopListen stops accepting new connections; connections already in mConnections
                // are not closed here.
                this.mListener.StopListen();
                this.WatcherInfoOut("Server stoped: " + this.mIPAddress.ToString() + ":" + this.mPort.ToString());
                result = true;
            }
            catch (Exception ex)
            {
                Verboser.WriteLineError(ex);
            }
            return result;
        }

        /// <summary>
        /// dispose
        /// </summary>
        public void Dispose()
        {
        }

        /// <summary>
        /// log text to all
        /// </summary>
        /// <param name="logText">text</param>
        private void WriteLogEntry(string logText)
        {
            this.WriteLogEntry(logText, false);
        }

        private void WriteLogEntry(string logText, bool supressOnForm)
        {
            this.WriteLogEntry(logText, supressOnForm, EventLogEntryType.Information);
        }

        private void WriteLogEntry(string logText, EventLogEntryType logEntryType)
        {
            this.WriteLogEntry(logText, false, logEntryType);
        }

        /// <summary>
        /// Error entries go to the error log and all others to the info log; the text also appears
        /// on the app form when running as an app and not suppressed, so AppForm must be set
        /// whenever RunsAsApp is true.
        /// </summary>
        private void WriteLogEntry(string logText, bool supressOnForm, EventLogEntryType logEntryType)
        {
            if (logEntryType == EventLogEntryType.Error)
            {
                Verboser.WriteLineError(logText);
            }
            else
            {
                Verboser.WriteLineInfo(logText);
            }

            if (this.RunsAsApp && !supressOnForm)
            {
                this.AppForm.AddLogText(logText);
            }
        }

        /// <summary>
        /// log
        /// </summary>
        /// <param name="e">StateChangedArgs</param>
        /// <param name="aufgabe">aufgabe</param>
        private static void TraceAufgabe(StateChangedArgs e, string aufgabe)
        {
            if (e.State.ToDo != null && e.State.ToDo.Count > 0)
            {
                aufgabe += "(";

                foreach (string item in e.State.ToDo)
                {
                    aufgabe += item + ",";
                }
                aufgabe = aufgabe.Substring(0, aufgabe.Length - 1) + ")";

                if (!string.IsNullOrEmpty(e.State.RemoteEndPoint))
                {
                    aufgabe += ":" + e.State.RemoteEndPoint;
                }
            }
            Trace.WriteLine(string.Format("M&O: Vor '{0}'", aufgabe));
        }

        /// <summary>
        /// sets the out text to log
        /// </summary>
        /// <param name="text">text</param>
        private void WatcherInfoOut(string text)
        {
            this.WatcherInfoOut(text, EventLogEntryType.Information);
        }

        /// <summary>
        /// Prefixes the text with the current time and the milliseconds since the last log line or
        /// timer read, e.g. ".../Sys (250)/Server started", then restarts the stopwatch for the
        /// next interval.
        /// </summary>
        private void WatcherInfoOut(string text, EventLogEntryType logEntryType)
        {
            this.mStopwatch.Stop();
            string res = DBFormatUtility.Jetzt().ToString() + "/Sys (" + this.mStopwatch.ElapsedMilliseconds + ")/" + text;
            this.WriteLogEntry(res, logEntryType);
            this.mStopwatch.Reset();
            this.mStopwatch.Start();
        }

        /// <summary>
        /// Returns the milliseconds since the last reading and restarts the stopwatch, which also
        /// resets the interval the next WatcherInfoOut line reports.
        /// </summary>
        public string GetTimerDifferenz()
        {
            this.mStopwatch.Stop();
            string difference = this.mStopwatch.ElapsedMilliseconds.ToString();
            this.mStopwatch.Reset();
            this.mStopwatch.Start();
            return difference;
        }

        /// <summary>
        /// conns are conntype = client connects tzu us
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="arg"></param>
        private void mListener_OnNewConnection(object sender, ServiceProviderWrapper arg)
        {
            // Each connection is created with an empty command string and the application's
            // startup path.
            string mMOCommand = string.Empty;
            Connection conn = new Connection(arg, Application.StartupPath, mMOCommand);
            conn.CloseEvent += new Connection.CloseHandler(this.conn_CloseEvent);
            conn.ConChanged += new StateChangeddelagate(conn_ConChanged);
            // mConnections is the list SendToAllClient sends to and the list conn_ConChanged
            // searches for the connection index.
            this.mConnections.Add(conn);

            string res = DBFormatUtility.Jetzt() + "/Service/neue Verbindung mit" + conn.mServiceProvider.RemoteEndPoint.ToString() + "/";
            this.WatcherInfoOut(res);
        }

        private void conn_CloseEvent(Connection connection, EventArgs e)
        {
            // Logs the connection's port and then removes it, so broadcasts no longer reach it.
            string res = DBFormatUtility.Jetzt().ToString() + "/Service/beende Verbindung mit" + connection.Port.ToString() + "/";
            this.WatcherInfoOut(res);
            this.mConnections.Remove(connection);
        }

        /// <summary>
        /// when requests comes in
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">
        /// message to send to server
        /// state.ToDo[0]=the cmd
        /// state.ToDo[1]=cmdType: CMD_MO,CMD_MOREPL
        /// State.ToDo[2]= GetOpsList or RefreshAkteIndex....
        /// </param>
        private void conn_ConChanged(object sender, StateChangedArgs e)
        {
            if (sender is Connection)
            {
                Connection conn = (Connection)sender;
                int port, connNr;
                // The port comes from the request state, not from the sender; connNr is the index
                // of the first connection in mConnections with that port, or -1 when none matches,
                // and it is only used in the reply text.
                port = Convert.ToInt32((e.State.Port).ToString());
                connNr = -1;

                for (int i = 0; i < this.mConnections.Count; i++)
                {
                    if (this.mConnections[i].Port == port)
                    {
                        connNr = i;
                        break;
                    }
                }

                try
                {
                    // WaitOne blocks until no other request is running, and the finally releases
                    // the mutex even when the handler throws.
                    this.mMutexAufagbe.WaitOne();

                    switch (e.State.Status)
                    {
                        case StateChangedEnum.EOF:
                            string aufgabe = e.State.ToDo[1].ToString();
                            this.PerformRequest(aufgabe, e, conn, e.State, port, connNr);
                            break;
                        case StateChangedEnum.OtherCommandRequest:
                            this.PerformOtherRequest(e, e.State.CommandRequest, conn);
                            break;
                        default:
                            this.PerformAdditionalCommand(e, conn, port, connNr);
                            break;
                    }
                }
                catch (Exception ex)
                {
                    Trace.WriteLine(string.Format("M&O: {0}", ex));
                    Verboser.WriteLineError(ex);
                    // The error reply has three parts, a status word, "1" and the exception
                    // message, the same layout the Do functions use for failures.
                    string[] data = new string[] { "Fehler", "1", ex.Message };
                    this.SendBundledResult(conn, e.State, port, connNr, data);
                }
                finally
                {
                    this.mMutexAufagbe.ReleaseMutex();
                }
            }
        }

        /// <summary>
        /// Creates a fresh ServerToClientRequest for each connection and sends it without waiting;
        /// a failure for one connection is logged and the loop continues with the next.
        /// </summary>
        public static void SendMessageToClients(IEnumerable<Connection> connections, EnmServerToClientAction action, string[] data, string serverKennung)
        {
            try
            {
                foreach (Connection conn in connections)
                {
                    try
                    {
                        ServerToClientRequest request = new ServerToClientRequest(action, data, serverKennung);
                        conn.mServiceProvider.BeginSendCommand(request);
                    }
                    catch (Exception ex)
                    {
                        Verboser.WriteLineError(ex);
                        Trace.WriteLine("MEDORG: " + ex.ToString());
                    }
                }
            }
            catch (Exception ex)
            {
                Verboser.WriteLineError(ex);
                Trace.WriteLine("MEDORG: " + ex.ToString());
            }
        }

        /// <summary>
        /// Wraps the single connection in a list and tags the message with RemotePraxisGuid; a null
        /// connection sends nothing.
        /// </summary>
        private void SendToClient(EnmServerToClientAction action, string[] dataToSend, Connection conn)
        {
            try
            {
                if (conn != null)
                {
                    SendMessageToClients(new List<Connection> { conn }, action, dataToSend, this.RemotePraxisGuid);
                }
            }
            catch (Exception ex)
            {
                Verboser.WriteLineError(ex);
                WatcherInfoOut(ex.Message);
            }
        }

        /// <summary>
        /// Broadcasts to every connection currently in mConnections.
        /// </summary>
        private void SendToAllClient(EnmServerToClientAction action, string[] dataToSend)
        {
            SendMessageToClients(this.mConnections, action, dataToSend, this.RemotePraxisGuid);
        }



        /// <summary>
        /// Send the Result to callin pc
        /// </summary>
        /// <param name="state">connection state</param>
        /// <param name="port">port</param>
        /// <param name="connNr">connection</param>
        /// <param name="parts">the response to client</param>
        private void SendBundledResult(Connection conn, ConnectionState state, int port, int connNr, string[] parts)
        {
            // Builds one answer text: the first part is prefixed with port and connection index,
            // each part ends with \r\n, and "<EOF>" closes it. Example: port 5000, connNr 0, parts
            // ["OK"] give "von Server: 5000 ConNr.: 0 Resp.: OK\r\n<EOF>". An empty array sends
            // nothing.
            Trace.WriteLine("M&O: Begin SendBundledResult");
            if (parts.Length > 0)
            {
                StringBuilder result = new StringBuilder();

                string a = parts[0] == null ? "" : parts[0];
                a = a.EndsWith("\n") ? a.Substring(0, a.Length - 1) : a;
                string b = parts[0].EndsWith("\r\n") ? "" : "\r\n";
                result.Append("von Server: " + port.ToString() + " ConNr.: " + connNr.ToString() + " Resp.: " + a + b);

                for (int i = 1; i < parts.Length; i++)
                {
                    // Line breaks inside a part become \n, so \r\n only separates parts; one
                    // trailing \n is dropped so a part does not leave an empty line.
                    string c = parts[i] == null ? "" : parts[i].Replace("\r\n", "\n");
                    c = c.EndsWith("\n") ? c.Substring(0, c.Length - 1) : c;
                    result.Append(c + "\r\n");
                }

                result.Append("<EOF>");

                // The answer is bound to the request held in the state, which must be a
                // StringCommandRequest, and is sent with the blocking SendCommand.
                StringCommandResult commResult = new StringCommandResult((StringCommandRequest)state.CommandRequest);
                Trace.WriteLine("MEDORG: SendBundleResult " + result.ToString());
                commResult.Answer = result.ToString();
                conn.mServiceProvider.SendCommand(commResult);
            }
            Trace.WriteLine("M&O: End SendBundledResult");
        }

        /// <summary>
        /// logs the function borders and resturns the result
        /// </summary>
        private void DoCallFunction(StateChangedArgs e, Connection conn, int port, int connNr, DoCallFunctionDelegate function)
        {
            this.DoCallFunction(e, conn, port, connNr, function, "");
        }

        private void DoCallFunction(StateChangedArgs e, Connection conn, int port, int connNr, DoCallFunctionDelegate function, string functionName)
        {
            this.DoCallFunction(e, conn, port, connNr, function, functionName, false);
        }

        /// <summary>
        /// The first timer read discards the time before the call, so the second read measures only
        /// the function plus sending its reply; the log lines name the function's method and the
        /// number of parts it returned.
        /// </summary>
        private void DoCallFunction(StateChangedArgs e, Connection conn, int port, int connNr, DoCallFunctionDelegate function, string functionName, bool suppressOnForm)
        {
            string difference = this.GetTimerDifferenz();
            WriteLogEntry(string.Format("MessagePort {0}, {1}", conn.m_MessagePort, function.Method.Name));

            string[] data;
            int count = function(e, conn, connNr, out data);

            this.SendBundledResult(conn, e.State, port, connNr, data);
            difference = this.GetTimerDifferenz();
            WriteLogEntry(string.Format("  Count {0} ({1})", count, difference), suppressOnForm);
        }

        /// <summary>
        /// Performs the requested command
        /// </summary>
        /// <param name="aufgabe">aufgabe</param>
        /// <param name="e">e</param>
        /// <param name="conn">conn</param>
        /// <param name="state">state</param>
        /// <param name="port">port</param>
        /// <param name="connNr">connNr</param>
        private void PerformRequest(string aufgabe, StateChangedArgs e, Connection conn, ConnectionState state, int port, int connNr)
        {
            // Both sides are upper-cased and the request is trimmed, so command names match
            // regardless of case and surrounding spaces.
            aufgabe = aufgabe.ToUpper().Trim();

            if (aufgabe == "CMD_InitBridgeConnection".ToUpper())
            {
                DoCallFunction(e, conn, port, connNr, this.DoInitService);
            }
            else if (aufgabe == "CMD_DownloadUpdate".ToUpper())
            {
                DoCallFunction(e, conn, port, connNr, this.DoDownloadUpdate);
            }
            else if (aufgabe == "CMD_CheckUpdateDownload".ToUpper())
            {
                DoCallFunction(e, conn, port, connNr, this.DoCheckSetupDownload);
            }
            else if (aufgabe == "CMD_InstallUpdate".ToUpper())
            {
                // An install request gets two replies in order: an immediate "OK" from
                // DoTrickBeforeInstallUpdate, then the result of the install after it finishes.
                DoCallFunction(e, conn, port, connNr, this.DoTrickBeforeInstallUpdate);
                DoCallFunction(e, conn, port, connNr, this.DoInstallUpdate);
            }
            else
            {
                throw new NotImplementedException("PerformRequest: " + aufgabe);
            }
        }

        private void PerformAdditionalCommand(StateChangedArgs e, Connection connection, int port, int connNr)
        {
            throw new NotImplementedException("PerformAdditionalCommand");
        }

        private void PerformOtherRequest(StateChangedArgs e, CommandRequest request, Connection conn)
        {
            throw new NotImplementedException("PerformOtherRequest");
        }

        #region Properties

        private string SessionIniPath
        {
            // The session file lives in the program folder, so it survives a restart of this
            // process.
            get { return Path.Combine(syriRia.Common.Utility.GetFolderPath(), "Session.ini"); }
        }

        /// <summary>
        /// Set by DoInitService and null until then, or when the update query failed; the download,
        /// check and install steps all read it.
        /// </summary>
        private UpdateInformation UpdateInformation { get; set; }

        /// <summary>
        /// How long DoDownloadUpdate waits for one file before it gives up
        /// </summary>
        public TimeSpan DownloadTimeout { get; set; } = TimeSpan.FromMinutes(10);
        #endregion

        private void InitMember()
        {
            // Created signalled; DoDownloadUpdate resets it before each file, so the initial state
            // only matters to a wait made before any download.
            mUpdateMutex = new ManualResetEvent(true);
        }

        private void InitPropertys()
        {
            // The service name defaults to the application's product name.
            RemoteServiceName= Application.ProductName;
        }

        /// <summary>
        /// Startup tasks run after the listener is up: empty the setup folder so an update starts
        /// without older files, then load and delete the saved session and relaunch the client if
        /// it is not running.
        /// </summary>
        private void OnServerStart()
        {
            string setupDIR = "";
            try
            {
                setupDIR = LocalClientSetupFolder;

                try
                {
                    if (Directory.Exists(setupDIR))
                    {
                        DeleteFilesFromDirectory(setupDIR);
                    }
                }
                catch (Exception ex)
                {
                    Verboser.WriteLineError(ex);
                }
                // setupDIR is only empty if the folder helper returned an empty path, since an
                // exception there skips this step.
                if (!string.IsNullOrEmpty(setupDIR))
                {
                    WatcherInfoOut("SetupDIR: " + setupDIR);
                }
                else
                {
                    WatcherInfoOut("SetupDIR: Not Found or Created");
                }
                try
                {
                    WatcherInfoOut("Try Load Last Session Data");
                    mSessionInfo = LoadAndRemoveSessionInfoBackup(SessionIniPath);
                    if (mSessionInfo != null)
                    {
                        WatcherInfoOut(string.Format(" -> Session Data Found {0}, {1} , {2}", mSessionInfo.ExePath, mSessionInfo.UserName, mSessionInfo.SessionID));
                    }
                    else
                    {
                        WatcherInfoOut(" -> No Session Found");
                    }
                }
                catch (Exception ex)
                {
                    Verboser.WriteLineError(ex);
                }

                if (mSessionInfo != null)
                {
                    TryRestartUpdate();
                }
                WatcherInfoOut("Ende StartProzess");
            }
            catch (Exception ex)
            {
                Verboser.WriteLineError(ex);
            }
        }


        #region CMD_MO_FUNCTIONS

        private int DoInitService(StateChangedArgs e, Connection conn, int connNr, out string[] data)
        {
            List<string> retList = new List<string>();
            retList.Add("ERR");

            try
            {
                string serviceConfigFile = Base64Utility.Decode(e.State.ToDo[2].ToString());
                if (!string.IsNullOrEmpty(serviceConfigFile) && IsInProgramFolder(serviceConfigFile) && File.Exists(serviceConfigFile))
                {
                    ServerIni serverIni = syriRia.Settings.BaseIni.ReadFromFile<ServerIni>(serviceConfigFile);
                    mMasterService = CreateMasterServerConnection(serverIni);

                    if (mMasterService != null && mMasterService.IsConnected)
                    {
                        UpdateInformation = GetClientUpdateInformation(mMasterService);
                        retList[0] = "OK";
                    }
                }
            }
            catch (Exception ex)
            {
                Verboser.WriteLineError(ex);
            }
            data = retList.ToArray();
            return data.Count();
        }

        /// <summary>
        /// Requests each listed file one after another into the setup folder. The reply is decided
        /// by the last progress event received: "OK" for Success, "ERR", "1" and the error text for
        /// any other status, and just "ERR" when no event arrived or no master connection exists.
        /// </summary>
        private int DoDownloadUpdate(StateChangedArgs e, Connection conn, int connNr, out string[] data)
        {
            List<string> retList = new List<string>();
            retList.Add("ERR");

            try
            {
                string serviceConfigFile = Base64Utility.Decode(e.State.ToDo[2].ToString());
                if (mMasterService != null)
                {
                    // Clearing the state ensures the reply reflects only events from this run.
                    mLastDownloadState = null;
                    string saveFolder = LocalClientSetupFolder;


                    foreach (string fileName in UpdateInformation.RequiredFiles.Split('"'))
                    {
                        WatcherInfoOut("Download File: "+fileName);
                        // Resetting before the request makes the wait end only on this file's
                        // final Success or Failed event.
                        mUpdateMutex.Reset();
                        mMasterService.DownloadFile(FileTypeConstants.ClientSetup, fileName, saveFolder, "", 1048576);
                        // WaitOne returns false when DownloadTimeout passes; a timeout or a failed
                        // transfer stops the loop, and the remaining files are not requested.
                        if (!mUpdateMutex.WaitOne(DownloadTimeout) || (mLastDownloadState != null && mLastDownloadState.Status == FileTransferProgressEventArgs.StatusConstants.Failed))
                        {
                            break;
                        }
                    }

                    if (mLastDownloadState != null)
                    {
                        if (mLastDownloadState.Status == FileTransferProgressEventArgs.StatusConstants.Success)
                        {
                            retList[0] = "OK";
                        }
                        else
                        {
                            retList.Add("1");
                            retList.Add(mLastDownloadState.Error);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Verboser.WriteLineError(ex);
            }
            data = retList.ToArray();
            return data.Count();
        }

        /// <summary>
        /// Checks that the setup exe named by UpdateIni.Run and every required file exist in the
        /// setup folder, stopping at the first missing one. The reply is "OK", or "ERR", "1" and a
        /// German message naming the missing file while the log gets the English text; an exception
        /// gives "ERR", "1" and its message.
        /// </summary>
        private int DoCheckSetupDownload(StateChangedArgs e, Connection conn, int connNr, out string[] data)
        {
            List<string> retList = new List<string>();
            retList.Add("ERR");

            try
            {
                string setupDIR = LocalClientSetupFolder;
                string setupExe = Path.Combine(setupDIR, UpdateInformation.UpdateIni.Run);

                bool result = true;
                string info = "";
                string infoENG = "";
                if (!File.Exists(setupExe))
                {
                    info = string.Format("Die Setup-Datei fehlt: {0}", setupExe);
                    infoENG = string.Format("The setup file is missing: {0}", setupExe);
                    result = false;
                }
                if (result)
                {
                    foreach (string fileName in UpdateInformation.RequiredFiles.Split('"'))
                    {
                        string dataFile = Path.Combine(setupDIR, fileName);

                        if (!File.Exists(dataFile))
                        {
                            result = false;
                            info = string.Format("Eine benötigte Datei fehlt: {0}", dataFile);
                            infoENG = string.Format("A required file is missing: {0}", dataFile);
                            break;
                        }
                    }
                }
                if (result == true)
                {
                    retList[0] = "OK";
                    WatcherInfoOut(string.Format("DoCheckSetupDownload - The setup Download is complete."));
                }
                else
                {
                    retList[0] = "ERR";
                    retList.Add("1");
                    retList.Add(string.Format("Der Download ist fehlerhaft: {0}", info));
                    WatcherInfoOut(string.Format("DoCheckSetupDownload - The setup Download is NOT complete. {0}", infoENG), EventLogEntryType.Error);
                }
            }
            catch (Exception ex)
            {
                retList = new List<string>();
                retList.Add("ERR");
                retList.Add("1");
                retList.Add(ex.Message);
                WatcherInfoOut(string.Format("DoCheckSetupDownload - EXCEPTION: {0}", ex.Message), EventLogEntryType.Error);
                Verboser.WriteLineError(ex);
            }
            data = retList.ToArray();
            return data.Count();
        }


        /// <summary>
        /// Always answers "OK" and does nothing else; its only effect is the first of the two
        /// replies to an install request.
        /// </summary>
        private int DoTrickBeforeInstallUpdate(StateChangedArgs e, Connection conn, int connNr, out string[] data)
        {
            List<string> retList = new List<string>();
            retList.Add("OK");
            data = retList.ToArray();
            return data.Count();
        }



        private int DoInstallUpdate(StateChangedArgs e, Connection conn, int connNr, out string[] data)
        {
            List<string> retList = new List<string>();
            retList.Add("ERR");

            try
            {
                string exePath = Base64Utility.Decode(e.State.ToDo[2].ToString());
                if (!IsInProgramFolder(exePath))
                {
                    // The exception is caught below, so the client gets an "ERR" reply and nothing
                    // is installed.
                    throw new UnauthorizedAccessException("Client exe outside the program folder: " + exePath);
                }
                string userName = Base64Utility.Decode(e.State.ToDo[3].ToString());
                int sessionID;
                int.TryParse(Base64Utility.Decode(e.State.ToDo[4].ToString()), out sessionID);

                SendServiceStatus("Suche nach aktivem MEDorganizer Client", conn);
                Process proz = SearchProcess("MEDorganizerV310Client");

                if (proz != null)
                {
                    SendServiceStatus("Aktiven Client gefunden....", conn);
                    SendServiceStatus("Warte auf Programmende", conn);

                    // Waits with no time limit while still holding mMutexAufagbe, so requests from
                    // every other connection wait until the client exits.
                    proz.WaitForExit();
                    SendServiceStatus("Programmende endeckt. -> Starte Update....", conn);
                }
                else
                {
                    SendServiceStatus("Keinen aktiven Client gefunden....", conn);
                }

                string setupDIR = LocalClientSetupFolder;

                string setupExe = UpdateInformation.UpdateIni.Run;

                WatcherInfoOut("Create Session Backup");
                // Written before the setup starts, so that if this process starts again during the
                // setup, OnServerStart finds the session and relaunches the client.
                CreateSessionInfoBackup(exePath, userName, sessionID, SessionIniPath);

                SendServiceStatus("Starte Client Update: " + Path.Combine(setupDIR, setupExe), conn);
                int exitCode;
                // "/s" is passed to the setup, which runs hidden, and the call waits for it to
                // exit so exitCode holds the setup's exit code.
                if (LaunchApplication(setupDIR, Path.Combine(setupDIR, setupExe), "/s", true, true, out exitCode))
                {
                    // Deleting the session file after the setup launched means the next start does
                    // not relaunch the client a second time.
                    File.Delete(SessionIniPath);
                    SendServiceStatus("Setup Closed With Code: " + exitCode.ToString(), conn);
                    SendServiceStatus("Start Client: " + exePath, conn);
                    if (LaunchApplication(Path.GetDirectoryName(exePath), exePath, "", userName, sessionID, false, false, out exitCode))
                    {
                        SendServiceStatus("Client exe ausgeführt... : " + exePath, conn);
                    }
                    else
                    {
                        SendServiceStatus("Client exe nicht gefunden... : " + exePath, conn);
                    }
                    retList[0] = "OK";
                }
            }
            catch (Exception ex)
            {
                Verboser.WriteLineError(ex);
            }
            data = retList.ToArray();
            return data.Count();
        }

        #endregion
    }
}
