/*
 * Runs the protocol layer end to end over loopback. A TestServer listens on a free TCP port; for
 * each accepted socket it builds a provider, a ServerSideConnection and a ServerPlugin instance,
 * and it executes every command request that arrives. Net.Associate builds the client side and
 * waits until both ends are ready. The tests then log in, send commands, open and release
 * channels, release or abort the association, fill a keyed receiver queue from a multi event, and
 * swap the application host by reflection. Other tests cover UDP server discovery, the login and
 * server-list forms, the reader's refusal of foreign types, and a settings binding value.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Security.Cryptography;
using System.Threading;
using System.Windows.Forms;

using de.syriRia.Common;
using de.syriRia.Common.Interfaces;
using de.syriRia.Common.PlugIn;
using de.syriRia.Net;
using de.syriRia.Net.Database;
using de.syriRia.Settings;
using TestSupport;
using Xunit;

namespace Tests004
{
	/// <summary>A ServiceProvider as a host derives it (its constructors are protected).</summary>
	public class TestProvider : ServiceProvider
	{
		/// <summary>
		/// The parameterless constructor is the client end, on which Associate calls
		/// AAssociateRequest. The socket constructor wraps a connection that the listener has
		/// accepted.
		/// </summary>
		public TestProvider() { }
		public TestProvider(TcpIpSocket socket) : base(socket) { }
	}

	/// <summary>A provider whose reading and writing of the protocol's objects a test calls directly.</summary>
	public class StreamTestProvider : TestProvider
	{
		/// <summary>
		/// Exposes the protected Serialize and Deserialize so that the reading test can run them on
		/// a MemoryStream, with no connection involved.
		/// </summary>
		public void Write(Stream stream, object obj) { Serialize(stream, obj); }
		public object Read(Stream stream) { return Deserialize(stream); }
	}

	/// <summary>
	/// Every command type here is [Serializable] and has a deserialization constructor that chains
	/// to the base one, because requests, results and events cross the connection through the
	/// provider's serialization.
	/// </summary>
	[Serializable]
	public class EchoRequest : CommandRequest
	{
		public string Text;
		public EchoRequest(string text) { Text = text; }
		protected EchoRequest(SerializationInfo info, StreamingContext context) : base(info, context) { }
		/// <summary>
		/// CreateResult ties the request to its result type. FailRequest has no override; its
		/// plug-in method builds the answer from CreateFailure instead.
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

	[Serializable]
	public class FailRequest : CommandRequest
	{
		public FailRequest() { }
		protected FailRequest(SerializationInfo info, StreamingContext context) : base(info, context) { }
	}

	/// <summary>A host that is not a client (the bridge service's).</summary>
	public class BridgeHost : IApplicationHost
	{
		/// <summary>
		/// IsClient false and OpMode BridgeServer make the client's SendCommand take its non-client
		/// path once this host is put into MdApplicationContext.
		/// </summary>
		public bool IsClient { get { return false; } }
		public ModeOfOperation OpMode { get { return ModeOfOperation.BridgeServer; } }
		public HostInformation Information { get { return new HostInformation(OpMode); } }
		public IServiceProviderBase ServiceProvider { get { return null; } }
		public string Product { get { return "Bridge"; } }
		public string ClientName { get { return "Bridge"; } }
	}

	[Serializable]
	public class ListRequest : CommandRequest
	{
		/// <summary>
		/// The server turns each key into one KeyedEvent, in array order.
		/// </summary>
		public int[] Keys;
		public ListRequest(int[] keys) { Keys = keys; }
		protected ListRequest(SerializationInfo info, StreamingContext context) : base(info, context) { }
		public override CommandResult CreateResult() { return new ListResult(this); }
	}

	[Serializable]
	public class ListResult : CommandResult
	{
		public ListResult(ListRequest request) : base(request) { }
		protected ListResult(SerializationInfo info, StreamingContext context) : base(info, context) { }
	}

	[Serializable]
	public class KeyedEvent : CommandEvent
	{
		/// <summary>
		/// GetKeyOf reads this key, and the queue test moves and collects events by it.
		/// </summary>
		public int Key;
		public KeyedEvent(CommandRequest request, int key) : base(request) { Key = key; }
		protected KeyedEvent(SerializationInfo info, StreamingContext context) : base(info, context) { }
	}

	/// <summary>A client's queue of the events of a list request, keyed by KeyedEvent.Key.</summary>
	public class KeyedQueue : ReceiverListQueue<CommandEvent, ListResult>
	{
		public KeyedQueue(IServiceProviderBase sp) : base(sp) { }
		/// <summary>
		/// This cast is unchecked, so every event this queue receives must be a KeyedEvent. The
		/// List plug-in method sends only those.
		/// </summary>
		public override int GetKeyOf(CommandEvent item) { return ((KeyedEvent)item).Key; }
		/// <summary>
		/// False for every item, so the queue test changes the order only through MoveItemAtFirst.
		/// </summary>
		public override bool InsertInQueueFirst(CommandEvent item) { return false; }
	}

	/// <summary>The server's plug-in: grants "anna", answers echo and list requests and opens/releases channels.</summary>
	[Pluggable("6F1D2C83-0E1B-4E53-9F1C-1B2A3C4D5E6F")]
	public class ServerPlugin : PluginBase
	{
		/// <summary>
		/// The parameters come from FunctionList.CreateNewInstance in TestServer and carry the
		/// server provider's shared properties.
		/// </summary>
		public ServerPlugin(ConnectParameters parameters) : base(parameters) { }

		[PluggableCall]
		public LoginResult Login(LoginRequest request)
		{
			LoginResult result = new LoginResult(request);
			// The user name arrives as bytes; it is decoded as UTF-8 and compared exactly, case
			// included. Any other name is Denied with BenutzerID 0. The granted user gets 7, which
			// the first test reads back through LastLoginResult.
			bool anna = System.Text.Encoding.UTF8.GetString(request.User) == "anna";
			result.Result = anna ? AccessConstants.Granted : AccessConstants.Denied;
			result.BenutzerID = anna ? 7 : 0;
			return result;
		}

		[PluggableCall]
		public EchoResult Echo(EchoRequest request)
		{
			EchoResult result = new EchoResult(request);
			// For "hallo" the client receives "echo: hallo".
			result.Answer = "echo: " + request.Text;
			return result;
		}

		/// <summary>Fails as a server's function list does (FunctionListContainer.Execute): the failure carries the exception.</summary>
		[PluggableCall]
		public ICommand Fail(FailRequest request)
		{
			// The return type is ICommand because the answer is a failure built from the request,
			// not an EchoResult-style result.
			ICommandResult failure = request.CreateFailure();
			failure.Exception = new InvalidOperationException("Praxis unbekannt");
			return failure;
		}

		/// <summary>Sends one event per key, all in one multi event, then the result.</summary>
		[PluggableCall]
		public ListResult List(ListRequest request)
		{
			// All events travel in one MultiCommandEvent, sent before the method returns its
			// result. Keys {5, 7, 9} give three events in that order.
			MultiCommandEvent multi = new MultiCommandEvent(request);
			foreach (int key in request.Keys)
				multi.EventList.Add(new KeyedEvent(request, key));
			SendMessage(multi);
			return new ListResult(request);
		}

		[PluggableCall]
		public OpenChannelResult Open(OpenChannelRequest request)
		{
			OpenChannelResult result = new OpenChannelResult(request);
			// The channel's end point is simply the request's start point, so the test checks only
			// that it is not null.
			result.EndPoint = request.StartPoint;
			return result;
		}

		[PluggableCall]
		public ReleaseChannelResult Release(ReleaseChannelRequest request)
		{
			// Every release is answered with a plain result; the test expects Success.
			return new ReleaseChannelResult(request);
		}
	}

	/// <summary>The server side as a host joins it: a listener, one ServerSideConnection per socket, the plug-in.</summary>
	public sealed class TestServer : IDisposable
	{
		/// <summary>
		/// A loopback port that the operating system assigned to a short-lived probe listener (see
		/// FreeTcpPort).
		/// </summary>
		public readonly int Port = Net.FreeTcpPort();
		public readonly TcpIpListener Listener = new TcpIpListener();
		/// <summary>
		/// Assigned by the accept handler. Tests read it only after Accepted is signalled, which
		/// Associate waits for.
		/// </summary>
		public ServerSideConnection Connection;
		public readonly ManualResetEvent Accepted = new ManualResetEvent(false);

		public TestServer()
		{
			// Inside the handler the plug-in is registered and DataReceived is hooked before
			// BeginReceive starts reading. Connection is assigned before Accepted is set. So no
			// request can arrive before a handler exists, and Connection is set by the time a
			// waiter wakes.
			Listener.NewConnection += delegate(object sender, EventArgs<TcpIpSocket> e)
			{
				TestProvider provider = new TestProvider(e.Value);
				ServerSideConnection connection = new ServerSideConnection(provider);
				FunctionList functions = new FunctionList(typeof(ServerPlugin));
				PluginBase plugin = functions.CreateNewInstance(new ConnectParameters(provider.SharedProperties, new PluginState[] { functions.PluginState }));
				connection.Instances.Add(plugin, functions);
				connection.DataReceived += delegate(object s, DataReceivedEventArgs d)
				{
					// Data already marked handled, and anything that is not a CommandRequest, is
					// ignored. Each request goes to Execute, which runs it against the instances
					// registered above.
					if (!d.Handled && d.Data is CommandRequest)
						connection.Execute((CommandRequest)d.Data);
				};
				Connection = connection;
				provider.BeginReceive();
				Accepted.Set();
			};
			// If listening on loopback fails, the constructor itself fails the test.
			Assert.True(Listener.StartListen(IPAddress.Loopback, Port));
		}

		public void Dispose()
		{
			Listener.StopListen();
		}
	}

	public static class Net
	{
		public static int FreeTcpPort()
		{
			// Port 0 lets the operating system choose a port; it is read and the listener is
			// stopped right away.
			TcpListener l = new TcpListener(IPAddress.Loopback, 0);
			l.Start();
			int port = ((IPEndPoint)l.LocalEndpoint).Port;
			l.Stop();
			return port;
		}

		public static int FreeUdpPort()
		{
			// The UdpClient is disposed after its port has been read, which frees the port for
			// UdpDispatcher.
			using (UdpClient u = new UdpClient(new IPEndPoint(IPAddress.Loopback, 0)))
				return ((IPEndPoint)u.Client.LocalEndPoint).Port;
		}

		public static TestProvider Associate(TestServer server)
		{
			TestProvider client = new TestProvider();
			// Waits up to 10 s for the association to be confirmed as ACCEPTED, then up to 10 s
			// for the server's accept handler. On return, server.Connection is therefore set.
			SPAsyncResult ar = client.AAssociateRequest(IPAddress.Loopback, server.Port);
			Assert.NotNull(ar);
			Assert.True(ar.AsyncWaitHandle.WaitOne(10000));
			Assert.Equal(AConfirmation.ResultCodeConstants.ACCEPTED, ar.Result.ResultCode);
			Assert.True(server.Accepted.WaitOne(10000));
			return client;
		}
	}

	public class ProtocolTests
	{
		[Fact]
		public void ClientAssociatesLogsInSendsCommandUsesChannelAndReleases()
		{
			using (TestServer server = new TestServer())
			{
				TestProvider client = Net.Associate(server);
				client.HideExceptionInfo = true;

				LogOnInformation logon = new LogOnInformation("test", "domain", "Domain", new RSAParameters(), 0);
				// A denied login is followed by a granted one on the same association, so a failed
				// attempt leaves the association usable.
				Assert.Equal(AccessConstants.Denied, client.LogIn(System.Text.Encoding.UTF8.GetBytes("bert"), null, false, logon, "client"));
				Assert.Equal(AccessConstants.Granted, client.LogIn(System.Text.Encoding.UTF8.GetBytes("anna"), null, false, logon, "client"));
				Assert.Equal(7, client.LastLoginResult.BenutzerID);

				EchoResult echo = client.SendCommand(new EchoRequest("hallo")) as EchoResult;
				Assert.Equal("echo: hallo", echo.Answer);

				// The channel token from the open result is released through a separate
				// SendCommand.
				OpenChannelResult open = client.OpenChannel(HostPattern.FromOpMode(ModeOfOperation.Client)) as OpenChannelResult;
				Assert.True(open.Success);
				Assert.NotNull(open.EndPoint);
				ReleaseChannelResult release = client.SendCommand(new ReleaseChannelRequest(open.ChannelToken)) as ReleaseChannelResult;
				Assert.True(release.Success);

				// Both handlers are attached before AReleaseRequest, so neither signal can fire
				// unobserved.
				ManualResetEvent released = new ManualResetEvent(false);
				ManualResetEvent serverDisconnected = new ManualResetEvent(false);
				client.AssociationReleased += delegate { released.Set(); };
				server.Connection.Disconnected += delegate { serverDisconnected.Set(); };
				client.AReleaseRequest();
				Assert.True(released.WaitOne(10000));
				Assert.True(serverDisconnected.WaitOne(10000));
				// An ordered release leaves the client disconnected but not aborted, in contrast
				// to the abort test.
				Assert.False(client.IsConnected);
				Assert.False(client.IsAborted);
			}
		}

		[Fact]
		public void AbortOnServerSideReachesClient()
		{
			using (TestServer server = new TestServer())
			{
				TestProvider client = Net.Associate(server);
				AssociationAbortedEventArgs aborted = null;
				ManualResetEvent received = new ManualResetEvent(false);
				client.AssociationAborted += delegate(object s, AssociationAbortedEventArgs e) { aborted = e; received.Set(); };

				// The server's own provider issues the abort. The client must receive its source
				// and message unchanged, signal Disconnecting and report IsAborted.
				server.Connection.ServiceProvider.AAbortRequest(AAbortSourceConstants.ServiceUser, AAbortReasonConstants.ReasonNotSpecified, "Server faehrt herunter");

				Assert.True(received.WaitOne(10000));
				Assert.Equal(AAbortSourceConstants.ServiceUser, aborted.Source);
				Assert.Equal("Server faehrt herunter", aborted.Message);
				Assert.True(client.Disconnecting.WaitOne(10000));
				Assert.True(client.IsAborted);
			}
		}

		/// <summary>ReceiverListQueue.cs:161: the events of a multi event went in without their keys.</summary>
		[Fact]
		public void ReceiverListQueueMovesAndDequeuesTheEventsOfAMultiEvent()
		{
			using (TestServer server = new TestServer())
			{
				TestProvider client = Net.Associate(server);
				client.HideExceptionInfo = true;
				LogOnInformation logon = new LogOnInformation("test", "domain", "Domain", new RSAParameters(), 0);
				Assert.Equal(AccessConstants.Granted, client.LogIn(System.Text.Encoding.UTF8.GetBytes("anna"), null, false, logon, "client"));
				// The queue is built on the logged-in client. ExternQueueFilledWaitHandle is
				// signalled once the events started by Start have arrived.
				KeyedQueue queue = new KeyedQueue(client);
				AutoResetEvent filled = new AutoResetEvent(false);
				queue.ExternQueueFilledWaitHandle = filled;
				queue.Start(new ListRequest(new int[] { 5, 7, 9 }));
				Assert.True(filled.WaitOne(10000));

				// The events arrive keyed 5, 7, 9. Moving 9 to the front gives 9, 5, 7, and
				// Dequeue returns them in that order until it reports false.
				Assert.True(queue.MoveItemAtFirst(9));
				List<int> keys = new List<int>();
				CommandEvent item;
				while (queue.Dequeue(out item))
					keys.Add(((KeyedEvent)item).Key);
				Assert.Equal(new int[] { 9, 5, 7 }, keys);
			}
		}

		/// <summary>ServiceProvider.EndSendCommand: on a host that is not a client (the bridge) the server's failure was dropped and null returned.</summary>
		[Fact]
		public void ServerFailureReachesTheCallerOnABridgeHost()
		{
			using (TestServer server = new TestServer())
			{
				TestProvider client = Net.Associate(server);
				LogOnInformation logon = new LogOnInformation("test", "domain", "Domain", new RSAParameters(), 0);
				Assert.Equal(AccessConstants.Granted, client.LogIn(System.Text.Encoding.UTF8.GetBytes("anna"), null, false, logon, "client"));
				// mHost is a private static field. The original host is saved and restored in
				// finally, so later tests run with the client host again.
				FieldInfo host = typeof(MdApplicationContext).GetField("mHost", BindingFlags.NonPublic | BindingFlags.Static);
				object clientHost = host.GetValue(null);
				host.SetValue(null, new BridgeHost());
				try
				{
					Assert.Equal("Praxis unbekannt", Assert.Throws<InvalidOperationException>(() => client.SendCommand(new FailRequest())).Message);
				}
				finally
				{
					host.SetValue(null, clientHost);
				}
			}
		}

		[Fact]
		public void ContacterFindsServerAnsweringOnThisMachine()
		{
			// The dispatcher receives on a free loopback UDP port. The master settings point at
			// that port, and the bridge settings are left empty.
			int udpPort = Net.FreeUdpPort();
			Assert.True(UdpDispatcher.StartReceiving(new IPEndPoint(IPAddress.Loopback, udpPort)));
			OpModeConnectionSettings master = new OpModeConnectionSettings();
			master.IPAddress = "127.0.0.1";
			master.UdpPort = udpPort;
			MdApplicationContext.ConnectionSettings.Master = master;
			MdApplicationContext.ConnectionSettings.Bridge = new OpModeConnectionSettings();

			IPEndPoint serverTcp = new IPEndPoint(IPAddress.Parse("127.0.0.1"), 4711);
			Broadcaster.GetBroadcaster();
			// the server's part: answer each query with its TCP end point
			UdpDispatcher.Register(Broadcaster.UdpKey, delegate(byte[] data, out IPEndPoint remoteEP)
			{
				// Only a query, which has no TcpEndPoint, gets an answer; it is sent to the
				// query's UdpEndPoint. An incoming answer yields null, so the handler never
				// replies to answers.
				remoteEP = null;
				BroadcastAnswer query = (BroadcastAnswer)Utility.BinaryDeserializeObject(data);
				if (query.TcpEndPoint != null)
					return null;
				remoteEP = query.UdpEndPoint;
				return Utility.BinarySerializeObject(new BroadcastAnswer(UdpDispatcher.LocalEndPoint, serverTcp, ModeOfOperation.MasterServer, null));
			});

			// Exactly one answer is expected, carrying the end point with port 4711 that the
			// handler put into it.
			List<BroadcastAnswer> answers = Contacter.QueryServers(null, false);

			BroadcastAnswer answer = Assert.Single(answers);
			Assert.Equal(serverTcp, answer.TcpEndPoint);
		}

		[Fact]
		public void LoginTakesTheNameTypedAtOnceAndEnterAnswersOkAndServerListShows()
		{
			using (frmLogin login = new frmLogin())
			{
				LogOnInformation domain = new LogOnInformation("test", "key1", "Praxis 1", new RSAParameters(), 0);
				login.SetDomainList(new List<LogOnInformation> { domain });
				System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 300 };
				// Fires 300 ms after ShowModal's message loop starts. It types into the focused
				// control and closes the form if it is still open, so the modal call always
				// returns.
				timer.Tick += (s, e) =>
				{
					timer.Stop();
					// Typed at once, as the message loop hands each key to the focused control, then Enter.
					foreach (char key in "Anna\r")
						KeyInput.Press(login.ActiveControl ?? login, key);
					if (login.Visible) login.Close();
				};
				timer.Start();
				// Enter must give OK with the only domain selected. The expected user name bytes
				// are the lower-case form of the typed name.
				Assert.Equal(DialogResult.OK, FormManager.ShowModal(login));
				Assert.Equal(domain.GetKey(), login.SelectedPreLoginKey);
				Assert.Equal(System.Text.Encoding.UTF8.GetBytes("anna"), login.GetUsername());
			}
			using (frmServerList list = new frmServerList())
			{
				list.Add("server", "127.0.0.1", "4711", "", "", null);
				list.Show();
				// DoEvents processes the pending show messages before Visible and ServerCount are
				// checked; one Add gives a count of 1.
				Application.DoEvents();
				Assert.True(list.Visible);
				Assert.Equal(1, list.ServerCount);
				list.DialogResult = DialogResult.OK;
				list.Hide();
			}
		}

		/// <summary>Reading what the peer sent (ServiceProvider.Deserialize, ObjectStream.ReadObject) takes a command
		/// and refuses a type that the protocol never carries.</summary>
		[Fact]
		public void ReadingTakesCommandsAndRefusesOtherTypes()
		{
			StreamTestProvider provider = new StreamTestProvider();
			MemoryStream stream = new MemoryStream();
			// The stream holds a protocol request followed by a Version. The first read returns
			// the request; the second throws SerializationException because Version is not a type
			// the protocol carries.
			provider.Write(stream, new EchoRequest("hallo"));
			new BinaryFormatter().Serialize(stream, new Version(1, 0));
			stream.Position = 0;
			Assert.Equal("hallo", ((EchoRequest)provider.Read(stream)).Text);
			Assert.Throws<SerializationException>(() => provider.Read(stream));

			MemoryStream chunks = new MemoryStream();
			// The same pair goes through ObjectStream in 1024-byte chunks, with a Flush after each
			// object so that each one is written out before the next.
			ObjectStream writer = new ObjectStream(chunks, 1024, FileAccess.Write);
			foreach (object obj in new object[] { new EchoRequest("hallo"), new Version(1, 0) })
			{
				writer.WriteObject(obj, new BinaryFormatter());
				writer.Flush();
			}
			ObjectStream reader = new ObjectStream(new MemoryStream(chunks.ToArray()), 1024, FileAccess.Read);
			Assert.Equal("hallo", ((EchoRequest)reader.ReadObject(new BinaryFormatter())).Text);
			Assert.Throws<SerializationException>(() => reader.ReadObject(new BinaryFormatter()));
		}

		/// <summary>Slip ProductDomainSettings.cs:27: User | Workstation meant the binding to user and workstation.</summary>
		[Fact]
		public void ProductDomainSettingsBindToUserAndWorkstation()
		{
			// Checks the constant's value: the binding must be UserAndWorkstation.
			Assert.Equal(AllowedSettingsBindings.UserAndWorkstation, ProductDomainSettings.AllowedSettingsBinding);
		}
	}
}
