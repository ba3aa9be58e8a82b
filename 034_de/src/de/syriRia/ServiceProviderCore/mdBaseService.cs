using System;
using System.ServiceProcess;
using de.syriRia.ServiceProviderCore.Controls;
using de.syriRia.ServiceProviderCore.Interfaces;

namespace de.syriRia.ServiceProviderCore
{
    /// <summary>
    /// The Windows service that starts and stops an IMoService; the GUI is the window shown when it runs as an app.
    /// </summary>
    public class mdBaseService : ServiceBase
    {
        public mdBaseService(IMoService service, BaseServiceGUI serviceGUI)
        {
            Service = service;
            ServiceGUI = serviceGUI;
            Service.AppForm = serviceGUI;
            // 030 knows its practice name only after Start, 041's product name can be null: the program's name stands in then
            ServiceName = string.IsNullOrEmpty(service.RemoteServiceName) ? System.IO.Path.GetFileNameWithoutExtension(AppDomain.CurrentDomain.FriendlyName) : service.RemoteServiceName;
        }

        public IMoService Service { get; private set; }

        public BaseServiceGUI ServiceGUI { get; private set; }

        protected override void OnStart(string[] args)
        {
            if (!Service.Start(args))
                throw new InvalidOperationException(ServiceName + " could not be started");
        }

        protected override void OnStop()
        {
            Service.Stop();
            Service.Dispose();
        }
    }
}
