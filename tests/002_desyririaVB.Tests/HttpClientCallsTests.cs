/*
 * Runs an HttpListener on a free loopback port that answers the TerminServiceWebApi routes, then
 * drives the static HttpClientCalls methods against it through a WebServiceSettings aimed at that
 * port. The constructor starts the listener and a background Serve thread before any test body
 * runs. Serve logs each request as method, route and query in mRequests, and answers
 * CreateWartezimmer, ReadAllWartezimmer and DeleteWartezimmer from the in-memory mWartezimmer
 * list. Any other route gets "OK" as JSON. xUnit builds a new instance per test, so each test
 * starts with an empty list and log, and Dispose closes the listener, which ends the serve loop.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using de.syriria.VB;
using de.syriRia.Settings;
using Newtonsoft.Json;
using Xunit;

public class HttpClientCallsTests : IDisposable
{
	// Answers as the scheduler server's web API (TerminServiceWebApi) does, and notes each request.
	private readonly HttpListener mListener = new HttpListener();
	private readonly List<string> mRequests = new List<string>();
	private readonly List<Dictionary<string, object>> mWartezimmer = new List<Dictionary<string, object>>();
	private readonly WebServiceSettings mSettings;

	public HttpClientCallsTests()
	{
		// Binding to port 0 lets the OS pick a free port; the probe is stopped again so
		// HttpListener can register the same port in its prefix.
		var probe = new TcpListener(IPAddress.Loopback, 0);
		probe.Start();
		int port = ((IPEndPoint)probe.LocalEndpoint).Port;
		probe.Stop();
		mListener.Prefixes.Add("http://127.0.0.1:" + port + "/TerminServiceWebApi/");
		mListener.Start();
		new Thread(Serve) { IsBackground = true }.Start();
		mSettings = new WebServiceSettings("127.0.0.1", port, 10);
	}

	private void Serve()
	{
		while (mListener.IsListening)
		{
			HttpListenerContext context;
			// Closing the listener in Dispose makes GetContext throw, and returning here ends the
			// background thread.
			try { context = mListener.GetContext(); } catch (Exception) { return; }
			var request = context.Request;
			// The route is the path after the prefix, e.g.
			// /TerminServiceWebApi/appointment/42/checkinInternal gives
			// appointment/42/checkinInternal; Url.Query, including its leading "?", is appended to
			// the log entry separately.
			string command = request.Url.AbsolutePath.Substring("/TerminServiceWebApi/".Length);
			lock (mRequests) mRequests.Add(request.HttpMethod + " " + command + request.Url.Query);
			string body = "\"OK\"";
			if (command == "CreateWartezimmer")
			{
				// Ids follow the list size at creation, so the first Wartezimmer gets id 1, which
				// the first test expects; name and description are taken from the decoded query
				// string.
				var wz = new Dictionary<string, object> { ["id"] = mWartezimmer.Count + 1, ["name"] = request.QueryString["name"], ["description"] = request.QueryString["description"] };
				mWartezimmer.Add(wz);
				body = JsonConvert.SerializeObject(wz);
			}
			else if (command == "ReadAllWartezimmer")
				body = JsonConvert.SerializeObject(mWartezimmer);
			else if (command == "DeleteWartezimmer")
				body = mWartezimmer.RemoveAll(w => w["id"].ToString() == request.QueryString["id"]).ToString();
			byte[] bytes = Encoding.UTF8.GetBytes(body);
			context.Response.ContentType = "application/json";
			// Setting the length before writing sends the body with a Content-Length header
			// instead of chunked encoding.
			context.Response.ContentLength64 = bytes.Length;
			context.Response.OutputStream.Write(bytes, 0, bytes.Length);
			context.Response.Close();
		}
	}

	public void Dispose()
	{
		mListener.Close();
	}

	[Fact]
	public void WaitingAreasAreCreatedReadAndDeleted()
	{
		Assert.Empty(HttpClientCalls.ReadAllWartezimmer(mSettings));
		var created = HttpClientCalls.CreateWartezimmer(mSettings, "Labor", "1. OG");
		Assert.Equal(1, created.id);
		var all = HttpClientCalls.ReadAllWartezimmer(mSettings);
		Assert.Equal("1. OG", Assert.Single(all).description);
		Assert.Equal(1, HttpClientCalls.DeleteWartezimmer(mSettings, created.id));
		Assert.Empty(HttpClientCalls.ReadAllWartezimmer(mSettings));
	}

	[Fact]
	public void NamesWithQuerySignsArriveUnchanged()
	{
		HttpClientCalls.ReadAllWartezimmer(mSettings);
		// Ampersand, hash, percent and plus would split or change the query if sent unescaped; the
		// server echoes the decoded values, so equality here proves they were encoded.
		var created = HttpClientCalls.CreateWartezimmer(mSettings, "Kinder & Jugend #2", "50% + Eltern");
		Assert.Equal("Kinder & Jugend #2", created.name);
		Assert.Equal("50% + Eltern", created.description);
	}

	[Fact]
	public void CheckInAndPatientCallGoToTheirRoutes()
	{
		HttpClientCalls.ReadAllWartezimmer(mSettings);
		HttpClientCalls.AnkunftBestätigen(mSettings, 42, AufrufModus.SMS);
		HttpClientCalls.Patientenaufruf(mSettings, 42);
		// The check-in mode travels as its short number, so the expected query is built from the
		// cast value.
		Assert.Contains("PUT appointment/42/checkinInternal?aufrufModus=" + (short)AufrufModus.SMS, mRequests);
		Assert.Contains("PUT Patientenaufruf?belegteTermineID=42", mRequests);
	}
}
