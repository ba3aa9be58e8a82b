// 035: the COM wrappers as the VB6 dataservice (server) and the desktop front end (client) use them, on 127.0.0.1.
// The server side is a ConnectionListener whose ServiceProviderWrapper answers each string command (GetCommand/SendCommand)
// and stores uploaded files; the client side connects a ServiceProviderWrapper, sends a string command, parses a reply with
// CommunicationWrapper and uploads and downloads a file in chunks.
//   Examples.exe 035 [folder for the transferred files]
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using de.syriRia.Net;

namespace Examples
{
	public static class Part035
	{
		public static int Run(string[] args)
		{
			string folder = args.Length > 0 ? args[0] : Path.Combine(Path.GetTempPath(), "Part035_" + DateTime.Now.Ticks);
			Directory.CreateDirectory(folder);
			// Listening on port 0 makes the system pick a free port; the probe is stopped again so
			// that ConnectionListener can bind that port.
			TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
			probe.Start();
			int port = ((IPEndPoint)probe.LocalEndpoint).Port;
			probe.Stop();

			ConnectionListener listener = new ConnectionListener();
			listener.OnNewConnection += delegate(object sender, ServiceProviderWrapper server)
			{
				Console.WriteLine("dataservice: connection from " + server.RemoteEndPoint);
				// Each connection is served on its own background thread, so the listener is not
				// blocked and these threads do not keep the process alive.
				new Thread(delegate() { Serve(server, folder); }) { IsBackground = true }.Start();
			};
			listener.StartListen("127.0.0.1", port);

			ServiceProviderWrapper client = new ServiceProviderWrapper();
			client.Connect("dataservice", "127.0.0.1", port);
			Console.WriteLine("client: connected = " + client.IsConnected);
			// A string command is a set of lines ending with "<EOF>", which Serve strips; the
			// reply's line breaks are shown as " | ".
			Console.WriteLine("client: Send -> " + client.Send("GibVersion\r\n<EOF>").Replace("\r\n", " | "));

			CommunicationWrapper communication = new CommunicationWrapper();
			communication.Connect("dataservice", "127.0.0.1", port);
			Exception ex;
			// Parses Serve's answer format: a header line, the count of lines, then the echoed
			// lines.
			ServerResponse response = communication.SendAndReceive(out ex, "GibPraxis", "1");
			Console.WriteLine("client: SendAndReceive -> status " + response.Status + ", items " + string.Join(",", response.Items));
			communication.Disconnect();

			string local = Path.Combine(folder, "backup.bak");
			// 100000 zero bytes sent in 32768-byte chunks make four chunks: 3 × 32768 = 98304,
			// plus 1696.
			File.WriteAllBytes(local, new byte[100000]);
			ManualResetEvent done = new ManualResetEvent(false);
			client.OnFileTransferProgress += delegate(object s, FileTransferProgressEventArgs e)
			{
				Console.WriteLine("client: transfer " + e.Status + " " + e.PercentDone + "% " + e.SourceFileName);
				// The event is set only on a Success report that carries a SourceFilePath; the
				// wait below depends on one arriving.
				if (e.Status == FileTransferProgressEventArgs.StatusConstants.Success && e.SourceFilePath != null) done.Set();
			};
			client.UploadFile(FileTypeConstants.DBBackup, local, "upload.bak", 32768);
			// Fetches "upload.bak", the file just stored by Serve in the same folder, into the
			// "download" path.
			client.DownloadFile(FileTypeConstants.ClientSetup, "", Path.Combine(folder, "download"), "upload.bak", 32768);
			Console.WriteLine("client: download " + (done.WaitOne(20000) ? "done" : "timed out"));

			client.Disconnect();
			listener.StopListen();
			return 0;
		}

		private static void Serve(ServiceProviderWrapper server, string folder)
		{
			// The 500 ms timeout makes GetCommand return regularly, so the loop re-checks
			// IsConnected; any other kind of request is ignored.
			while (server.IsConnected)
			{
				CommandRequest request = server.GetCommand(500);
				if (request is StringCommandRequest)
				{
					StringCommandResult result = (StringCommandResult)request.CreateResult();
					// For "GibVersion\r\n<EOF>", lines is ["GibVersion"], and the answer becomes
					// "Server:dataservice ConNr.:1 Resp.:ok\r\n1\r\nGibVersion".
					string[] lines = ((StringCommandRequest)request).Data.Replace("\r\n<EOF>", "").Split(new[] { "\r\n" }, StringSplitOptions.None);
					result.Answer = "Server:dataservice ConNr.:1 Resp.:ok\r\n" + lines.Length + "\r\n" + string.Join("\r\n", lines);
					server.SendCommand(result);
				}
				else if (request is RemoteFileWriteAsyncRequest)
				{
					RemoteFileWriteAsyncRequest write = (RemoteFileWriteAsyncRequest)request;
					write.Path = Path.Combine(folder, write.Filename);
					server.SendCommand(server.WriteFileAsync(write));
				}
				else if (request is RemoteFileReadAsyncRequest)
				{
					RemoteFileReadAsyncRequest read = (RemoteFileReadAsyncRequest)request;
					read.Path = Path.Combine(folder, read.DateiName);
					server.ReadFileAsync(read);
				}
			}
		}
	}
}
