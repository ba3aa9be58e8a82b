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
        public static ITerminService TerminService;

        public TerminServiceSelfHost(string baseAddress,ITerminService terminService)
        {
            this.BaseAddress = baseAddress;
            TerminService = terminService;
        } // constructor

        public void StartListen()
        {
            Task selfhostTask = new Task(() =>
            {
                using (WebApp.Start<Startup>(BaseAddress))
                {
                    AutoResetEvent waitHandle = new AutoResetEvent(false);
                    waitHandle.WaitOne();
                }
            });
            selfhostTask.Start();
        } // StartListen()

    } // class TerminServiceSelfHost
} // namespace
