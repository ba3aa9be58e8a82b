// Stand-in for the hardware licence key vendor's .NET interface class (Superpro with the RNBOspro* calls and the
// NSPRO_* info records). It is a licence device with no key attached: the packet calls (format, initialise,
// protocol, contact server, heart beat) succeed, every call that needs a key answers UNIT NOT FOUND (3), and a
// server search answers NO SERVER RUNNING (67). No key is ever reported.
using System;
using System.Runtime.InteropServices;
using System.Text;

public class Superpro
{
    /// <summary>Result code: no key unit was found.</summary>
    protected const ushort SP_UNIT_NOT_FOUND = 3;
    /// <summary>Result code: no licence server answers.</summary>
    protected const ushort SP_NO_SERVER_RUNNING = 67;
    /// <summary>Result code: the packet was not initialised.</summary>
    protected const ushort SP_INIT_NOT_CALLED = 57;

    /// <summary>The request packet every call works on.</summary>
    protected byte[] packet = new byte[1028];

    private bool mInitialized;
    private string mContactServer = "";

    public ushort RNBOsproFormatPacket(byte[] packet, uint packetSize) { Array.Clear(packet, 0, packet.Length); mInitialized = false; return 0; }
    public ushort RNBOsproInitialize(byte[] packet) { mInitialized = true; return 0; }
    public ushort RNBOsproSetProtocol(byte[] packet, int protocol) { return mInitialized ? (ushort)0 : SP_INIT_NOT_CALLED; }
    public ushort RNBOsproSetHeartBeat(byte[] packet, int heartBeatValue) { return mInitialized ? (ushort)0 : SP_INIT_NOT_CALLED; }

    public ushort RNBOsproSetContactServer(byte[] packet, string serverName)
    {
        if (!mInitialized) return SP_INIT_NOT_CALLED;
        mContactServer = serverName ?? "";
        return 0;
    }

    public ushort RNBOsproGetContactServer(byte[] packet, byte[] serverNameBuf, uint serverNameBufSize)
    {
        if (!mInitialized) return SP_INIT_NOT_CALLED;
        byte[] name = Encoding.ASCII.GetBytes(mContactServer);
        Array.Clear(serverNameBuf, 0, serverNameBuf.Length);
        Array.Copy(name, serverNameBuf, Math.Min(name.Length, (int)Math.Min(serverNameBufSize, (uint)serverNameBuf.Length)));
        return 0;
    }

    private ushort NoKey() { return mInitialized ? SP_UNIT_NOT_FOUND : SP_INIT_NOT_CALLED; }

    public ushort RNBOsproFindFirstUnit(byte[] packet, ushort developerID) { return NoKey(); }
    public ushort RNBOsproFindNextUnit(byte[] packet) { return NoKey(); }
    public ushort RNBOsproRead(byte[] packet, ushort address, ref ushort data) { return NoKey(); }
    public ushort RNBOsproExtendedRead(byte[] packet, ushort address, ref ushort data, ref byte accessCode) { return NoKey(); }
    public ushort RNBOsproWrite(byte[] packet, ushort writePassword, ushort address, ushort data, byte accessCode) { return NoKey(); }
    public ushort RNBOsproOverwrite(byte[] packet, ushort writePassword, ushort overwritePassword1, ushort overwritePassword2, ushort address, ushort data, byte accessCode) { return NoKey(); }
    public ushort RNBOsproDecrement(byte[] packet, ushort writePassword, ushort address) { return NoKey(); }
    public ushort RNBOsproActivate(byte[] packet, ushort writePassword, ushort activatePassword1, ushort activatePassword2, ushort address) { return NoKey(); }
    public ushort RNBOsproQuery(byte[] packet, ushort address, byte[] queryData, byte[] response, ref uint response32, ushort length) { return NoKey(); }
    public ushort RNBOsproGetFullStatus(byte[] packet) { return NoKey(); }
    public ushort RNBOsproGetVersion(byte[] packet, ref byte majVer, ref byte minVer, ref byte rev, ref byte osDrvrType) { return NoKey(); }
    public ushort RNBOsproGetHardLimit(byte[] packet, out ushort hardLimit) { hardLimit = 0; return NoKey(); }
    public ushort RNBOsproGetSubLicense(byte[] packet, ushort address) { return NoKey(); }
    public ushort RNBOsproReleaseLicense(byte[] packet, ushort address, ref ushort numSubLic) { return NoKey(); }
    public ushort RNBOsproGetKeyInfo(byte[] packet, ushort devId, ushort keyIndex, byte[] monitorInfo) { return NoKey(); }

    public ushort RNBOsproEnumServer(int enumFlag, ushort developerId, byte[] serverInfoList, ref ushort numEntries)
    {
        numEntries = 0;
        return SP_NO_SERVER_RUNNING;
    }
}

/// <summary>One licence server found by a server search (34 bytes: 32 name bytes, 2 bytes licences in use).</summary>
public class NSPRO_SERVER_INFO
{
    public string serverAddress = "";
    public ushort numLicAvail;

    public void GetServerInfo(byte[] list, int offset)
    {
        serverAddress = Encoding.ASCII.GetString(list, offset, 32).TrimEnd('\0');
        numLicAvail = BitConverter.ToUInt16(list, offset + 32);
    }
}

/// <summary>Monitoring record of one key on a licence server.</summary>
[StructLayout(LayoutKind.Sequential)]
public class NSPRO_MONITOR_INFO
{
    public ushort developerId;
    public ushort hardLimit;
    public ushort inUse;
    public ushort numTimeOut;
    public ushort highestUse;

    public void GetKeyInfo(byte[] info)
    {
        developerId = BitConverter.ToUInt16(info, 0);
        hardLimit = BitConverter.ToUInt16(info, 2);
        inUse = BitConverter.ToUInt16(info, 4);
        numTimeOut = BitConverter.ToUInt16(info, 6);
        highestUse = BitConverter.ToUInt16(info, 8);
    }
}
