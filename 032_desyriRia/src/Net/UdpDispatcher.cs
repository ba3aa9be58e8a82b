/*
 * Runs one shared UDP socket that routes incoming datagrams to callbacks registered under string
 * keys, and sends keyed packets out. Register adds a callback and starts the socket on first use;
 * Unregister removes it and stops the socket once no key remains. A packet is the text MDOK, a
 * 4-byte key length, the key and then the payload. Receiving checks the header, and OnBeginReceive
 * runs on a delegate thread, finds the key's callback and sends its reply through Send. Every
 * write to mSocket, mStopping and mRegister happens under mSyncObject.
 */
using System;
using System.Threading;
using System.Net;
using System.Net.Sockets;
using System.Runtime.Remoting.Messaging;
using System.Collections.Generic;
using de.syriRia.Diagnostics;

namespace de.syriRia.Net
{
    public static class UdpDispatcher
    {
        /// <summary>
        /// StopReceiving sets this flag and StartReceiving clears it. The receive callback checks
        /// it, so closing the socket on purpose does not trigger a rebuild.
        /// </summary>
        private static bool mStopping = false;
        private static Socket mSocket;
        /// <summary>
        /// Maps each key to its callback; several callbacks for one key are combined into one
        /// multicast delegate.
        /// </summary>
        private static Dictionary<string, UdpDispatcherCallbackHandler> mRegister = new Dictionary<string, UdpDispatcherCallbackHandler>();
        private static Object mSyncObject = new Object();

        public static IPEndPoint LocalEndPoint
        {
            get
            {
                if (mSocket != null)
                    return (IPEndPoint)mSocket.LocalEndPoint;
                else
                    return null;
            }
        }

        public static bool StartReceiving()
        {
            return StartReceiving(0);
        }

        /// <summary>
        /// Port 0 keeps the port of the endpoint from MdApplicationContext.GetLocalEndPoint; any
        /// other port is written onto that endpoint object.
        /// </summary>
        public static bool StartReceiving(ushort port)
        {
            IPEndPoint ep = de.syriRia.Common.MdApplicationContext.GetLocalEndPoint(false);
            if (port > 0)
                ep.Port = port;

            return StartReceiving(ep);
        }

