/*
 * Builds the Web API pipeline that WebApp.Start runs for the self-host. It allows CORS from any
 * origin for a fixed header and verb list, maps attribute routes, then adds a controller/action
 * fallback route.
 */
using System.Web.Http;
using Owin;
using System.Web.Http.Cors;

namespace de.syriRia.TerminService.SelfHost
{
    public class Startup
    {
        public void Configuration(IAppBuilder appBuilder)
        {
            HttpConfiguration config = new HttpConfiguration();

            EnableCorsAttribute cors = new EnableCorsAttribute("*", "md-Access-Token,md-Api-Key,accept,accesstoken,authorization,cache-control,pragma,content-type,origin", "GET,PUT,POST,DELETE,TRACE,HEAD,OPTIONS");
            config.EnableCors(cors);

            config.MapHttpAttributeRoutes();

            // Actions without a Route attribute are reached here, e.g. TerminServiceWebApi/Test; a
            // bare controller path goes to an Index action.
            config.Routes.MapHttpRoute(
                name: "DefaultApi",
                routeTemplate: "{controller}/{action=Index}",
                defaults: new { id = RouteParameter.Optional }
            );

            appBuilder.UseWebApi(config);
        }
    }
}
