/*
 * Contract for a startable, stoppable, disposable service that can run as an app with a form,
 * started with or without arguments.
 */
using System;
using de.syriRia.ServiceProviderCore.Controls;
using de.syriRia.Net;

namespace de.syriRia.ServiceProviderCore.Interfaces
{
    public interface IMoService : IDisposable, IServiceProviderWrapperProperties
    {
        bool RunsAsApp { get; set; }

        BaseServiceGUI AppForm { get; set; }

        bool Start();

        bool Start(string[] args);

        bool Stop();
    }
}
