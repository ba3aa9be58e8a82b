using System;
using System.IO;
using System.Net;
using System.Threading;

using de.syriRia.Common;
using de.syriRia.Diagnostics;

namespace de.syriRia.Net
{
	/// <summary>
	/// Dienstgeber der Verbindungsschicht: eine TCP-Verbindung mit den Diensten A-ASSOCIATE, P-DATA,
	/// A-RELEASE und A-ABORT und dem Zustand der Assoziation (MachineStateConstants).
	/// Wie die PDUs aussehen, geschrieben und gelesen werden, legt die abgeleitete Klasse fest
	/// (Get*PDU, SendPDU, OnReceivedBytes); sie meldet jede gelesene PDU über PDUReceive zurück.
	/// </summary>
	public abstract class ServiceProviderBase
	{
		private const int ReceiveBufferSize = 65536;

		private readonly object mSync = new object();
		private TcpIpSocket mSocket;
		private readonly bool mIsServerSide;
		private MachineStateConstants mState = MachineStateConstants.Sta1;
		private bool mSocketClosed = true;
		private bool mDisconnected = true;
		private SPAsyncResult mAssociateResult;
		private ManualResetEvent mReleased = new ManualResetEvent(false);
		private ManualResetEvent mDisconnecting = new ManualResetEvent(true);

		protected bool mIsAborted;
		protected Session mSession;

		/// <summary>
		/// Wird ausgelöst, sobald die Verbindung getrennt ist.
		/// </summary>
		public event EventHandler Disconnected;

		#region ctors

		protected ServiceProviderBase()
		{
		}

		/// <summary>
		/// Serverseite: die Verbindung wurde von einem Listener angenommen; die Gegenseite fordert die Assoziation an.
		/// </summary>
		protected ServiceProviderBase(TcpIpSocket socket)
		{
			mIsServerSide = true;
			Attach(socket, MachineStateConstants.Sta2);
		}

		#endregion ctors

		#region properties

		protected virtual TcpIpSocket Socket
		{
			get { return mSocket; }
			set { mSocket = value; }
		}

		public bool IsConnected
		{
			get { return Socket != null && !mSocketClosed && !mDisconnected; }
		}

		public bool IsAborted
		{
			get { return mIsAborted; }
		}

		public bool IsServerSide
		{
			get { return mIsServerSide; }
		}

		public MachineStateConstants State
		{
			get { return mState; }
		}

		/// <summary>
		/// Gesetzt, solange keine Verbindung besteht bzw. sobald sie getrennt wird.
		/// </summary>
		public WaitHandle Disconnecting
		{
			get { return mDisconnecting; }
		}

		public IPEndPoint LocalEndPoint
		{
			get { return Socket != null ? Socket.LocalEndPoint : null; }
		}

		public IPEndPoint RemoteEndPoint
		{
			get { return Socket != null ? Socket.RemoteEndPoint : null; }
		}

		#endregion properties

		#region PDU factory and indications (derived class)

		protected abstract object GetAAssociateRequestPDU(params object[] arguments);
		protected abstract object GetAAssociateAcceptPDU(params object[] arguments);
		protected abstract object GetAAssociateRejectPDU(AAssociateRequestResult reject);
		protected abstract object GetAReleaseRequestPDU(params object[] arguments);
		protected abstract object GetAReleaseResponsePDU(params object[] arguments);
		protected abstract object GetAAbortRequestPDU(AAbortSourceConstants source, AAbortReasonConstants reason, params object[] arguments);
		protected abstract object GetPDataRequestPDU(params object[] arguments);

		protected abstract bool ReceiveAAssociateAccept(object data);
		protected abstract AAssociateRequestResult ReceiveAAssociateRequest(object data);

		protected abstract void AAssociateIndication(object data);
		protected abstract void AAssociateConfirmation(object data);
		protected abstract void AAssociateRejection(object data);
		protected abstract void PDataIndication(object data);
		protected abstract void AReleaseIndication(object data, bool releaseCollision);
		protected abstract void AReleaseConfirmation(object data);
		protected abstract void APAbortIndication(AAbortReasonConstants reason);
		protected abstract void AAbortIndication(object data);

		/// <summary>
		/// Schreibt eine PDU auf die Verbindung.
		/// </summary>
		protected abstract void SendPDU(object pdu);

		/// <summary>
		/// Übergibt empfangene Bytes; die abgeleitete Klasse liest daraus die PDUs und ruft PDUReceive.
		/// </summary>
		protected abstract void OnReceivedBytes(ref byte[] buffer, int cnt, object userdata);

		public abstract IPEndPoint GetIPEndPoint(ModeOfOperation opMode);
		public abstract Session GetSession();
		public abstract Session RegisterSessionThread(Thread thread, String name);

		#endregion

		#region connection

