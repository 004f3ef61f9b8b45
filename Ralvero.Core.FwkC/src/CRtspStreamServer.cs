/*
 * Wraps a native RTSP server library through P/Invoke. The constructor starts the server on a port
 * with a user and password and keeps the returned handle. IsRunning and Dispose pass that handle
 * back to the library. Any exception from the native calls becomes false or is swallowed, so
 * neither method throws. The two structs give the sequential native layout for a list of live
 * sources, with a fixed-size URL buffer and a fixed-length source array.
 */
using System;
using System.Runtime.InteropServices;
using static Ralvero.Core.Types.Streams.StreamSettings;
using static Ralvero.Core.Types.Streams.StreamSettings.StreamLiveSettings;

namespace Ralvero.Core.FwkC
{
	public class CRtspStreamServer
	{
		#region DLL assembleur
		/// <summary>
		/// Fixed element count of the inline rtspStreamSource array in CT_RTSP_STREAMS_SOURCES.
		/// </summary>
		const int NB_STREAM_MAX = 500;
		const int URL_MAX_SIZE = 256;

		/// <summary>
		/// Sequential layout keeps the fields in declaration order so the marshalled bytes follow
		/// the native struct field by field.
		/// </summary>
		[StructLayout(LayoutKind.Sequential)]
		public struct CT_RTSP_STREAM_SOURCE
		{
			Int32 idCamera;
			/// <summary>
			/// The URL is marshalled as an inline ANSI buffer of URL_MAX_SIZE chars; ByValTStr
			/// keeps room for the terminating null, so at most 255 characters pass through.
			/// </summary>
			[MarshalAs(UnmanagedType.ByValTStr, SizeConst = URL_MAX_SIZE)]
			string url;
			StreamLiveRtspSettings.LOWER_TRANSPORT lowerTransport;
			StreamLiveRtspSettings.DELIVERY_TRANSPORT deliverTransport;
			Int32 keepAliveSec;
			Int32 latencyMs;
		}

		[StructLayout(LayoutKind.Sequential)]
		struct CT_RTSP_STREAMS_SOURCES
		{
			Int32 nbRtspSources;
			[MarshalAs(UnmanagedType.ByValArray, SizeConst = NB_STREAM_MAX)]
			CT_RTSP_STREAM_SOURCE[] rtspStreamSource;
		}

		[DllImport("RtspStreamServer.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
		private static extern IntPtr RtspServer_Start();

		[DllImport("RtspStreamServer.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
		private static extern IntPtr RtspServer_StartEx(Int32 servPort, string user, string pwd);

		[DllImport("RtspStreamServer.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
		private static extern Int32 RtspServer_Close(IntPtr rtspServer);

		[DllImport("RtspStreamServer.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
		private static extern Int32 RtspServer_IsRuning(IntPtr rtspServer);

		[DllImport("RtspStreamServer.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
		private static extern Int32 RtspServer_SetSourceLiveStreams(IntPtr rtspServer, CT_RTSP_STREAMS_SOURCES rtspStreamSources);
		#endregion

		/// <summary>
		/// Handle returned by RtspServer_StartEx; IsRunning and Dispose hand it back to the
		/// library.
		/// </summary>
		IntPtr _hRtspStreamServer;

		// Constructor
		public CRtspStreamServer(Int32 port, string user, string pwd)
		{
			// CharSet.Ansi makes user and pwd cross as ANSI strings.
			_hRtspStreamServer = RtspServer_StartEx(port, user, pwd);
		}

		public void Dispose()
		{
			// Exceptions from the native close are swallowed so Dispose never throws.
			try
			{
				RtspServer_Close(_hRtspStreamServer);
			}
			catch { }
		}

		public bool IsRunning()
		{
			try
			{
				// A positive native result means running; zero, a negative value or any exception
				// (such as a missing DLL) gives false.
				return RtspServer_IsRuning(_hRtspStreamServer) > 0;
			}
			catch
			{
				return false;
			}
		}
	}
}
