/*
 * Sends and receives UTF-8 text datagrams through one UdpClient. The constructor binds either to
 * the given port or to a port the system chooses, then starts a thread that blocks in Receive.
 * That thread raises OnReceive with the sender for each non-empty datagram. Close ends the thread
 * before closing the client.
 */
using System.Text;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace Ralvero.Core.Net.SocketUdp
{
    public class SocketUdp
    {
        public delegate void ReceiveEventHandler(string msg, IPEndPoint endPoint);
        public event ReceiveEventHandler OnReceive;

        private Thread _t = null;
        private UdpClient _udpClient = null;
        private bool _threadEnd = false;

        public SocketUdp(int port)
        {
            _udpClient = new UdpClient(port);

            _t = new Thread(new ThreadStart(ThreadProc));
            _t.Start();
        }

        public SocketUdp()
        {
            _udpClient = new UdpClient();

            _t = new Thread(new ThreadStart(ThreadProc));
            _t.Start();
        }

        public bool Close()
        {
            if (_t != null)
            {
                _threadEnd = true;
                // Receive blocks, so the flag alone may not end the thread until a datagram
                // arrives. After waiting 1 s the thread is aborted.
                if (_t.IsAlive) _t.Join(1000);
                if (_t.IsAlive) _t.Abort();
            }
            _udpClient.Close();

            return true;
        }

        public bool SendTo(string message, string destHost, int destPort)
        {
            try
            {
                byte[] buffSend = Encoding.UTF8.GetBytes(message);
                int nbBytesSent = _udpClient.Send(buffSend, buffSend.Length, destHost, destPort);
                // Returns true only when the whole encoded buffer was sent. Exceptions, such as an
                // unresolvable host, give false.
                return (nbBytesSent == buffSend.Length);
            }
            catch
            {
                return false;
            }
        }

        public bool SendTo(string message, IPEndPoint endPoint)
        {
            try
            {
                byte[] buffSend = Encoding.UTF8.GetBytes(message);
                int nbBytesSent = _udpClient.Send(buffSend, buffSend.Length, endPoint);
                return (nbBytesSent == buffSend.Length);
            }
            catch
            {
                return false;
            }
        }

        private void ThreadProc()
        {
            while ((_t.IsAlive) && (_threadEnd == false))
            {
                // The endpoint is recreated on each pass. Receive overwrites it with the sender's
                // address.
                IPEndPoint endPoint = new IPEndPoint(IPAddress.Any, 0);
                try
                {
                    byte[] buffReceive = _udpClient.Receive(ref endPoint);
                    if ((buffReceive != null)
                        && (buffReceive.Length > 0))
                    {
                        // The whole datagram is decoded as UTF-8. Empty datagrams are skipped and
                        // raise no event.
                        string msg = Encoding.UTF8.GetString(buffReceive);
                        if (OnReceive != null) OnReceive(msg, endPoint);
                    }
                }
                catch
                {
                }

                // The 1 ms sleep keeps the loop from spinning when Receive throws repeatedly, for
                // example after the client is closed.
                Thread.Sleep(1);
            }
        }
    }
}
