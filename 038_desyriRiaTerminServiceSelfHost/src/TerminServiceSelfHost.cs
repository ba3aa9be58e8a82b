/*
 * Owns the lifetime of the OWIN web app and publishes the injected service through a static field
 * that controllers read on each request. Construct the host first, then call StartListen; Stop
 * disposes the listener.
 */
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading;
using System.Threading.Tasks;
using System.Web.Http;
using Microsoft.Owin.Hosting;
using Owin;
using de.syriRia.Settings.Interfaces;

namespace de.syriRia.TerminService.SelfHost
{
    public class TerminServiceSelfHost
    {
        private string BaseAddress { get; set; }
        /// <summary>
        /// Shared by all controller instances, so constructing a second host replaces the service
        /// for every later request.
        /// </summary>
        public static ITerminService TerminService;

        public TerminServiceSelfHost(string baseAddress,ITerminService terminService)
        {
            this.BaseAddress = baseAddress;
            TerminService = terminService;
        } // constructor

        private System.IDisposable webApp;

        public void StartListen()
        {
            webApp = WebApp.Start<Startup>(BaseAddress);
        } // StartListen()

        public void Stop()
        {
            // The null-conditional makes Stop a no-op if StartListen was never called.
            webApp?.Dispose();
        } // Stop()

    } // class TerminServiceSelfHost
} // namespace
