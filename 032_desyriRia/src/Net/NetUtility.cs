using System;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;

namespace de.syriRia.Net
{
	/// <summary>
	/// Angaben zu den Netzwerkschnittstellen dieses Rechners.
	/// </summary>
	public static class NetUtility
	{
		/// <summary>
		/// Die erste IPv4-Adresse einer aktiven Schnittstelle, die nicht die Loopback-Schnittstelle
		/// ist; ohne eine solche die Loopback-Adresse, null wenn es keine gibt.
		/// </summary>
		public static IPAddress GetFirstLocalIPAddress()
		{
			IPAddress loopback = null;
			foreach (NetworkInterface ni in NetworkInterface.GetAllNetworkInterfaces())
			{
				if (ni.OperationalStatus != OperationalStatus.Up && ni.NetworkInterfaceType != NetworkInterfaceType.Loopback)
					continue;
				foreach (UnicastIPAddressInformation ua in ni.GetIPProperties().UnicastAddresses)
				{
					if (ua.Address.AddressFamily != AddressFamily.InterNetwork)
						continue;
					if (IPAddress.IsLoopback(ua.Address))
					{
						if (loopback == null)
							loopback = ua.Address;
						continue;
					}
					return ua.Address;
				}
			}
			return loopback;
		}

		/// <summary>
		/// Die physikalische Adresse (MAC) der Schnittstelle mit der IP-Adresse, null wenn keine
		/// Schnittstelle sie trägt.
		/// </summary>
		public static PhysicalAddress GetPhysicalAddress(IPAddress address)
		{
			foreach (NetworkInterface ni in NetworkInterface.GetAllNetworkInterfaces())
			{
				foreach (UnicastIPAddressInformation ua in ni.GetIPProperties().UnicastAddresses)
				{
					if (ua.Address.Equals(address))
						return ni.GetPhysicalAddress();
				}
			}
			return null;
		}
	}
}
