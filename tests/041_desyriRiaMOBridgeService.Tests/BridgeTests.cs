/*
 * Integration tests that drive a running MoBridgeWatcher over loopback the way the desktop client
 * does, sending string commands and checking the "Resp.: OK" or "Resp.: ERR" line in the reply.
 * FakeMasterServer stands in for the main server: it answers update checks from a setup folder
 * and, if asked to, serves file reads. Each test instance gets its own temp folder and free port,
 * and starts the watcher in its constructor. Dispose removes what a test wrote into the program
 * folder. Most tests send CMD_InitBridgeConnection before the download, check or install commands.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;
using de.syriRia.MOBridgeService;
using de.syriRia.Net;
using de.syriRia.ServiceProviderCore;
using de.syriRia.Settings;
using Xunit;

namespace MOBridgeService.Tests
{
	// A main server as the bridge meets it: answers CheckClientUpdateRequest from its setup folder (Update.ini + files)
	// and, if asked to, serves the file downloads; built on the service core's Connection like the scheduler server.
	class FakeMasterServer : IDisposable
	{
		readonly ConnectionListener listener = new ConnectionListener();
		/// <summary>
		/// Holds every Connection accepted by the listener.
		/// </summary>
		readonly List<Connection> connections = new List<Connection>();
		readonly string setupDir;
		readonly bool answerDownloads;

		public FakeMasterServer(int port, string setupDir, bool answerDownloads)
		{
			this.setupDir = setupDir;
			this.answerDownloads = answerDownloads;
			listener.OnNewConnection += (sender, provider) =>
			{
				// Each accepted provider gets its own Connection rooted at the setup folder, and
				// all of them share OnRequest.
				Connection conn = new Connection(provider, setupDir, "");
				conn.ConChanged += OnRequest;
				connections.Add(conn);
			};
			Assert.True(listener.StartListen("127.0.0.1", port));
		}

		void OnRequest(object sender, StateChangedArgs e)
		{
			Connection conn = (Connection)sender;
			if (e.State.CommandRequest is CheckClientUpdateRequest)
			{
				// The reply carries the setup folder's Update.ini and a fixed list that names
				// exactly the two files MasterWithUpdate writes; the parse error in err is not
				// inspected.
				CheckClientUpdateResult result = new CheckClientUpdateResult((CheckClientUpdateRequest)e.State.CommandRequest);
				string err;
				result.UpdateIni = UpdateIni.FromFile(Path.Combine(setupDir, "Update.ini"), out err);
				result.RequiredFiles = new List<string> { "setup.exe", "data.bin" };
				conn.mServiceProvider.SendCommand(result);
			}
			else if (e.State.CommandRequest is RemoteFileReadAsyncRequest && answerDownloads)
			{
				RemoteFileReadAsyncRequest request = (RemoteFileReadAsyncRequest)e.State.CommandRequest;
				// Points the read at the setup folder under the requested file name; when
				// answerDownloads is false, download requests get no reply, which the timeout test
				// relies on.
				request.Path = Path.Combine(setupDir, request.ClientSetupFileName);
				conn.mServiceProvider.ReadFileAsync(request);
			}
		}

		public void Dispose()
		{
			listener.StopListen();
		}
	}

	public class BridgeTests : IDisposable
	{
		/// <summary>
		/// A fresh folder per test instance keeps the test runs from seeing each other's files.
		/// </summary>
		readonly string dir = Path.Combine(Path.GetTempPath(), "bridge-" + Guid.NewGuid().ToString("N"));
		readonly int port = FreePort();
		readonly MoBridgeWatcher watcher;
		readonly FrmServerMain form = new FrmServerMain();
		readonly List<IDisposable> cleanup = new List<IDisposable>();

		public BridgeTests()
		{
			Directory.CreateDirectory(dir);
			// as Program joins it: the watcher on Bridge.ini's address, in the service core with its window
			watcher = new MoBridgeWatcher(IPAddress.Loopback, port, null);
			new mdBaseService(watcher, form);
			watcher.RunsAsApp = true;
			// The watcher must hold the port before any test sends to it;
			// StartFailsWhenThePortCannotBeOpened relies on this.
			Assert.True(watcher.Start());
		}

		public void Dispose()
		{
			watcher.Stop();
			// Clients and fake servers go first, then the form and the temp folder.
			cleanup.ForEach(d => d.Dispose());
			form.Dispose();
			Directory.Delete(dir, true);
			// Removes server.ini from ServerIniFor, plus the client program and its ".ran" marker
			// from the install test.
			foreach (string file in new[] { "server.ini", "client.exe", "client.exe.ran" })
				File.Delete(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, file));
		}

		static int FreePort()
		{
			// Port 0 lets the system choose a free port, and stopping the listener leaves that
			// port open for the caller to bind.
			TcpListener l = new TcpListener(IPAddress.Loopback, 0);
			l.Start();
			int p = ((IPEndPoint)l.LocalEndpoint).Port;
			l.Stop();
			return p;
		}

		// the desktop client's way: one string command, arguments Base64, closed by <EOF>
		string Send(string command, params string[] args)
		{
			ServiceProviderWrapper client = new ServiceProviderWrapper();
			cleanup.Add(client);
			client.Connect("Bridge", "127.0.0.1", port);
			// For example, Send("CMD_X", "a") sends "CMD_X\r\n" + Base64("a") + "\r\n<EOF>", and
			// with no arguments it sends "CMD_X\r\n<EOF>".
			return client.Send(command + "\r\n" + string.Concat(args.Select(a => Base64Utility.Encode(a) + "\r\n")) + "<EOF>");
		}

		string MasterWithUpdate(bool answerDownloads)
		{
			string setupDir = Path.Combine(dir, "master");
			Directory.CreateDirectory(setupDir);
			File.WriteAllText(Path.Combine(setupDir, "Update.ini"), "Version=3.10\r\nRevision=7\r\nRun=setup.exe\r\n");
			File.WriteAllText(Path.Combine(setupDir, "setup.exe"), "setup");
			// The 3,000,000 bytes cycle through 0–255, and the download test checks this exact
			// length.
			File.WriteAllBytes(Path.Combine(setupDir, "data.bin"), Enumerable.Range(0, 3000000).Select(i => (byte)i).ToArray());
			int masterPort = FreePort();
			cleanup.Add(new FakeMasterServer(masterPort, setupDir, answerDownloads));
			return ServerIniFor(masterPort);
		}

		string ServerIniFor(int masterPort)
		{
			string ini = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "server.ini"); // the client's, in the bridge's program folder
			File.WriteAllText(ini, "Server=Master\r\nIPAdresse=127.0.0.1\r\nPort=" + masterPort + "\r\n");
			return ini;
		}

		static string ClientSetupFolder
		{
			get { return de.syriRia.Common.Utility.GetFolderPath("ClientSetup", false, false, true); }
		}

		[Fact]
		public void InitBridgeConnectionWithoutMainServerAnswersErr()
		{
			// A fresh free port has no listener, so the bridge reaches no main server.
			string reply = Send("CMD_InitBridgeConnection", ServerIniFor(FreePort()));

			Assert.StartsWith("von Server: ", reply);
			Assert.Contains("Resp.: ERR\r\n", reply);
			Assert.EndsWith("<EOF>", reply);
			// The window's first control holds the log text.
			Assert.Contains("DoInitService", form.Controls[0].Text); // the window logs the request
		}

		[Fact]
		public void InitBridgeConnectionGetsUpdateInformation()
		{
			Assert.Contains("Resp.: OK\r\n", Send("CMD_InitBridgeConnection", MasterWithUpdate(true)));
		}

		[Fact]
		public void InitBridgeConnectionReadsNoServerIniOutsideTheProgramFolder()
		{
			string outside = Path.Combine(dir, "server.ini");
			// The same valid content as in InitBridgeConnectionGetsUpdateInformation, only in a
			// temp folder, so the ERR comes from the file's location.
			File.Copy(MasterWithUpdate(true), outside);

			Assert.Contains("Resp.: ERR\r\n", Send("CMD_InitBridgeConnection", outside));
		}

		[Fact]
		public void DownloadUpdateFetchesTheListedFiles()
		{
			Send("CMD_InitBridgeConnection", MasterWithUpdate(true));

			Assert.Contains("Resp.: OK\r\n", Send("CMD_DownloadUpdate", ""));
			Assert.Equal(3000000, new FileInfo(Path.Combine(ClientSetupFolder, "data.bin")).Length);
		}

		[Fact]
		public void CheckUpdateDownloadChecksTheClientSetupFolder()
		{
			Send("CMD_InitBridgeConnection", MasterWithUpdate(true));
			// Before any download the setup file is missing from the client setup folder, so the
			// check reports an error.
			ServerResponse fehlt = ServerResponse.Split(Send("CMD_CheckUpdateDownload")); // as the client's CommunicationWrapper reads it
			Assert.Equal(ResponseStatus.Error, fehlt.Status);
			Assert.Contains("Die Setup-Datei fehlt", fehlt.Error);

			Send("CMD_DownloadUpdate", "");
			Assert.Contains("Resp.: OK\r\n", Send("CMD_CheckUpdateDownload"));
		}

		// a program that leaves a file "<name>.ran" beside itself when it runs
		static string Program(string path)
		{
			// A shell script that touches "$0.ran", made executable by chmod, so the test needs sh
			// and chmod on the machine.
			File.WriteAllText(path, "#!/bin/sh\ntouch \"$0.ran\"\n");
			Process.Start("chmod", "+x \"" + path + "\"").WaitForExit();
			return path;
		}

		[Fact]
		public void InstallUpdateStartsTheClientOnlyFromTheProgramFolder()
		{
			Send("CMD_InitBridgeConnection", MasterWithUpdate(true));
			Program(Path.Combine(ClientSetupFolder, "setup.exe"));
			string outside = Program(Path.Combine(dir, "client.exe"));
			string inside = Program(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "client.exe"));

			Send("CMD_InstallUpdate", outside, "", "0");
			Send("CMD_InstallUpdate", inside, "", "0");
			Send("CMD_CheckUpdateDownload"); // answered once the bridge is through with both

			// Polls for up to 50 × 100 ms = 5 seconds, because the program may finish after the
			// reply arrives.
			for (int i = 0; i < 50 && !File.Exists(inside + ".ran"); i++)
				System.Threading.Thread.Sleep(100);
			Assert.True(File.Exists(inside + ".ran"));
			Assert.False(File.Exists(outside + ".ran"));
		}

		[Fact]
		public void StartFailsWhenThePortCannotBeOpened()
		{
			// The port is already held by the watcher from the constructor.
			MoBridgeWatcher second = new MoBridgeWatcher(IPAddress.Loopback, port, null);

			Assert.False(second.Start());
		}

		[Fact]
		public void DownloadWithoutAnswerGivesUpAfterTheTimeout()
		{
			Send("CMD_InitBridgeConnection", MasterWithUpdate(false));
			// Set after init and before the download, so only the download waits just 2 seconds.
			watcher.DownloadTimeout = TimeSpan.FromSeconds(2);

			Task<string> reply = Task.Run(() => Send("CMD_DownloadUpdate", ""));

			// The 30-second wait keeps a hung download from blocking the test run.
			Assert.True(reply.Wait(TimeSpan.FromSeconds(30)));
			Assert.Contains("Resp.: ERR\r\n", reply.Result);
		}
	}
}
