/*
 * Exposes one GET action that passes a report range and type to the shared service and returns its
 * response as is. It is reached through the conventional route, e.g.
 * EMailReport/Get?von=1&bis=5&type=....
 */
using de.syriRia.Settings.Interfaces;
using Owin;
using System.Net.Http;
using System.Web.Http;
using System.Web.Http.Cors;

namespace de.syriRia.TerminService.SelfHost
{
    public class EMailReportController : ApiController
    {
        private ITerminService Instance
        {
            get
            {
                return TerminServiceSelfHost.TerminService;
            }
        }

        [HttpGet]
        public HttpResponseMessage Get(int von, int bis, de.syriRia.Settings.EMailReportType type)
        {
            return Instance.GetEMailReport(von, bis, type);
        }
    }
}
