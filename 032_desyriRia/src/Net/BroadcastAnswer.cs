/*
 * Describes the process that answers a broadcast. The constructor records the local machine name,
 * user name and process id, and stores the caller's UDP and TCP endpoints, operating mode and user
 * data. Serialization in both directions goes through ISerializable and is handed to helper
 * methods in de.syriRia.Common.Utility.
 */
using System;
using System.Runtime.Serialization;
using System.Net;
using System.Diagnostics;

namespace de.syriRia.Net
{
    [Serializable]	
    public class BroadcastAnswer : ISerializable
    {
        public readonly de.syriRia.Common.HostInformation Host;
        public readonly string MachineName;
        public readonly string UserName;
        public readonly int ProcessID;
        public readonly IPEndPoint UdpEndPoint;
        public readonly IPEndPoint TcpEndPoint;
        public readonly object UserData;
        public readonly ModeOfOperation OpMode;

        public BroadcastAnswer(IPEndPoint udpEndPoint, IPEndPoint tcpEndPoint, ModeOfOperation opMode, object userData)
        {
            MachineName = Environment.MachineName;
            UserName = Environment.UserName;
            ProcessID = Process.GetCurrentProcess().Id;
            UdpEndPoint = udpEndPoint;
            TcpEndPoint = tcpEndPoint;
            UserData = userData;
            OpMode = opMode;
        }

        /// <summary>
        /// The formatter calls this constructor when deserializing, as the ISerializable pattern
        /// requires; the public constructor leaves Host unassigned.
        /// </summary>
        private BroadcastAnswer(SerializationInfo info, StreamingContext context) 
        {
            de.syriRia.Common.Utility.SetObjectData(this, info, context);
        }

        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            de.syriRia.Common.Utility.GetObjectData(this, info, context);
        }
    }
}
