/*
 * Accepts TCP connections on every local interface, wraps each one in a SocketTcpClientBin and
 * forwards that client's connection, receive and error events to this server's own events. The
 * constructor starts listening and then starts a background thread that polls the listener every
 * 100 ms. That thread accepts pending connections while under the optional client limit and drops
 * clients whose connected flag is false. The client list is read by the send and count members and
 * changed by the polling thread without any locking. Close stops the thread first, then disposes
 * the clients and stops the listener.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace Ralvero.Core.Net.SocketTcp
{
    public class SocketTcpServerBin
    {
        /// <summary>
        /// The server raises this with a null reason when it accepts a client, and with a reason
        /// string when it removes a disconnected client.
        /// </summary>
        public delegate void ConnectionEventHandler(bool connected, EndPoint endPoint, string reason);
        public event ConnectionEventHandler OnConnection;

        public delegate void ReceiveEventHandler(byte[] msg, EndPoint endPoint);
        public event ReceiveEventHandler OnReceive;
        
        public delegate void ErrorEventHandler(string message);
        public event ErrorEventHandler OnError;

        /// <summary>
        /// Number of currently connected clients to the server
        /// </summary>
        public int nbClients
        {
            // The polling thread adds and removes entries, so the count can change between this
            // read and any later index-based call.
            get { return _listTcpClientAccepted.Count; }
        }

        private Thread _t;
        private int _port;
        TcpListener _tcpListenerSocket = null;
        List<SocketTcpClientBin> _listTcpClientAccepted = null;
        bool _threadEnd = false;
        /// <summary>
        /// A value of -1 means there is no limit. Only the second constructor sets it.
        /// </summary>
        private int _nbClientsMax = -1;

        public SocketTcpServerBin(int port)
        {
            _port = port;

            _listTcpClientAccepted = new List<SocketTcpClientBin>();

            // Create server socket
            _tcpListenerSocket = new TcpListener(IPAddress.Any, _port);
            // Listening starts before the thread exists, so a port that is already bound throws
            // from the constructor.
            _tcpListenerSocket.Start();

            // Create listen thread
            _t = new Thread(new ThreadStart(ThreadProc));
            // _t is assigned before Start, so ThreadProc's first read of _t.IsAlive sees the
            // running thread.
            _t.Start();
        }

        public SocketTcpServerBin(int port, int nbClientsMax)
        {
            _port = port;
            // For example, with nbClientsMax set to 0, every incoming connection is accepted and
            // closed at once.
            _nbClientsMax = nbClientsMax;

            _listTcpClientAccepted = new List<SocketTcpClientBin>();

            // Create server socket
            _tcpListenerSocket = new TcpListener(IPAddress.Any, _port);
            _tcpListenerSocket.Start();

            // Create listen thread
            _t = new Thread(new ThreadStart(ThreadProc));
            _t.Start();
        }

        /// <summary>
        /// Stopping the thread before disposing the clients keeps the list from changing during the
        /// loop. The 5 s join normally ends within one 100 ms poll. The list is not cleared, so
        /// nbClients still counts the disposed clients.
        /// </summary>
        public bool Close()
        {

            if (_t != null)
            {
                _threadEnd = true;
                if (_t.IsAlive) _t.Join(5000);
                if (_t.IsAlive) _t.Abort();
            }

            for (int i = 0; i < _listTcpClientAccepted.Count; i++)
            {
                _listTcpClientAccepted[i].Dispose();
            }

            _tcpListenerSocket.Stop();

            return true;
        }

        public bool SendMessage(int client, byte[] message)
        {
            // Indices follow accept order and shift down on removal. For example, when client 0
            // disconnects and is pruned, the former client 1 becomes 0.
            if ((client < 0) || (client > _listTcpClientAccepted.Count - 1))
                return false;
            return _listTcpClientAccepted[client].SendMessage(message);
        }

        public bool SendMessage(EndPoint endPoint, byte[] message)
        {
            
            foreach(SocketTcpClientBin socket in _listTcpClientAccepted)
            {
                // For EndPoint, == compares references, so this matches only the instance obtained
                // from GetEndPoint or from an event.
                if (socket.endPoint == endPoint)
                    return socket.SendMessage(message);
            }
            return false;
        }

        public bool SendMessageToAllClients(byte[] message)
        {
            Exception eRet = null;
            // An empty list throws instead of returning false. Each client's send is attempted,
            // only the last exception is rethrown, and per-client return values are ignored.
            if (_listTcpClientAccepted.Count == 0)
                throw new System.Exception("No clients connected");
            for (int i = 0; i < _listTcpClientAccepted.Count; i++)
            {
                try
                {
                    _listTcpClientAccepted[i].SendMessage(message);
                }
                catch (Exception e)
                {
                    eRet = e;
                }
            }
            if (eRet != null)
                throw(eRet);
            Thread.Sleep(20);
            return true;
        }

        public EndPoint GetEndPoint(int client)
        {
            try
            {
                if ((client < 0) || (client > _listTcpClientAccepted.Count - 1))
                    return null;
                return _listTcpClientAccepted[client].endPoint;
            }
            catch
            {
                return null;
            }
        }


        private void ThreadProc()
        {
            while ((_t.IsAlive) && (_threadEnd == false))
            {
                try
                {
                    // Below the limit, connections are served. At the limit they are accepted and
                    // closed at once, so they do not wait in the backlog.
                    if (_nbClientsMax < 0 || _listTcpClientAccepted.Count < _nbClientsMax)
                    {
                        // Checking Pending keeps AcceptTcpClient from blocking, so the loop keeps
                        // seeing _threadEnd and keeps pruning clients.
                        if (_tcpListenerSocket.Pending())
                        {
                            SocketTcpClientBin client = new SocketTcpClientBin(_tcpListenerSocket.AcceptTcpClient());

                            // Handlers are attached before Start so that events raised as soon as
                            // the client runs are not lost.
                            client.OnConnection += new SocketTcpClientBin.ConnectionEventHandler(tcpClient_OnConnection);
                            client.OnReceive += tcpClient_OnReceive;
                            client.OnError += tcpClient_OnError;

                            client.Start();

                            _listTcpClientAccepted.Add(client);
                            // To keep backward compatibility
                            if (OnConnection != null) OnConnection(true, client.endPoint, null);
                        }
                    }
                    else
                    {
                        if (_tcpListenerSocket.Pending())
                        {
                            TcpClient client = _tcpListenerSocket.AcceptTcpClient();
                            client.Close();
                        }
                    }

                    // suppression des sockets close
                    for (int i = 0; i < _listTcpClientAccepted.Count; )
                    {
                        // i advances only when nothing is removed, because RemoveAt shifts the
                        // next client into slot i.
                        if (_listTcpClientAccepted[i].connected == false)
                        {
                            EndPoint endPoint = _listTcpClientAccepted[i].endPoint;

                            // Detaching before Dispose stops the removed client from reaching this
                            // server's handlers.
                            _listTcpClientAccepted[i].OnConnection -= tcpClient_OnConnection;
                            _listTcpClientAccepted[i].OnReceive -= tcpClient_OnReceive;
                            _listTcpClientAccepted[i].OnError -= tcpClient_OnError;
                            _listTcpClientAccepted[i].Dispose();
                            _listTcpClientAccepted.RemoveAt(i);
                            if (OnConnection != null) OnConnection(false, endPoint, "SocketTcpServer.ThreadProc : SocketTcpClient not connected");
                        }
                        else i++;
                    }

                    // This interval bounds both the accept latency and how long Close waits for
                    // the loop to notice the flag.
                    Thread.Sleep(100);
                }
                catch (Exception e)
                {
                    // The error is reported and the loop keeps running, so a single failure does
                    // not stop accepting.
                    if (OnError != null) OnError("SocketTcpServer.ThreadProc.catch " + e.Message);
                }
            }
        }

        /// <summary>
        /// Each forwarder raises this server's event only when it has subscribers.
        /// </summary>
        void tcpClient_OnError(string message)
        {
            if (OnError != null) OnError(message);
        }

        void tcpClient_OnConnection(bool connected, EndPoint endPoint, string reason)
        {
            if (OnConnection != null) OnConnection(connected, endPoint, reason);
        }

        void tcpClient_OnReceive(byte[] msg, EndPoint endPoint)
        {
            if (OnReceive != null) OnReceive(msg, endPoint);
        }
    }
}
