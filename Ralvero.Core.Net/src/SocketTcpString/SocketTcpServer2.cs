/*
 * Turns the raw chunks received by SocketTcpServer into delimited messages. Text from each
 * endpoint is appended to that endpoint's leftover buffer. Each complete piece ending in
 * _endOfText is raised through OnReceive with the delimiter kept, and the remainder waits for the
 * next chunk. Connection events pass straight through, and a disconnect drops that endpoint's
 * leftover text.
 */
using Ralvero.Core.Net.SocketTcp;
using System;
using System.Collections.Generic;
using System.Net;

namespace Ralvero.Core.Net.SocketTcpString
{
	public class SocketTcpServer2
	{
		public delegate void ConnectionEventHandler(bool connected, EndPoint endPoint, string reason);
		public event ConnectionEventHandler OnConnection;

		public delegate void ReceiveEventHandler(string message, EndPoint endPoint);
		public event ReceiveEventHandler OnReceive;

		private const int NbClientsMax = 10;

		private SocketTcpServer _tcpServer;

		private string _endOfText;

		public SocketTcpServer2(int serverPort, string endOfText)
		{
			_endOfText = endOfText;

			_tcpServer = new SocketTcpServer(serverPort, NbClientsMax);

			_tcpServer.OnConnection += new Ralvero.Core.Net.SocketTcp.SocketTcpServer.ConnectionEventHandler(_tcpServer_OnConnection);
			_tcpServer.OnReceive += new Ralvero.Core.Net.SocketTcp.SocketTcpServer.ReceiveEventHandler(_tcpServer_OnReceive);
		}


		private void _tcpServer_OnConnection(bool connected, EndPoint endPoint, string reason)
		{
			if (!connected && endPoint != null)
			{
				// The receive handler uses the same lock, since both handlers change the
				// dictionary.
				lock (_residus)
				{
					_residus.Remove(endPoint);
				}
			}
			if (OnConnection != null) OnConnection(connected, endPoint, reason);
		}

		public bool Send(EndPoint endPoint, string message)
		{
			return _tcpServer.SendMessage(endPoint, message);
		}

		private readonly Dictionary<EndPoint, string> _residus = new Dictionary<EndPoint, string>();

		private void _tcpServer_OnReceive(int msgSize, string msg, EndPoint endPoint)
		{
			lock (_residus)
			{
				string residu;
				if (!_residus.TryGetValue(endPoint, out residu) || residu == null) residu = "";
				residu += msg;

				int cmdIndexInResidu = residu.IndexOf(_endOfText);
				// The index of the delimiter's last character, or -1 if the delimiter is absent.
				// With \r\n, "AB\r\nC" gives 3, so "AB\r\n" is raised and "C" stays for the next
				// chunk.
				int cmdEndIndexInResidu = cmdIndexInResidu < 0 ? -1 : cmdIndexInResidu + _endOfText.Length - 1;

				while (cmdEndIndexInResidu >= 0)
				{
					string command = residu.Substring(0, cmdEndIndexInResidu + 1);

					try
					{
						residu = residu.Substring(cmdEndIndexInResidu + 1, residu.Length - cmdEndIndexInResidu - 1);
					}
					catch
					{
					}

					// The buffer is stored before OnReceive runs. The handler runs while the lock
					// is held, so it blocks this object's other receive and disconnect processing
					// until it returns.
					_residus[endPoint] = residu;

					if (OnReceive != null) OnReceive(command, endPoint);

					cmdIndexInResidu = residu.IndexOf(_endOfText);
					cmdEndIndexInResidu = cmdIndexInResidu < 0 ? -1 : cmdIndexInResidu + _endOfText.Length - 1;
				}

				_residus[endPoint] = residu;
			}
		}

		public void Dispose()
		{
			if (_tcpServer != null)
			{
				_tcpServer.Close();
				_tcpServer = null;
			}
		}
	}
}
