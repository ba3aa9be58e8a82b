/*
 * Encodes an operating mode as a small integer with bit flags. 16 marks a server and 32 a remote
 * one; the low bits choose master (0), slave (1) or bridge (2), and client is plain 1. Named
 * instances cover the known values and the Is properties test them. Implicit int conversions let a
 * mode travel as a number.
 */
using System;

namespace de.syriRia.Net
{
    [Serializable]
    public struct ModeOfOperation
    {
        /// <summary>
        /// Client and SlaveValue share 1 and differ only by the server bit, so Client is 1 and
        /// SlaveServer is 17.
        /// </summary>
        private const int ClientValue = 1;
        private const int ServerValue = 16;
        private const int RemoteValue = 32;
        private const int MasterValue = 0;
        private const int SlaveValue = 1;
        private const int BridgeValue = 2;

        public static readonly ModeOfOperation Client = new ModeOfOperation(ClientValue);
        public static readonly ModeOfOperation MasterServer = new ModeOfOperation(ServerValue | MasterValue);
        public static readonly ModeOfOperation BridgeServer = new ModeOfOperation(ServerValue | BridgeValue);
        public static readonly ModeOfOperation SlaveServer = new ModeOfOperation(ServerValue | SlaveValue);
        public static readonly ModeOfOperation RemoteMasterServer = new ModeOfOperation(RemoteValue | ServerValue | MasterValue);
        /// <summary>
        /// Undefined holds 0, the same value as default(ModeOfOperation).
        /// </summary>
        public static readonly ModeOfOperation Undefined = new ModeOfOperation(0);

        private readonly int mValue;

        private ModeOfOperation(int value)
        {
            mValue = value;
        }

        public bool IsClient { get { return mValue == ClientValue; } }
        /// <summary>
        /// IsServer and IsRemote test single bits, so RemoteMasterServer (48) is both; the other Is
        /// properties need an exact match.
        /// </summary>
        public bool IsServer { get { return (mValue & ServerValue) != 0; } }
        public bool IsMaster { get { return mValue == (ServerValue | MasterValue); } }
        public bool IsSlave { get { return mValue == (ServerValue | SlaveValue); } }
        public bool IsRemote { get { return (mValue & RemoteValue) != 0; } }
        public bool IsRemoteMaster { get { return mValue == (RemoteValue | ServerValue | MasterValue); } }
        public bool IsBridge { get { return mValue == (ServerValue | BridgeValue); } }

        public override string ToString()
        {
            // The tested values are distinct, so at most one branch can match. Any other value,
            // Undefined included, prints as ?; ToShortString works the same way.
            if (IsClient)
                return "Client";
            else if (IsMaster)
                return "MasterServer";
            else if (IsSlave)
                return "SlaveServer";
            else if (IsBridge)
                return "BridgeServer";
            else if (IsRemoteMaster)
                return "RemoteMaster";
            else
                return "?";
        }

        public string ToShortString()
        {
            if (IsClient)
                return "C";
            else if (IsMaster)
                return "M";
            else if (IsSlave)
                return "S";
            else if (IsBridge)
                return "B";
            else if (IsRemoteMaster)
                return "R";
            else
                return "?";
        }

        public static implicit operator int(ModeOfOperation opMode)
        {
            return opMode.mValue;
        }

        /// <summary>
        /// Maps an int back to the named instance with the same value. Any other number, such as
        /// 19, becomes Undefined, so a round trip keeps only the known modes.
        /// </summary>
        public static implicit operator ModeOfOperation(int opMode)
        {
            if (Client.mValue == opMode)
                return Client;
            else if (MasterServer.mValue == opMode)
                return MasterServer;
            else if (BridgeServer.mValue == opMode)
                return BridgeServer;
            else if (SlaveServer.mValue == opMode)
                return SlaveServer;
            else if (RemoteMasterServer.mValue == opMode)
                return RemoteMasterServer;
            else
                return Undefined;
        }
    }
}
