/*
 * COM-visible dual interface exposing read-only server and bridge addresses; unlike IPraxisInfo,
 * its file read and write methods return a bool.
 */
using System;
using System.Runtime.InteropServices;

namespace de.syriRia.Settings
{
    [ComVisible(true), Guid("4BC80805-B24D-4478-816F-FE32CCAB7E86"), InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IServerIni
    {
        string Server { get; }
        string IPAdresse { get; }
        int Port { get; }
        string BridgeIPAdresse { get; }
        int BridgePort { get; }

        bool WriteToFile(string file);
        bool ReadFromFile(string file);
    }
}
