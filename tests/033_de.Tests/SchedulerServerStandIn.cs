// Test helper: a stand-in for the scheduler server on 127.0.0.1, built on 035's ConnectionListener. Each string command is
// answered in the server's reply format ("von Server: <port> ConNr.: 1 Resp.: " + lines + "<EOF>") with the lines the test
// gives for it; the practice info and add-practice requests are answered from the fields below, other requests with their
// plain result (a file chunk is taken as written).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using de.syriRia.Net;
using de.syriRia.Settings;

namespace Tests
{
	internal class SchedulerServerStandIn : IDisposable
	{
		private readonly ConnectionListener mListener = new ConnectionListener();
		private readonly Func<string[], string[]> mAntwort;
		private readonly List<ServiceProviderWrapper> mVerbindungen = new List<ServiceProviderWrapper>();
		private volatile bool mEnde;

		public int Port { get; private set; }
		public PraxisInfo PraxisInfo { get; set; }
		public List<string[]> Befehle { get; private set; }
		public List<PraxisInfo> HinzugefuegtePraxen { get; private set; }

		/// <param name="antwort">command lines (without "&lt;EOF&gt;") to reply lines (status, count, items)</param>
		public SchedulerServerStandIn(Func<string[], string[]> antwort)
		{
			mAntwort = antwort;
			Befehle = new List<string[]>();
			HinzugefuegtePraxen = new List<PraxisInfo>();
			TcpListener frei = new TcpListener(IPAddress.Loopback, 0);
			frei.Start();
			Port = ((IPEndPoint)frei.LocalEndpoint).Port;
			frei.Stop();
			mListener.OnNewConnection += (sender, spw) =>
			{
				lock (mVerbindungen) mVerbindungen.Add(spw);
				spw.NonQueuedCommandReceived += (s, e) => Beantworte(spw, e.Request);
				new Thread(() => Bediene(spw)) { IsBackground = true }.Start();
			};
			mListener.StartListen("127.0.0.1", Port);
		}

		/// <summary>Reply lines for an unknown command, as the server sends them.</summary>
		public static string[] Unbekannt()
		{
			return new[] { "Fehler", "1", "Unbekannter Aufruf !! " };
		}

		public static string[] Ok(params string[] items)
		{
			return new[] { "OK", items.Length.ToString() }.Concat(items).ToArray();
		}

		private void Bediene(ServiceProviderWrapper spw)
		{
			while (!mEnde)
			{
				CommandRequest request = spw.GetCommand(200);
				if (request != null)
				{
					Beantworte(spw, request);
				}
			}
		}

		private void Beantworte(ServiceProviderWrapper spw, CommandRequest request)
		{
			if (request is StringCommandRequest)
			{
				StringCommandRequest s = (StringCommandRequest)request;
				string[] zeilen = s.Data.Split(new[] { "\r\n" }, StringSplitOptions.None).Where(z => z != "<EOF>").ToArray();
				lock (Befehle) Befehle.Add(zeilen);
				StringCommandResult result = new StringCommandResult(s);
				result.Answer = "von Server: " + Port + " ConNr.: 1 Resp.: " + string.Join("\r\n", mAntwort(zeilen)) + "\r\n<EOF>";
				spw.SendCommand(result);
			}
			else if (request is GetPraxisInfoRequest)
			{
				GetPraxisInfoResult result = (GetPraxisInfoResult)request.CreateResult();
				result.PraxisInfo = PraxisInfo;
				spw.SendCommand(result);
			}
			else if (request is AddPraxisRequest)
			{
				lock (HinzugefuegtePraxen) HinzugefuegtePraxen.Add(((AddPraxisRequest)request).PraxisInfo);
				spw.SendCommand(request.CreateResult());
			}
			else
			{
				lock (Befehle) Befehle.Add(new[] { request.GetType().Name });
				spw.SendCommand(request.CreateResult());
			}
		}

		public void Dispose()
		{
			mEnde = true;
			mListener.StopListen();
			lock (mVerbindungen)
			{
				foreach (ServiceProviderWrapper spw in mVerbindungen)
				{
					spw.Disconnect();
				}
			}
		}
	}
}
