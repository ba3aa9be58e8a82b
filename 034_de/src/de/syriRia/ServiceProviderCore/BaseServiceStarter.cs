using System;
using System.ServiceProcess;
using System.Windows.Forms;
using de.syriRia.Common;

namespace de.syriRia.ServiceProviderCore
{
    /// <summary>
    /// Runs a service: as a Windows service, or with -app as a window on a message loop.
    /// </summary>
    public static class BaseServiceStarter
    {
        public static void Start(string[] args, mdBaseService service)
        {
            if (Utility.ParseCommandLine(args, "-app"))
            {
                service.Service.RunsAsApp = true;
                service.Service.Start(args);
                Application.Run(service.ServiceGUI);
                service.Service.Stop();
                service.Service.Dispose();
            }
            else
            {
                ServiceBase.Run(service);
            }
        }
    }
}
