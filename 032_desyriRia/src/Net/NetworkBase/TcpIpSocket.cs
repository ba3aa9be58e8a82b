using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace de.syriRia.Net
{
	/// <summary>
	/// TCP-Verbindung eines ServiceProviders. Geschrieben wird über GetWriteStream/ReleaseWriteStream,
	/// so dass immer nur ein Thread eine PDU schreibt.
	/// </summary>
	public class TcpIpSocket
	{
		private readonly Socket mSocket;
		private readonly NetworkStream mStream;
		private readonly object mWriteLock = new object();
		private readonly IPEndPoint mLocalEndPoint;
		private readonly IPEndPoint mRemoteEndPoint;

		public TcpIpSocket(Socket socket)
		{
			mSocket = socket;
			mStream = new NetworkStream(socket, false);
			// kept, so that the end points stay known after the socket is closed
			mLocalEndPoint = socket.LocalEndPoint as IPEndPoint;
			mRemoteEndPoint = socket.RemoteEndPoint as IPEndPoint;
		}

		/// <summary>
		/// Baut die Verbindung auf; wirft eine Ausnahme, wenn sie nicht innerhalb von timeout ms zustande kommt.
		/// </summary>
		public static TcpIpSocket Connect(IPAddress address, int port, int timeout)
		{
			Socket socket = new Socket(address.AddressFamily, SocketType.Stream, ProtocolType.Tcp);
			try
			{
				IAsyncResult ar = socket.BeginConnect(address, port, null, null);
				if (!ar.AsyncWaitHandle.WaitOne(timeout, false))
				{
					throw new TimeoutException(String.Format("Connect to {0}:{1} timed out", address, port));
				}
				socket.EndConnect(ar);
				return new TcpIpSocket(socket);
			}
			catch
			{
				socket.Close();
				throw;
			}
		}

		public bool NoDelay
		{
			get { return mSocket.NoDelay; }
			set { mSocket.NoDelay = value; }
		}

		public IPEndPoint LocalEndPoint
		{
			get { return mLocalEndPoint; }
		}

		public IPEndPoint RemoteEndPoint
		{
			get { return mRemoteEndPoint; }
		}

		/// <summary>
		/// Sperrt die Verbindung zum Schreiben und liefert den Stream; mit ReleaseWriteStream freigeben.
		/// </summary>
		public Stream GetWriteStream()
		{
			Monitor.Enter(mWriteLock);
			return mStream;
		}

		public void ReleaseWriteStream()
		{
			Monitor.Exit(mWriteLock);
		}

		/// <summary>
		/// Liest die nächsten Bytes; 0 heißt, die Gegenseite hat die Verbindung geschlossen.
		/// </summary>
		public int Receive(byte[] buffer)
		{
			return mSocket.Receive(buffer);
		}

		public void Close()
		{
			try
			{
				mSocket.Shutdown(SocketShutdown.Both);
			}
			catch (SocketException)
			{
			}
			catch (ObjectDisposedException)
			{
			}
			mSocket.Close();
		}
	}
}
