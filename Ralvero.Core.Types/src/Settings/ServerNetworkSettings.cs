/*
 * Read-only holder for server network options, set once through the constructor; HttpPort stays 80
 * because nothing assigns it, and the caller's server list is kept by reference, so its later
 * changes show through Servers.
 */
using System.Collections.Generic;

namespace Ralvero.Core.Types.Settings
{
	#region structure

	public class ServerNetworkSettings
	{
		private int _httpPort = 80;

		public int HttpPort
		{
			get { return _httpPort; }
		}
		private bool _httpAuthentication;
		public bool HttpAuthentication
		{
			get { return _httpAuthentication; }
		}
		private List<string> _servers = new List<string>();

		private bool _secured;

		public bool Secured
		{
			get { return _secured; }
		}

		public List<string> Servers
		{
			get { return _servers; }
		}

		public ServerNetworkSettings(List<string> servers ,bool httpAuthentication,bool secured)
		{
			_servers = servers;
			_httpAuthentication = httpAuthentication;
			_secured = secured;
		}
	}
	#endregion
}
