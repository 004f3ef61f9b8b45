/*
 * Runs an FTP listener that accepts TCP connections on a background thread and wraps each one in a
 * Session with its own clones of the authentication and file-system handlers. A second background
 * thread wakes every second to drop closed sessions and to share bandwidth by giving each
 * remaining session a divider equal to the number of sessions in its transfer category. Both
 * threads share the sessions list, which the two loops lock, and the end flag that Stop sets.
 * Session messages are forwarded through OnMessage with the session id appended. Endpoint, buffer
 * size and handlers must be set before Start, because the listener thread reads them when it
 * starts up and when it accepts each connection.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Collections.Generic;

namespace Ralvero.Core.Net.FtpServer {
	/// <summary>
	/// Simple FTP server.
	/// </summary>
	public class FtpServer {
        public const string RalveroUserCC = "RalveroCC";
        public const string RalveroPwdCC = "<ftp-password>";
        public const string RalveroUserC_UnCrypted = "RalveroC";
        public const string RalveroUserD_UnCrypted = "RalveroD";
        public const string RalveroUserE_UnCrypted = "RalveroE";
        public const string RalveroPwdCDE = "<ftp-password>";
        public const string RalveroUserSeqFastSpeed_Crypted = "RalveroSeqF";
        public const string RalveroUserSeq_Crypted = "RalveroSeq";
        public const string RalveroUserLogs_Crypted = "RalveroLogs";
        public const string RalveroUserInstall_Crypted = "RalveroInstall";
        public const string RalveroUserUSR_Crypted = "RalveroLic";
        public const string RalveroPwdInstall = "<ftp-password>";
        public const string RalveroPwdSeq = "<ftp-password>";
        public const string RalveroPwdLogs = "<ftp-password>";
        public const string RalveroPwdUSR = "<ftp-password>";

        /// <summary>
        /// Passed unchanged to every new Session as its send and receive buffer size, unless
        /// BufferSize is changed first.
        /// </summary>
        private const int DEFAULT_BUFFER_SIZE = 65536;
		/// <summary>
		/// Standard FTP control port, used for the default endpoint built in the constructor.
		/// </summary>
		private const int DEFAULT_PORT = 21;

        /// <summary>
		/// Occurs when the server send a message.
		/// </summary>
		public event MessageEventHandler OnMessage;

		private int bufferSize = DEFAULT_BUFFER_SIZE;
		private IAuthHandler authHandler = null;
		private IFileSystemHandler fsHandler = null;
		private IPEndPoint endpoint;
		private TcpListener socket = null;
        /// <summary>
        /// Written by the accept thread and pruned by the check thread, both under a lock on this
        /// list.
        /// </summary>
        private List<Session> sessions;
        private string _sequenceRoot = "";

        private string _logsRoot = "";
        
        private System.Threading.Thread _threadIncomingSocket = null;
        private System.Threading.Thread _threadCheckSocket = null;
        /// <summary>
        /// Polled by both thread loops; Start clears it and Stop sets it.
        /// </summary>
        private bool _threadEndRequest = false;

        /// <summary>
        /// Copied into each Session when it is accepted, so later changes reach only sessions
        /// accepted afterwards.
        /// </summary>
        private int _maxBandwithAllKbps;

        private int _maxBandwithSeqKbps;

        /// <summary>
		/// Constructor.
		/// </summary>
        public FtpServer(string sequenceRoot, string logsRoot, int maxBandwithAllKbps, int maxBandwithSeqKbps) {
			_sequenceRoot = sequenceRoot;
            _logsRoot = logsRoot;
            _maxBandwithAllKbps = maxBandwithAllKbps;
            _maxBandwithSeqKbps = maxBandwithSeqKbps;

            // Listens on all local interfaces on port 21 until LocalEndPoint, LocalAddress or
            // LocalPort change it.
            endpoint = new IPEndPoint(GetDefaultAddress(), DEFAULT_PORT);
            sessions = new List<Session>();
		}

        /// <summary>
        /// Write-only; the new value reaches only sessions accepted after the change.
        /// </summary>
        public int MaxBandwithAllKbps
        {
            set
            {
                _maxBandwithAllKbps = value;
            }
        }

        public int MaxBandwithSeqKbps
        {
            set
            {
                _maxBandwithSeqKbps = value;
            }
        }

        /// <summary>
        /// Get/set IPEndPoint for server.
        /// </summary>
        public IPEndPoint LocalEndPoint {
			get { return endpoint; }
			set { endpoint = value; }
		}

		/// <summary>
		/// Get/set IPAddress for server.
		/// </summary>
		public IPAddress LocalAddress {
			get { return endpoint.Address; }
			// Changes the address on the shared endpoint object in place, so it must happen before
			// the listener is first created.
			set { endpoint.Address = value; }
		}

		/// <summary>
		/// Get/set port for server.
		/// </summary>
		public int LocalPort {
			get { return endpoint.Port; }
			set { endpoint.Port = value; }
		}

		/// <summary>
		/// Get/set the size of buffer for send and receive.
		/// </summary>
		public int BufferSize {
			get { return bufferSize; }
			set { bufferSize = value; }
		}		

		/// <summary>
		/// Get/set IAuthHandler instance.
		/// </summary>
		public IAuthHandler AuthHandler {
			get { return authHandler; }
			set { authHandler = value; }
		}

		/// <summary>
		/// Get/set IFileSystemHandle instance.
		/// </summary>
		public IFileSystemHandler FileSystemHandler {
			get { return fsHandler; }
			set { fsHandler = value; }
		}

		/// <summary>
		/// Teminate the server.
		/// </summary>
		public void Stop() {

            // Stopping the listener first makes a blocked AcceptSocket throw a SocketException,
            // which lets the accept thread leave its loop and stop its sessions.
            if (socket != null) socket.Stop();

            _threadEndRequest = true;

            if (_threadIncomingSocket != null)
            {
                // Each thread gets one second to finish on its own before it is aborted.
                if (!_threadIncomingSocket.Join(1000)) _threadIncomingSocket.Abort();
                _threadIncomingSocket = null;
            }

            if (_threadCheckSocket != null)
            {
                if (!_threadCheckSocket.Join(1000)) _threadCheckSocket.Abort();
                _threadCheckSocket = null;
            }
        }

		/// <summary>
		/// Start the server.
		/// </summary>
		public void Start() {

            // A thread is created only when its field is null, so calling Start again while both
            // threads are running starts nothing new.
            _threadEndRequest = false;

            // IncomingSocket
            if (_threadIncomingSocket == null)
            {
                _threadIncomingSocket = new System.Threading.Thread(new System.Threading.ThreadStart(ThreadProcIncomingSocket));
                _threadIncomingSocket.Start();
            }

            // CheckSocket
            if (_threadCheckSocket == null)
            {
                _threadCheckSocket = new System.Threading.Thread(new System.Threading.ThreadStart(ThreadProcCheckSocket));
                _threadCheckSocket.Start();
            }
        }

        /// <summary>
        /// Fills in default handlers if none were set and creates the listener once, then reuses it
        /// on later Start calls; if any setup step throws, the thread ends without any report.
        /// </summary>
        private void ThreadProcIncomingSocket()
        {
            // Local to this thread run, so ids start again from 1 after each Start.
            int sessionId = 0;

            try
            {
                if (authHandler == null)
                    authHandler = new DefaultAuthHandler();
                if (fsHandler == null)
                    fsHandler = new DefaultFileSystemHandler();
                if (socket == null)
                    socket = new TcpListener(endpoint);

                socket.Start();
            }
            catch
            {
                return;
            }

            try
            {
                while (!_threadEndRequest)
                {

                    Socket incoming = socket.AcceptSocket();
                    sessionId++;
                    IPEndPoint IncomingIpEndPoint = (IPEndPoint)incoming.RemoteEndPoint;
                    Session session = new Session(
                        incoming,
                        sessionId,
                        bufferSize,
                        authHandler.Clone(IncomingIpEndPoint),
                        fsHandler.Clone(IncomingIpEndPoint), _maxBandwithAllKbps, _maxBandwithSeqKbps, 1, _sequenceRoot, _logsRoot);


                    if (OnMessage != null)
                    {
                        // The count is read before the new session is added, so the first
                        // connection reports 0.
                        OnMessage("FTP : Add Session, " + sessions.Count.ToString() + " Sessions Remaining", incoming.RemoteEndPoint);
                    }

                    // Subscribing before Start means messages raised while the session starts up
                    // are already forwarded.
                    session.OnMessage += new Session.MessageEventHandler(session_OnMessage);
                    session.Start();
                    lock (sessions)
                    {                        
                        sessions.Add(session);
                    }
                }
            }
            catch (SocketException)
            {
            }
            finally
            {
                // Runs when the listener is stopped, so every session still in the list is stopped
                // with it.
                foreach (Session session in sessions)
                {
                    session.Stop();
                }
            }
        }

        private void ThreadProcCheckSocket()
        {
            try
            {
                // Each pass prunes closed sessions and then sets bandwidth dividers, then sleeps
                // one second.
                while (!_threadEndRequest)
                {
                    // Suppression des sessions fermées
                    lock (sessions)
                    {
                      
                        // Walks backwards so that RemoveAt does not shift the entries that are
                        // still to be checked.
                        for (int i = sessions.Count - 1; i >= 0; i--)
                        {

                            // Session fermée
                            if (!sessions[i].IsOpen)
                            {
                                int sessionId = sessions[i].SessionId;
                                // A new delegate for the same target and method compares equal, so
                                // this removes the handler added at accept time.
                                sessions[i].OnMessage -= new Session.MessageEventHandler(session_OnMessage);                            
                                sessions.RemoveAt(i);
                                if (OnMessage != null)
                                    OnMessage("FTP : Remove SessionId=" + sessionId + ", " + sessions.Count.ToString() + " Session Remaining", null);
                            }
                        }


                        // Répartition entre les différentes sessions
                        int nNbVideoClipDataSessions = 0;
                        int nNbOtherDataSessions = 0;

                        // A session that counts as both kinds is counted only as a video clip
                        // session.
                        foreach (Session session in sessions)
                        {
                            if (session.IsVideoClipDataTransferSession)
                                nNbVideoClipDataSessions++;
                            else if (session.IsOtherDataTransferSession)
                                nNbOtherDataSessions++;
                        }

                        if (OnMessage != null)
                            OnMessage("FTP : Sessions : " + sessions.Count + " VideoClipsDataSessions : " + nNbVideoClipDataSessions + " OtherDataSessions : " + nNbOtherDataSessions, null);
                        // With 3 video clip sessions and 2 other data sessions, each video clip
                        // session gets divider 3 and every other session gets 2; a session that is
                        // neither kind also gets the other-data count, which is 0 when no such
                        // session exists.
                        foreach (Session session in sessions)
                        {                            
                            if (session.IsVideoClipDataTransferSession)
                                session.BandWidthDivider = nNbVideoClipDataSessions;
                            else
                                session.BandWidthDivider = nNbOtherDataSessions;
                        }
                    }
                    System.Threading.Thread.Sleep(1000);
                }
            }
            catch (SocketException)
            {
            }
            finally
            {
            }
        }

        /// <summary>
        /// Adds the session id to each session message and raises it again on the server's
        /// OnMessage with the session's endpoint.
        /// </summary>
        private void session_OnMessage(string message, int sessionId, EndPoint endPoint) {
			if (OnMessage != null)
				OnMessage(message + " SessionId=" + sessionId, endPoint);
		}

		private IPAddress GetDefaultAddress() {
			// IPAddress.Any means the listener accepts connections on every local interface.
			return IPAddress.Any;
		}

		/// <summary>
		/// Delegate method for the event of message receiving.
		/// </summary>
		public delegate void MessageEventHandler(string message, EndPoint endPoint);               

    }
}
