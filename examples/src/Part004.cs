// 004: a server and a client of the protocol on 127.0.0.1.
//   Examples.exe 004 server [port]          listens; each connection gets a ServerSideConnection with a plug-in that grants
//                                          the user "anna" and answers echo commands (stop with Enter)
//   Examples.exe 004 client [port] [user]  associates, logs in, sends an echo command and releases the association
//   Examples.exe 004                       both in this process on a free port
using System;
using System.Net;
using System.Net.Sockets;
using System.Runtime.Serialization;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using de.syriRia.Common;
using de.syriRia.Common.PlugIn;
using de.syriRia.Net;

namespace Examples
{
	/// <summary>
	/// Runs the protocol's two sides on the loopback address, in one process or in two. The server
	/// side wraps each accepted socket in a Provider and a ServerSideConnection holding one
	/// ServerPlugin instance, and it hands every received CommandRequest to connection.Execute. The
	/// client side associates, logs in, sends an EchoRequest only when access is granted, and
	/// releases the association. Both sides print each step to the console.
	/// </summary>
	public static class Part004
	{
		/// <summary>
		/// Only passes ServiceProvider's constructors through. The parameterless one serves the
		/// client side, and the socket one wraps a connection the listener accepted.
		/// </summary>
		public class Provider : ServiceProvider
		{
			public Provider() { }
			public Provider(TcpIpSocket socket) : base(socket) { }
		}

		[Serializable]
		public class EchoRequest : CommandRequest
		{
			public string Text;
			public EchoRequest(string text) { Text = text; }
			protected EchoRequest(SerializationInfo info, StreamingContext context) : base(info, context) { }
			/// <summary>
			/// Pairs the request with its result type, an EchoResult that refers back to this
			/// request.
			/// </summary>
			public override CommandResult CreateResult() { return new EchoResult(this); }
		}

		[Serializable]
		public class EchoResult : CommandResult
		{
			public string Answer;
			public EchoResult(EchoRequest request) : base(request) { }
			protected EchoResult(SerializationInfo info, StreamingContext context) : base(info, context) { }
		}

		[Pluggable("2B0C6E5D-8A43-4F0E-9B8E-5C1D0A7F3E21")]
		public class ServerPlugin : PluginBase
		{
			public ServerPlugin(ConnectParameters parameters) : base(parameters) { }

			/// <summary>
			/// The user name is the UTF-8 text of the request's bytes, and null counts as an empty
			/// name. Only "anna" is Granted, with BenutzerID 1. Every other name is Denied, with 0.
			/// </summary>
			[PluggableCall]
			public LoginResult Login(LoginRequest request)
			{
				string user = Encoding.UTF8.GetString(request.User ?? new byte[0]);
				Console.WriteLine("server: log-in of " + user);
				LoginResult result = new LoginResult(request);
				result.Result = user == "anna" ? AccessConstants.Granted : AccessConstants.Denied;
				result.BenutzerID = user == "anna" ? 1 : 0;
				return result;
			}

			[PluggableCall]
			public EchoResult Echo(EchoRequest request)
			{
				Console.WriteLine("server: echo " + request.Text);
				EchoResult result = new EchoResult(request);
				// The answer is the text in upper case: "hallo server" comes back as "HALLO
				// SERVER".
				result.Answer = request.Text.ToUpperInvariant();
				return result;
			}
		}

		public static int Run(string[] args)
		{
			string mode = args.Length > 0 ? args[0] : "";
			// Uses the port argument when one is given; otherwise it uses a port that was free a
			// moment before.
			int port = args.Length > 1 ? int.Parse(args[1]) : FreePort();

			if (mode == "client")
				return Client(port, args.Length > 2 ? args[2] : "anna");

			// Every mode except "client" starts the server. "server" then waits for Enter, and any
			// other mode runs a client against it in this process.
			TcpIpListener listener = Server(port);
			if (mode == "server")
			{
				Console.WriteLine("server: listening on 127.0.0.1:" + port + ", Enter stops");
				Console.ReadLine();
			}
			else
			{
				Client(port, "anna");
			}
			// Stops listening once the console wait or the in-process client is over.
			listener.StopListen();
			return 0;
		}

		private static TcpIpListener Server(int port)
		{
			TcpIpListener listener = new TcpIpListener();
			listener.NewConnection += delegate(object sender, EventArgs<TcpIpSocket> e)
			{
				Provider provider = new Provider(e.Value);
				ServerSideConnection connection = new ServerSideConnection(provider);
				FunctionList functions = new FunctionList(typeof(ServerPlugin));
				// The plug-in instance gets the provider's shared properties and its own plugin
				// state, and it is registered under its FunctionList.
				connection.Instances.Add(functions.CreateNewInstance(new ConnectParameters(provider.SharedProperties, new PluginState[] { functions.PluginState })), functions);
				connection.DataReceived += delegate(object s, DataReceivedEventArgs d)
				{
					// Only requests that no other handler has marked as handled are executed, and
					// data that is not a CommandRequest is ignored.
					if (!d.Handled && d.Data is CommandRequest)
						connection.Execute((CommandRequest)d.Data);
				};
				connection.Disconnected += delegate { Console.WriteLine("server: " + connection.Key + " disconnected"); };
				// Receiving starts only after DataReceived and Disconnected are attached, so no
				// incoming data is missed.
				provider.BeginReceive();
				Console.WriteLine("server: connection from " + connection.Key);
			};
			// A false result from StartListen, for example when the port is taken, ends the run
			// with an exception.
			if (!listener.StartListen(IPAddress.Loopback, port))
				throw new Exception("cannot listen on port " + port);
			return listener;
		}

		private static int Client(int port, string user)
		{
			Provider client = new Provider();
			client.HideExceptionInfo = true;
			SPAsyncResult associate = client.AAssociateRequest(IPAddress.Loopback, port);
			// Fails when no async result comes back, when no confirmation arrives within 10
			// seconds, or when the result code is anything other than ACCEPTED.
			if (associate == null || !associate.AsyncWaitHandle.WaitOne(10000) || associate.Result.ResultCode != AConfirmation.ResultCodeConstants.ACCEPTED)
			{
				Console.WriteLine("client: no association with 127.0.0.1:" + port);
				return 1;
			}
			Console.WriteLine("client: associated with " + client.RemoteEndPoint);

			LogOnInformation logon = new LogOnInformation("Example", "domain", "Domain", new RSAParameters(), 0);
			// Logs in with the user name's UTF-8 bytes and a null second argument.
			AccessConstants access = client.LogIn(Encoding.UTF8.GetBytes(user), null, false, logon, "Examples");
			Console.WriteLine("client: log-in " + access);

			if (access == AccessConstants.Granted)
			{
				// The "as" cast gives null for a reply of another type, and that case is printed
				// as "(none)".
				EchoResult echo = client.SendCommand(new EchoRequest("hallo server")) as EchoResult;
				Console.WriteLine("client: answer " + (echo != null ? echo.Answer : "(none)"));
			}

			// Releases the association whether or not the log-in succeeded.
			client.AReleaseRequest();
			Console.WriteLine("client: released, connected = " + client.IsConnected);
			// The exit code is 0 only for a granted log-in.
			return access == AccessConstants.Granted ? 0 : 1;
		}

		private static int FreePort()
		{
			// Binding to port 0 lets the system pick a free port. The listener is stopped right
			// away so the server can bind that port.
			TcpListener l = new TcpListener(IPAddress.Loopback, 0);
			l.Start();
			int port = ((IPEndPoint)l.LocalEndpoint).Port;
			l.Stop();
			return port;
		}
	}
}
