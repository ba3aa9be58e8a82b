/*
 * Wraps a socket-based service provider as a COM-visible object that connects to a server,
 * exchanges text commands and transfers files in both directions. Everything the provider receives
 * enters mProvider_DataReceived and is sorted by command kind. Server-to-client requests are
 * answered at once and handed to a background thread that raises OnServerRequest one at a time.
 * Other requests are queued for polling through GetCommand or GibDaten, while results and events
 * drive the writing and SHA-1 check of downloaded files. Uploads send chunks synchronously and the
 * receiving side checks them in WriteFileAsync; downloads ask the peer, which streams chunks from
 * DoReadFileAsync on its own thread. An instance is client-side when built with the public
 * constructor and then Connect, or server-side when built by Create around an accepted socket,
 * which starts receiving at once.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Management;
using System.Net;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Threading;
using System.Windows.Forms;
using de.syriRia.Common;
using de.syriRia.Common.Interfaces;
using de.syriRia.Diagnostics;


namespace de.syriRia.Net
{
	// ServiceProviderWrapper
	[ComVisible(true)]
	[Guid("3D558B52-4302-4706-827A-B304916ED155")]
	[ProgId("syriRia.Net.ServiceProviderWrapper")]
	[ClassInterface(ClassInterfaceType.None)]
	[ComSourceInterfaces(typeof(IServiceProviderWrapperEvent))]

#pragma warning disable CS0618 // Typ oder Element ist veraltet
	public class ServiceProviderWrapper : IServiceProviderWrapper, IDisposable
	{
		/// <summary>
		/// Static, so it is shared by every wrapper in the process: OnServerRequest handlers of all
		/// instances run one at a time.
		/// </summary>
		private static object mEventSync = new object();

		/// <summary>
		/// Provider subclass whose Socket setter turns on NoDelay for every non-null socket
		/// assigned through it, so small command packets are not held back for batching.
		/// </summary>
		internal class VBServiceProvider : ServiceProvider
		{
			internal VBServiceProvider() : base()
			{ }
			internal VBServiceProvider(TcpIpSocket socket) : base(socket)
			{ }
			protected override TcpIpSocket Socket
			{
				get
				{
					return base.Socket;
				}

				set
				{
					base.Socket = value;
					// A null socket is stored as it is, with no option set.
					if (value != null)
						value.NoDelay = true;
				}
			}
		}

		/// <summary>
		/// The single connection: every send, receive and connection event of this wrapper goes
		/// through it; the shown code assigns it only in the constructors.
		/// </summary>
		private ServiceProviderWrapper.VBServiceProvider mProvider;
		private bool mIsServer;

		//BEGIN FileTransfer
		private string mServerName;
		/// <summary>
		/// Set by Connect only after the IP string has parsed.
		/// </summary>
		private IPAddress mServerIP;
		private string mLocalHost;
		/// <summary>
		/// Filled by Connect after a successful association, or by CheckServerIP when the address
		/// belongs to this machine.
		/// </summary>
		private IPAddress mLocalIP;
		//END FileTransfer

		// ServerToClientRequest
		private Queue<ServerToClientEventArgs> mServerRequests;

		/// <summary>
		/// Wakes the server-request thread; created signalled, reset while BlockServerRequests is
		/// 1.
		/// </summary>
		private AutoResetEvent mProcessServerRequests;
		/// <summary>
		/// Set on disconnect to end the server-request thread's wait loop.
		/// </summary>
		private AutoResetEvent mStopServerRequestThread;

		#region Events
		[ComVisible(false)]
		public delegate void OnAssociationAcceptedHandler(object sender);
		[ComVisible(false)]
		public delegate void OnAssociationRequestedHandler(object sender);
		[ComVisible(false)]
		public delegate void OnDisconnectedHandler(object sender, int id, string reason);
		[ComVisible(true)]
		public delegate void OnFileTransferProgressHandler(object sender, FileTransferProgressEventArgs args);
		[ComVisible(false)]
		public delegate void OnReceiveHandler(object sender, string message);
		[ComVisible(true)]
		public delegate void OnServerRequestEventHadler(object sender, ServerToClientEventArgs args);

		/// <summary>
		/// Raised synchronously on the provider's receive thread for requests flagged DontQueue;
		/// these never enter mMessageQueue.
		/// </summary>
		public event System.EventHandler<NonQueuedCommandReceivedEventArgs> NonQueuedCommandReceived;
		public event OnReceiveHandler OnReceive;
		public event OnDisconnectedHandler OnDisconnected;
		public event OnAssociationAcceptedHandler OnAssociationAccepted;
		public event OnFileTransferProgressHandler OnFileTransferProgress;
		public event OnServerRequestEventHadler OnServerRequest;
		#endregion

		/// <summary>
		/// Serializes Connect and GetCommand, so a poll waiting out its timeout delays a Connect on
		/// another thread and the other way round.
		/// </summary>
		private object mSyncRoot = new object();
		/// <summary>
		/// Filled by the receive thread and drained by GetCommand; every access outside
		/// DataAvailable locks on the queue itself.
		/// </summary>
		private Queue<CommandRequest> mMessageQueue = new Queue<CommandRequest>();

		/// <summary>
		/// Auto-reset: one Set wakes one waiter in GetCommand and is then consumed.
		/// </summary>
		private AutoResetEvent mMessageReceived = new AutoResetEvent(false);

		//Service-Einshränkung
		private bool mBlockServerRequests;

		//BEGIN File-Transfer
		private SortedList<string, FileStream> outStreamList = new SortedList<string, FileStream>();
		/// <summary>
		/// Only quoted in the hash-mismatch message of WriteFileAsync and cleared after a verified
		/// upload.
		/// </summary>
		private string mBackupCopy;
		/// <summary>
		/// Set by DoDownloadFile and read by every later chunk and result, so all downloads in
		/// progress share one target folder.
		/// </summary>
		private string mClientDownloadDir;
		//END File-Transfer

		public ServiceProviderWrapper()
		{
			// Client side: receiving is not started here; the connection is made later through
			// Connect.
			Trace.WriteLine(string.Format("SPW Konstruktor (parameterlos)"));
			mIsServer = false;
			mProvider = new VBServiceProvider();
			InitServiceProvider();
		}

        private ServiceProviderWrapper(TcpIpSocket socket, ConnectionListener listener)
		{
			Trace.WriteLine(string.Format("SPW Konstruktor (parameter TcpIpSocket, ConnectionListener)"));
			// Server side: the socket is already accepted, so InitServiceProvider(true) starts
			// receiving immediately.
			mIsServer = true;
			mProvider = new VBServiceProvider(socket);
			InitServiceProvider(true);
		}

		/// <summary>
		/// Dispose(false) does nothing, because handlers are unhooked only when disposing is true.
		/// </summary>
		~ ServiceProviderWrapper()
		{
			// Do not re-create Dispose clean-up code here.
			// Calling Dispose(false) is optimal in terms of
			// readability and maintainability.
			Dispose(false);
		}

		/// <summary>
		/// Factory for connections accepted inside the assembly; it yields a server-side wrapper.
		/// </summary>
		internal static ServiceProviderWrapper Create(TcpIpSocket socket, ConnectionListener listener)
		{
			return new ServiceProviderWrapper(socket, listener);
		}

		private void InitServiceProvider()
		{
			InitServiceProvider(false);
		}

		private void InitServiceProvider(bool beginrecv)
		{
			// Without a provider there is nothing to hook or start.
			if (mProvider == null) return;

			// Default local name; Connect later replaces it with SystemInformation.ComputerName.
			mLocalHost = Dns.GetHostName();
			// Removing before adding leaves exactly one subscription even if this method runs
			// twice; removing a handler that is not subscribed has no effect.
			mProvider.DataReceived -= new DataReceivedHandler(mProvider_DataReceived);
			mProvider.Disconnected -= new EventHandler(mProvider_Disconnected);
			mProvider.AssociationRequested -= new EventHandler<AssociationRequestedEventArgs>(mProvider_AssociationRequested);
			mProvider.DataReceived += new DataReceivedHandler(mProvider_DataReceived);
			mProvider.Disconnected += new EventHandler(mProvider_Disconnected);
			mProvider.AssociationRequested += new EventHandler<AssociationRequestedEventArgs>(mProvider_AssociationRequested);
			// Drops any requests left from an earlier session before new data can arrive.
			mMessageQueue.Clear();

			// The thread is created once per instance, since the helper only acts while
			// mServerRequests is null.
			CreateThreadProcessServerRequestsIf();

			if (beginrecv) 
				mProvider.BeginReceive();
		}

		/// <summary>
		/// Every association request is passed on as accepted; no decision is made here.
		/// </summary>
		private void mProvider_AssociationRequested(object sender, AssociationRequestedEventArgs e)
		{
            RaiseOnAssociationAccepted();
		}

		private void mProvider_Disconnected(object sender, EventArgs e)
		{
			// Signals the server-request thread to stop at its next wait; requests still queued
			// are not fired.
			StopThreadServerRequestsIf();
			// an upload cut off by the disconnect gets no last chunk: release its file
			foreach (FileStream stream in outStreamList.Values)
				stream.Close();
			outStreamList.Clear();
			// Raised with code 0 and an empty reason whatever caused the disconnect.
			RaiseOnDisconnected(0, string.Empty);
		}

	    /// <summary>
	    /// Runs on the provider's receive thread. Data that is not a CommandBase is ignored, and
	    /// any exception is logged and swallowed so it never propagates into the provider's receive
	    /// path.
	    /// </summary>
	    private void mProvider_DataReceived(object sender, DataReceivedEventArgs e)
		{
			try
			{
				CommandBase command = e.Data as CommandBase;
				if (command == null)
					return;

				// Tested before the general CommandRequest branch so a server-to-client request is
				// never queued for polling.
				if (command is ServerToClientRequest)
                {
                    ServerToClientRequestDelegate serverToClientRequestDelegate = new ServerToClientRequestDelegate(HandleServerToClientRequest);
			        // Run through an async delegate so the receive thread returns at once and is
			        // not held while the answer is sent.
			        serverToClientRequestDelegate.BeginInvoke((CommandRequest)command, null, null);
					return;
                }

				if (command is CommandRequest)
                {
					HandleCommandRequest((CommandRequest)command);
					return;
                }
				if (command is CommandResult)
                {
					HandleCommandResult((CommandResult)command);
					return;
                }
				if (command is CommandEvent)
                {
					HandleCommandEvent((CommandEvent)command);
					return;
                }
			}
			catch (Exception ex)
			{
				Verboser.WriteLineError(ex);
				Trace.WriteLine($@"
MEDorg - C mProvider_DataReceived - EXCEPTION {ex.Message}");
			}
		}

		protected void OnNonQueuedCommandReceived(CommandRequest request)
		{
			if (NonQueuedCommandReceived != null)
				NonQueuedCommandReceived(this, new NonQueuedCommandReceivedEventArgs(request));
		}

		/// <summary>
		/// The result goes back to the server before any handler runs, so the server's wait does
		/// not depend on the client handler; the event itself is queued through another async
		/// delegate.
		/// </summary>
		private void HandleServerToClientRequest(CommandRequest request)
		{
			ServerToClientRequest serverToClientRequest = (ServerToClientRequest)request;
			ServerToClientResult result = (ServerToClientResult)request.CreateResult();
			ServerToClientEventArgs args = new ServerToClientEventArgs();

			args.Action = serverToClientRequest.Action;
            args.Zeilen = serverToClientRequest.Zeilen;
            args.Data = serverToClientRequest.Data;
            args.Serverkennung = serverToClientRequest.ServerKennung;
			mProvider.SendCommand(result);

            RaiseOnServerRequestEventDelegate raiseOnServerRequestEventDelegate = new RaiseOnServerRequestEventDelegate(RaiseOnServerRequestEvent);
            raiseOnServerRequestEventDelegate.BeginInvoke(args, null, null);
        }

		private void HandleCommandRequest(CommandRequest request)
		{
			// DontQueue requests skip the poll queue and go straight to NonQueuedCommandReceived.
			if (request.DontQueue)
			{
				Trace.WriteLine($"MEDorg - C mProvider_DataReceived, request.DontQueue = TRUE");
				OnNonQueuedCommandReceived(request);
			}
			else
			{
				// Only traced: ServerToClientRequest is routed away in mProvider_DataReceived
				// before reaching here.
				if (request is ServerToClientRequest)
				{
					Trace.WriteLine($"*********************************");
					Trace.WriteLine($"MEDorg - C - Darf nicht ankommen");
					Trace.WriteLine($"*********************************");
				}

				//Asynchronous Messages
				lock (mMessageQueue)
				{
					// Every non-DontQueue request is queued, but only a StringCommandRequest sets
					// mMessageReceived; other kinds wait in the queue until a later signal or a
					// timeout lets GetCommand look again.
					mMessageQueue.Enqueue(request);
				}
				if (request is StringCommandRequest)
                {
					Trace.WriteLine($"MEDorg - C mProvider_DataReceived: StringCommandRequest - Data = {((StringCommandRequest)request).Data}");
					mMessageReceived.Set();
					// Raised after the request is queued and the event set, so an OnReceive
					// handler that calls GibDaten finds the text.
					RaiseOnReceive(((StringCommandRequest)request).Data);
                }
                else
                {
                    if (request == null)
                    {
                        Trace.WriteLine($"*********************************");
                        Trace.WriteLine($"MEDorg - C - Ist request is null");
                        Trace.WriteLine($"*********************************");
                    }
                    else
                    {
                        Trace.WriteLine($"*********************************");
                        Trace.WriteLine($"MEDorg - C - Ist nicht StringCommandRequest" + request.ToString(true));
                        Trace.WriteLine($"*********************************");
                    }
                }
			}

			if (request is RemoteFileReadAsyncRequest)
			{
				Trace.WriteLine($"MEDorg - C mProvider_DataReceived, RemoteFileReadAsyncRequest");
			}
			else if (request is RemoteFileWriteAsyncRequest)
			{
				Trace.WriteLine($"MEDorg - C mProvider_DataReceived, RemoteFileWriteAsyncRequest");
			}

		}
		/// <summary>
		/// A RemoteFileReadAsyncResult arrives after all chunks of a download, because
		/// DoReadFileAsync sends it last in its finally block. It reports Verifying, then compares
		/// the sender's SHA-1 hash with the file written by HandleCommandEvent; any failure ends in
		/// one error event carrying errorMsg.
		/// </summary>
		private void HandleCommandResult(CommandResult result)
		{
			if (result is RemoteFileReadAsyncResult)
			{
				RemoteFileReadAsyncResult rmfreadresult = ((RemoteFileReadAsyncResult)result);
				Trace.WriteLine($"MEDorg - C mProvider_DataReceived, RemoteFileReadAsyncResult, Datei {rmfreadresult.SourceFileName}");

				string errorMsg = "";
				if (rmfreadresult.FileReadException != null)
				{
					errorMsg = rmfreadresult.FileReadException.ToString();
				}
				else
				{
					RaiseOnFileTransferProgress(new FileTransferProgressEventArgs(rmfreadresult.SourceFileName, FileTransferProgressEventArgs.StatusConstants.Verifying));

					// An empty source name gives an empty path, which is reported as a missing
					// file name instead of being combined.
					string destPath = string.IsNullOrEmpty(rmfreadresult.SourceFileName) ? "" : Path.Combine(mClientDownloadDir, rmfreadresult.SourceFileName);
					if (string.IsNullOrEmpty(destPath))
						errorMsg = $"HandleCommandResult, case RemoteFileReadAsyncResult, es wurde kein Filename angegeben";
					else if (!File.Exists(destPath))
						errorMsg = $"HandleCommandResult, case RemoteFileReadAsyncResult, die Datei {destPath} existiert nicht.";
					else
					{
						if (CheckHashCode(rmfreadresult.SourceHash, destPath))
						{
							FileTransferProgressEventArgs args = new FileTransferProgressEventArgs(rmfreadresult.SourceFileName, FileTransferProgressEventArgs.StatusConstants.Success);
							args.SourceFileName = rmfreadresult.SourceFileName;
							args.SourceFilePath = Path.Combine(mClientDownloadDir, rmfreadresult.SourceFileName);
							RaiseOnFileTransferProgress(args);
							Trace.WriteLine($"MEDorg - C mProvider_DataReceived, Download: Hash-Überprüfung erfolgreich");
						}
						else
						{
							errorMsg = "die Hash-Codes stimmen nicht überein";
						}
					}
				}

				// An empty errorMsg means success; every failing branch set a non-empty message.
				if (errorMsg != "")
				{
					Verboser.WriteLineError(errorMsg);
					Trace.WriteLine($"MEDorg - C mProvider_DataReceived, Download fehlgeschlagen: {errorMsg}.");
					RaiseOnFileTransferProgress(new FileTransferProgressEventArgs(errorMsg));
				}
			}
			else if (result is RemoteFileWriteAsyncResult)
			{
				// Upload results are only logged here; DoUploadFile handles the result returned by
				// its own synchronous SendCommand.
				Trace.WriteLine($"MEDorg - C mProvider_DataReceived, RemoteFileWriteAsyncResult");
				RemoteFileWriteAsyncResult rmfwriteresult = ((RemoteFileWriteAsyncResult)result);
				if ((rmfwriteresult.FileWriteException != null))
				{
					Verboser.WriteLineError(rmfwriteresult.Exception);
					Trace.WriteLine($"MEDorg - C mProvider_DataReceived, Upload fehlgeschlagen ({rmfwriteresult.FileWriteException.Message})");
				}
			}
		}

		/// <summary>
		/// Handles one chunk of a download. Chunks are written only when DoDownloadFile has set
		/// mClientDownloadDir and the chunk carries no read error; an error chunk is skipped and
		/// the failure is reported by the final result.
		/// </summary>
		private void HandleCommandEvent(CommandEvent cmdEvent)
		{
			if (cmdEvent is RemoteFileReadAsyncEvent)
			{
				RemoteFileReadAsyncEvent rmfEvent = (RemoteFileReadAsyncEvent)cmdEvent;
				Trace.WriteLine($"MEDorg - C HandleCommandEvent, RemoteFileReadAsyncEvent, dir = {mClientDownloadDir}, file = {rmfEvent.SourceFileName}");
				if (!string.IsNullOrEmpty(mClientDownloadDir) && (rmfEvent.ReadException == null))
				{
					if (!Directory.Exists(mClientDownloadDir))
					{
						Directory.CreateDirectory(mClientDownloadDir);
					}

					string destPath = Path.Combine(mClientDownloadDir, rmfEvent.SourceFileName);
					// The first chunk removes any earlier copy so the Append below starts a fresh
					// file; for an empty source that first chunk has no bytes and just creates an
					// empty file.
					if (rmfEvent.IsFirst)
					{
						if (File.Exists(destPath))
						{
							File.Delete(destPath);
						}
                    }

					using (FileStream dstStream = File.Open(destPath, FileMode.Append))
					{
						dstStream.Write(rmfEvent.Chunk, 0, rmfEvent.Chunk.Length);
						// TargetPosition is the offset where this chunk starts, so a 1000-byte
						// file sent in 400-byte chunks reports 0, 40 and 80 percent; completion is
						// signalled by the Success event from HandleCommandResult.
						var progress = (float)(100 * rmfEvent.TargetPosition) / (float)rmfEvent.Total;

						Trace.WriteLine($@"MEDorg - C HandleCommandEvent - Progress: {progress.ToString()} %, sourceFile = {(rmfEvent == null ? "[rmfEvent is Empty]" : rmfEvent.SourceFileName)}");

						RaiseOnFileTransferProgress(new FileTransferProgressEventArgs(progress, rmfEvent.SourceFileName, FileTransferProgressEventArgs.StatusConstants.Downloading));
						Trace.WriteLine($@"MEDorg - C HandleCommandEvent - Nach RaiseOnFileTransferProgress");
					}
				}
			}
		}

		private void RaiseOnReceive(string data)
        {
			if (OnReceive != null)
				OnReceive(this, data);
		}

		/// <summary>
		/// Exceptions thrown by OnDisconnected handlers are swallowed so the disconnect handling
		/// always finishes.
		/// </summary>
		private void RaiseOnDisconnected(int n, string message)
		{
			try
			{
				if (object.Equals(OnDisconnected, null))
					return;
				OnDisconnected(this, n, message);
			}
			catch { }
		}

		private void RaiseOnAssociationAccepted()
		{
			if (OnAssociationAccepted != null)
				OnAssociationAccepted(this);
		}

		private void RaiseOnFileTransferProgress(FileTransferProgressEventArgs args)
        {
			if (OnFileTransferProgress != null)
				OnFileTransferProgress(this, args);
        }

        #region Service-Einschränkung
        //Service-Einschränkung
        [System.Runtime.InteropServices.ComVisible(true)]
		public short BlockServerRequests
		{
			// A value of 1 blocks: new server requests are still queued but the thread is not
			// woken. Any other value unblocks and sets the event, so the thread drains everything
			// that piled up. A drain already under way runs until the queue is empty.
			set
			{
				try
				{
					//Server: Wird nur eine Möglichkeit benötigt, 
					//Client: Können die Hintergrunddienste unterbunden werden.
					if (value == 1)
					{
						mProcessServerRequests.Reset();
						mBlockServerRequests = true;
					}
					else
					{
						mProcessServerRequests.Set();
						mBlockServerRequests = false;
					}
				}
				catch ( Exception e) {
					TraceAndLogException(e, "BlockServerRequests");
				}
			}
		}

		private delegate void RaiseOnServerRequestEventDelegate(ServerToClientEventArgs args);

		/// <summary>
		/// Runs on a thread-pool thread. The request is queued even while blocked; only the wake-up
		/// depends on mBlockServerRequests.
		/// </summary>
		private void RaiseOnServerRequestEvent(ServerToClientEventArgs args)
		{
			try
			{
				if (args != null)
					Trace.WriteLine($"SPW ServiceProviderWrapper: OnServerRequest Enqueue {args.Action}");
				else
					Trace.WriteLine($"SPW ServiceProviderWrapper: OnServerRequest Enqueue args = null!");
				lock (mServerRequests)
				{
					mServerRequests.Enqueue(args);
				}
				if (!mBlockServerRequests)
					mProcessServerRequests.Set();
			}
			catch ( Exception e) {
				TraceAndLogException(e, "RaiseOnServerRequestEvent");
			}
		}

		private delegate void ServerToClientRequestDelegate(CommandRequest request);

        #region server requests

        /// <summary>
        /// Creates the queue, both events and one background thread that dies with the process. The
        /// process event starts signalled, so the first wait returns at once, finds an empty queue
        /// and waits again.
        /// </summary>
        private void CreateThreadProcessServerRequestsIf()
        {
            try
            {
                if (mServerRequests == null)
                {
                    mServerRequests = new Queue<ServerToClientEventArgs>();
                    mStopServerRequestThread = new AutoResetEvent(false);
                    mProcessServerRequests = new AutoResetEvent(true);
                    var measureThread = new Thread(new ThreadStart(ProcessServerRequests))
                    {
                        IsBackground = true
                    };
                    measureThread.Start();
                }
            }
            catch ( Exception e) {
                TraceAndLogException(e, "CreateThreadProcessServerRequestsIf");
            }
        }

        private void StopThreadServerRequestsIf()
        {
            try
            {
                if (mStopServerRequestThread != null)
                {
                    mStopServerRequestThread.Set();
                }
            }
            catch ( Exception e) {
                TraceAndLogException(e, "StopThreadServerRequestsIf");
            }
        }

        /// <summary>
        /// WaitAny returns the lowest index among signalled handles, so a stop (index 0) wins over
        /// a pending wake (index 1) and ends the loop. Because the event auto-resets, several Sets
        /// before the thread wakes count as one; the inner loop drains the whole queue to cover
        /// them.
        /// </summary>
        private void ProcessServerRequests()
        {
            try
            {
                while (WaitHandle.WaitAny(new WaitHandle[] { mStopServerRequestThread, mProcessServerRequests }) == 1)
                {
                    while (true)
                    {
                        ServerToClientEventArgs next;
                        // The lock covers only the dequeue, so handlers run outside it and the
                        // receive side can enqueue meanwhile.
                        lock (mServerRequests)
                        {
                            if (mServerRequests.Count == 0)
                                break;
                            next = mServerRequests.Dequeue();
                        }
                        FireServerRequestIf(next);
                    }
                }
            }
            catch ( Exception e) {
                TraceAndLogException(e, "ProcessServerRequests");
            }
        }

        /// <summary>
        /// Handler exceptions are caught here, so one failing handler neither ends the thread nor
        /// stops later requests.
        /// </summary>
        private void FireServerRequestIf(ServerToClientEventArgs args)
        {
            //Always frame calls to an external event inside lock region!
            try
            {
                if (OnServerRequest != null)
                {
                    Trace.WriteLine("SPW FireServerRequestIf");
                    lock (mEventSync)
                    {
                        OnServerRequest(this, args);
                    }
                }
            }
            catch ( Exception e) {
                TraceAndLogException(e, "FireServerRequestIf");
            }
        }
        #endregion //Server Requests

        //Debug stuff like tracing, logging
        private static void TraceAndLogException(Exception exc, string callingProc)
        {
            // A null exception is logged with the text NULL.
            string exMessage = "NULL";
            if (exc != null) exMessage = exc.Message;

            string traceMsg = string.Format("SPW Exception in {0}: {1}", callingProc, exMessage);
            System.Diagnostics.Trace.WriteLine(traceMsg);
            Verboser.WriteLineError(traceMsg);
            Verboser.WriteLineError(exc);
        }

#endregion
#region Destructors and Disposing

		//
		// Summary:
		//     Releases the managed and unmanaged resources used by the Component
		private void Dispose(bool disposing)
		{
			if (disposing && mProvider != null)
			{
				//Make sure the unhandled events are unregistered
				mProvider.DataReceived -= new DataReceivedHandler(mProvider_DataReceived);
				mProvider.Disconnected -= new EventHandler(mProvider_Disconnected);
				mProvider.AssociationRequested -= new EventHandler<AssociationRequestedEventArgs>(mProvider_AssociationRequested);
			}

		}

		//
		// Summary:
		//     Releases all resources used by the Component.
		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}
#endregion

		/// <summary>
		/// SHA-1 of the whole file read through a 1 MiB buffer; other readers may keep the file
		/// open. A missing or locked file throws to the caller.
		/// </summary>
		public static byte[] ComputeHashCode(string path)
		{
			HashAlgorithm hashAlg = new SHA1CryptoServiceProvider();
			byte[] result = null;
			//
			using (FileStream fileStream = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.Read, 1048576))
			{
				result = hashAlg.ComputeHash(fileStream);
				fileStream.Close();
			}
			//
			return result;
		}

		/// <summary>
		/// False when either array is null, so two nulls are not equal; false on different lengths;
		/// otherwise compares byte by byte. The do-while(false) acts as a block that break can
		/// leave early.
		/// </summary>
		public static bool IsEqual(byte[] left, byte[] right)
		{
			bool result = false;
			do
			{
				if (left == null || right == null)
					break;
				//
				if (left.Length != right.Length)
					break;
				//
				result = true;
				for (int index = 0; index < left.Length; index++)
				{
					if (left[index] != right[index])
					{
						result = false;
						break;
					}
				}
			} while (false);

			return result;
		}

		/// <summary>
		/// Returns at once; the read runs on its own background thread, and the requester learns
		/// the outcome only through the events and result sent by DoReadFileAsync.
		/// </summary>
		public void ReadFileAsync(RemoteFileReadAsyncRequest request)
		{
			Thread measureThread = new Thread(new ParameterizedThreadStart(DoReadFileAsync))
			{
				IsBackground = true,
				Name = "MEDorganizer FileTransfer"
			};
			measureThread.Start(request);
		}

		private RemoteFileReadAsyncEvent CreateRemoteFileReadAsyncEvent(RemoteFileReadAsyncRequest request, long totalSize, byte[] bytestosend, int chunkSize)
		{
			return new RemoteFileReadAsyncEvent(request)
			{
				SourceFileName = Path.GetFileName(request.Path),
				Total = totalSize,
				Chunk = bytestosend,
				ChunkSize = chunkSize
			};
		}

		/// <summary>
		/// Serves a download on the side holding the file. The hash and short name travel in the
		/// final result, the bytes in a chain of events, and the result is sent in finally whether
		/// reading worked or not.
		/// </summary>
		private void DoReadFileAsync(object parameter)
		{
			RemoteFileReadAsyncRequest request = (RemoteFileReadAsyncRequest)parameter;
			Trace.WriteLine($"MEDorg - C DoReadFileAsync, Path = {request.Path}");
			RemoteFileReadAsyncResult result = new RemoteFileReadAsyncResult(request);

			FileStream fileStream = null;
			RemoteFileReadAsyncEvent rmfEvent = new RemoteFileReadAsyncEvent(request);
			try
			{
				if (File.Exists(request.Path))
				{
					result.SourceHash = ComputeHashCode(request.Path);
					result.SourceFileName = Path.GetFileName(request.Path);
					//
					fileStream = File.Open(request.Path, FileMode.Open, FileAccess.Read, FileShare.Read);
					long position = 0;
					int stepSize = request.ChunkSize;
					//
					long totalSize = fileStream.Length;
					// An empty file gets one empty first event, awaited before going on, so the
					// receiver still creates the file; the loop below then does not run.
					if (totalSize == 0)
					{
						//
						rmfEvent = CreateRemoteFileReadAsyncEvent(request, totalSize, new byte[0], 0);
						rmfEvent.IsFirst = true;

                        IAsyncResult asyncResult = mProvider.BeginSendCommand(rmfEvent, null, null);
                        asyncResult.AsyncWaitHandle.WaitOne();
					}
					position = 0;
					while (position < totalSize)
					{

						// The last chunk shrinks to the remainder: 1000 bytes with ChunkSize 400
						// are sent as 400, 400 and 200 bytes at positions 0, 400 and 800.
						if ((fileStream.Length - position) < stepSize)
						{
							stepSize = (int)(fileStream.Length - position);
						}
						byte[] bytestosend = new byte[stepSize];
						fileStream.Read(bytestosend, 0, stepSize);

						//
						rmfEvent = CreateRemoteFileReadAsyncEvent(request, totalSize, bytestosend, stepSize);
						if (position == 0)
						{
							rmfEvent.IsFirst = true;
						}
                        rmfEvent.TargetPosition = position;
                        SendCommand(rmfEvent);

						position += stepSize;
					}
				}
				else
				{
					throw new Exception(string.Format("DoReadFileAsync - The file {0} doesn't exist.", request.Path));
				}
			}
			catch (Exception ex)
			{
				// A missing file arrives here through the exception thrown below. An empty event
				// carrying the error is sent, which the receiver skips, and the result gets the
				// same exception so the receiver reports the failure.
				rmfEvent.TargetPosition = 0;
				rmfEvent.ChunkSize = 0;
				rmfEvent.Chunk = new byte[0];
				rmfEvent.ReadException = ex;
				SendMessage(rmfEvent);
				result.FileReadException = ex;
			}
			finally
			{
				if (fileStream != null)
					fileStream.Close();

				mProvider.SendCommand(result);
			}
		}

		/// <summary>
		/// IsFirst is cleared after sending so a later reuse of the same event is not taken as a
		/// new file.
		/// </summary>
		private void SendMessage(RemoteFileReadAsyncEvent state)
		{
			mProvider.SendCommand(state);
			state.IsFirst = false;
		}

		/// <summary>
		/// Receives one upload chunk per call, keyed by request.Path. First creates or truncates
		/// the file, closing a leftover stream for the same path; later chunks go to the open
		/// stream; Last closes it and checks the SHA-1 hash. A non-first chunk for a path with no
		/// open stream is not written and no error is set.
		/// </summary>
		public RemoteFileWriteAsyncResult WriteFileAsync(RemoteFileWriteAsyncRequest request)
		{
			RemoteFileWriteAsyncResult result = new RemoteFileWriteAsyncResult(request);
			FileStream fileStream = null;
			//
			try
			{
				if (request.First)
				{
					if (outStreamList.ContainsKey(request.Path))
					{
						outStreamList[request.Path].Close();
						outStreamList.Remove(request.Path);
					}
					fileStream = File.Open(request.Path, FileMode.Create, FileAccess.Write);
					outStreamList.Add(request.Path, fileStream);
				}
				else
				{
					if (outStreamList.ContainsKey(request.Path))
						fileStream = outStreamList[request.Path];
					else
						fileStream = null;
				}
				//
				if (fileStream != null)
				{
					fileStream.Write(request.Buffer, 0, request.Buffer.Length);
					//
					if (request.Last)
					{
						fileStream.Close();
						fileStream = null;
						//
						outStreamList.Remove(request.Path);
						//
						if (!CheckHashCode(request.SourceHash, request.Path))
							throw new Exception(string.Format("Der File-Transfer zum Server ist fehlgeschlagen (die Hash-Codes stimmen nicht überein), eine Kopie des ursprünglichen Backups liegt unter {0}", mBackupCopy));
						//
						mBackupCopy = "";
					}
				}
			}
			catch (Exception ex)
			{
				// The stream is closed and dropped from the list, so a retry has to start again
				// with First.
				result.FileWriteException = ex;
				//
				if (fileStream != null)
				{
					fileStream.Close();
					fileStream = null;
					//
					outStreamList.Remove(request.Path);
				}
			}
			//
			return result;
		}

		/// <summary>
		/// Any failure while hashing, such as a missing file, counts as a mismatch.
		/// </summary>
		private bool CheckHashCode(byte[] srcHash, string dstFile)
		{
			bool result = false;
			//
			try
			{
				result = IsEqual(srcHash, ComputeHashCode(dstFile));
			}
			catch
			{
				result = false;
			}
			//
			return result;
		}

		/// <summary>
		/// Sends an upload synchronously, waiting for each chunk's result before the next. The
		/// whole file is read into memory and hashed first; with 1000 bytes and chunkSize 400
		/// progress goes 40, 80, 100. A not-connected check throws after Preparing was raised. An
		/// empty file sends no request and raises Success.
		/// </summary>
		private void DoUploadFile(FileTypeConstants fileType, string localFile, string destFilename, int chunkSize)
		{
			byte[] data = System.IO.File.ReadAllBytes(localFile);
			string shortfilename = Path.GetFileName(localFile);
			RemoteFileWriteAsyncRequest request = new RemoteFileWriteAsyncRequest();
			request.FileType = fileType;
			RaiseOnFileTransferProgress(new FileTransferProgressEventArgs(shortfilename, FileTransferProgressEventArgs.StatusConstants.Preparing));
			request.SourceHash = ComputeHashCode(localFile);

			request.Filename = destFilename;
			request.Buffer = new byte[chunkSize];
			request.First = true;

            bool forceCatchException = false;
            if (!this.IsConnected)
            {
                throw new IOException("Es besteht keine Verbindung zum Server");
            }

			float progress = 0;
			for (long position = 0; position < data.Length; position += chunkSize)
			{
				// Marks the last chunk: with 800 bytes and chunkSize 400, position 400 leaves
				// exactly 400, so Last is set and the buffer keeps its size; with 1000 bytes,
				// position 800 leaves 200 and the buffer is replaced by a 200-byte one.
				if (forceCatchException || data.Length - position <= chunkSize)
				{
					if (data.Length - position < chunkSize)
					{
						chunkSize = (int)(data.Length - position);
						request.Buffer = new byte[chunkSize];
					}
					request.Last = true;
				}

				Array.Copy(data, position, request.Buffer, 0, chunkSize);
				RemoteFileWriteAsyncResult result = (RemoteFileWriteAsyncResult)mProvider.SendCommand(request);
				if (data.Length != 0)
					progress = Math.Min(100.0f, 100.0f * ((float)(position + chunkSize) / (float)data.Length));
				//
				RaiseOnFileTransferProgress(new FileTransferProgressEventArgs(progress, shortfilename, FileTransferProgressEventArgs.StatusConstants.Uploading));
				//
				if (result.FileWriteException != null)
				{
					Verboser.WriteLineError(result.FileWriteException);
					RaiseOnFileTransferProgress(new FileTransferProgressEventArgs(result.FileWriteException.Message));
					// A failed chunk stops the upload; no further chunks are sent.
					throw result.FileWriteException;
				}
				// Only the first request carries First, which tells the receiver to create the
				// file.
				request.First = false;
			}
			//
			RaiseOnFileTransferProgress(new FileTransferProgressEventArgs(shortfilename, FileTransferProgressEventArgs.StatusConstants.Success));
		}

		/// <summary>
		/// Starts a download without waiting. The folder part of clientSetupFile is appended to
		/// localDownloadDir, so a name x\y.exe under folder D gives D\x as target; the chunks and
		/// final result arrive through HandleCommandEvent and HandleCommandResult.
		/// </summary>
		private void DoDownloadFile(FileTypeConstants fileType, string clientSetupFile, string localDownloadDir, string dateiName, int chunkSize)
		{
			Trace.WriteLine($"MEDorg - C DoDownloadFile type = {fileType.ToString()}, clientSetupFile = {clientSetupFile}");
			string subDir = "";
			string fileName = "";
			if (!string.IsNullOrEmpty(clientSetupFile))
			{
				subDir = Path.GetDirectoryName(clientSetupFile);
				fileName = Path.GetFileName(clientSetupFile);
				Trace.WriteLine($"MEDorg - C DoDownloadFile subDir = {subDir}, fileName = {fileName}");
			}
			mClientDownloadDir = Path.Combine(localDownloadDir, subDir);
			Trace.WriteLine($"MEDorg - C DoDownloadFile, mClientDownloadDir = {mClientDownloadDir}");
			RaiseOnFileTransferProgress(new FileTransferProgressEventArgs(fileName, FileTransferProgressEventArgs.StatusConstants.Preparing));
			RemoteFileReadAsyncRequest request = new RemoteFileReadAsyncRequest();
			request.FileType = fileType;
			request.ClientSetupFileName = clientSetupFile;
			request.ChunkSize = chunkSize;
			request.DateiName = dateiName;
			BeginSendCommand(request);
		}

		
        /// <summary>
        /// Runs under mSyncRoot. It checks the name, parses the IP (serverName is not resolved),
        /// connects with a timeout value of 10000, then sends an association request and waits for
        /// its answer, which must be ACCEPTED. Every failure is logged and swallowed, so the caller
        /// learns the outcome from IsConnected or OnAssociationAccepted.
        /// </summary>
        public void Connect(string serverName, string serverIP, int port)
		{
			Trace.WriteLine($"MEDorg - C: ServiceProviderWrapper.Connect, ServerName = {serverName}, IP = {serverIP}, Port = {port}");
			try
			{
				lock (mSyncRoot)
				{
					if (mProvider == null)
					{
						throw new Exception("Socket has not been initialized yet");
					}

					Trace.WriteLine($"MEDorg - C: 1");
					mServerName = serverName;
					if (string.IsNullOrEmpty(serverName))
					{
						throw new Exception("Empty server name");
					}

					Trace.WriteLine($"MEDorg - C: 2");
					IPAddress serverAddress;
					// A failed parse leaves serverAddress null, which is rejected below.
					IPAddress.TryParse(serverIP, out serverAddress);
					mLocalHost = SystemInformation.ComputerName;
					if (serverAddress == null)
					{
						throw new Exception($"Invalid IP-Address for server {serverName}");
					}

					Trace.WriteLine($"MEDorg - C: 3");
					mServerIP = serverAddress;
					if (!mProvider.Connect(serverAddress, port, 10000))
					{
						throw new Exception($"Connection to {serverAddress.ToString()}:{port} failed");
					}
					//
					bool associateAccepted = false;
					// Stays -1 when no result came back, which is the code quoted in the failure
					// message.
					int resCode = -1;
					try
					{
						Trace.WriteLine($"MEDorg - C: ServiceProviderWrapper.Connect, vor Registrierung von mProvider.AssociationRejected");
						//
						mProvider.AssociationRejected += new EventHandler<AssociationRejectedEventArgs>(mProvider_AssociationRejected);
						Trace.WriteLine($"MEDorg - C: ServiceProviderWrapper.Connect, vor mProvider.AAssociateRequest()");
						SPAsyncResult asyncRes = mProvider.AAssociateRequest();
						if (asyncRes != null)
						{
							Trace.WriteLine($"MEDorg - C: ServiceProviderWrapper.Connect, vor WaitOne");
							if (asyncRes.AsyncWaitHandle != null)
							{
								Common.Utility.WaitOne(asyncRes.AsyncWaitHandle, "AAssociateRequest");
							}
							else
							{
								Trace.WriteLine($"MEDorg - C: ServiceProviderWrapper.Connect, asyncRes.AsyncWaitHandle ist NULL");
							}

							if (asyncRes.Result != null)
							{
								resCode = (int)asyncRes.Result.ResultCode;
								Trace.WriteLine($"MEDorg - C: ServiceProviderWrapper.Connect, resCode = {resCode.ToString()}");
								associateAccepted = asyncRes.Result.ResultCode == AConfirmation.ResultCodeConstants.ACCEPTED;
								Trace.WriteLine($"MEDorg - C: ServiceProviderWrapper.Connect, associateAccepted = {associateAccepted.ToString()}");
							}
							else
							{
								Trace.WriteLine($"MEDorg - C: ServiceProviderWrapper.Connect, asyncRes.Result ist NULL");
							}

                        }
						else
						{
							Trace.WriteLine($"MEDorg - C: ServiceProviderWrapper.Connect - asyncRes ist NULL, ServiceProviderWrapper::Connect => No connection");
							Verboser.WriteLineInfo("NET", "ServiceProviderWrapper::Connect => No connection");
						}
					}
					catch (Exception ex)
					{
						Trace.WriteLine($"MEDorg - C: ServiceProviderWrapper.Connect, EXCEPTION: {ex.Message}");
						Verboser.WriteLineError(ex);
						throw;
					}
					finally
					{
						if (mProvider != null)
						{
							mProvider.AssociationRejected -= new EventHandler<AssociationRejectedEventArgs>(mProvider_AssociationRejected);
						}
					}

					if (!associateAccepted)
					{
						throw new Exception(string.Format("AAssocationRequest not succeeded with Code #{0}", resCode));
					}

					// OnAssociationAccepted is raised only after the peer answered ACCEPTED.
					RaiseOnAssociationAccepted();
					mLocalIP = mProvider.LocalEndPoint.Address;
				}

			}
			catch (Exception ex)
			{
				string errorMsg = ex.Message;
				Verboser.WriteLineError(ex);
			}
		}

		/// <summary>
		/// Succeeds when the given IP belongs to this machine. It first resolves the address to a
		/// host entry and looks for it in the entry's address list; if that fails, it searches the
		/// addresses of IP-enabled adapters through WMI, compared case-insensitively as text. A
		/// found address is also stored as mLocalIP.
		/// </summary>
		public bool CheckServerIP(string ipFromIniFile, out IPAddress address)
		{
			address = null;
			IPAddress pAddress;
			//
			if (IPAddress.TryParse(ipFromIniFile, out pAddress))
			{
				try
				{
					IPHostEntry ihe = Dns.GetHostEntry(pAddress);
					//
					foreach (IPAddress addr in ihe.AddressList)
					{
						if (pAddress.Equals(addr))
						{
							address = addr;
							break;
						}
					}
				}
				catch (Exception ex)
				{
					Verboser.WriteLineError(ex);
				}
				//
				if (address == null)
				{
					try
					{
						ManagementObjectSearcher query = new ManagementObjectSearcher("SELECT * FROM Win32_NetworkAdapterConfiguration WHERE IPEnabled = 'TRUE'");
						foreach (ManagementBaseObject oReturn in query.Get())
						{
							string[] ipAddresses = (string[])((ManagementObject)oReturn)["IPAddress"];
							foreach (string aIP in ipAddresses)
							{
								if (string.Compare(pAddress.ToString(), aIP, true) == 0)
								{
									address = IPAddress.Parse(aIP);
									break;
								}
							}
						}
					}
					catch (Exception ex)
					{
						Verboser.WriteLineError(ex);
					}
				}
			}
			//
			if (address != null)
				mLocalIP = address;
			//
			return address != null;
		}

		private void mProvider_AssociationRejected(object sender, AssociationRejectedEventArgs e)
		{
		}
		/// <summary>
		/// Asks the provider to disconnect and then blocks on its Disconnecting handle; exceptions
		/// are only logged.
		/// </summary>
		public void Disconnect()
		{
			try
			{
				if (mProvider != null)
				{
					mProvider.Disconnect();
				}
				mProvider.Disconnecting.WaitOne();
			}
			catch (Exception ex)
			{
				Verboser.WriteLineError(ex);
			}
		}

		/// <summary>
		/// Sends text and waits for the answer. It never throws: failures come back as text
		/// starting with Fehler:, including when there is no provider.
		/// </summary>
		public string Send(string data)
		{
			string answer = "";
			if (mProvider == null)
			{
				return answer = "Fehler:Service nicht erreichbar";
			}

			try
			{
				Stopwatch stopWatch = new Stopwatch();
				Trace.WriteLine($@"
MEDorg - C  Send VOR SendCommand: {data}  {DateTime.Now.ToLongTimeString()}");
				stopWatch.Start();
				StringCommandRequest request = new StringCommandRequest(data);
				answer = ((StringCommandResult)mProvider.SendCommand(request)).Answer;
				stopWatch.Stop();
				Trace.WriteLine($@"
MEDorg - C  Send NACH SendCommand {DateTime.Now.ToLongTimeString()} {stopWatch.Elapsed.ToString()}");
			}
			catch (Exception ex)
			{
				answer = string.Format("Fehler:{0}", ex.Message);
				Verboser.WriteLineError(ex);
				Trace.WriteLine($@"
MEDorg - C  Send EXCEPTION {ex.Message}");
			}

			return answer;
		}
		/// <summary>
		/// Sends without waiting for an answer.
		/// </summary>
		public void BeginSendCommand(ICommand command)
		{
			mProvider.BeginSendCommand(command);
		}
		public CommandResult SendCommand(CommandRequest request)
		{
			return (CommandResult)SendCommand((ICommand)request);
		}
		public ICommand SendCommand(ICommand command)
		{
			return mProvider.SendCommand(command);
		}

		/// <summary>
		/// Returns the next queued request's text only when it is a StringCommandRequest; a request
		/// of any other kind is still removed from the queue, and datenvorhanden is false, as it is
		/// on timeout.
		/// </summary>
		public string GibDaten(ref string fehler, ref bool datenvorhanden, int timeout, bool NoMessage)
		{
			string strErg = "";
			fehler = "";

			// the next text the server sent (StringCommandRequest), waiting at most timeout ms
			StringCommandRequest request = GetCommand(timeout) as StringCommandRequest;
			datenvorhanden = request != null;
			if (datenvorhanden)
				strErg = request.Data;

			return strErg;
		}


		/// <summary>
		/// Loops: take a queued request if there is one; otherwise wait on mMessageReceived up to
		/// timeout ms and look once more after a timeout. A wake that finds the queue empty starts
		/// a new full wait. A negative timeout is treated as 0, giving one check, a zero wait and a
		/// final check.
		/// </summary>
		public CommandRequest GetCommand(int timeout)
		{
			CommandRequest request = null;

			if (timeout < 0)
			{
				timeout = 0;
			}

			lock (mSyncRoot)
			{
				try
				{
					bool timedout = false;

					while (true)
					{
						request = null;
						lock (mMessageQueue)
						{
							if (mMessageQueue.Count > 0)
							{
								request = mMessageQueue.Dequeue();
								break;
							}
						}
						//
						if (timedout)
						{
							break;
						}
						//
						if (!mMessageReceived.WaitOne(timeout, false))
						{
							timedout = true;
						}
					}
				}
				catch (Exception ex)
				{
					Verboser.WriteLineError(ex);
					Trace.WriteLine($@"
MEDorg - C  GetString, EXCEPTION {ex.Message}");
				}
			}

			return request;
		}


		public bool IsConnected
		{
			get
			{
				if (mProvider == null)
					return false;
				return mProvider.IsConnected;
			}
		}

		public string RemoteEndPoint
		{
			get
			{
				if (mProvider == null || mProvider.RemoteEndPoint == null)
				{
					return string.Empty;
				}
				return string.Format("{0}:{1}", mProvider.RemoteEndPoint.Address.ToString(), mProvider.RemoteEndPoint.Port);
			}
		}


		public bool DataAvailable
		{
			get
			{
				// Read without the queue lock and counts queued requests of every kind, not just
				// text.
				return mMessageQueue.Count > 0;
			}
		}

		public string ServerName
		{
			get
			{
				return mServerName;
			}
		}

		public string ServerIP
		{
			get
			{
				return mServerIP.ToString();
			}
		}
		public string LocalHost
		{
			get
			{
				return mLocalHost;
			}
		}

		public string LocalIP
		{
			get
			{
				return mLocalIP.ToString();
			}
		}

		/// <summary>
		/// Blocks until every chunk has been answered or one fails.
		/// </summary>
		public void UploadFile(FileTypeConstants fileType, string localPath, string destFilename, int chunkSize)
		{
			DoUploadFile(fileType, localPath, destFilename, chunkSize);
		}


        /// <summary>
        /// Returns once the request is sent; the file arrives later through the handlers.
        /// </summary>
        public void DownloadFile(FileTypeConstants fileType, string clientSetupFile, string localDownloadDir, string dateiName, int chunkSize)
        {
            DoDownloadFile(fileType, clientSetupFile, localDownloadDir, dateiName, chunkSize);
        }


        public bool IsServerSide
		{
			get { return mIsServer; }
		}
	}
}
