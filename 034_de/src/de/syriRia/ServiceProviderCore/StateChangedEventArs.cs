/*
 * Holds one connection's state (port, remote endpoint, status, pending items, command request),
 * its status values, and the handler signature for state change events.
 */
using de.syriRia.Net;
using System.Collections;

namespace de.syriRia.ServiceProviderCore
{
    public struct ConnectionState
    {
        public int Port;
        public string RemoteEndPoint;
        public StateChangedEnum Status;
        public ArrayList ToDo;
        public CommandRequest CommandRequest;
    }

    public enum StateChangedEnum
    {
        Connected,
        DisConnected,
        EOF,
        OtherCommandRequest
    }


    public delegate void StateChangeddelagate(object sender, StateChangedArgs e);
}
