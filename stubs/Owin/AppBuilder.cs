// Stand-in for Owin's IAppBuilder and Microsoft.AspNet.WebApi.Owin's UseWebApi (not served): the builder only keeps the
// HttpConfiguration that the startup class hands to UseWebApi, for WebApp.Start to serve.
using System.Collections.Generic;
using System.Web.Http;

namespace Owin
{
	public interface IAppBuilder
	{
		IDictionary<string, object> Properties { get; }
	}

	internal class AppBuilder : IAppBuilder
	{
		internal const string WebApiConfigKey = "webapi.HttpConfiguration";
		private readonly Dictionary<string, object> properties = new Dictionary<string, object>();
		public IDictionary<string, object> Properties { get { return properties; } }
	}

	public static class WebApiAppBuilderExtensions
	{
		public static IAppBuilder UseWebApi(this IAppBuilder builder, HttpConfiguration configuration)
		{
			builder.Properties[AppBuilder.WebApiConfigKey] = configuration;
			return builder;
		}
	}
}
