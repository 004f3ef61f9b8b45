/*
 * Runs a minimal NTP responder on UDP port 123 in a thread that the constructor starts. The loop
 * turns each valid 48-byte request into a reply by copying it into a new NtpData and overwriting
 * the server fields. It then sends the reply back and reports each step through OnMessage, so
 * handlers run on that worker thread.
 */
using System;
using System.Linq;
using System.Threading;
using System.Net;
using System.Net.Sockets;

namespace Ralvero.Core.Net.Ntp
{
	public class NTPServer : IDisposable
	{
		public delegate void OnMessageHandler(string message, Exception ex);
		public event OnMessageHandler OnMessage;

		private const int NtpPort = 123;
		private Thread _thread;
		private bool _threadEnd = false;
		/// <summary>
		/// Because the seed is fixed, the RootDispersion values sent follow the same sequence on
		/// every run.
		/// </summary>
		private Random _rnd = new Random(1265);

		public NTPServer()
		{
			_thread = new Thread(new ThreadStart(ThreadProc));
			_thread.Start();
		}

		private void ThreadProc()
		{
			if(OnMessage != null) OnMessage("Time Server Started", null);

			UdpClient listener;
			try
			{
				listener = new UdpClient(NtpPort);
			}
			catch (SocketException ex)
			{
				if(OnMessage != null) OnMessage("Time Server Start Failed", ex);
				return;
			}

			// Polling Available with a 1 ms sleep, instead of a blocking Receive, lets the loop
			// see _threadEnd between packets.
			while (_thread.IsAlive && !_threadEnd)
			{
				IPEndPoint remoteEndPoint = new IPEndPoint(IPAddress.Any, 0);

				if (listener.Available > 0)
				{
					try
					{
						NtpData msg = new NtpData(listener.Receive(ref remoteEndPoint));

						if (!msg.Valid)
						{
							if(OnMessage != null) OnMessage(remoteEndPoint.ToString() + " Receive Bad Length : " + msg.Data.Length, null);
						}
						else
						{
							if(OnMessage != null) OnMessage(remoteEndPoint.ToString() + " Received : " + msg.ToMyString() + "\n\n", null);

							// Fields not set below, such as the reference timestamp in bytes 16 to
							// 23, keep the client's bytes. Setting Mode rewrites the whole first
							// byte, so the reply always reads as leap 0, version 3, mode 4.
							NtpData rpl = new NtpData(msg.Data);

							rpl.Mode = _Mode.Server;
							rpl.Stratum = _Stratum.PrimaryReference;
							rpl.ReferenceID = "LOCL";
							rpl.UtcReceiveTimestamp = DateTime.UtcNow;
							// Origin = the client's transmit timestamp, bit for bit (RFC 5905; RFC 4330 sec. 5)
							Array.Copy(msg.Data, 40, rpl.Data, 24, 8);
							rpl.UtcTransmitTimestamp = DateTime.UtcNow;
							rpl.PollInterval = 0;
							rpl.RootDispersion = _rnd.Next(1000000);
							rpl.RootDelay = "";

							listener.Send(rpl.Data, rpl.Data.Length, remoteEndPoint);

							if(OnMessage != null) OnMessage(remoteEndPoint.ToString() + " Send : " + rpl.ToMyString() + "\n\n", null);
						}
					}
					catch (Exception ex)
					{
						if(OnMessage != null) OnMessage(remoteEndPoint.ToString() + " Receive", ex);
					}
				}

				Thread.Sleep(1);
			}

			listener.Close();

			if(OnMessage != null) OnMessage("Time Server Stopped", null);
		}

		public void Dispose()
		{
			if (_thread != null)
			{
				_threadEnd = true;
				if (_thread.IsAlive)
				{
					// Gives the loop up to 200 ms to see the flag, close the socket and report
					// Stopped before the thread is aborted.
					_thread.Join(200);
				}

				if (_thread.IsAlive)
				{
					_thread.Abort();
				}

				_thread = null;
			}
		}
	}
}
