/*
 * Declares the exports of Rtsp.dll, a native RTSP player that renders into a window through GDI.
 * RTSP_W_StartEx returns the IntPtr that the other per-stream calls take as hRtsp. The transport
 * and codec enums are passed by value, so their numeric values must match what the library
 * expects. Only RTSP_W_GetLastJpegImage works from connection settings without that handle.
 */
using System;
using System.Runtime.InteropServices;

using LOWER_TRANSPORT = Ralvero.Core.Types.Streams.StreamSettings.StreamLiveSettings.StreamLiveRtspSettings.LOWER_TRANSPORT;
using DELIVERY_TRANSPORT = Ralvero.Core.Types.Streams.StreamSettings.StreamLiveSettings.StreamLiveRtspSettings.DELIVERY_TRANSPORT;
using CODEC = Ralvero.Core.Types.Streams.StreamCodec.CODEC;

namespace Ralvero.Core.FwkC
{
	/// <summary>
	/// RTSP player drawing with GDI into a window (CLive's RTSP branch).
	/// </summary>
	public class CRtsp
	{
		/// <summary>
		/// Starts with a target window and its client size. multiThread and formatTCP are passed as
		/// ints rather than bools, and the record-file path goes as an ANSI string.
		/// </summary>
		[DllImport("Rtsp.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
		public static extern IntPtr RTSP_W_StartEx(string rtspUrl, LOWER_TRANSPORT lowerTransport, DELIVERY_TRANSPORT deliveryTransport, CODEC codec, int freqFps, int keepAliveSec, int bufferingMSec, int levelDbg, int multiThread, int formatTCP, string streamAndRecordToFile, IntPtr hWnd, int hDcWidth, int hDcHeight);
		[DllImport("Rtsp.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
		public static extern int RTSP_W_Close(IntPtr hRtsp);
		[DllImport("Rtsp.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
		public static extern int RTSP_W_Play(IntPtr hRtsp);
		[DllImport("Rtsp.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
		public static extern int RTSP_W_Pause(IntPtr hRtsp);
		/// <summary>
		/// Retargets a running player: the source rectangle, a picture-in-picture rectangle and
		/// window, the arrow position and the renderer sampling.
		/// </summary>
		[DllImport("Rtsp.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
		public static extern int RTSP_W_SetHwndParamsEx(IntPtr hRtsp, IntPtr hWnd, int hDcWidth, int hDcHeight, int srcX, int srcY, int srcWidth, int srcHeight, int pipX, int pipY, int pipWidth, int pipHeight, IntPtr hWndPip, int arrowXpc, int arrowYpc, int rendererSampling);
		/// <summary>
		/// These two draw into a device context supplied by the caller rather than into the
		/// player's window, using the same source-rectangle parameters as SetHwndParamsEx.
		/// </summary>
		[DllImport("Rtsp.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
		public static extern int RTSP_W_DisplayLastImage(IntPtr hRtsp, IntPtr hDC, int hDcWidth, int hDcHeight, int srcX, int srcY, int srcWidth, int srcHeight, int arrowXpc, int arrowYpc);
		[DllImport("Rtsp.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
		public static extern int RTSP_W_DisplayNewImage(IntPtr hRtsp, IntPtr hDC, int hDcWidth, int hDcHeight, int srcX, int srcY, int srcWidth, int srcHeight, int arrowXpc, int arrowYpc);
		/// <summary>
		/// The overlay arguments are raw native pointers, and nothing on the managed side frees
		/// them.
		/// </summary>
		[DllImport("Rtsp.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
		public static extern int RTSP_W_DisplayOverlay(IntPtr hRtsp, IntPtr pObjetImage, IntPtr pObjetWindow);
		/// <summary>
		/// The OSD array is marshalled in only, as a pointer to its first element, so nbOsdInfo
		/// must not exceed its length.
		/// </summary>
		[DllImport("Rtsp.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
		public static extern int RTSP_W_DisplayText(IntPtr hRtsp, int nbOsdInfo, [In] CLive.OSDINFO[] osdInfo);
		/// <summary>
		/// Width and height come back through the out parameters; the int result is separate from
		/// them.
		/// </summary>
		[DllImport("Rtsp.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
		public static extern int RTSP_W_GetImageSize(IntPtr hRtsp, out int sizeX, out int sizeY);
		[DllImport("Rtsp.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
		public static extern int RTSP_W_GetFrameRate_1sec(IntPtr hRtsp);
		/// <summary>
		/// The Ex variants take a player handle and a wait in seconds. The last one takes
		/// connection settings instead, with codec as an int rather than CODEC.
		/// </summary>
		[DllImport("Rtsp.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
		public static extern IntPtr RTSP_W_GetLastJpegImageEx(IntPtr hRtsp, int timeOutSec);
		[DllImport("Rtsp.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
		public static extern IntPtr RTSP_W_GetNewJpegImageEx(IntPtr hRtsp, int timeOutSec);
		[DllImport("Rtsp.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
		public static extern IntPtr RTSP_W_GetLastJpegImage(string rtspUrl, LOWER_TRANSPORT lowerTransport, DELIVERY_TRANSPORT deliveryTransport, int codec, int multiThread, int timeOutSec);
	}
}