		/// <summary>
		/// Baut die TCP-Verbindung auf und beginnt zu empfangen. Liefert false, wenn das nicht gelingt.
		/// </summary>
		public bool Connect(IPAddress address, int port, int timeout)
		{
			TcpIpSocket socket;
			try
			{
				socket = TcpIpSocket.Connect(address, port, timeout);
			}
			catch (Exception ex)
			{
				Verboser.WriteLineError("IO", String.Format("Connect {0}:{1}: {2}", address, port, ex.Message));
				return false;
			}

			Attach(socket, MachineStateConstants.Sta4);
			BeginReceive();
			return true;
		}

		private void Attach(TcpIpSocket socket, MachineStateConstants state)
		{
			lock (mSync)
			{
				Socket = socket;
				mIsAborted = false;
				mSocketClosed = false;
				mDisconnected = false;
				mState = state;
				mReleased.Reset();
				mDisconnecting.Reset();
			}
		}

		/// <summary>
		/// Startet den Thread, der die Verbindung liest und die Bytes an OnReceivedBytes gibt.
		/// </summary>
		public virtual void BeginReceive()
		{
			TcpIpSocket socket = Socket;
			if (socket != null)
			{
				Thread thread = new Thread(Receive);
				thread.IsBackground = true;
				thread.Name = "ServiceProvider " + RemoteEndPoint;
				thread.Start(socket);
			}
		}

		private void Receive(object state)
		{
			TcpIpSocket socket = (TcpIpSocket)state;
			byte[] buffer = new byte[ReceiveBufferSize];

			try
			{
				int cnt;
				while ((cnt = socket.Receive(buffer)) > 0)
				{
					OnReceivedBytes(ref buffer, cnt, socket);
				}
			}
			catch (Exception ex)
			{
				if (!mDisconnected)
				{
					Verboser.WriteLineInfo("IO", "Receive: " + ex.Message);
				}
			}

			if (socket != Socket)
			{
				return;
			}

			bool unexpected;
			lock (mSync)
			{
				if (mSocketClosed)
				{
					return;
				}
				// Die Verbindung endet ohne Release oder Abort: Abbruch durch den Dienstgeber (A-P-ABORT).
				unexpected = !mDisconnected && (mState == MachineStateConstants.Sta5 || mState == MachineStateConstants.Sta6 || mState == MachineStateConstants.Sta7);
				if (unexpected)
				{
					mIsAborted = true;
				}
			}

			if (unexpected)
			{
				CompleteAssociate(AConfirmation.ResultCodeConstants.ABORTED);
				APAbortIndication(AAbortReasonConstants.ReasonNotSpecified);
			}

			OnSocketClosed();
		}

		/// <summary>
		/// Die Verbindung ist zu; danach gilt der Dienstgeber als getrennt.
		/// </summary>
		protected virtual void OnSocketClosed()
		{
			lock (mSync)
			{
				mSocketClosed = true;
				mState = MachineStateConstants.Sta1;
			}
			mDisconnecting.Set();
		}

		public void Disconnect()
		{
			Disconnect(null);
		}

		/// <summary>
		/// Schließt die Verbindung und löst Disconnected aus (einmal je Verbindung).
		/// </summary>
		public virtual void Disconnect(Exception ex)
		{
			TcpIpSocket socket;
			lock (mSync)
			{
				if (mDisconnected)
				{
					return;
				}
				mDisconnected = true;
				mState = MachineStateConstants.Sta1;
				socket = Socket;
			}

			if (ex != null)
			{
				Verboser.WriteLineError("IO", ex);
			}

			if (socket != null)
			{
				socket.Close();
			}

			mDisconnecting.Set();
			CompleteAssociate(AConfirmation.ResultCodeConstants.ABORTED);

			EventHandler handler = Disconnected;
			if (handler != null)
			{
				handler(this, EventArgs.Empty);
			}
		}

		protected void ThrowAbort(AbortReason reason)
		{
			throw new IOException(String.Format("Association aborted ({0})", reason));
		}

		protected void DeleteSession()
		{
			Session session = mSession;
			mSession = null;
			if (session != null)
			{
				Sessions.DeleteSession(session);
			}
		}

		#endregion connection

		#region services

		/// <summary>
		/// A-ASSOCIATE-Request: sendet die Verbindungsanfrage; das Ergebnis kommt mit der Antwort der Gegenseite.
		/// </summary>
		protected SPAsyncResult AAssociateRequest(params object[] arguments)
		{
			if (!IsConnected)
			{
				return null;
			}

			SPAsyncResult result = new SPAsyncResult();
			lock (mSync)
			{
				mAssociateResult = result;
				mState = MachineStateConstants.Sta5;
			}

			try
			{
				SendPDU(GetAAssociateRequestPDU(arguments));
			}
			catch (Exception ex)
			{
				Verboser.WriteLineError("IO", ex);
				CompleteAssociate(AConfirmation.ResultCodeConstants.ABORTED);
			}
			return result;
		}

