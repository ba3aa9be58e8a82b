/*
 * Holds the address and ports that one operating mode uses and turns them into endpoints. The
 * address string is filled lazily from the first local address. TcpEndPoint and UdpEndPoint are
 * rebuilt from that address on every read and fall back to IPAddress.Any when it does not parse.
 */
using System;
using System.Net;
using System.Collections.Generic;

namespace de.syriRia.Net
{
    [Serializable]
    public class OpModeConnectionSettings
    {
        private string mIPAddress = "";

        public string IPAddress
        {
            get
            {
                // A found address is cached. When none is found the empty string stays, so the
                // lookup is repeated on the next read.
                if (String.IsNullOrEmpty(mIPAddress))
                {
                    System.Net.IPAddress ip = NetUtility.GetFirstLocalIPAddress();

                    mIPAddress = ip != null ? ip.ToString() : "";
                }
                return mIPAddress;
            }
            set { mIPAddress = value; }
        }

        private int mTcpPort;
        private int mUdpPort;
        
        public int TcpPort { get { return mTcpPort; } set { mTcpPort = value; } }
        public int UdpPort { get { return mUdpPort; } set { mUdpPort = value; } }

        public IPEndPoint TcpEndPoint { get { return new IPEndPoint(GetIPAddress(), TcpPort); } }
        public IPEndPoint UdpEndPoint { get { return new IPEndPoint(GetIPAddress(), UdpPort); } }

        public System.Net.IPAddress GetIPAddress()
        {
            System.Net.IPAddress ip;

            if (System.Net.IPAddress.TryParse(IPAddress, out ip))
                return ip;
            else
                return System.Net.IPAddress.Any;
        }

        public bool IsValidIPAddress
        {
            get
            {
                System.Net.IPAddress ip;

                if (System.Net.IPAddress.TryParse(IPAddress, out ip))
                    return ip.ToString() != System.Net.IPAddress.Any.ToString();
                else
                    return false;
            }
        }

        private List<Guid> mDisabled = new List<Guid>();
        public List<Guid> Disabled
        {
            get { return this.mDisabled; }
            set { this.mDisabled = value; }
        }
	}
}
