/*
 * Sends discovery requests over UDP and turns replies into OnIdentity events. A Request is
 * serialized through DiscoveryMessage and sent either to one address or to the IPv4 broadcast
 * address of every active interface. Every datagram that arrives on the same socket is parsed back
 * into a DiscoveryMessage, and only those carrying an Identity are raised. The constructor opens
 * the socket and attaches the handler, so replies can arrive as soon as the object exists.
 */
using Ralvero.Core.Net.SocketUdp;
using System.Net;
using System.Net.NetworkInformation;

namespace Ralvero.Core.Net.Discovery
{
	public class DiscoveryClient
	{
		public delegate void OnIdentityHandler(IPEndPoint endPoint, DiscoveryMessage.Identity identity);

		public event OnIdentityHandler OnIdentity;

		private SocketUdp.SocketUdp _udp;

		public DiscoveryClient(int port)
		{
			_udp = new Ralvero.Core.Net.SocketUdp.SocketUdp(port);
			_udp.OnReceive += new Ralvero.Core.Net.SocketUdp.SocketUdp.ReceiveEventHandler(_udp_OnReceive);
		}

		public void Dispose()
		{
			// Detaching before Close stops further handler calls into this object. A new delegate
			// with the same target and method compares equal, so this removes the one added in the
			// constructor.
			_udp.OnReceive -= new Ralvero.Core.Net.SocketUdp.SocketUdp.ReceiveEventHandler(_udp_OnReceive);
			_udp.Close();
		}

		/// <summary>
		/// An unparsable ip string makes IPAddress.Parse throw, and any exception here becomes
		/// false.
		/// </summary>
		public bool SendRequestTo(string ip, int destPort)
		{
			try
			{
				IPEndPoint destEndPoint = new IPEndPoint(IPAddress.Parse(ip), destPort);
				DiscoveryMessage.Request request = new DiscoveryMessage.Request();
				DiscoveryMessage discoveryMessage = new DiscoveryMessage(request);
				return _udp.SendTo(discoveryMessage.ToString(), destEndPoint);
			}
			catch
			{
				return false;
			}
		}

		/// <summary>
		/// Returns true only if every send that was attempted succeeded. If no active interface has
		/// an IPv4 address, nothing is sent and the result is still true.
		/// </summary>
		public bool SendRequestTo(int destPort)
		{
			try
			{
				DiscoveryMessage.Request request = new DiscoveryMessage.Request();
				DiscoveryMessage discoveryMessage = new DiscoveryMessage(request);

				//here are all the computer network interfaces
				NetworkInterface[] adapters = NetworkInterface.GetAllNetworkInterfaces();
				if (adapters.Length < 1 || adapters == null) return false;

				bool ret = true;

				//foreach interface found
				foreach (NetworkInterface adapter in adapters)
				{
					if (adapter.OperationalStatus == OperationalStatus.Up)
					{
						IPInterfaceProperties adapterProperties = adapter.GetIPProperties();
						IPv4InterfaceProperties p = adapter.Supports(NetworkInterfaceComponent.IPv4) ? adapterProperties.GetIPv4Properties() : null;

						// a computer can have more than one IP address, so forach of them check if it is an IP valid address (ignore IPv6)
						foreach (UnicastIPAddressInformation adapterInformation in adapterProperties.UnicastAddresses)
						{
							try
							{
								if (adapterInformation.Address.AddressFamily == System.Net.Sockets.AddressFamily.InterNetwork)
								{
									//broadcastIP = localIP + !subnetMask(IPv4)
									//getting the local IP

									byte[] broadcastIP = adapterInformation.Address.GetAddressBytes();
									byte[] subnetMask = adapterInformation.IPv4Mask.GetAddressBytes();

									//performing the or between the ip address and reverse subnet mask (in order to do the broadcastIP)
									for (int i = 0; i < broadcastIP.Length; i++)
									{
										broadcastIP[i] =  (byte)(broadcastIP[i] | ~subnetMask[i]);
									}

									//generating a new IP based on the mask
									IPAddress ip = new IPAddress(broadcastIP);
									IPEndPoint broadCastEndPoint = new IPEndPoint(ip, destPort);

									//return false if any send failed
									if (!_udp.SendTo(discoveryMessage.ToString(), broadCastEndPoint)) ret = false;
								}
							}
							catch
							{
								// A failure on one address makes the overall result false, but the
								// loop goes on with the remaining addresses and adapters.
								ret = false;
							}
						}
					}
				}

				return ret;
			}
			catch
			{
				return false;
			}
		}

		/// <summary>
		/// Request messages and unrecognised elements are ignored. Text that is not well-formed XML
		/// makes the DiscoveryMessage constructor throw, and that exception is not caught here.
		/// </summary>
		private void _udp_OnReceive(string receivedString, IPEndPoint endPoint)
		{
			DiscoveryMessage discoveryMessage = new DiscoveryMessage(receivedString);

			if (discoveryMessage.Ident != null)
				if (OnIdentity != null) OnIdentity(endPoint, discoveryMessage.Ident);
		}
	}
}
