/*
 * Runs ServiceProviderWrapper and CommunicationWrapper against a server in the same process on the
 * loopback address. TestDataService opens a ConnectionListener on a free port. Each accepted
 * connection gets a background thread that polls GetCommand, answers text commands with an
 * upper-cased echo, and hands file chunks to WriteFileAsync or ReadFileAsync inside a folder owned
 * by that instance. The tests connect clients to it and exchange text, receive a text pushed by
 * the server, move a file both ways, and check the error paths for a refused port, a bad host name
 * and an upload without a connection. Dispose ends the serve loops and disconnects the server
 * sides.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;

using de.syriRia.Diagnostics;
using de.syriRia.Net;
using Xunit;

namespace Tests035
{
	/// <summary>
	/// The dataservice's part as the VB6 server plays it: ConnectionListener hands over a server-side
	/// ServiceProviderWrapper; a loop takes each command with GetCommand and answers it.
	/// </summary>
	public sealed class TestDataService : IDisposable
	{
		/// <summary>
		/// Set once in the constructor from FreeTcpPort, and every client in these tests connects
		/// to it.
		/// </summary>
		public readonly int Port;
		/// <summary>
		/// A GUID in the name keeps each instance's files apart: uploads are written here and
		/// downloads are read from here.
		/// </summary>
		public readonly string Folder = Path.Combine(Path.GetTempPath(), "h035-" + Guid.NewGuid().ToString("N"));
		private readonly ConnectionListener mListener = new ConnectionListener();
		private readonly List<ServiceProviderWrapper> mServers = new List<ServiceProviderWrapper>();
		/// <summary>
		/// This is the most recently accepted server side. With no connection yet the list is empty
		/// and indexing throws, so tests read it only after a client has connected.
		/// </summary>
		public ServiceProviderWrapper Server { get { lock (mServers) return mServers[mServers.Count - 1]; } }
		/// <summary>
		/// Volatile so that the serve threads see the flag that Dispose sets. Each loop notices it
		/// after its current GetCommand(200) wait.
		/// </summary>
		private volatile bool mStop;

		public TestDataService()
		{
			Directory.CreateDirectory(Folder);
			Port = FreeTcpPort();
			// Each connection is recorded before its thread starts, so Server can return it and
			// Dispose can disconnect it.
			mListener.OnNewConnection += delegate(object sender, ServiceProviderWrapper server)
			{
				lock (mServers) mServers.Add(server);
				Thread t = new Thread(delegate() { Serve(server); });
				t.IsBackground = true;
				t.Start();
			};
			// An assert in the constructor fails the test at once if the listener cannot bind the
			// port.
			Assert.True(mListener.StartListen("127.0.0.1", Port));
			Assert.True(mListener.IsListening);
		}

		private void Serve(ServiceProviderWrapper server)
		{
			while (!mStop)
			{
				// A null result (nothing arrived during the wait) just loops back to check mStop.
				// Request types not handled below get no answer.
				CommandRequest request = server.GetCommand(200);
				if (request is StringCommandRequest)
				{
					StringCommandRequest text = (StringCommandRequest)request;
					StringCommandResult result = (StringCommandResult)text.CreateResult();
					// Strips the terminator and then splits. For example, "ping\r\n<EOF>" gives
					// the single line "ping".
					string[] lines = text.Data.Replace("\r\n<EOF>", "").Split(new[] { "\r\n" }, StringSplitOptions.None);
					// The reply is in the server's format: a header with "Resp.:ok", the line
					// count, then the lines upper-cased. "ping" therefore becomes
					// "...Resp.:ok\r\n1\r\nPING".
					result.Answer = "Server:dataservice ConNr.:1 Resp.:ok\r\n" + lines.Length + "\r\n" + string.Join("\r\n", lines).ToUpperInvariant();
					server.SendCommand(result);
				}
				else if (request is RemoteFileWriteAsyncRequest)
				{
					RemoteFileWriteAsyncRequest write = (RemoteFileWriteAsyncRequest)request;
					// The file name sent by the client is combined with Folder before the chunk is
					// written.
					write.Path = Path.Combine(Folder, write.Filename);
					// The result of WriteFileAsync is sent back as the answer to this chunk.
					server.SendCommand(server.WriteFileAsync(write));
				}
				else if (request is RemoteFileReadAsyncRequest)
				{
					RemoteFileReadAsyncRequest read = (RemoteFileReadAsyncRequest)request;
					read.Path = Path.Combine(Folder, read.DateiName);
					// Unlike writes, nothing is sent from this loop after ReadFileAsync.
					server.ReadFileAsync(read);
				}
			}
		}

		/// <summary>
		/// Binding port 0 lets the OS choose a free loopback port, which is read and then released
		/// for the listener.
		/// </summary>
		public static int FreeTcpPort()
		{
			TcpListener l = new TcpListener(IPAddress.Loopback, 0);
			l.Start();
			int port = ((IPEndPoint)l.LocalEndpoint).Port;
			l.Stop();
			return port;
		}

		public void Dispose()
		{
			// The order matters: the flag first so the loops stop, then the listener so no new
			// connection is added, then each recorded server side is disconnected under the lock.
			mStop = true;
			mListener.StopListen();
			lock (mServers) foreach (ServiceProviderWrapper s in mServers) s.Disconnect();
		}
	}

	public class WrapperTests
	{
		[Fact]
		public void ConnectSendAndGetCommand()
		{
			using (TestDataService service = new TestDataService())
			{
				ServiceProviderWrapper client = new ServiceProviderWrapper();
				client.Connect("dataservice", "127.0.0.1", service.Port);
				Assert.True(client.IsConnected);
				Assert.Equal("127.0.0.1:" + service.Port, client.RemoteEndPoint);

				// One line goes in, so the count is 1 and the text comes back upper-cased.
				Assert.Equal("Server:dataservice ConNr.:1 Resp.:ok\r\n1\r\nPING", client.Send("ping\r\n<EOF>"));

				// the server pushes a text of its own; GibDaten hands it over
				service.Server.BeginSendCommand(new StringCommandRequest("Server:dataservice ConNr.:1 Resp.:Neue Termine"));
				string fehler = null;
				bool datenVorhanden = false;
				// GibDaten waits up to 5000 for the pushed text. On success it sets datenVorhanden
				// and leaves fehler empty.
				Assert.Equal("Server:dataservice ConNr.:1 Resp.:Neue Termine", client.GibDaten(ref fehler, ref datenVorhanden, 5000, true));
				Assert.True(datenVorhanden);
				Assert.Equal("", fehler);
				client.Disconnect();
				Assert.False(client.IsConnected);
			}
		}

		[Fact]
		public void CommunicationWrapperParsesReply()
		{
			using (TestDataService service = new TestDataService())
			{
				CommunicationWrapper wrapper = new CommunicationWrapper();
				Assert.True(wrapper.Connect("dataservice", "127.0.0.1", service.Port));

				Exception ex;
				// The command and its argument reach the server as two lines. The echo therefore
				// gives the items "GIBPRAXIS" and "42", and response.Server comes from the
				// "Server:" field of the reply header.
				ServerResponse response = wrapper.SendAndReceive(out ex, "gibPraxis", "42");

				Assert.Null(ex);
				Assert.True(response.IsValid);
				Assert.Equal(ResponseStatus.OK, response.Status);
				Assert.Equal("dataservice", response.Server);
				Assert.Equal(new[] { "GIBPRAXIS", "42" }, response.Items);
				wrapper.Disconnect();
			}
		}

		[Fact]
		public void UploadAndDownloadMoveFileInChunks()
		{
			using (TestDataService service = new TestDataService())
			{
				// A fixed seed gives the same 100000 bytes on each run. The file is larger than
				// the values 32768 and 30000 passed below.
				byte[] content = new byte[100000];
				new Random(5).NextBytes(content);
				string local = Path.Combine(service.Folder, "local.bin");
				File.WriteAllBytes(local, content);

				ServiceProviderWrapper client = new ServiceProviderWrapper();
				client.Connect("dataservice", "127.0.0.1", service.Port);
				List<FileTransferProgressEventArgs.StatusConstants> states = new List<FileTransferProgressEventArgs.StatusConstants>();
				ManualResetEvent downloaded = new ManualResetEvent(false);
				string downloadedPath = null;
				// Events can arrive on another thread, so states is locked. A Success that carries
				// a SourceFilePath marks the finished download.
				client.OnFileTransferProgress += delegate(object s, FileTransferProgressEventArgs e)
				{
					lock (states) states.Add(e.Status);
					if (e.Status == FileTransferProgressEventArgs.StatusConstants.Success && e.SourceFilePath != null)
					{
						downloadedPath = e.SourceFilePath;
						downloaded.Set();
					}
				};

				client.UploadFile(FileTypeConstants.DBBackup, local, "upload.bin", 32768);
				// The file is read as soon as UploadFile returns, so the upload must be complete
				// by then.
				Assert.Equal(content, File.ReadAllBytes(Path.Combine(service.Folder, "upload.bin")));
				Assert.Contains(FileTransferProgressEventArgs.StatusConstants.Uploading, states);

				string downloadDir = Path.Combine(service.Folder, "down");
				// The download finishes only through the progress event, which is why the test
				// waits on it.
				client.DownloadFile(FileTypeConstants.ClientSetup, "", downloadDir, "upload.bin", 30000);
				Assert.True(downloaded.WaitOne(20000));
				Assert.Equal(content, File.ReadAllBytes(downloadedPath));
				client.Disconnect();
			}
		}

		/// <summary>ServiceProviderWrapper: an upload cut off by a disconnect must not keep its file locked.</summary>
		[Fact]
		public void UploadAgainAfterInterruptedUpload()
		{
			using (TestDataService service = new TestDataService())
			{
				ServiceProviderWrapper first = new ServiceProviderWrapper();
				first.Connect("dataservice", "127.0.0.1", service.Port);
				// the first chunk of an upload whose last chunk never comes
				first.SendCommand(new RemoteFileWriteAsyncRequest { Filename = "retry.bin", Buffer = new byte[10], First = true });
				// The connection is dropped while the upload is still open. The second client must
				// then be able to write the same file.
				first.Disconnect();

				string local = Path.Combine(service.Folder, "local.bin");
				File.WriteAllBytes(local, new byte[] { 1, 2, 3 });
				ServiceProviderWrapper second = new ServiceProviderWrapper();
				second.Connect("dataservice", "127.0.0.1", service.Port);
				second.UploadFile(FileTypeConstants.DBBackup, local, "retry.bin", 100);
				Assert.Equal(new byte[] { 1, 2, 3 }, File.ReadAllBytes(Path.Combine(service.Folder, "retry.bin")));
				second.Disconnect();
			}
		}

		/// <summary>MVZPraxis: a name with an ampersand goes through ToXML and FillFromXML unchanged.</summary>
		[Fact]
		public void MVZPraxisXmlKeepsAmpersandInName()
		{
			MVZPraxis praxis = new MVZPraxis();
			praxis.PraxisName = "Dr. Weber & Partner";
			MVZPraxis gelesen = new MVZPraxis();
			gelesen.FillFromXML(praxis.ToXML());
			Assert.Equal("Dr. Weber & Partner", gelesen.PraxisName);
		}

		/// <summary>
		/// Collects log lines in memory under a lock, because the logging thread writes them.
		/// </summary>
		private class CollectingLog : VerboseLog
		{
			public readonly List<string> Lines = new List<string>();
			public override void WriteLine(string msg) { lock (Lines) Lines.Add(msg); }
		}

		[Fact]
		public void ConnectToPortWithoutListenerTakesErrorPath()
		{
			ServiceProviderWrapper client = new ServiceProviderWrapper();
			// A port that FreeTcpPort has just released has no listener, so the connect fails and
			// RemoteEndPoint stays empty.
			client.Connect("dataservice", "127.0.0.1", TestDataService.FreeTcpPort());
			Assert.False(client.IsConnected);
			Assert.Equal("", client.RemoteEndPoint);
		}

		/// <summary>Slip ServiceProviderWrapper.cs:872: a bad address must give the code's own message, not a FormatException.</summary>
		[Fact]
		public void ConnectWithBadAddressReportsInvalidAddress()
		{
			CollectingLog log = new CollectingLog();
			// Registered under the default name so that the wrapper's log output reaches this
			// collector.
			Verboser.RegisterVerboseLog("__DEFAULT__", log);
			ServiceProviderWrapper client = new ServiceProviderWrapper();
			// A host name instead of an IP address; the result is checked through the log message.
			client.Connect("praxis1", "kein.server", 1);
			Assert.False(client.IsConnected);
			// the log is written by the logging thread
			Func<bool> logged = () => { lock (log.Lines) return log.Lines.Exists(l => l.Contains("Invalid IP-Address for server praxis1")); };
			// Polls up to 100 times with a 50 ms sleep, about five seconds in all.
			for (int i = 0; i < 100 && !logged(); i++)
				Thread.Sleep(50);
			Assert.True(logged());
		}

		/// <summary>Slip ServiceProviderWrapper.cs:792: the German sentence was used as a resource key, so the text was lost.</summary>
		[Fact]
		public void UploadWithoutConnectionTellsWhy()
		{
			string local = Path.GetTempFileName();
			ServiceProviderWrapper client = new ServiceProviderWrapper();
			// Connect is never called, so the upload must throw an IOException that carries the
			// German text itself.
			IOException ex = Assert.Throws<IOException>(() => client.UploadFile(FileTypeConstants.INIFile, local, "x.ini", 100));
			Assert.Equal("Es besteht keine Verbindung zum Server", ex.Message);
			File.Delete(local);
		}
	}
}