        /// <summary>
        /// When a socket already exists this only returns true, so repeated calls keep the first
        /// binding. On failure the half-built socket is closed, mSocket is reset to null and false
        /// is returned, so a later call can try again.
        /// </summary>
        public static bool StartReceiving(IPEndPoint localEp)
        {
            lock (mSyncObject)
            {
                mStopping = false;
                if (mSocket == null)
                {
                    try
                    {
                        mSocket = CreateSocket(localEp);

                        // The buffer is large enough for any UDP datagram. It is passed with the
                        // socket as callback state and reused for every receive.
                        byte[] buffer = new byte[65536];

                        mSocket.BeginReceive(buffer, 0, buffer.Length, SocketFlags.None, Receiving, new object[] { mSocket, buffer });

                        Verboser.WriteLineInfo("NET", "@@@ UdpDispatcher started. Listening on: " + LocalEndPoint.ToString());
                    }
                    catch (Exception ex)
                    {
                        Verboser.WriteLineError(ex);
                        if (mSocket != null)
                            mSocket.Close();
                        mSocket = null;
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// A null endpoint yields an unbound socket of IPAddress.Any's address family, which Send
        /// uses when no listening socket exists. Binding errors are logged, with an extra in-use
        /// message for error code 10048, and then rethrown.
        /// </summary>
        private static Socket CreateSocket(IPEndPoint localEp)
        {
            AddressFamily af;
            if (localEp == null)
                af = IPAddress.Any.AddressFamily;
            else
                af = localEp.AddressFamily;

            Socket socket = new Socket(af, SocketType.Dgram, ProtocolType.Udp);

            if (localEp != null)
            {
                try
                {
                    socket.Bind(localEp);
                }
                catch (System.Net.Sockets.SocketException ex)
                {
                    if (ex.ErrorCode == 10048)
                    {
                        Verboser.WriteLineError("NET", "UdpDispatcher::CreateSocket. " + localEp.ToString() + " already in use.");
                    }
                    throw;
                }
                Verboser.WriteLineError("NET", "UdpDispatcher::CreateSocket. Socket bound to " + localEp.ToString());
            }


            socket.EnableBroadcast = true;
            socket.Blocking = false;
            return socket;
        }

        /// <summary>
        /// Closing the socket ends the pending BeginReceive; its callback then sees mStopping set
        /// and does not restart. Close errors are ignored, and mSocket is cleared in any case.
        /// </summary>
        public static bool StopReceiving()
        {
            lock (mSyncObject)
            {
                mStopping = true;

                Verboser.WriteLineInfo("NET", "@@@ UdpDispatcher stopped.");
                try
                {
                    if (mSocket != null)
                        mSocket.Close();
                }
                catch
                {
                }
                finally
                {
                    mSocket = null;
                }
            }
            return true;
        }

        public static bool Register(string key, UdpDispatcherCallbackHandler callback)
        {
            return Register(key, 0, callback);
        }

        /// <summary>
        /// A new key is stored and the socket is started with ep, and StartReceiving's result is
        /// returned; taking mSyncObject again there is allowed because the lock is reentrant. For a
        /// known key the callback is combined into its delegate and false is returned, without
        /// touching the socket.
        /// </summary>
        public static bool Register(string key, IPEndPoint ep, UdpDispatcherCallbackHandler callback)
        {
            bool result = false;
            lock (mSyncObject)
            {
                if (!mRegister.ContainsKey(key))
                {
                    Verboser.WriteLineInfo("NET", "@@@ UdpDispatcher::Register( " + key + " )");
                    mRegister.Add(key, callback);
                    result = StartReceiving(ep);
                }
                else
                {
                    Verboser.WriteLineInfo("NET", "@@@ UdpDispatcher::Register( " + key + " ) reapllied");
                    mRegister[key] = (UdpDispatcherCallbackHandler)Delegate.Combine(mRegister[key], callback);
                }
            }
            return result;
        }

        /// <summary>
        /// Works like the endpoint overload, but starts the socket on the default endpoint with the
        /// given port. Register(key, callback) lands here with port 0.
        /// </summary>
        public static bool Register(string key, ushort port, UdpDispatcherCallbackHandler callback)
        {
            bool result = false;
            lock (mSyncObject)
            {
                if (!mRegister.ContainsKey(key))
                {
                    Verboser.WriteLineInfo("NET", "@@@ UdpDispatcher::Register( " + key + " )");
                    mRegister.Add(key, callback);
                    result = StartReceiving(port);
                }
                else
                {
                    Verboser.WriteLineInfo("NET", "@@@ UdpDispatcher::Register( " + key + " ) reapllied");
                    mRegister[key] = (UdpDispatcherCallbackHandler)Delegate.Combine(mRegister[key], callback);
                }
            }
            return result;
        }

        /// <summary>
        /// Removes the callback from the key's delegate and drops the key once no callback remains.
        /// If the register is empty afterwards, even when the key was unknown, the socket is
        /// stopped.
        /// </summary>
        public static bool Unregister(string key, UdpDispatcherCallbackHandler callback)
        {
            bool result = false;
            lock (mSyncObject)
            {
                if (mRegister.ContainsKey(key))
                {
                    Verboser.WriteLineInfo("NET", "@@@ UdpDispatcher::Unregister( " + key + " )");
                    mRegister[key] = (UdpDispatcherCallbackHandler)Delegate.Remove(mRegister[key], callback);
                    if (mRegister[key] == null)
                    {
                        Verboser.WriteLineInfo("NET", "@@@ UdpDispatcher::Unregister(): " + key + " removed.");
                        mRegister.Remove(key);
                    }
                }

                if (mRegister.Count == 0)
                    StopReceiving();
            }

            return result;
        }

        /// <summary>
        /// Needs a non-null key, data and remoteEP; otherwise, or if sending throws, it returns
        /// false, so a null reply from a callback sends nothing. The packet is MDOK, the key's byte
        /// length from BitConverter in machine byte order, the key in Encoding.Default, then the
        /// data. Key abc with 10 data bytes gives 4 + 4 + 3 + 10 = 21 bytes.
        /// </summary>
        public static bool Send(string key, byte[] data, IPEndPoint remoteEP)
        {
            Socket socket = mSocket ?? CreateSocket(null);

            if (data != null && socket != null && key != null && remoteEP != null)
            {
                try
                {
                    Verboser.WriteLineInfo("NET", "UdpDispatcher::Sending packet for " + key + ". Message length = " + data.Length.ToString());
                    byte[] header = System.Text.Encoding.Default.GetBytes("MDOK");
                    byte[] test = System.Text.Encoding.Default.GetBytes(key);
                    byte[] length = BitConverter.GetBytes(test.Length);

                    byte[] packet = new byte[data.Length + header.Length + length.Length + test.Length];
                    System.Buffer.BlockCopy(header, 0, packet, 0, length.Length);
                    System.Buffer.BlockCopy(length, 0, packet, header.Length, length.Length);
                    System.Buffer.BlockCopy(test, 0, packet, header.Length + length.Length, test.Length);
                    System.Buffer.BlockCopy(data, 0, packet, header.Length + length.Length + test.Length, data.Length);

                    Verboser.WriteLineInfo("NET", "UdpDispatcher::Send to " + remoteEP.ToString() + ". Total length = " + packet.Length.ToString());

                    ManualResetEvent h = new ManualResetEvent(false);
                    List<WaitHandle> handles = new List<WaitHandle>();

                    // A port of 0 sends the packet to every port from 1024 to 65535, that is 64512
                    // sends, and waits for all of them. The caller's remoteEP is left unchanged.
                    if (remoteEP.Port == 0)
                    {
                        for (int i = 1024; i <= 65535; i++)
                        {
                            IPEndPoint sweepEP = new IPEndPoint(remoteEP.Address, i);

                            IAsyncResult result = socket.BeginSendTo(packet, 0, packet.Length, SocketFlags.None, sweepEP, Sending, socket);
                            handles.Add(result.AsyncWaitHandle);
                        }

                        Verboser.WriteLineInfo("NET", "UdpDispatcher::Sent to ports 1024 - 65535.");
                    }
                    else
                    {
                        IAsyncResult result = socket.BeginSendTo(packet, 0, packet.Length, SocketFlags.None, remoteEP, Sending, socket);
                        handles.Add(result.AsyncWaitHandle);

                        Verboser.WriteLineInfo("NET", "UdpDispatcher::Sent.");
                    }


                    // Send blocks until every BeginSendTo has finished, so its caller waits for
                    // the whole port sweep. That includes the receive path when it answers a
                    // request.
                    foreach (WaitHandle handle in handles)
                        handle.WaitOne();

                    return true;
                }
                catch (Exception ex)
                {
                    Verboser.WriteLineInfo("NET", "§§§ UdpDispatcher::Send. " + ex.ToString());
                    Verboser.WriteLineError(ex);
                }
            }

            return false;
        }

        /// <summary>
        /// Completes one asynchronous send; errors are logged and not passed on, so they do not
        /// change what Send returns.
        /// </summary>
        private static void Sending(IAsyncResult aresult)
        {
            try
            {
                Socket socket = (Socket)aresult.AsyncState;
                socket.EndSendTo(aresult);
            }
            catch (Exception ex)
            {
                Verboser.WriteLineInfo("NET", "§§§ UdpDispatcher::Sending. " + ex.ToString());
                Verboser.WriteLineError(ex);
            }
        }

        /// <summary>
        /// Finishes one asynchronous receive and handles the datagram. It then drains any further
        /// datagrams already queued, using synchronous Receive calls, and starts the next
        /// BeginReceive with the same buffer and state. Datagrams of 8 bytes or fewer are ignored.
        /// </summary>
        private static void Receiving(IAsyncResult aresult)
        {
            object[] state = (object[])aresult.AsyncState;
            Socket socket = (Socket)state[0];
            try
            {
                SocketError error;
                byte[] buffer = (byte[])state[1];

                int read = socket.EndReceive(aresult, out error);
                if (read > 8)
                    Receiving(buffer, read);

                // ConnectionReset is tolerated so the loop keeps running; any other error throws
                // and leads to the rebuild in the catch.
                if (error != SocketError.ConnectionReset && error != SocketError.Success)
                    throw new SocketException((int)error);

                while (socket.Available > 0)
                {
                    read = socket.Receive(buffer);
                    if (read > 8)
                        Receiving(buffer, read);
                }

                Verboser.WriteLineInfo("NET", "@@@ UdpDispatcher::Receiving: continued " + socket.LocalEndPoint.ToString());
                socket.BeginReceive(buffer, 0, buffer.Length, SocketFlags.None, Receiving, state);
            }
            catch (Exception ex)
            {
                Verboser.WriteLineInfo("NET", "§§§ UdpDispatcher::Receiving. " + ex.ToString());
                Verboser.WriteLineError(ex);
                // On any failure the socket is rebuilt on the default endpoint unless a stop is
                // under way or this socket has already been replaced.
                lock (mSyncObject)
                {
                    if (!mStopping && socket == mSocket)
                    {
                        // The rebuilt socket comes from StartReceiving(), so it binds to the
                        // default endpoint rather than to an endpoint passed to Register earlier.
                        StopReceiving();
                        StartReceiving();
                    }
                }
            }
        }

        /// <summary>
        /// Accepts a datagram only when its first four bytes read MDOK and it holds at least the
        /// header and a length field. The bytes after the header are copied out because the next
        /// receive reuses the shared buffer. The key lookup then runs through the delegate's
        /// BeginInvoke on a thread-pool thread, so the receive loop is not held up.
        /// </summary>
        private static void Receiving(byte[] buffer, int count)
        {
            byte[] header = System.Text.Encoding.Default.GetBytes("MDOK");

            if (buffer == null || count < header.Length + 4 || count > buffer.Length)
                return;

            string key = System.Text.Encoding.Default.GetString(buffer, 0, header.Length);             
            if (key == "MDOK")
            {
                Verboser.WriteLineInfo("NET", "UdpDispatcher::Received MDOK packet. Total length = " + count.ToString());

                byte[] data = new byte[count - 4];
                System.Buffer.BlockCopy(buffer, 4, data, 0, data.Length);

                OnBeginReceiveHandler d1 = new OnBeginReceiveHandler(OnBeginReceive);
                d1.BeginInvoke(data, key, OnEndReceive, d1);
            }
        }

        private delegate void OnBeginReceiveHandler(byte[] data, string s);

        /// <summary>
        /// data starts at the key length field. For the 21-byte example packet, data has 17 bytes
        /// and len is 3, so the key is bytes 4 to 6 and the payload is the last 10 bytes. A length
        /// below 0, or one larger than the bytes after the field, drops the packet.
        /// </summary>
        private static void OnBeginReceive(byte[] data, string s)
        {
            try
            {
                int len = BitConverter.ToInt32(data, 0);
                Verboser.WriteLineInfo("NET", "len=" + len);
                if (len < 0 || len > data.Length - 4)
                {
                    Verboser.WriteLineInfo("NET", "UdpDispatcher::OnBeginReceive: invalid key length " + len + ". Packet dropped.");
                    return;
                }
                if (len > 0)
                    s = System.Text.Encoding.Default.GetString(data, 4, len);

                Verboser.WriteLineInfo("NET", "UdpDispatcher::OnBeginReceive packet for " + s + ". Message Length = " + (data.Length - 4 - len));

                UdpDispatcherCallbackHandler handler = null;
                // Only the lookup is locked, and the callback runs outside mSyncObject, so a slow
                // callback does not block Register, Unregister or other receives.
                lock (mSyncObject)
                {
                    if (mRegister.ContainsKey(s))
                    {
                        handler = mRegister[s];
                    }
                }

                if (handler != null)
                {
                    byte[] data2 = new byte[data.Length - (4 + len)];
                    System.Buffer.BlockCopy(data, 4 + len, data2, 0, data2.Length);

                    IPEndPoint retEp;
                    // With several callbacks combined under one key, each runs in turn, but only
                    // the last one's return value and retEp are used for the reply.
                    byte[] retData = handler(data2, out retEp);

                    if (retEp != null)
                        Verboser.WriteLineInfo("NET", "UdpDispatcher::OnBeginReceive calling registered methods. -->" + retEp.ToString());
                    else
                        Verboser.WriteLineInfo("NET", "UdpDispatcher::OnBeginReceive calling registered methods. -->null");

                    Send(s, retData, retEp);
                }
                else
                {
                    Verboser.WriteLineInfo("NET", "UdpDispatcher::OnBeginReceive: " + s + " not registered.");
                }
            }
            catch (Exception ex)
            {
                Verboser.WriteLineInfo("NET", "§§§ UdpDispatcher::OnBeginReceive. " + ex.ToString());
                Verboser.WriteLineError(ex);
            }
        }

        /// <summary>
        /// Completes the asynchronous delegate call and logs any exception that reaches EndInvoke;
        /// OnBeginReceive already catches its own.
        /// </summary>
        private static void OnEndReceive(IAsyncResult aresult)
        {
            try
            {
                OnBeginReceiveHandler handler = (OnBeginReceiveHandler)aresult.AsyncState;
                handler.EndInvoke(aresult);
            }
    
            catch (Exception ex)
            {
                Verboser.WriteLineInfo("NET", "§§§ UdpDispatcher::OnEndReceive. " + ex.ToString());
                Verboser.WriteLineError(ex);
            }
        }
    }    
}
