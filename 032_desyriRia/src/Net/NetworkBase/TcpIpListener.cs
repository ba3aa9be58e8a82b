/*
 * Accepts TCP connections on a background thread and passes each accepted socket, wrapped in a
 * TcpIpSocket, to the NewConnection subscribers. StartListen starts the listener, stores it in
 * mListener and hands the same instance to the Accept thread. That thread loops only while
 * mListener still refers to its listener. StopListen clears the field before stopping, so a
 * failing AcceptSocket after Stop ends the loop without logging.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Threading;

using de.syriRia.Common;
using de.syriRia.Diagnostics;

namespace de.syriRia.Net
{
	/// <summary>
	/// Nimmt TCP-Verbindungen an und meldet jede als TcpIpSocket über NewConnection.
	/// </summary>
	public class TcpIpListener
	{
		private TcpListener mListener;

		public event EventHandler<EventArgs<TcpIpSocket>> NewConnection;

		public bool IsListening
		{
			get { return mListener != null; }
		}

		public bool StartListen(IPAddress address, int port)
		{
			// A second StartListen while listening returns false and leaves the running listener
			// untouched.
			if (mListener != null)
			{
				return false;
			}

			try
			{
				TcpListener listener = new TcpListener(address, port);
				listener.Start();
				mListener = listener;

				Thread thread = new Thread(Accept);
				thread.IsBackground = true;
				thread.Name = "TcpIpListener " + address + ":" + port;
				thread.Start(listener);
				return true;
			}
			catch (Exception ex)
			{
				Verboser.WriteLineError("NET", ex);
				return false;
			}
		}

		public void StopListen()
		{
			TcpListener listener = mListener;
			mListener = null;

			if (listener != null)
			{
				listener.Stop();
			}
		}

		private void Accept(object state)
		{
			TcpListener listener = (TcpListener)state;

			while (mListener == listener)
			{
				Socket socket;
				try
				{
					socket = listener.AcceptSocket();
				}
				catch (Exception ex)
				{
					if (mListener == listener)
					{
						Verboser.WriteLineError("NET", ex);
					}
					break;
				}

				EventHandler<EventArgs<TcpIpSocket>> handler = NewConnection;
				if (handler != null)
				{
					try
					{
						handler(this, new EventArgs<TcpIpSocket>(new TcpIpSocket(socket)));
					}
					catch (Exception ex)
					{
						Verboser.WriteLineError("NET", ex);
					}
				}
				else
				{
					// With no subscriber the accepted socket is closed at once, so it is not left
					// open.
					socket.Close();
				}
			}
		}
	}
}
