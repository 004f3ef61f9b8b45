/*
 * Answers discovery requests over UDP. Each received string is parsed as a DiscoveryMessage, and
 * when it holds a Request, OnRequest reports the sender's endpoint. The application can then reply
 * to that endpoint with SendIdentity.
 */
using Ralvero.Core.Net.SocketUdp;
using System.Net;

namespace Ralvero.Core.Net.Discovery
{
	public class DiscoveryServer
	{
		public delegate void OnRequestHandler(IPEndPoint endPoint);

		public event OnRequestHandler OnRequest;

		private int _port;
		private SocketUdp.SocketUdp _udp;
	
		public DiscoveryServer(int port)
		{
			_port = port;

			_udp = new Ralvero.Core.Net.SocketUdp.SocketUdp(_port);
			_udp.OnReceive += new Ralvero.Core.Net.SocketUdp.SocketUdp.ReceiveEventHandler(_udp_OnReceive);
		}

		public void Dispose()
		{
			_udp.OnReceive -= new Ralvero.Core.Net.SocketUdp.SocketUdp.ReceiveEventHandler(_udp_OnReceive);
			_udp.Close();
		}

		public bool SendIdentity(IPEndPoint endPoint, DiscoveryMessage.Identity identity)
		{
			DiscoveryMessage discoveryMessage = new DiscoveryMessage(identity);
			return _udp.SendTo(discoveryMessage.ToString(), endPoint);
		}

		private void _udp_OnReceive(string receivedString, IPEndPoint endPoint)
		{
			DiscoveryMessage discoveryMessage = new DiscoveryMessage(receivedString);
			// Identity messages and unrecognised elements are ignored. Malformed XML throws from
			// the constructor above and is not caught here.
			if (discoveryMessage.Req != null)
				if (OnRequest != null) OnRequest(endPoint);
		}
	}
}
