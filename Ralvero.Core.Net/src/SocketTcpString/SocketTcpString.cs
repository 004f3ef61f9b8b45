/*
 * Turns a byte-stream TCP server and client into line-based messaging: Send appends CR LF to each
 * string, and received text is buffered until CR LF appears, when each complete line without its
 * terminator is raised through OnReceive. The server keeps a separate leftover buffer per endpoint
 * and drops it on disconnect, while the client keeps one buffer for its single connection.
 * Connection events are passed through unchanged.
 */
using System;
using System.Collections.Generic;
using System.Net;
using Ralvero.Core.Net.SocketTcp;

namespace Ralvero.Core.Net.SocketTcpString
{
    #region Server
    public class SocketTcpServer
    {
        public const byte CR = 13;
        public const byte LF = 10;

        public delegate void ConnectionEventHandler(bool connected, EndPoint endPoint, string reason);
        public event ConnectionEventHandler OnConnection;
        public delegate void ReceiveEventHandler(string message, EndPoint endPoint);
        public event ReceiveEventHandler OnReceive;

        const int NbClientsMax = 10;
        private Ralvero.Core.Net.SocketTcp.SocketTcpServer _tcpServer;

        public SocketTcpServer(int serverPort)
        {
            // The inner server is created with a limit of 10 clients, and both of its events are
            // routed through this class.
            _tcpServer = new Ralvero.Core.Net.SocketTcp.SocketTcpServer(serverPort, NbClientsMax);
            _tcpServer.OnConnection += new Ralvero.Core.Net.SocketTcp.SocketTcpServer.ConnectionEventHandler(_tcpServer_OnConnection);
            _tcpServer.OnReceive += new Ralvero.Core.Net.SocketTcp.SocketTcpServer.ReceiveEventHandler(_tcpServer_OnReceive);
        }

        void _tcpServer_OnConnection(bool connected, EndPoint endPoint, string reason)
        {
            // Dropping the leftover text on disconnect stops a later connection from the same
            // endpoint from starting with a stale fragment.
            if (!connected && endPoint != null)
            {
                lock (_residus) { _residus.Remove(endPoint); }
            }
            if (OnConnection != null) OnConnection(connected, endPoint, reason);
        }

        /// <summary>
        /// The terminator is added here, so callers pass the message without it.
        /// </summary>
        public bool Send(EndPoint endPoint, string message)
        {
            return _tcpServer.SendMessage(endPoint, message + "\r\n");
        }

        /// <summary>
        /// Working copy reused across calls; it is only touched inside the lock on _residus.
        /// </summary>
        string residu = "";
        private readonly Dictionary<EndPoint, string> _residus = new Dictionary<EndPoint, string>();
        void _tcpServer_OnReceive(int msgSize, string msg, EndPoint endPoint)
        {
            // The lock serializes receives from different clients and the disconnect cleanup, and
            // OnReceive handlers run while it is held.
            lock (_residus)
            {
            if (!_residus.TryGetValue(endPoint, out residu)) residu = "";
            residu += msg;

            string sep = "\r\n";
            // Example: leftover C plus D\r\nE\r\nF raises CD, then E, and stores F; two CR LF
            // pairs in a row raise an empty message.
            int indexEnd = residu.IndexOf(sep);
            while (indexEnd >= 0)
            {
                string message = residu.Substring(0, indexEnd);
                try
                {
                    residu = residu.Substring(indexEnd + 2, residu.Length - indexEnd - 2);
                }
                catch
                {

                }

                if (OnReceive != null) OnReceive(message, endPoint);

                indexEnd = residu.IndexOf(sep);
            }

            // Stored even when empty, so the next receive continues from this point.
            _residus[endPoint] = residu;
            }
        }

        public void Dispose()
        {
            _tcpServer.Close();
        }
    }
    #endregion

    #region Client
    public class SocketTcpClient
    {
        public const byte CR = 13;
        public const byte LF = 10;

        public delegate void ConnectionEventHandler(bool connected, EndPoint endPoint, string reason);
        public event ConnectionEventHandler OnConnection;
        public delegate void ReceiveEventHandler(string message, EndPoint endPoint);
        public event ReceiveEventHandler OnReceive;

        private Ralvero.Core.Net.SocketTcp.SocketTcpClient _tcpClient;

        public bool connected { get { return _tcpClient.connected; } }

        public SocketTcpClient(string serverIp, int serverPort)
        {
            _tcpClient = new Ralvero.Core.Net.SocketTcp.SocketTcpClient(serverIp, serverPort);
            _tcpClient.OnConnection += new Ralvero.Core.Net.SocketTcp.SocketTcpClient.ConnectionEventHandler(_tcpClient_OnConnection);
            _tcpClient.OnReceive += new Ralvero.Core.Net.SocketTcp.SocketTcpClient.ReceiveEventHandler(_tcpClient_OnReceive);
        }

        public void Start()
        {
            _tcpClient.Start();
        }

        void _tcpClient_OnConnection(bool connected, EndPoint endPoint, string reason)
        {
            if (OnConnection != null) OnConnection(connected, endPoint, reason);
        }

        public bool Send(string message)
        {
            return _tcpClient.SendMessage(message + "\r\n");
        }
        string residu = "";
        void _tcpClient_OnReceive(int msgSize, string msg, EndPoint endPoint)
        {



            // Same splitting as the server, with one buffer kept across calls for the life of the
            // client.
            residu += msg;

            string sep = "\r\n";
            int indexEnd = residu.IndexOf(sep);
            while (indexEnd >= 0)
            {
                string message = residu.Substring(0, indexEnd);
                residu = residu.Substring(indexEnd + sep.Length, residu.Length - indexEnd - sep.Length);

                if (OnReceive != null) OnReceive(message, endPoint);

                indexEnd = residu.IndexOf(sep);
            }


        }

        public void Dispose()
        {
            _tcpClient.Dispose();
        }
    }
    #endregion

}
