/*
 * Wraps a native UDP library through P/Invoke. The constructor opens a unicast endpoint on a port
 * range with a fixed channel id, the V6 data format and a 128000 packet size limit. SendTo sends a
 * caller-owned unmanaged buffer. ReceiveFrom returns a buffer owned by the library, which the
 * caller must hand to FreeMsgBuffer while the endpoint is still open. Dispose closes the handle
 * and zeroes it, after which sends return false and receives return IntPtr.Zero. Native exceptions
 * are turned into false or IntPtr.Zero rather than thrown.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;

namespace Ralvero.Core.FwkC
{
	public class CUdp
	{
		#region DLL assembleur
		const int DATAFORMAT_RALVERO = 0;
		const int DATAFORMAT_KEENEO = 1;
		const int DATAFORMAT_V6 = 2;
		const int defaultChannelId = 1;
		/// <summary>
		/// Passed to the native create call as its packetSizeMax argument.
		/// </summary>
		const int packetSizeMax = 128000;

		[DllImport("Udp.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
		static extern IntPtr UDP_CreateUniCastV6(Int32 port, Int32 port_max, Int32 channelId, Int32 format, Int32 packetSizeMax);
		[DllImport("Udp.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
		static extern IntPtr UDP_CreateMultiCastV6(Int32 port, Int32 port_max, string channelAddr, Int32 channelId, Int32 format, Int32 packetSizeMax);
		[DllImport("Udp.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
		static extern Int32 UDP_Close(IntPtr pUdp);
		[DllImport("Udp.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
		static extern Int32 UDP_SendTo(IntPtr pUdp, Int32 destPort, string destIp, IntPtr pMsg, Int32 msgSize);
		[DllImport("Udp.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
		static extern IntPtr UDP_ReceiveFrom(IntPtr pUdp, out Int32 senderPort, StringBuilder senderIp, out Int32 msgSize);
		[DllImport("Udp.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
		static extern Int32 UDP_FreeBuffer(IntPtr pUdp, IntPtr pMsg);

		/// <summary>
		/// Zero if creation failed or after Dispose; every method checks it before calling into the
		/// library.
		/// </summary>
		IntPtr _pUdp;

		public CUdp(Int32 port, Int32 portMax)
		{
			_pUdp = UDP_CreateUniCastV6(port, portMax, defaultChannelId, DATAFORMAT_V6, packetSizeMax);
		}

		#endregion

		public void Dispose()
		{
			if (_pUdp != IntPtr.Zero)
			{
				UDP_Close(_pUdp);
				// Zeroing the handle makes a second Dispose a no-op.
				_pUdp = IntPtr.Zero;
			}
		}

		public bool SendTo(Int32 destPort, string destIp, IntPtr pMsg, Int32 msgSize)
		{
			if (_pUdp == IntPtr.Zero)
			{
				return false;
			}
			if (pMsg == IntPtr.Zero)
			{
				return false;
			}
			try
			{
				// Any nonzero native result counts as success.
				return UDP_SendTo(_pUdp, destPort, destIp, pMsg, msgSize) != 0;
			}
			catch
			{
				return false;
			}
		}

		public IntPtr ReceiveFrom(out Int32 senderPort, out string senderIp, out Int32 msgSize)
		{
			// The out values are set first so every return path leaves them defined.
			senderPort = 0;
			senderIp = "";
			msgSize = 0;
			if (_pUdp == IntPtr.Zero)
			{
				return IntPtr.Zero;
			}
			try
			{
				// The native side writes the sender address into this 256-char buffer.
				StringBuilder senderIpSb = new StringBuilder(256);
				IntPtr p = UDP_ReceiveFrom(_pUdp, out senderPort, senderIpSb, out msgSize);
				if (!p.Equals(IntPtr.Zero))
				{
					senderIp = senderIpSb.ToString();
					// The pointer belongs to the library, so pass it to FreeMsgBuffer once the
					// data has been read.
					return p;
				}
				else
				{
					senderPort = 0;
					senderIp = "";
					msgSize = 0;
					return IntPtr.Zero;
				}
			}
			catch
			{
				return IntPtr.Zero;
			}
		}

		public void FreeMsgBuffer(IntPtr pMsg)
		{
			// After Dispose the buffer is not released through this method.
			if (_pUdp != IntPtr.Zero)
			{
				try
				{
					UDP_FreeBuffer(_pUdp, pMsg);
				}
				catch { }
			}
		}
	}
}
