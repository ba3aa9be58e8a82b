// Stand-in for Microsoft.Owin.Hosting.WebApp with Microsoft.Owin.Host.HttpListener (not served): runs the startup class's
// Configuration(IAppBuilder), listens with HttpListener on the given URL and hands each request to Web API's HttpServer.
// Under Mono some types of the loaded assemblies can't be loaded (fields of WPF types): the controller search skips them.
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using System.Web.Http;
using System.Web.Http.Controllers;
using System.Web.Http.Dispatcher;
using Owin;

namespace Microsoft.Owin.Hosting
{
	/// <summary>
	/// Start calls the startup class's Configuration and throws if UseWebApi was not called. It
	/// swaps in a controller search that treats types failing to load as non-controllers, then
	/// returns a host whose Dispose stops listening and disposes the server. Each request body is
	/// buffered in memory, and each response body is read in full before it is written. An
	/// exception while a request is handled gives status 500 when the status can still be set.
	/// </summary>
	public static class WebApp
	{
		public static IDisposable Start<TStartup>(string url)
		{
			AppBuilder builder = new AppBuilder();
			object startup = Activator.CreateInstance(typeof(TStartup));
			typeof(TStartup).GetMethod("Configuration", new[] { typeof(IAppBuilder) }).Invoke(startup, new object[] { builder });
			object config;
			if (!builder.Properties.TryGetValue(AppBuilder.WebApiConfigKey, out config))
				throw new InvalidOperationException("The startup class registered no Web API (UseWebApi).");
			((HttpConfiguration)config).Services.Replace(typeof(IHttpControllerTypeResolver), new DefaultHttpControllerTypeResolver(IsControllerType));
			return new ListenerHost(url, (HttpConfiguration)config);
		}

		private static bool IsControllerType(Type t)
		{
			try
			{
				return t != null && t.IsClass && t.IsVisible && !t.IsAbstract && typeof(IHttpController).IsAssignableFrom(t)
					&& t.Name.EndsWith("Controller", StringComparison.OrdinalIgnoreCase);
			}
			catch (TypeLoadException)
			{
				return false;
			}
		}

		private class ListenerHost : IDisposable
		{
			private readonly HttpListener listener = new HttpListener();
			private readonly HttpServer server;
			private readonly HttpMessageInvoker invoker;

			public ListenerHost(string url, HttpConfiguration config)
			{
				server = new HttpServer(config);
				invoker = new HttpMessageInvoker(server, false);
				listener.Prefixes.Add(url.EndsWith("/") ? url : url + "/");
				listener.Start(); // throws HttpListenerException when the address can't be opened
				Task.Run(() => AcceptLoop());
			}

			private async Task AcceptLoop()
			{
				while (listener.IsListening)
				{
					HttpListenerContext context;
					try { context = await listener.GetContextAsync().ConfigureAwait(false); }
					catch (Exception) { return; } // listener stopped
					Task handling = Handle(context);
				}
			}

			private async Task Handle(HttpListenerContext context)
			{
				HttpListenerResponse target = context.Response;
				try
				{
					using (HttpRequestMessage request = ToRequestMessage(context.Request))
					using (HttpResponseMessage response = await invoker.SendAsync(request, CancellationToken.None).ConfigureAwait(false))
					{
						target.StatusCode = (int)response.StatusCode;
						if (response.ReasonPhrase != null) target.StatusDescription = response.ReasonPhrase;
						foreach (var header in response.Headers.Concat(response.Content != null ? response.Content.Headers : Enumerable.Empty<System.Collections.Generic.KeyValuePair<string, System.Collections.Generic.IEnumerable<string>>>()))
						{
							if (header.Key == "Content-Length" || header.Key == "Transfer-Encoding") continue;
							if (header.Key == "Content-Type") { target.ContentType = string.Join(", ", header.Value); continue; }
							foreach (string value in header.Value) target.AddHeader(header.Key, value);
						}
						byte[] body = response.Content != null ? await response.Content.ReadAsByteArrayAsync().ConfigureAwait(false) : new byte[0];
						target.ContentLength64 = body.Length;
						target.OutputStream.Write(body, 0, body.Length);
					}
				}
				catch (Exception)
				{
					try { target.StatusCode = 500; } catch (Exception) { }
				}
				finally
				{
					try { target.Close(); } catch (Exception) { }
				}
			}

			private static HttpRequestMessage ToRequestMessage(HttpListenerRequest source)
			{
				HttpRequestMessage request = new HttpRequestMessage(new HttpMethod(source.HttpMethod), source.Url);
				MemoryStream body = new MemoryStream();
				if (source.HasEntityBody) source.InputStream.CopyTo(body);
				body.Position = 0;
				request.Content = new StreamContent(body);
				request.Properties["MS_IsLocal"] = new Lazy<bool>(() => source.IsLocal);
				foreach (string name in source.Headers.AllKeys)
				{
					string[] values = source.Headers.GetValues(name);
					if (!request.Headers.TryAddWithoutValidation(name, values))
						request.Content.Headers.TryAddWithoutValidation(name, values);
				}
				return request;
			}

			public void Dispose()
			{
				listener.Close();
				invoker.Dispose();
				server.Dispose();
			}
		}
	}
}
