/*
 * Starts the bridge service. It reads Bridge.ini from the application's base directory and takes
 * the IP address and port from it. A watcher built from them, together with the main form, is
 * handed to the service starter with the command-line arguments.
 */
using de.syriRia.MOBridgeService.Settings;
using de.syriRia.ServiceProviderCore;
using de.syriRia.Settings;
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Windows.Forms;

namespace de.syriRia.MOBridgeService
{
    static class Program
    {
        /// <summary>
        /// Der Haupteinstiegspunkt für die Anwendung.
        /// </summary>
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            //auf Debug prüfen
            if (Common.Utility.ParseCommandLine(args, "-debug"))
                Debugger.Launch();

            IPAddress moIP;
            int moPort;

            BaseServiceIni ini = BaseIni.ReadFromFile<BaseServiceIni>(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Bridge.ini"));

            // When ReadFromFile returns null, startup ends with a FileNotFoundException before
            // anything is started.
            if (ini != null)
            {
                moPort = ini.Port;
                // IPAddress.Parse throws a FormatException if the configured text is not a valid
                // IPv4 or IPv6 address.
                moIP = IPAddress.Parse(ini.IPAdresse);
            }
            else
                throw new FileNotFoundException("Bridge Server Settings missing");

            BaseServiceStarter.Start(args, new mdBaseService(new MoBridgeWatcher(moIP, moPort, args), new FrmServerMain()));
        }
    }
}
