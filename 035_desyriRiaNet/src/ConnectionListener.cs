/*
 * Exposes a TCP listener to COM: each non-null socket reported by the listener is wrapped into a
 * ServiceProviderWrapper created with this listener and handed to OnNewConnection subscribers.
 * StartListen and StopListen pass through to the TcpIpListener built in the constructor, while the
 * .NET-only event and delegate are hidden from COM.
 */
using System;
using System.Data.SqlClient;
using System.Runtime.InteropServices;
using de.syriRia.Common;
using System.Net;
using de.syriRia.Diagnostics;

namespace de.syriRia.Net
{
    [ProgId("syriRia.Net.ConnectionListener")]
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("FB315F63-75EA-4d12-9339-D331CA691FC5")]
    [ComSourceInterfaces(typeof(IConnectionListenerEvent))]
    public class ConnectionListener : IConnectionListener
    {
        [ComVisible(false)]
        public delegate void OnNewConnectionHandler(object sender, ServiceProviderWrapper arg);

        [method: ComVisible(false)]
        public event OnNewConnectionHandler OnNewConnection;

        private TcpIpListener mListener;

        /// <summary>
        /// Lock object that makes NewConnection handling run one at a time, subscribers' handlers
        /// included.
        /// </summary>
        private object mSyncRoot = new object();

        public ConnectionListener()
        {
            this.mListener = new TcpIpListener();
            this.mListener.NewConnection += new EventHandler<EventArgs<TcpIpSocket>>(mListener_NewConnection);
        }

        // Another connection is made
        private void mListener_NewConnection(object sender, EventArgs<TcpIpSocket> e)
        {
            // The event is raised inside the lock, so a slow OnNewConnection handler delays
            // handling of the next connection.
            lock (this.mSyncRoot)
            {
                // Erfolgreich?
                if (e.Value != null)
                {
                    this.RaiseOnNewConnection(ServiceProviderWrapper.Create(e.Value, this));
                }
                else
                {
                    // A null socket is reported by throwing from the event handler, back into the
                    // TcpIpListener that raised the event.
                    throw (new Exception("connection failed"));
                }
            }
        }

        private void RaiseOnNewConnection(ServiceProviderWrapper sp)
        {
            if (OnNewConnection != null)
            {
                OnNewConnection(this, sp);
            }
        }
        
        #region *** IConnectionListener members ***

        /// <summary>
        /// Starts Listening on the given ip address and port
        /// </summary>
        public bool StartListen(string ip, int port)
        {
            // Listener initialized?
            if (this.mListener == null)
            {
                return false;
            }

            // IPAddress.Parse throws on a malformed or null ip instead of returning false.
            return this.mListener.StartListen(IPAddress.Parse(ip), port);
        }

        public void StopListen()
        {
            if (this.mListener != null)
            {
                this.mListener.StopListen();
            }
        }

        public bool IsListening
        {
            get
            {
                if (this.mListener == null) return false;
                return this.mListener.IsListening;
            }
        }

        #endregion
    }
}
