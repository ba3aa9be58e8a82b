/*
 * Connects a ServiceProviderWrapper's events to a per-connection command handler. When the
 * provider reports an accepted association, a BackgroundWorker loop reads commands from the
 * provider while it is connected and passes each to ExecuteCommand; non-queued commands reach
 * ExecuteCommand on thread-pool threads instead. ExecuteCommand collects the lines of string
 * requests in m_Messages under mMessagesLock. It raises ConChanged with a ConnectionState once a
 * request ends in an "<EOF>" line or is of another request type, then resets the list. A provider
 * disconnect raises CloseEvent.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Diagnostics;
using System.Threading;
using de.syriRia.Diagnostics;
using de.syriRia.Net;

namespace de.syriRia.ServiceProviderCore
{
     /// <summary>
     /// Carries the ConnectionState that ExecuteCommand builds to ConChanged handlers; the readonly
     /// field is set once by the constructor.
     /// </summary>
     public  class StateChangedArgs : EventArgs
    {
        public readonly ConnectionState State;
        public StateChangedArgs(ConnectionState state)
        {
            State = state;
        }
    }

   

    public class Connection
    {
        /// <summary>
        /// Starts as the single entry "Start", grows with every string request and is reset to
        /// "Start" after each ConChanged; ExecuteCommand touches it only while holding
        /// mMessagesLock.
        /// </summary>
        private ArrayList m_Messages;
        private readonly object mMessagesLock = new object();
        // Standard connection constants
        public int m_MessagePort;
        string m_StartUpPath = "";
        private const int BUFFERSIZE = 4096;
        private const string GREETING = "PowerTCP POP Server (v1.0.4.3.222.3)";

       public de.syriRia.Net.ServiceProviderWrapper mServiceProvider=null;
       
        /// <summary>
        /// Plain storage for details of the remote side; the class itself never reads or sets these
        /// fields except through their properties.
        /// </summary>
        private string mRemoteHostName;
        private string mRemoteServiceName;
        private string mRemoteIpAddress;
        private string mRemotePort;
        private string mRemoteUserName;
        private string mRemoteMVzNummer;
        private string mRemotePraxisGuid;

        public EventArgs e;

        /// <summary>
        /// Awaits the receiver-finished signal before a new receiver starts; the two-argument
        /// constructor supplies a plain WaitOne.
        /// </summary>
        private Func<WaitHandle, bool> WaitHandler { get; set; }

        public static int DefStandardPort
        {
            get
            {
                return 110;
            }
        }

        public static int DefSslPort
        {
            get
            {
                return 995;
            }
        }

        public static string ServerName
        {
            get
            {
                return "PowerTCP Secure POP Server";
            }
        }

        public string RemoteHostName
        {
            get
            {
                return mRemoteHostName;
            }
            set
            {
                mRemoteHostName = value;
            }
        }

        public string RemoteServiceName
        {
            get
            {
                return mRemoteServiceName;
            }
            set
            {
                mRemoteServiceName = value;
            }
        }

        public string RemoteIpAddress
        {
            get
            {
                return mRemoteIpAddress;
            }
            set
            {
                mRemoteIpAddress = value;
            }
        }

        public string RemotePort
        {
            get
            {
                return mRemotePort;
            }
            set
            {
                mRemotePort = value;
            }
        }

        public string RemoteUserName
        {
            get
            {
                return mRemoteUserName;
            }
            set
            {
                mRemoteUserName = value;
            }
        }

        public string RemoteMVzNummer
        {
            get
            {
                return mRemoteMVzNummer;
            }
            set
            {
                mRemoteMVzNummer = value;
            }
        }

        public string RemotePraxisGuid
        {
            get
            {
                return mRemotePraxisGuid;
            }
            set
            {
                mRemotePraxisGuid = value;
            }
        }

        public event StateChangeddelagate ConChanged;

        /// <summary>
        /// Called from ExecuteCommand while mMessagesLock is held, so handlers run on the receiver
        /// or a pool thread, and every other request of this connection waits until they return.
        /// </summary>
        protected virtual void OnConChanged(StateChangedArgs e)
        {
            if (ConChanged != null)
            {
                ConChanged(this, e);
            }
        }
        #region Reciver
        public delegate void CloseHandler(Connection mcon, EventArgs e);
        public event CloseHandler CloseEvent;
        /// <summary>
        /// Matches ExecuteCommand's signature so it can be run through the delegate's BeginInvoke.
        /// </summary>
        delegate byte[] NonQueuedCommandHandler(CommandRequest request);

        private BackgroundWorker mReceiver = new BackgroundWorker();
        /// <summary>
        /// Set by RunWorkerCompleted and awaited by the association handler; as an auto-reset
        /// event, one Set releases one wait.
        /// </summary>
        private AutoResetEvent mReceiverCancelled = new AutoResetEvent(false);
        #endregion

        public Connection(ServiceProviderWrapper provider, string StartUpPath, string LogFileName)
            : this(provider, StartUpPath, LogFileName, handle => handle.WaitOne())
        {
        }

        /// <summary>
        /// onStoppedWaitHandle waits for the given handle unless the owner is stopped first (030 passes its OnStoppedWaitHandle.Wait).
        /// </summary>
        public Connection(ServiceProviderWrapper provider, string StartUpPath, string LogFileName, Func<WaitHandle, bool> onStoppedWaitHandle)
        {
            mServiceProvider = provider;
            m_Messages = new ArrayList();
            m_Messages.Add("Start");
            m_StartUpPath = StartUpPath;
            WaitHandler = onStoppedWaitHandle;
            m_MessagePort = this.Port;

            // From here on the provider's events drive the object: association starts the
            // receiver, disconnection raises CloseEvent, non-queued commands run on the pool, and
            // OnReceive does nothing.
            mServiceProvider.OnDisconnected += new ServiceProviderWrapper.OnDisconnectedHandler(mServiceProvider_OnDisconnected);
            mServiceProvider.OnReceive += new ServiceProviderWrapper.OnReceiveHandler(mServiceProvider_OnReceive);
            mServiceProvider.OnAssociationAccepted += new ServiceProviderWrapper.OnAssociationAcceptedHandler(mServiceProvider_OnAssociationAccepted);
            mServiceProvider.NonQueuedCommandReceived += new EventHandler<NonQueuedCommandReceivedEventArgs>(mServiceProvider_NonQueuedCommandReceived);

            // Needed for the CancelAsync call that stops a running receiver before a restart.
            mReceiver.WorkerSupportsCancellation = true;
            mReceiver.DoWork += new DoWorkEventHandler(mReceiver_DoWork);
            mReceiver.RunWorkerCompleted += new RunWorkerCompletedEventHandler(mReceiver_RunWorkerCompleted);
        }


        public int Port
        {
            get
            {
                int tmpPort = -1;
                if ((mServiceProvider != null) && (mServiceProvider.IsConnected == true) && (string.IsNullOrEmpty(mServiceProvider.RemoteEndPoint) == false))
                {
                    string[] aryTmpPort = mServiceProvider.RemoteEndPoint.Split(':');
                    if ((aryTmpPort.Length < 2) || (int.TryParse(aryTmpPort[1], out tmpPort) == false))
                    {
                        tmpPort = -1;
                    }
                }
                return tmpPort;
            }
        }

        private void RaiseCloseEvent()
        {
            if (CloseEvent != null)
            {
                CloseEvent(this, new EventArgs());
            }
        }
        private void mServiceProvider_OnAssociationAccepted(object arg1)
        {
            // This local hides the field of the same name; the worker gets this sender for its
            // loop condition but reads commands through the field.
            ServiceProviderWrapper mServiceProvider = arg1 as ServiceProviderWrapper;
            if (null == mServiceProvider)
                return;
            // RunWorkerAsync throws while the worker is still busy. A running receiver is
            // therefore cancelled, and this waits for the completion handler to signal before it
            // restarts. The signal left by a run that ended with nobody waiting is cleared first.
            if (mReceiver.IsBusy)
            {
                mReceiver.CancelAsync();
                WaitHandler(mReceiverCancelled);
            }
            Trace.WriteLine("AssociationAccept -> Starting receiver thread");
            mReceiverCancelled.Reset();
            mReceiver.RunWorkerAsync(mServiceProvider);
        }

        private void mServiceProvider_OnReceive(object arg1, string arg2)
        {

        }

        private void mServiceProvider_OnDisconnected(object arg1, int arg2, string arg3)
        {
            RaiseCloseEvent();
        }


        private void mServiceProvider_NonQueuedCommandReceived(object sender, NonQueuedCommandReceivedEventArgs e)
        {
            Trace.WriteLine(string.Format("MEDorg - C mServiceProvider_NonQueuedCommandReceived"));

            // This runs on a thread-pool thread so the provider's event is not blocked. The
            // returned bytes are discarded; an exception is logged.
            NonQueuedCommandHandler handler = new NonQueuedCommandHandler(ExecuteCommand);
            handler.BeginInvoke(e.Request, ar =>
            {
                try { handler.EndInvoke(ar); }
                catch (Exception ex) { Verboser.WriteLineError(ex); }
            }, null);
        }

        #region Reciver
        /// <summary>
        /// Loops while the provider passed as argument is connected and checks for cancellation
        /// before each command; GetCommand is called with 1000 and its request goes to
        /// ExecuteCommand.
        /// </summary>
        private void mReceiver_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                Trace.WriteLine("Medorg: Receiver started");
                BackgroundWorker worker = sender as BackgroundWorker;
                ServiceProviderWrapper provider = e.Argument as ServiceProviderWrapper;
                string tmpCommand = "";
                byte[] returnCommand = null;
                while ((provider != null) && (provider.IsConnected == true))
                {
                    if (worker.CancellationPending)
                    {
                        // The run is marked cancelled before the loop breaks; RunWorkerCompleted
                        // then signals the waiting association handler.
                        e.Cancel = true;
                        e.Result = true;
                        break;
                    }

                    try
                    {
                        int actualCommada = 1000;
                        CommandRequest request = mServiceProvider.GetCommand(actualCommada);
                        returnCommand = ExecuteCommand(request);

                        // A reply is sent only while the connection is still up and only when
                        // ExecuteCommand returned bytes; a lost connection is closed from this
                        // side.
                        if (mServiceProvider.IsConnected == true)
                        {
                            if (returnCommand.Length > 0)
                            {
                                SendData(mServiceProvider, returnCommand, BUFFERSIZE);
                                if (tmpCommand == "QUIT")
                                    mServiceProvider.Disconnect();
                            }
                        }
                        else
                        {
                            mServiceProvider.Disconnect();
                        }
                    }
                    catch (Exception ex)
                    {
                        // Any failure while reading, executing or sending is logged and the
                        // connection closed; the loop then checks IsConnected again.
                        string sError = ex.Message;
                        Verboser.WriteLineError(ex);
                        mServiceProvider.Disconnect();
                    }
                }
            }
            catch
            {
                // Errors outside the inner handler, including one thrown by its Disconnect, end
                // the worker; a last Disconnect is tried and its own exception ignored.
                try
                {
                    mServiceProvider.Disconnect();
                }
                catch
                { }
            }
        }
        #endregion

        /// <summary>
        /// This runs both on the receiver thread and on pool threads started for non-queued
        /// commands; the lock lets one request at a time use the m_Messages list.
        /// </summary>
        private byte[] ExecuteCommand(CommandRequest request)
        {
            lock (mMessagesLock)
            {
            byte[] returnCommand = new byte[0];
            bool okRequest = false;
            string tCommand = "";
            string dataPacket;
            // A fresh state for each request, with the port, the remote end point when known, the
            // collected lines and the request itself.
            ConnectionState state = new ConnectionState();
            state.Port = Port;
            if (mServiceProvider != null && string.IsNullOrEmpty(mServiceProvider.RemoteEndPoint) == false)
            {
                state.RemoteEndPoint = mServiceProvider.RemoteEndPoint;
            }
            state.ToDo = m_Messages;
            if (request is StringCommandRequest)
            {
                dataPacket = (request as StringCommandRequest).Data;
                // An empty Data is no valid request, yet FillMessages still runs and appends one
                // empty line to m_Messages.
                okRequest = !string.IsNullOrEmpty(dataPacket);
                tCommand = FillMessages(dataPacket);
                state.CommandRequest = request;
                // A string request raises ConChanged only when its last line starts with "<EOF>".
                // Otherwise its lines stay in m_Messages for the next request of this connection.
                state.Status = StateChangedEnum.EOF;
            }
            else if (request != null)
            {
                // Any non-string request counts as complete and raises ConChanged at once with the
                // lines collected so far.
                okRequest = true;
                state.CommandRequest = request;
                state.Status = StateChangedEnum.OtherCommandRequest;
                tCommand = "ACTION_OTHER_REQUEST";
            }

            if (okRequest)
            {
                // Example: Data "PAT 1\r\n<EOF>" appends "PAT 1" and "<EOF>", yields "<EOF>" and
                // raises the event; Data ending in "\r\n" has an empty last line, yields "" and
                // leaves its lines waiting.
                if ((tCommand == "<EOF>") || (tCommand == "ACTION_OTHER_REQUEST"))
                {
                    OnConChanged(new StateChangedArgs(state));
                    // The reset comes after the handlers return, so they see the full list during
                    // the call.
                    m_Messages.Clear();
                    m_Messages.Add("Start");
                    returnCommand = ByteUtil.GetAsciiBytes("");
                }
                else
                {
                    returnCommand = ByteUtil.GetAsciiBytes("");
                }
            }
            else
            {
                // A null request or an empty string request also gets an empty reply and raises
                // nothing.
                returnCommand = ByteUtil.GetAsciiBytes(string.Empty);
            }
            return returnCommand;
            }
        }

        #region Reciver

        private void mReceiver_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // The wait in the association handler is released whenever the run ends, also when it
            // ended because the connection dropped.
            mReceiverCancelled.Set();
        }
        #endregion

        private string FillMessages(string originalCommand)
        {

            // Only "\r\n" separates lines, so a lone "\n" stays inside a line; all parts, empty
            // ones included, are appended.
            string[] parts = originalCommand.Split(new string[] { "\r\n" }, StringSplitOptions.None);
            string s = "";
            for (int i = 0; i < parts.Length; i++)
            {
                s = parts[i];
                m_Messages.Add(s);
            }

            // The command is the last line's first space-separated word in upper case: "<eof>
            // done" gives "<EOF>", while a line starting with a space gives "", since the split
            // comes before the trim.
            return s.Split(' ')[0].ToUpper().Trim();
        }

        public void SendAntwort(string Antwort)
        {
            SendData(mServiceProvider, ByteUtil.GetAsciiBytes(Antwort + "\r\n"), BUFFERSIZE);
        }

        public void SendData(ServiceProviderWrapper provider, byte[] data, int bufferSize)
        {
            string message = string.Empty;
            int index;
            // The index steps by the whole length, so a non-empty array is sent as one string in a
            // single Send, and an empty one sends nothing.
            for (index = 0; index < data.Length; index += data.Length)
            {
                // The bytes are turned back into text with the system's default code page.
                message = System.Text.Encoding.Default.GetString(data, index, (data.Length - index));

                provider.Send(message);
            }
        }


    }

    /// <summary>
    /// Text to bytes for the replies sent over the connection.
    /// </summary>
    internal static class ByteUtil
    {
        public static byte[] GetAsciiBytes(string text)
        {
            // Encoding.ASCII turns every character outside ASCII into "?".
            return System.Text.Encoding.ASCII.GetBytes(text);
        }
    }
}
