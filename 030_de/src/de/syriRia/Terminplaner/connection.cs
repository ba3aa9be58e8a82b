using System;
using System.Data;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Diagnostics;
using System.Net.Sockets;
using System.Windows.Forms;
using System.Collections;
using System.ComponentModel;
using System.Collections.Generic;
using de.syriRia.Diagnostics;
using de.syriRia.Net;

namespace de.syriRia.Terminplaner
{
#if false // Left out of the build: StateChangedArgs and Connection repeat 034's de.syriRia.ServiceProviderCore copies (StateChangedEventArs.cs, Connection.cs), which are built instead.
     /// <summary>
     /// Carries the connection snapshot passed to ConChanged handlers.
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
        private ArrayList m_Messages;
        private readonly object mMessagesLock = new object();
        // Standard connection constants
        public int m_MessagePort;
        string m_StartUpPath = "";
        private const int BUFFERSIZE = 4096;
        private const string GREETING = "PowerTCP POP Server (v1.0.4.3.222.3)";

       public de.syriRia.Net.ServiceProviderWrapper mServiceProvider=null;
       
        private string mRemoteHostName;
        private string mRemoteServiceName;
        private string mRemoteIpAddress;
        private string mRemotePort;
        private string mRemoteUserName;
        private string mRemoteMVzNummer;
        private string mRemotePraxisGuid;

        public EventArgs e;

        private OnStoppedWaitHandle WaitHandler { get; set; }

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
        /// Signature used to run ExecuteCommand asynchronously for commands that bypass the queue.
        /// </summary>
        delegate byte[] NonQueuedCommandHandler(CommandRequest request);

        private BackgroundWorker mReceiver = new BackgroundWorker();
        private AutoResetEvent mReceiverCancelled = new AutoResetEvent(false);
        #endregion

        public Connection(ServiceProviderWrapper provider, string StartUpPath, string LogFileName, OnStoppedWaitHandle onStoppedWaitHandle)
        {
            mServiceProvider = provider;
            m_Messages = new ArrayList();
            m_Messages.Add("Start");
            m_StartUpPath = StartUpPath;
            WaitHandler = onStoppedWaitHandle;
            // This captures the port once at construction. If the provider is not connected yet,
            // it stores -1.
            m_MessagePort = this.Port;

            mServiceProvider.OnDisconnected += new ServiceProviderWrapper.OnDisconnectedHandler(mServiceProvider_OnDisconnected);
            mServiceProvider.OnReceive += new ServiceProviderWrapper.OnReceiveHandler(mServiceProvider_OnReceive);
            mServiceProvider.OnAssociationAccepted += new ServiceProviderWrapper.OnAssociationAcceptedHandler(mServiceProvider_OnAssociationAccepted);
            mServiceProvider.NonQueuedCommandReceived += new EventHandler<NonQueuedCommandReceivedEventArgs>(mServiceProvider_NonQueuedCommandReceived);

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
            ServiceProviderWrapper mServiceProvider = arg1 as ServiceProviderWrapper;
            if (null == mServiceProvider)
                return;
            // RunWorkerAsync throws while the worker is still busy. A running receiver is
            // therefore cancelled, and this waits for the completion handler to signal before it
            // restarts.
            if (mReceiver.IsBusy)
            {
                mReceiver.CancelAsync();
                WaitHandler.Wait(mReceiverCancelled);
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
        private void mReceiver_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                Trace.WriteLine("Medorg: Receiver started");
                BackgroundWorker worker = sender as BackgroundWorker;
                ServiceProviderWrapper provider = e.Argument as ServiceProviderWrapper;
                string tmpCommand = "";
                byte[] returnCommand = null;
                // The loop ends when the provider reports disconnected or when cancellation is
                // requested. In the cancel case e.Cancel marks the run as cancelled.
                while ((provider != null) && (provider.IsConnected == true))
                {
                    if (worker.CancellationPending)
                    {
                        e.Cancel = true;
                        e.Result = true;
                        break;
                    }

                    try
                    {
                        int actualCommada = 1000;
                        // This reads from the field provider, not the one passed as the worker
                        // argument. After a reconnect the two can differ.
                        CommandRequest request = mServiceProvider.GetCommand(actualCommada);
                        returnCommand = ExecuteCommand(request);

                        if (mServiceProvider.IsConnected == true)
                        {
                            if (returnCommand.Length > 0)
                            {
                                SendData(mServiceProvider, returnCommand, BUFFERSIZE);
                                // tmpCommand is never assigned after its initial "", so this
                                // disconnect is not reached.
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
                        string sError = ex.Message;
                        // Any failure while handling a command drops the connection, which in turn
                        // ends the loop.
                        Verboser.WriteLineError(ex);
                        mServiceProvider.Disconnect();
                    }
                }
            }
            catch
            {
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
                okRequest = !string.IsNullOrEmpty(dataPacket);
                tCommand = FillMessages(dataPacket);
                state.CommandRequest = request;
                // A string request raises ConChanged only when its last line starts with "<EOF>".
                // Otherwise its lines stay queued in m_Messages for the next request.
                state.Status = StateChangedEnum.EOF;
            }
            else if (request != null)
            {
                okRequest = true;
                state.CommandRequest = request;
                state.Status = StateChangedEnum.OtherCommandRequest;
                tCommand = "ACTION_OTHER_REQUEST";
            }

            if (okRequest)
            {
                if ((tCommand == "<EOF>") || (tCommand == "ACTION_OTHER_REQUEST"))
                {
                    OnConChanged(new StateChangedArgs(state));
                    m_Messages.Clear();
                    // The list is reset to the "Start" marker so the next batch begins the same
                    // way as after construction.
                    m_Messages.Add("Start");
                    // Every branch returns an empty array, so the receiver loop has nothing to
                    // send back.
                    returnCommand = ByteUtil.GetAsciiBytes("");
                }
                else
                {
                    returnCommand = ByteUtil.GetAsciiBytes("");
                }
            }
            else
            {
                returnCommand = ByteUtil.GetAsciiBytes(string.Empty);
            }
            return returnCommand;
            }
        }

        #region Reciver

        private void mReceiver_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // The wait in the association handler is released whenever the run ends.
            mReceiverCancelled.Set();
        }
        #endregion

