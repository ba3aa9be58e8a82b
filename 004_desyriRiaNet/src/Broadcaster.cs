using System;
using System.Net;

using de.syriRia.Common;
using de.syriRia.Diagnostics;

namespace de.syriRia.Net
{
	/// <summary>
	/// Sucht Server über UDP (UdpDispatcher, Schlüssel UdpKey). Die Anfrage ist eine BroadcastAnswer
	/// des Anfragenden ohne TCP-Endpunkt; ein Server antwortet an deren UdpEndPoint mit seiner
	/// BroadcastAnswer (mit TcpEndPoint), die als BroadcastAnswer-Ereignis weitergegeben wird.
	/// </summary>
	public class Broadcaster
	{
		public const string UdpKey = "de.syriRia.Net.Broadcaster";

		private static readonly object mSync = new object();
		private static Broadcaster mBroadcaster;

		public event EventHandler<EventArgs<BroadcastAnswer>> BroadcastAnswer;

		private Broadcaster()
		{
			UdpDispatcher.Register(UdpKey, new UdpDispatcherCallbackHandler(Received));
		}

		public static Broadcaster GetBroadcaster()
		{
			lock (mSync)
			{
				if (mBroadcaster == null)
				{
					mBroadcaster = new Broadcaster();
				}
				return mBroadcaster;
			}
		}

		/// <summary>
		/// Sendet die Anfrage an den eingestellten Server (Verbindungseinstellungen) oder, mit
		/// ignoreKnownEndPoint oder ohne bekannten Server, an alle (Broadcast auf dessen UDP-Port).
		/// </summary>
		public void DoBroadcast(bool ignoreKnownEndPoint)
		{
			IPEndPoint known = MdApplicationContext.GetRemoteEndPoint(false);
			IPEndPoint target = known;

			if (ignoreKnownEndPoint || known == null || known.Address.Equals(IPAddress.Any))
			{
				int port = known != null ? known.Port : MdApplicationContext.GetLocalEndPoint(false).Port;
				target = new IPEndPoint(IPAddress.Broadcast, port);
			}

			BroadcastAnswer query = new BroadcastAnswer(UdpDispatcher.LocalEndPoint, null, MdApplicationContext.Host.OpMode, null);

			Verboser.WriteLineInfo("NET", "Broadcaster::DoBroadcast to " + target);
			UdpDispatcher.Send(UdpKey, Utility.BinarySerializeObject(query), target);
		}

		private byte[] Received(byte[] data, out IPEndPoint remoteEP)
		{
			remoteEP = null;

			try
			{
				BroadcastAnswer answer = Utility.BinaryDeserializeObject(data) as BroadcastAnswer;

				// Anfragen (ohne TCP-Endpunkt) beantwortet der Server, nicht der Broadcaster.
				if (answer != null && answer.TcpEndPoint != null && BroadcastAnswer != null)
				{
					BroadcastAnswer(this, new EventArgs<BroadcastAnswer>(answer));
				}
			}
			catch (Exception ex)
			{
				Verboser.WriteLineError("NET", ex);
			}
			return null;
		}
	}
}
