/*
 * Wraps a lower-level TCP client and turns its raw text stream into whole messages, each ending
 * with a caller-chosen delimiter string. The constructor hooks the inner client's connection and
 * receive events, so they are in place before Start is called. Connection changes are passed
 * straight through to OnConnection. Received text is added to a buffer and cut at every delimiter,
 * and OnReceive fires once per complete message.
 */
using System;
using System.Net;
using Ralvero.Core.Net.SocketTcp;

namespace Ralvero.Core.Net.SocketTcpString
{
    #region Client
    public class SocketTcpClient2
    {
        public delegate void ConnectionEventHandler(bool connected, EndPoint endPoint, string reason);
        public event ConnectionEventHandler OnConnection;
        public delegate void ReceiveEventHandler(string message, EndPoint endPoint);
        public event ReceiveEventHandler OnReceive;

        private Ralvero.Core.Net.SocketTcp.SocketTcpClient _tcpClient;
        private string _endOfText;

        public bool connected { get { return _tcpClient.connected; } }

        public SocketTcpClient2(string serverIp, int serverPort, string endOfText)
        {
            _endOfText = endOfText;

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
            return _tcpClient.SendMessage(message);
        }
        /// <summary>
        /// Holds text received after the last delimiter, so a message split across several receives
        /// is joined on a later call.
        /// </summary>
        string residu = "";
        void _tcpClient_OnReceive(int msgSize, string msg, EndPoint endPoint)
        {

            residu += msg;

            int indexStart = residu.IndexOf(_endOfText);
            // An empty delimiter makes IndexOf return 0. This guard stops an endless loop in that
            // case, but the text then only builds up and OnReceive never fires.
            while (indexStart >= 0 && _endOfText.Length > 0)
            {
                // indexEnd is the last character of the delimiter: with residu "ab|cd" and
                // delimiter "|", indexStart is 2, the message is "ab" and residu becomes "cd".
                int indexEnd = indexStart + _endOfText.Length - 1;
                String message = residu.Substring(0, indexStart);
                residu = residu.Substring(indexEnd + 1, residu.Length - indexEnd-1);

                if (OnReceive != null) OnReceive(message, endPoint);

                indexStart = residu.IndexOf(_endOfText);
            }

        }

        public void Dispose()
        {
            _tcpClient.Dispose();
        }
    }
    #endregion

}