		/// <summary>
		/// A-ASSOCIATE-Response (angenommen)
		/// </summary>
		protected void AAssociateAccept(params object[] arguments)
		{
			SendPDU(GetAAssociateAcceptPDU(arguments));
			mState = MachineStateConstants.Sta6;
		}

		/// <summary>
		/// P-DATA-Request
		/// </summary>
		protected void PDataRequest(params object[] arguments)
		{
			SendPDU(GetPDataRequestPDU(arguments));
		}

		/// <summary>
		/// A-RELEASE-Request: bittet die Gegenseite um das Ende der Assoziation, wartet höchstens timeout ms
		/// auf die Antwort und schließt dann die Verbindung.
		/// </summary>
		public void AReleaseRequest(int timeout)
		{
			if (!IsConnected)
			{
				return;
			}

			mReleased.Reset();
			mState = MachineStateConstants.Sta7;
			try
			{
				SendPDU(GetAReleaseRequestPDU());
				WaitHandle.WaitAny(new WaitHandle[] { mReleased, mDisconnecting }, timeout, false);
			}
			catch (Exception ex)
			{
				Verboser.WriteLineError("IO", ex);
			}
			Disconnect(null);
		}

		/// <summary>
		/// A-RELEASE-Response: die Gegenseite schließt danach die Verbindung.
		/// </summary>
		protected void AReleaseResponse(params object[] arguments)
		{
			SendPDU(GetAReleaseResponsePDU(arguments));
			mState = MachineStateConstants.Sta13;
		}

		/// <summary>
		/// A-ABORT-Request: bricht die Assoziation ab und schließt die Verbindung.
		/// </summary>
		public void AAbortRequest(AAbortSourceConstants source, AAbortReasonConstants reason, params object[] arguments)
		{
			if (!IsConnected)
			{
				return;
			}

			mIsAborted = true;
			try
			{
				SendPDU(GetAAbortRequestPDU(source, reason, arguments));
			}
			catch (Exception ex)
			{
				Verboser.WriteLineError("IO", ex);
			}
			Disconnect(null);
		}

		/// <summary>
		/// Verteilt eine empfangene PDU nach ihrem Typ an die Indikationen und führt den Zustand nach.
		/// </summary>
		protected void PDUReceive(PDUTypeConstants type, object data)
		{
			switch (type)
			{
				case PDUTypeConstants.AAssociateRQ:
					AAssociateRequestResult result = ReceiveAAssociateRequest(data);
					if (result != null && result.Accepted)
					{
						mState = MachineStateConstants.Sta3;
						AAssociateIndication(data);
					}
					else
					{
						SendPDU(GetAAssociateRejectPDU(result ?? new AAssociateRequestResult(false)));
						mState = MachineStateConstants.Sta13;
					}
					break;

				case PDUTypeConstants.AAssociateAC:
					if (ReceiveAAssociateAccept(data))
					{
						mState = MachineStateConstants.Sta6;
						AAssociateConfirmation(data);
						CompleteAssociate(AConfirmation.ResultCodeConstants.ACCEPTED);
					}
					else
					{
						AAbortRequest(AAbortSourceConstants.ServiceUser, AAbortReasonConstants.ReasonNotSpecified);
					}
					break;

				case PDUTypeConstants.AAssociateRJ:
					mState = MachineStateConstants.Sta1;
					AAssociateRejection(data);
					CompleteAssociate(AConfirmation.ResultCodeConstants.REJECTED);
					Disconnect(null);
					break;

				case PDUTypeConstants.PDataTF:
					PDataIndication(data);
					break;

				case PDUTypeConstants.AReleaseRQ:
					bool collision = mState == MachineStateConstants.Sta7;
					mState = MachineStateConstants.Sta8;
					AReleaseIndication(data, collision);
					break;

				case PDUTypeConstants.AReleaseRP:
					mState = MachineStateConstants.Sta1;
					AReleaseConfirmation(data);
					mReleased.Set();
					break;

				case PDUTypeConstants.AAbortRQ:
					mIsAborted = true;
					mState = MachineStateConstants.Sta1;
					AAbortIndication(data);
					CompleteAssociate(AConfirmation.ResultCodeConstants.ABORTED);
					Disconnect(null);
					break;

				default:
					mIsAborted = true;
					APAbortIndication(AAbortReasonConstants.UnrecognizedPDU);
					AAbortRequest(AAbortSourceConstants.ServiceProvider, AAbortReasonConstants.UnrecognizedPDU);
					break;
			}
		}

		private void CompleteAssociate(AConfirmation.ResultCodeConstants resultCode)
		{
			SPAsyncResult result;
			lock (mSync)
			{
				result = mAssociateResult;
				mAssociateResult = null;
			}
			if (result != null)
			{
				result.Complete(resultCode);
			}
		}

		#endregion services
	}
}
