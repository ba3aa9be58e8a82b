/*
 * COM dispatch interface for an object that listens for incoming connections on a given address
 * and port, and reports whether it is listening.
 */
using System;
using System.Runtime.InteropServices;

namespace de.syriRia.Net
{
    [Guid("0993B0DB-B38C-485b-9DE5-643613E77E51")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [ComVisible(true)]
    public interface IConnectionListener
    {
        [DispId(1)]
        bool StartListen(string ip, int port);

        [DispId(2)]
        void StopListen();

        [DispId(3)]
        bool IsListening { get; }
    }
}