        private string FillMessages(string originalCommand)
        {

            // The payload is split on CRLF and every line is appended to the pending message list.
            // Only the first word of the last line is returned, upper-cased: "X 1\r\n<eof> now"
            // yields "<EOF>". A payload ending in CRLF has an empty last part, so "" is returned.
            string[] parts = originalCommand.Split(new string[] { "\r\n" }, StringSplitOptions.None);
            string s = "";
            for (int i = 0; i < parts.Length; i++)
            {
                s = parts[i];
                m_Messages.Add(s);
            }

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
            // The step equals the array length, so a non-empty array is sent whole in one call and
            // an empty array sends nothing.
            for (index = 0; index < data.Length; index += data.Length)
            {
                // The bytes are turned back into text with the system default code page before
                // sending.
                message = System.Text.Encoding.Default.GetString(data, index, (data.Length - index));

                provider.Send(message);
            }
        }


    }
#endif
    public partial class clTermin
    {
        private List<string> mXML = new List<string>();
        private int mPatientID;
        public List<string> XML
        {
            get { return mXML; }
            set { mXML = value; }
        }
        public int PatientID
        {
            get { return mPatientID; }
            set { mPatientID = value; }
        }

        public clTermin(dalvoTo.clBelegteTermine BelegteTermine, IPatientLoader patLoader, dalvoTo.clPatient mPatient)
        {
            Refresh(BelegteTermine, patLoader, mPatient);
        }

        /// <summary>
        /// Refreshes without a preloaded patient by passing null for it.
        /// </summary>
        public clTermin Refresh(dalvoTo.clBelegteTermine BelegteTermine, IPatientLoader patLoader)
        {
            return Refresh(BelegteTermine, patLoader, null);
        }
       

        public bool RefreshPatient(IPatientLoader patLoader)
        {
            bool returnValue = false;
            try
            {
                // Nothing is changed unless a patient id above zero is set. In that case mXML must
                // hold at least two entries, and a shorter list throws and is logged.
                if (mPatientID > 0)
                {
                    clPatientWrapper pat = patLoader.LoadPatient(mPatientID);
                    string newPat = @"patname=""" + pat.PatName + " " + pat.Vorname + @"""";
                    // The match runs from "patname" through the value to the first non-word
                    // character after it, which covers the closing quote. So patname="Alt Name"
                    // becomes the whole new quoted attribute.
                    Regex rx = new Regex("patname\\W+([-.&;A-Za-z0-9ÄäÖöÜüß\\s]+)\\W");

                    object cBelegtTermin = new dalvoTo.clBelegteTermine();
                    // Entry 0 is the booking serialized as XML. It is parsed back into an object,
                    // the patient name is set, and it is serialized again.
                    string line = mXML[0];

                    dalvoTo.WandleXML classXMLConvert = new dalvoTo.WandleXML();
                      classXMLConvert.WandleXMLStringInObjectNew(ref line, ref cBelegtTermin);

                      dalvoTo.clBelegteTermine belegterTermin = cBelegtTermin as dalvoTo.clBelegteTermine;
                      string patName = pat.PatName + " " + pat.Vorname;
                      belegterTermin.set_PatName(ref patName);
                      bool bIfNoQuotMarks = true;
                      mXML[0] = classXMLConvert.WandleObjectInXMLStringNew(ref cBelegtTermin, ref bIfNoQuotMarks);

                    mXML[1] = rx.Replace(mXML[1], newPat);

                    if (!string.IsNullOrEmpty(pat.Notiz))
                    {
                        // The flag may be written either as true/false or as Wahr/Falsch, so both
                        // spellings are switched. The values are matched without regard to case.
                        mXML[1] = Regex.Replace(mXML[1], @"patnotiz=""false""", @"patnotiz=""true""", RegexOptions.IgnoreCase);
                        mXML[1] = Regex.Replace(mXML[1], @"patnotiz=""Falsch""", @"patnotiz=""Wahr""", RegexOptions.IgnoreCase);
   
                        
                    }
                    else
                    {
                        mXML[1] = Regex.Replace(mXML[1], @"patnotiz=""true""", @"patnotiz=""false""", RegexOptions.IgnoreCase);
                        mXML[1] = Regex.Replace(mXML[1], @"patnotiz=""Wahr""", @"patnotiz=""Falsch""", RegexOptions.IgnoreCase);
                    }

                    string newPatArtString = string.Format(@"patart=""{0}""", Utility.GibPatArt(pat.ToClPatient()));
                    // Only purely numeric patient-type values are replaced. Other values are left
                    // as they are.
                    rx = new Regex("patart=\"\\d+\"");
                    mXML[1] = rx.Replace(mXML[1], newPatArtString);

                    // The last entry is always replaced with the patient's own XML. With exactly
                    // two entries, that overwrites the attribute line edited above.
                    mXML[mXML.Count() - 1] = pat.GibXML();
                    returnValue = true;
                }
            }
            catch (Exception ex)
            {
                // Any failure leaves the entries changed so far in place and returns false.
                Verboser.WriteLineError("RefreshPatient: " + ex);
            }
            return returnValue;
        }
    }

    public class clDate
    {
        private Dictionary<int, clTermin> mBelegteTermine = new Dictionary<int, clTermin>();
        public Dictionary<int, clTermin> BelegteTermine
        {
            get { return mBelegteTermine; }
            set { mBelegteTermine = value; }
        }
        public List<string> XML
        {
            get
            {
                List<string> _XML = new List<string>();
                // The lists are joined in the dictionary's enumeration order into a new list each
                // call, so edits to the result do not reach the bookings.
                foreach (clTermin  t in mBelegteTermine.Values)
                {
                    _XML.AddRange(t.XML);
                }
                return _XML;
            }
        }
        
        public clDate()
        {
            
        }

        private clTermin AddTermin(dalvoTo.clBelegteTermine BelegteTermine, IPatientLoader patLoader)
        {
            return AddTermin(BelegteTermine, patLoader,null);
        }

        private clTermin AddTermin(dalvoTo.clBelegteTermine BelegteTermine, IPatientLoader patLoader, dalvoTo.clPatient mPatient)
        {
            clTermin returnValue;
            try
            {
                returnValue = new clTermin(BelegteTermine, patLoader, mPatient);
                // The key is the booking id. A duplicate id throws here, the error is caught, and
                // null is returned, so new ids should go through RefreshTermin.
                mBelegteTermine.Add(BelegteTermine.get_BelegteTermineID(), returnValue);
            }
            catch (Exception ex)
            {
                Verboser.WriteLineError(ex);
                Trace.WriteLine("MEDORG: " + ex.ToString());
                returnValue = null;
            }
            return returnValue;
        }

        public clTermin RefreshTermin(dalvoTo.clBelegteTermine BelegteTermine, IPatientLoader patLoader)
        {
            return RefreshTermin(BelegteTermine, patLoader, null);
        }

        public clTermin RefreshTermin(dalvoTo.clBelegteTermine BelegteTermine, IPatientLoader patLoader, dalvoTo.clPatient mPatient)
        {
            clTermin returnValue;
            
            try
            {
                int terminID = BelegteTermine.get_BelegteTermineID();
                // Known ids are refreshed in place and unknown ids are added. Either way, null
                // means a logged failure.
                if (mBelegteTermine.ContainsKey(terminID))
                {
                    returnValue = mBelegteTermine[terminID].Refresh(BelegteTermine, patLoader, mPatient);
                }
                else
                {
                    returnValue = AddTermin(BelegteTermine, patLoader, mPatient);
                }
            }
            catch (Exception ex)
            {
                Verboser.WriteLineError(ex);
                returnValue = null;
            }
            return returnValue;
        }

        public bool DeleteTermin(int terminID)
        {
            bool returnValue = false;
            try
            {
                // Returns false for an unknown id without throwing.
                returnValue = mBelegteTermine.Remove(terminID);
            }
            catch (Exception ex)
            {
                Verboser.WriteLineError(ex);
            }
            return returnValue;
        }

        public clTermin GetTermin(int terminID)
        {
            clTermin returnValue = null;
            // Returns null for an unknown id.
            if (mBelegteTermine.ContainsKey(terminID))
            {
                returnValue = mBelegteTermine[terminID];
            }
            return returnValue;
        }
    }
}
