// Stand-in for Microsoft.AspNet.WebApi.Cors (not served): EnableCorsAttribute holds the allowed origins, headers and methods;
// HttpConfiguration.EnableCors adds a message handler that answers preflight requests and adds the CORS headers to responses.
using System;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using System.Web.Http.Cors;

namespace System.Web.Http.Cors
{
	/// <summary>
	/// The handler acts only on requests whose Origin the policy allows. A preflight OPTIONS
	/// request is answered without reaching any controller, and gets 400 when its method or any
	/// requested header is not listed. Other requests get Access-Control-Allow-Origin added to
	/// their response.
	/// </summary>
	[AttributeUsage(AttributeTargets.Class | AttributeTargets.Method, AllowMultiple = false)]
	public sealed class EnableCorsAttribute : Attribute
	{
		public EnableCorsAttribute(string origins, string headers, string methods)
		{
			Origins = Split(origins);
			Headers = Split(headers);
			Methods = Split(methods);
		}

		public string[] Origins { get; private set; }
		public string[] Headers { get; private set; }
		public string[] Methods { get; private set; }

		private static string[] Split(string list)
		{
			return (list ?? "").Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries).Select(s => s.Trim()).ToArray();
		}

		internal static bool Allows(string[] allowed, string value)
		{
			return allowed.Contains("*") || allowed.Contains(value, StringComparer.OrdinalIgnoreCase);
		}
	}

	internal class CorsMessageHandler : DelegatingHandler
	{
		private readonly EnableCorsAttribute policy;

		public CorsMessageHandler(EnableCorsAttribute policy)
		{
			this.policy = policy;
		}

		protected override async Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken)
		{
			string origin = request.Headers.Contains("Origin") ? request.Headers.GetValues("Origin").First() : null;
			if (origin == null || !EnableCorsAttribute.Allows(policy.Origins, origin))
				return await base.SendAsync(request, cancellationToken);

			string allowOrigin = policy.Origins.Contains("*") ? "*" : origin;
			if (request.Method == HttpMethod.Options && request.Headers.Contains("Access-Control-Request-Method"))
			{
				string method = request.Headers.GetValues("Access-Control-Request-Method").First();
				if (!EnableCorsAttribute.Allows(policy.Methods, method))
					return request.CreateResponse(HttpStatusCode.BadRequest);
				HttpResponseMessage preflight = request.CreateResponse(HttpStatusCode.OK);
				preflight.Headers.Add("Access-Control-Allow-Origin", allowOrigin);
				preflight.Headers.Add("Access-Control-Allow-Methods", method);
				if (request.Headers.Contains("Access-Control-Request-Headers"))
				{
					string[] wanted = request.Headers.GetValues("Access-Control-Request-Headers").SelectMany(h => h.Split(',')).Select(h => h.Trim()).Where(h => h.Length > 0).ToArray();
					if (wanted.Any(h => !EnableCorsAttribute.Allows(policy.Headers, h)))
						return request.CreateResponse(HttpStatusCode.BadRequest);
					if (wanted.Length > 0) preflight.Headers.Add("Access-Control-Allow-Headers", string.Join(",", wanted));
				}
				return preflight;
			}

			HttpResponseMessage response = await base.SendAsync(request, cancellationToken);
			response.Headers.Add("Access-Control-Allow-Origin", allowOrigin);
			return response;
		}
	}
}

namespace System.Web.Http
{
	public static class CorsHttpConfigurationExtensions
	{
		public static void EnableCors(this HttpConfiguration httpConfiguration, EnableCorsAttribute defaultPolicyProvider)
		{
			// Only this one policy is applied; unlike Web API, an EnableCors attribute on a
			// controller or action has no effect in this stub.
			httpConfiguration.MessageHandlers.Add(new CorsMessageHandler(defaultPolicyProvider));
		}
	}
}
