/*
 * Starts TerminServiceSelfHost on a free loopback port and sends real HTTP requests to it, with a
 * proxy standing in for ITerminService. The proxy records each call as name(arguments) and returns
 * that text as the response body, so a test can see which service method a route reached and with
 * which arguments. xUnit creates a fresh host for each test, and Dispose stops it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;
using de.syriRia.Settings.Interfaces;
using de.syriRia.TerminService.SelfHost;
using Xunit;

namespace SelfHost.Tests
{
	// Fake ITerminService made by the test: records each call and answers with the method's name.
	class FakeTerminService : RealProxy
	{
		public readonly List<string> Calls = new List<string>();
		public FakeTerminService() : base(typeof(ITerminService)) { }
		public ITerminService Service { get { return (ITerminService)GetTransparentProxy(); } }

		public override IMessage Invoke(IMessage msg)
		{
			var call = (IMethodCallMessage)msg;
			// The arguments are joined with commas, so the query skip=20&results=10 becomes
			// "Waitingrooms(20,10)".
			string text = call.MethodName + "(" + string.Join(",", call.InArgs) + ")";
			lock (Calls) Calls.Add(text);
			// Every call gets a 200 HttpResponseMessage whose content is the recorded text.
			return new ReturnMessage(new HttpResponseMessage(HttpStatusCode.OK) { Content = new StringContent(text) }, null, 0, call.LogicalCallContext, call);
		}
	}

	public class SelfHostTests : IDisposable
	{
		readonly FakeTerminService fake = new FakeTerminService();
		readonly string baseAddress;
		readonly TerminServiceSelfHost host;
		readonly HttpClient client = new HttpClient();

		public SelfHostTests()
		{
			baseAddress = "http://127.0.0.1:" + FreePort() + "/";
			host = new TerminServiceSelfHost(baseAddress, fake.Service);
			host.StartListen();
		}

		public void Dispose()
		{
			host.Stop();
			client.Dispose();
		}

		static int FreePort()
		{
			var l = new TcpListener(IPAddress.Loopback, 0);
			l.Start();
			int port = ((IPEndPoint)l.LocalEndpoint).Port;
			l.Stop();
			return port;
		}

		[Fact]
		public void GetReachesTerminServiceWithCorsHeader()
		{
			var request = new HttpRequestMessage(HttpMethod.Get, baseAddress + "TerminServiceWebApi/waitingrooms?skip=20&results=10");
			request.Headers.Add("Origin", "http://kiosk.example");
			HttpResponseMessage response = client.SendAsync(request).Result;

			Assert.Equal(HttpStatusCode.OK, response.StatusCode);
			Assert.Equal("Waitingrooms(20,10)", response.Content.ReadAsStringAsync().Result);
			// The request carries an Origin header, and the host must answer with the wildcard
			// CORS header.
			Assert.Equal("*", response.Headers.GetValues("Access-Control-Allow-Origin").Single());
		}

		[Fact]
		public void StartFailureReachesTheCaller()
		{
			var second = new TerminServiceSelfHost(baseAddress, fake.Service);
			// The first host already holds this address, so starting a second host on it must
			// throw.
			Assert.ThrowsAny<Exception>(() => second.StartListen());
		}

		[Fact]
		public void StopClosesTheListener()
		{
			host.Stop();
			// After Stop nothing is listening, so the request itself fails.
			Assert.ThrowsAny<Exception>(() => client.GetAsync(baseAddress + "TerminServiceWebApi/ReadRaeume").Result);
		}

		[Fact]
		public void InfoMessageWithEmptyBodyIsBadRequest()
		{
			HttpResponseMessage response = client.PostAsync(baseAddress + "TerminServiceWebApi/infomessage", new StringContent("", System.Text.Encoding.UTF8, "application/json")).Result;

			Assert.Equal(HttpStatusCode.BadRequest, response.StatusCode);
			// The empty body is rejected before the service is reached, so no call is recorded.
			Assert.Empty(fake.Calls);
		}
	}
}
