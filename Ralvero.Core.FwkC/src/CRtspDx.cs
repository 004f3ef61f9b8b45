/*
 * Declares the exports of RtspDx.dll, the DirectDraw counterpart of the player in CRtsp, following
 * the same pattern: RTSP_DXW_StartEx returns the IntPtr that the other calls take.
 */
using System;
using System.Runtime.InteropServices;

using LOWER_TRANSPORT = Ralvero.Core.Types.Streams.StreamSettings.StreamLiveSettings.StreamLiveRtspSettings.LOWER_TRANSPORT;
using DELIVERY_TRANSPORT = Ralvero.Core.Types.Streams.StreamSettings.StreamLiveSettings.StreamLiveRtspSettings.DELIVERY_TRANSPORT;
using CODEC = Ralvero.Core.Types.Streams.StreamCodec.CODEC;

namespace Ralvero.Core.FwkC
{
	/// <summary>
	/// RTSP player drawing with DirectDraw into a window (CLive's RTSP branch when dx is set).
	/// </summary>
	public class CRtspDx
	{
		/// <summary>
		/// Unlike RTSP_W_StartEx, there is no freqFps, levelDbg or multiThread, while the source
		/// rectangle and the picture-in-picture window are given at start.
		/// </summary>
		[DllImport("RtspDx.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
		public static extern IntPtr RTSP_DXW_StartEx(string rtspUrl, LOWER_TRANSPORT lowerTransport, DELIVERY_TRANSPORT deliveryTransport, CODEC codec, int keepAliveSec, int bufferingMSec, int formatTCP, int srcX, int srcY, int srcWidth, int srcHeight, string streamAndRecordToFile, IntPtr hWnd, int hDcWidth, int hDcHeight, IntPtr hWndPip);
		[DllImport("RtspDx.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
		public static extern int RTSP_DXW_Close(IntPtr hRtspDx);
		[DllImport("RtspDx.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
		public static extern int RTSP_DXW_Play(IntPtr hRtspDx);
		[DllImport("RtspDx.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
		public static extern int RTSP_DXW_Pause(IntPtr hRtspDx);
		/// <summary>
		/// The trailing futurUse string is marshalled as ANSI, like the URL.
		/// </summary>
		[DllImport("RtspDx.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
		public static extern int RTSP_DXW_SetHwndParams(IntPtr hRtspDx, IntPtr hWnd, int hDcWidth, int hDcHeight, int srcX, int srcY, int srcWidth, int srcHeight, int pipX, int pipY, int pipWidth, int pipHeight, IntPtr hWndPip, int arrowXpc, int arrowYpc, string futurUse);
		/// <summary>
		/// Unlike RTSP_W_DisplayOverlay, this also takes a transparency value.
		/// </summary>
		[DllImport("RtspDx.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
		public static extern int RTSP_DXW_DisplayOverlay(IntPtr hRtspDx, IntPtr pObjetImage, IntPtr pObjetWindow, int transparency);
		[DllImport("RtspDx.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
		public static extern int RTSP_DXW_GetImageSize(IntPtr hRtspDx, out int sizeX, out int sizeY);
		[DllImport("RtspDx.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
		public static extern int RTSP_DXW_GetFrameRate_1sec(IntPtr hRtspDx);
		/// <summary>
		/// Only a last-image call exists here, with no new-image or URL-only variant.
		/// </summary>
		[DllImport("RtspDx.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
		public static extern IntPtr RTSP_DXW_GetLastJpegImageEx(IntPtr hRtspDx, int timeOutSec);
	}
}
