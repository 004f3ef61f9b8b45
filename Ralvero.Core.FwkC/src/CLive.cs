/*
 * Plays one live video source into a native window and keeps it running from a background thread.
 * Each constructor stores the settings for one kind of source, then starts a display thread and a
 * supervision thread. The source is an RTSP URL, a host and port pair, or an HTTP MJPEG URL, and
 * the settings include a target window. The display thread opens the source through StartStream,
 * then every 100 ms pushes pending window settings, overlays and OSD text to the open handle,
 * reads the frame rate, applies pause requests, restarts the source when no frames arrive and
 * adjusts a down-scale divider from CPU usage. Public calls mostly set fields or flags that this
 * loop picks up; _mutex serializes opening, closing and direct use of the native handles, and
 * _mutexOverlay guards the overlay objects.
 */
using System;
using System.Threading;
using System.Drawing;
using System.Drawing.Imaging;

using Ralvero.Core.Types;
using Ralvero.Core.Types.Streams;
using Ralvero.Core.Syst;
using static Ralvero.Core.Syst.Process;
using Ralvero.Core.Controls.Bitmaps;
using Ralvero.Core.Http.Mjpeg;
using Reg = Ralvero.Core.Types.Reg;

using System.Runtime.InteropServices;

using LOWER_TRANSPORT = Ralvero.Core.Types.Streams.StreamSettings.StreamLiveSettings.StreamLiveRtspSettings.LOWER_TRANSPORT;
using DELIVERY_TRANSPORT = Ralvero.Core.Types.Streams.StreamSettings.StreamLiveSettings.StreamLiveRtspSettings.DELIVERY_TRANSPORT;

namespace Ralvero.Core.FwkC
{
	/// <summary>
	/// One instance drives one source for its whole life; construction already starts both threads,
	/// and Dispose is the only member that asks them to stop.
	/// </summary>
	public class CLive
	{
		#region Enum

        /// <summary>
        /// Native layout of one OSD text entry, packed with no padding so the bytes follow the
        /// field order exactly; the display thread passes an array of two of these to the plain
        /// RTSP handle.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Ansi)]
        public struct OSDINFO
        {
            /// <summary>
            /// Marshalled as an inline character buffer of OSDINFOTEXTMAXSIZE chars; with ByValTStr
            /// a longer string is truncated so that it fits together with its terminating null.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = OSDINFOTEXTMAXSIZE)]
            public string text;
            /// <summary>
            /// Colors are stored as integers packed blue, green, red from high byte to low by
            /// DisplayOsdText1 and DisplayOsdText2, with 0 also standing for a fully transparent
            /// input color.
            /// </summary>
            public int color;
            public int backColor;
            public int x;
            public int y;
            public int zoom;
        }
        /// <summary>
        /// Fixes the size of the marshalled text buffer and therefore the size of each OSDINFO
        /// passed to native code.
        /// </summary>
        const int OSDINFOTEXTMAXSIZE = 64;

        public struct OSDINFO_EX
        {
            public string	text;
            public Color	color;
            public Color	backColor;
            public int		x;
            public int		y;
            public int		zoom;
        }

        // DLL Live Ralvero
		[DllImport("LiveDs.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
		static extern IntPtr LIVE_DSW_OpenEx(string serverIp, int serverPort, int formatV5, int levelDbg);
		[DllImport("LiveDs.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
		static extern int LIVE_DSW_Play(IntPtr hLive, IntPtr hwnd, int sizeX, int sizeY);
		[DllImport("LiveDs.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
		static extern int LIVE_DSW_Close(IntPtr hLive);
		[DllImport("LiveDs.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
		static extern int LIVE_DSW_SetHwndParamsEx2(IntPtr hLive, IntPtr hWnd, int hDcWidth, int hDcHeight, int srcX, int srcY, int srcWidth, int srcHeight, int arrowX, int arrowY, int rendererSampling, int futurUse);
		/// <summary>
		/// Used for the host-and-port source; the arrow position is taken as whole numbers, so
		/// callers cast their float values to int.
		/// </summary>
		[DllImport("LiveDs.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
		static extern int LIVE_DSW_SetHwndParamsEx3(IntPtr hLive, IntPtr hWnd, int hWndWidth, int hWndHeight, int srcX, int srcY, int srcWidth, int srcHeight, int arrowXpc, int arrowYpc, int rendererSampling);
		[DllImport("LiveDs.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
		static extern int LIVE_DSW_GetImageSize(IntPtr hLive, out int sizeX, out int sizeY);
		[DllImport("LiveDs.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
		static extern int LIVE_DSW_DisplayLastImage(IntPtr hLive, IntPtr hDC, int hDcWidth, int hDcHeight, int srcX, int srcY, int srcWidth, int srcHeight, int arrowXpc, int arrowYpc);
		[DllImport("LiveDs.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
		static extern int LIVE_DSW_DisplayNewImage(IntPtr hLive, IntPtr hDC, int hDcWidth, int hDcHeight, int srcX, int srcY, int srcWidth, int srcHeight, int arrowXpc, int arrowYpc);
		[DllImport("LiveDs.dll", CharSet =CharSet.Ansi, CallingConvention=CallingConvention.Cdecl)]
		static extern int LIVE_DSW_GetFrameRate_1sec(IntPtr hLive);
		[DllImport("LiveDs.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
		static extern IntPtr LIVE_DSW_GetLastJpegImage(string serverIp, int serverPort, int timeOutSec);
		/// <summary>
		/// Returns a native image object for an open handle, waiting up to timeOutSec; the callers
		/// check its type and free it with CImage.CT_FreeObjet.
		/// </summary>
		[DllImport("LiveDs.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
		static extern IntPtr LIVE_DSW_GetLastJpegImageEx(IntPtr hLive, int timeOutSec);
		
		public delegate void OnFpsMeasureHandler(int fps);
		/// <summary>
		/// Raised from the display thread on every loop pass with the latest frame rate, so
		/// handlers run off the UI thread and have to marshal any control work themselves.
		/// </summary>
		public event OnFpsMeasureHandler OnFpsMeasure;

		#endregion
		
		#region Variables

		// Logger
		string _logUrl {
			// Picks the text that names the source in log lines: the RTSP URL first, then the HTTP
			// URL, then the stream host, and a fixed placeholder when none is set.
			get {
				if (_rtspUrl != null) return _rtspUrl;
				if (_httpUrl != null) return _httpUrl;
				if (_streamIp != null) return _streamIp;
				return "unknownurl";
			}
		}
		
		// Live RTSP
		LiveMjpeg				_mjpeg = null;
		/// <summary>
		/// Each constructor fills only its own group of source settings; StartStream picks the
		/// source by checking the RTSP URL, then host and port, then the HTTP URL, in that order.
		/// </summary>
		string					_rtspUrl = null;
		/// <summary>
		/// When set, StartStream opens the RTSP source through CRtspDx instead of CRtsp.
		/// </summary>
		bool					_dx = false;
		string					_streamIp = null;
		int						_streamPort = 0;
		int						_levelDebug = 0;
		bool					_v5Protocol = false;
		string					_httpUrl = null;
		string					_httpUser = null;
		string					_httpPwd = null;
		/// <summary>
		/// Native handles, where IntPtr.Zero means not open. Dispatch code checks them in the order
		/// plain RTSP, Dx RTSP, host-and-port, then the MJPEG object, and uses the first open one.
		/// </summary>
		IntPtr					_pLiveRtsp = IntPtr.Zero;
		IntPtr					_pLiveRtspDx = IntPtr.Zero;
		IntPtr					_pLiveRalvero = IntPtr.Zero;
		LOWER_TRANSPORT			_lowerTransport;
		DELIVERY_TRANSPORT		_deliveryTransport;
		StreamCodec				_codec;
		int						_hDcWidth = 0;								// Largeur de la Zone de dessin
		int						_hDcHeight = 0;								// Hauteur de la Zone de dessin
		float					_arrowXpc = 0;								// Position de la dernière image (0-1)
		float					_arrowYpc = 0;
		int						_srcX = 0;									// Position du rectangle dans l'image source
		int						_srcY = 0;
		int						_srcWidth = 0;
		int						_srcHeight = 0;
		/// <summary>
		/// Picture-in-picture rectangle, set only by SetHDCParamsEx and passed only to the two RTSP
		/// handles.
		/// </summary>
		int						_pipX = 0;
		int						_pipY = 0;
		int						_pipWidth = 0;
		int						_pipHeight = 0;
		bool					_threadEndRequest = false;					// Demande d'arrêt du thread d'affichage
		Thread					_thread = null;								// Thread d'affichage
		Thread					_threadSupervision = null;					// Thread de supervision
		CurrentProcessUsage		_processUsage = null;
		/// <summary>
		/// Divider passed to the native renderer and kept between 1 and 4 by the CPU check in
		/// ThreadProc, which moves it by one step per check.
		/// </summary>
		int						_downScaleFreq = 1;
		bool					_pause = false;
		/// <summary>
		/// Set by the SetHDCParams methods, StartStream and the CPU check; the display thread
		/// pushes the stored window settings to the open handle and clears it, but only once
		/// display is allowed.
		/// </summary>
		bool					_setHDc = false;
		IntPtr					_hDcPip = IntPtr.Zero;
		IntPtr					_hWnd = IntPtr.Zero;
		IntPtr					_hWndPip = IntPtr.Zero;
		/// <summary>
		/// Time after the display thread starts before _allowDisplay turns true; it stays 0 in the
		/// HTTP constructors, so display is allowed on the first loop pass.
		/// </summary>
		int						_displayDelayMsec = 0;					
		/// <summary>
		/// Recomputed on each loop pass; while false, DisplayLastImage and DisplayNewImage draw
		/// nothing and return false, and pending window settings wait.
		/// </summary>
		bool					_allowDisplay = false;		
		int						_keepAliveSec = 0;		
		/// <summary>
		/// Handed to LiveMjpeg.TimeOutMSec; it stays -1 unless the HTTP constructor that takes
		/// timeOutMSec is used.
		/// </summary>
		int						_timeOutMSec = -1;
		/// <summary>
		/// -1 until the display thread has read a first value; 25 is written while no source is
		/// open.
		/// </summary>
		int						_fpsMeasure = -1;
		/// <summary>
		/// Time of the stop request made by Dispose; the supervision thread measures its
		/// five-minute limit from it.
		/// </summary>
		DateTime				_dtThreadEndRequest = DateTime.UtcNow;
		/// <summary>
		/// Held while a source is opened or closed and while the Display, GetImageSize and JPEG
		/// getter calls use the handles, so StopStream cannot close a handle during one of those
		/// calls.
		/// </summary>
		Mutex					_mutex = new Mutex();
		/// <summary>
		/// Guards the two overlay objects and _osdTransparency between ApplyOverlay, Dispose and
		/// the display thread, which frees the objects after drawing them.
		/// </summary>
		Mutex					_mutexOverlay = new Mutex();
		/// <summary>
		/// Counts display-loop passes between CPU checks; starting at 1, the first check runs after
		/// 600 increments, about one minute of 100 ms sleeps.
		/// </summary>
		int						_cptCheckProcess = 1;

		/// <summary>
		/// Two OSD entries created on the first DisplayOsdText call; index 0 belongs to
		/// DisplayOsdText1 and index 1 to DisplayOsdText2.
		/// </summary>
		OSDINFO[]				_osdInfo = null;
		
		// Overlay
		IntPtr					_pObjetDebugImage = IntPtr.Zero;
		/// <summary>
		/// Together with the image object above, this is the overlay waiting to be drawn; both must
		/// be non-zero before the display thread uses them, and it frees both afterwards, so each
		/// ApplyOverlay call is drawn once.
		/// </summary>
		IntPtr					_pObjetDebugWindow = IntPtr.Zero;
		/// <summary>
		/// Percent set by ApplyOverlay; the display thread turns it into 100 minus this value,
		/// clamped to the range 0 to 100.
		/// </summary>
		int						_osdTransparency = 50;
		
		#endregion
		#region Constructeur
		//#############################################################################
		// Constructeur
		//#############################################################################
		public CLive(string	rtspUrl, LOWER_TRANSPORT lowerTransport, DELIVERY_TRANSPORT deliveryTransport, StreamCodec codec, int freqFps, string streamAndRecordToFile, IntPtr hWnd, int width, int height, int displayDelayMsec, int keepAliveSec, bool dx)
		{
			// RTSP source: the settings are only stored here, and the stream itself is opened
			// later on the display thread by StartStream.
			Console.WriteLine(DateTime.Now .ToLongTimeString()+ " CLive.CLive");
			_rtspUrl = rtspUrl;
			_dx = dx;
			_lowerTransport = lowerTransport;
			_deliveryTransport = deliveryTransport;
			_codec = codec;
			_hWnd = hWnd;
			_hDcWidth = width;
			_hDcHeight = height;
			// The -1 survives the int casts in the dispatch calls, whereas a fraction between 0
			// and 1 such as 0.75 truncates to 0.
			_arrowXpc = -1f;
			_arrowYpc = -1f;
			_downScaleFreq = 1;
			_displayDelayMsec = displayDelayMsec;
			_keepAliveSec = keepAliveSec;
			
			// The supervision thread leaves on its first pass if _thread is null or not alive, so
			// the display thread is created and started first.
			_thread = new System.Threading.Thread(new System.Threading.ThreadStart(ThreadProc));
			_thread.Start();
			
			_threadSupervision = new System.Threading.Thread(new System.Threading.ThreadStart(ThreadSupervisionProc));
			_threadSupervision.Start();
		}
		//#############################################################################
		// Constructeur
		//#############################################################################
		public CLive(string	streamIp, int streamPort, bool	v5Protocol, int levelDebug, IntPtr hWnd, int width, int height, int displayDelayMsec)
		{
			// Host-and-port source; _v5Protocol selects whether 1 or 0 is passed as the formatV5
			// argument of LIVE_DSW_OpenEx.
			Console.WriteLine(DateTime.Now .ToLongTimeString()+ " CLive.CLive");
			_streamIp = streamIp;
			_streamPort = streamPort;
			_v5Protocol = v5Protocol;
			_levelDebug = levelDebug;
			_hWnd = hWnd;
			_hDcWidth = width;
			_hDcHeight = height;
			_arrowXpc = -1f;
			_arrowYpc = -1f;
			_downScaleFreq = 1;
			_displayDelayMsec = displayDelayMsec;
			
			_thread = new System.Threading.Thread(new System.Threading.ThreadStart(ThreadProc));
			_thread.Start();
			
			_threadSupervision = new System.Threading.Thread(new System.Threading.ThreadStart(ThreadSupervisionProc));
			_threadSupervision.Start();
		}

		//#############################################################################
		// Constructeur
		//#############################################################################
		public CLive(string	httpUrl, string user, string pwd, IntPtr hWnd, int width, int height)
		{
			// HTTP MJPEG source with no time-out and no display delay, so _timeOutMSec stays -1.
			Console.WriteLine(DateTime.Now .ToLongTimeString()+ " CLive.CLive");
			_httpUrl = httpUrl;
			_httpUser = user;
			_httpPwd = pwd;
			_hWnd = hWnd;
			_hDcWidth = width;
			_hDcHeight = height;
			_arrowXpc = -1f;
			_arrowYpc = -1f;
			_downScaleFreq = 1;
			_thread = new System.Threading.Thread(new System.Threading.ThreadStart(ThreadProc));
			_thread.Start();
			
			_threadSupervision = new System.Threading.Thread(new System.Threading.ThreadStart(ThreadSupervisionProc));
			_threadSupervision.Start();
		}
		//#############################################################################
		// Constructeur
		//#############################################################################
		public CLive(string	httpUrl, string user, string pwd, IntPtr hWnd, int width, int height, int timeOutMSec)
		{
			// Same as the previous HTTP constructor, but the given time-out reaches LiveMjpeg when
			// StartStream creates it.
			Console.WriteLine(DateTime.Now .ToLongTimeString()+ " CLive.CLive");
			_httpUrl = httpUrl;
			_httpUser = user;
			_httpPwd = pwd;
			_hWnd = hWnd;
			_hDcWidth = width;
			_hDcHeight = height;
			_arrowXpc = -1f;
			_arrowYpc = -1f;
			_downScaleFreq = 1;
			_timeOutMSec = timeOutMSec;
			_thread = new System.Threading.Thread(new System.Threading.ThreadStart(ThreadProc));
			_thread.Start();
			
			_threadSupervision = new System.Threading.Thread(new System.Threading.ThreadStart(ThreadSupervisionProc));
			_threadSupervision.Start();
		}

		//#############################################################################
		// Destructeur
		//#############################################################################
		public bool Dispose()
		{
			// Never changed, so Dispose always returns true; a failure while joining is only
			// logged.
			bool	status = true;
			
			Console.WriteLine(DateTime.Now .ToLongTimeString()+ " CLive.Dispose");
			CLog.Log("Ralvero.Core.FwkC", CLog.CT_EVT_TYPE.INFO, (CLog.CT_EVT_CODE)552, CLog.CT_FUNCTION._F_CLIVE, "", "CLive.Dispose "+_logUrl);

			// Arrêt du résumeur
			if (_thread != null && !_threadEndRequest){
				// The time is stored before the flag is raised, so the supervision thread's
				// five-minute check counts from this call.
				_dtThreadEndRequest = System.DateTime.UtcNow;
				_threadEndRequest = true;
				try {
					// Waits at most 200 ms; if the loop is still busy, Dispose carries on and the
					// loop ends on a later pass, calling StopStream on its own thread. A second
					// Dispose skips this block because _threadEndRequest is already set.
					_thread.Join(200);
				} catch (Exception e) {
					CLog.Log("Ralvero.Core.FwkC", CLog.CT_EVT_TYPE.ERROR, (CLog.CT_EVT_CODE)1, CLog.CT_FUNCTION._F_CLIVE, "", "CLive.Dispose : "+_logUrl+" Join Thread : "+e.Message);
				}
			}
			
			// Liberation des ressources
			_mutexOverlay.WaitOne();
			// Frees overlay objects the display thread has not drawn yet; zeroing them makes a
			// repeated Dispose or a late loop pass skip them.
			if (_pObjetDebugImage != IntPtr.Zero){
				CVideoDbg.FreeObjet(_pObjetDebugImage);
				_pObjetDebugImage = IntPtr.Zero;
			}
			if (_pObjetDebugWindow != IntPtr.Zero){
				CVideoDbg.FreeObjet(_pObjetDebugWindow);
				_pObjetDebugWindow = IntPtr.Zero;
			}
			_mutexOverlay.ReleaseMutex();
			
			return status;
		}

		//#############################################################################
		// Play
		//#############################################################################
		public bool Play()
		{
			Console.WriteLine(DateTime.Now .ToLongTimeString()+ " CLive.Play");
			// Only records the request; the display thread sends play to an RTSP handle on its
			// next pass, and the other sources ignore it.
			_pause = false;
			return true;
		}

		//#############################################################################
		// Pause
		//#############################################################################
		public bool Pause()
		{
			Console.WriteLine(DateTime.Now .ToLongTimeString()+ " CLive.Pause");
			// Only records the request; the display thread pauses an RTSP handle once it reports a
			// frame rate above zero, and keeps retrying on later passes until that succeeds.
			_pause = true;
			return true;
		}

		//#############################################################################
		// SetHDCParams
		//#############################################################################
		public bool SetHDCParams(IntPtr hWnd, int hDcWidth, int hDcHeight, int srcX, int srcY, int srcWidth, int srcHeight, float arrowXpc, float arrowYpc)
		{
			Console.WriteLine(DateTime.Now .ToLongTimeString()+ " CLive.SetHDCParams "+hWnd);
			// A zero hWnd is stored and pushed to the open handle right here on the caller's
			// thread without _mutex; any other change is stored and left to the display thread
			// through _setHDc, and identical values are ignored.
			try{
				// Sert pour prendre en compte la desctruction d'un ViewDisplay et repasser dans un thread d'affichage mais les pars sont pas bonnes
				if (hWnd == IntPtr.Zero){
					_hWnd = hWnd;
					_hDcWidth = hDcWidth;
					_hDcHeight = hDcHeight;
					_srcX = srcX;
					_srcY = srcY;
					_srcWidth = srcWidth;
					_srcHeight = srcHeight;
					_arrowXpc = arrowXpc;
					_arrowYpc = arrowYpc;
					// The float arrow values are cast to int for the host-and-port and MJPEG
					// calls, while both RTSP calls receive -1 for them instead.
					if (_pLiveRtsp != IntPtr.Zero) CRtsp.RTSP_W_SetHwndParamsEx(_pLiveRtsp, _hWnd, _hDcWidth, _hDcHeight, _srcX, _srcY, _srcWidth, _srcHeight, _pipX, _pipY, _pipWidth, _pipHeight, _hWndPip, -1, -1, _downScaleFreq);
					else if (_pLiveRtspDx != IntPtr.Zero) CRtspDx.RTSP_DXW_SetHwndParams(_pLiveRtspDx, _hWnd, _hDcWidth, _hDcHeight, _srcX, _srcY, _srcWidth, _srcHeight, _pipX, _pipY, _pipWidth, _pipHeight, _hWndPip, -1, -1, null);
					else if (_pLiveRalvero != IntPtr.Zero) LIVE_DSW_SetHwndParamsEx3(_pLiveRalvero, _hWnd, _hDcWidth, _hDcHeight, _srcX, _srcY, _srcWidth, _srcHeight, (int)_arrowXpc, (int)_arrowYpc, _downScaleFreq);
					else if (_mjpeg != null) _mjpeg.SetHDCParams(_hWnd, _hDcWidth, _hDcHeight, _srcX, _srcY, _srcWidth, _srcHeight, (int)_arrowXpc, (int)_arrowYpc);
				} else if (_hWnd != hWnd || _hDcWidth != hDcWidth || _hDcHeight != hDcHeight || _srcX != srcX || _srcY != srcY || _srcWidth != srcWidth || _srcHeight != srcHeight || _arrowXpc != arrowXpc || _arrowYpc != arrowYpc) {
					// The display thread also reacts when _hWnd differs from the window it last
					// applied, so a new window is pushed even without the flag below.
					_hWnd = hWnd;
					_hDcWidth = hDcWidth;
					_hDcHeight = hDcHeight;
					_srcX = srcX;
					_srcY = srcY;
					_srcWidth = srcWidth;
					_srcHeight = srcHeight;
					_arrowXpc = arrowXpc;
					_arrowYpc = arrowYpc;
					// Picked up on the next display-loop pass, within about 100 ms once display is
					// allowed.
					_setHDc = true;
				}
			} catch {}
			return true;
		}
		//#############################################################################
		// SetHDCParams (PIP)
		//#############################################################################
		public bool SetHDCParamsEx(IntPtr hWnd, int hDcWidth, int hDcHeight, int srcX, int srcY, int srcWidth, int srcHeight, IntPtr hWndPip, int pipX, int pipY, int pipWidth, int pipHeight, float arrowXpc, float arrowYpc)
		{
            Console.WriteLine(DateTime.Now.ToLongTimeString() + " CLive.SetHDCParamsEx");
			// Same flow as SetHDCParams, with the picture-in-picture window and rectangle added;
			// only the two RTSP handles receive those.
			try{
				// Sert pour prendre en compte la desctruction d'un ViewDisplay et repasser dans un thread d'affichage mais les pars sont pas bonnes
				if (hWnd == IntPtr.Zero){
					_hWnd = hWnd;
					_hWndPip = hWndPip;
					_hDcWidth = hDcWidth;
					_hDcHeight = hDcHeight;
					_srcX = srcX;
					_srcY = srcY;
					_srcWidth = srcWidth;
					_srcHeight = srcHeight;
					_pipX = pipX;
					_pipY = pipY;
					_pipWidth = pipWidth;
					_pipHeight = pipHeight;
					_arrowXpc = arrowXpc;
					_arrowYpc = arrowYpc;
					if (_pLiveRtsp != IntPtr.Zero) CRtsp.RTSP_W_SetHwndParamsEx(_pLiveRtsp, _hWnd, _hDcWidth, _hDcHeight, _srcX, _srcY, _srcWidth, _srcHeight, _pipX, _pipY, _pipWidth, _pipHeight, _hWndPip, -1, -1, _downScaleFreq);
					else if (_pLiveRtspDx != IntPtr.Zero) CRtspDx.RTSP_DXW_SetHwndParams(_pLiveRtspDx, _hWnd, _hDcWidth, _hDcHeight, _srcX, _srcY, _srcWidth, _srcHeight, _pipX, _pipY, _pipWidth, _pipHeight, _hWndPip, -1, -1, null);
					else if (_pLiveRalvero != IntPtr.Zero) LIVE_DSW_SetHwndParamsEx3(_pLiveRalvero, _hWnd, _hDcWidth, _hDcHeight, _srcX, _srcY, _srcWidth, _srcHeight, (int)_arrowXpc, (int)_arrowYpc, _downScaleFreq);
					else if (_mjpeg != null) _mjpeg.SetHDCParams(_hWnd, _hDcWidth, _hDcHeight, _srcX, _srcY, _srcWidth, _srcHeight, (int)_arrowXpc, (int)_arrowYpc);
				} else if (_hWnd != hWnd || _hDcWidth != hDcWidth || _hDcHeight != hDcHeight || _srcX != srcX || _srcY != srcY || _srcWidth != srcWidth || _srcHeight != srcHeight || _arrowXpc != arrowXpc || _arrowYpc != arrowYpc || _hWndPip != hWndPip || _pipX != pipX || _pipY != pipY || _pipWidth != pipWidth || _pipHeight != pipHeight) {
					// A change in any PIP field alone is enough to mark the settings for the
					// display thread.
					_hWnd = hWnd;
					_hWndPip = hWndPip;
					_hDcWidth = hDcWidth;
					_hDcHeight = hDcHeight;
					_srcX = srcX;
					_srcY = srcY;
					_srcWidth = srcWidth;
					_srcHeight = srcHeight;
					_pipX = pipX;
					_pipY = pipY;
					_pipWidth = pipWidth;
					_pipHeight = pipHeight;
					_arrowXpc = arrowXpc;
					_arrowYpc = arrowYpc;
					_setHDc = true;
				}
			} catch {}
			return true;
		}

		public bool DisplayOsdText1(string text, int x, int y, Color color, Color backColor, int zoom)
		{
            // Both entries are created together so the array always has the two elements the
            // display thread sends; an unused entry keeps empty text and zero values.
            if (_osdInfo == null)
            {
                _osdInfo = new OSDINFO[2];
                _osdInfo[0].text = "";
                _osdInfo[0].x = 0;
                _osdInfo[0].y = 0;
                _osdInfo[0].color = 0;
                _osdInfo[0].backColor = 0;
                _osdInfo[0].zoom = 0;
                _osdInfo[1].text = "";
                _osdInfo[1].x = 0;
                _osdInfo[1].y = 0;
                _osdInfo[1].color = 0;
                _osdInfo[1].backColor = 0;
                _osdInfo[1].zoom = 0;
            }
            // A color with alpha 0 is sent as 0; otherwise the bytes are packed blue, green, red
            // from high to low, so pure red (255,0,0) gives 255 and pure blue (0,0,255) gives 255
            // << 16 = 16711680.
            int lcolor = 0;
            if (color.A != 0)
                lcolor = (color.B << 16) + (color.G << 8) + color.R;
            int lbackColor = 0;
            if (backColor.A != 0)
                lbackColor = (backColor.B << 16) + (backColor.G << 8) + backColor.R;
            // Only the stored entry changes; the display thread sends both entries to a plain RTSP
            // handle on each pass, and other sources never show them.
            _osdInfo[0].text = text;
            _osdInfo[0].x = x;
            _osdInfo[0].y = y;
            _osdInfo[0].color = lcolor;
            _osdInfo[0].backColor = lbackColor;
            _osdInfo[0].zoom = zoom;

            return true;
        }

        public bool DisplayOsdText2(string text, int x, int y, Color color, Color backColor, int zoom)
		{
			// Same as DisplayOsdText1, but writes entry 1 and leaves entry 0 as DisplayOsdText1
			// last set it.
			if (_osdInfo == null){
				_osdInfo = new OSDINFO[2];
				_osdInfo[0].text = "";
				_osdInfo[0].x = 0;
				_osdInfo[0].y = 0;
				_osdInfo[0].color = 0;
				_osdInfo[0].backColor = 0;
				_osdInfo[0].zoom = 0;
				_osdInfo[1].text = "";
				_osdInfo[1].x = 0;
				_osdInfo[1].y = 0;
				_osdInfo[1].color = 0;
				_osdInfo[1].backColor = 0;
				_osdInfo[1].zoom = 0;
			}
			int	lcolor = 0;
			if (color.A != 0)
				lcolor = (color.B<<16)+(color.G<<8)+color.R;
			int lbackColor = 0;
			if (backColor.A != 0)
				lbackColor = (backColor.B<<16)+(backColor.G<<8)+backColor.R;
			_osdInfo[1].text = text;
			_osdInfo[1].x = x;
			_osdInfo[1].y = y;
			_osdInfo[1].color = lcolor;
			_osdInfo[1].backColor = lbackColor;
			_osdInfo[1].zoom = zoom;
			
			return true;
		}

		//#############################################################################
		// GetFps
		//#############################################################################
		public int GetFps()
		{
			// Returns the value last written by the display thread: -1 before its first reading
			// and 25 while no source is open.
			return _fpsMeasure;
		}

		//#############################################################################
		// GetFpsAndSizeString
		//#############################################################################
		public string GetFpsAndSizeString()
		{
			int width = -1, height = -1;
			// width and height stay 0 when the size cannot be read, including when _mutex is busy.
			GetImageSize(out width, out height);
			
			// Empty unless frames are arriving; with 25 fps and a 1920x1080 image the result is
			// "FPS=25 WxH=1920x1080".
			if (_fpsMeasure > 0)
				return "FPS="+_fpsMeasure .ToString()+" WxH="+width+"x"+height;
			return "";
		}

		//#############################################################################
		// DisplayLastImage
		//#############################################################################
		public bool DisplayLastImage(IntPtr hDC, int hDcWidth, int hDcHeight, int srcX, int srcY, int srcWidth, int srcHeight, float arrowXpc, float arrowYpc)
		{
			// Multi-Threaded Processing
			_mutex.WaitOne();
			// Blocks until _mutex is free, so a call made while StartStream or StopStream runs
			// waits for it to finish.
			int	status = 0;
			try{
                Console.WriteLine(DateTime.Now.ToLongTimeString() + " CLive.DisplayLastImage");
                // Before the display delay has passed this returns false without touching the
                // handles; a Dx RTSP handle has no branch here, so status stays 0 for it.
                if (_allowDisplay){
				    if (_pLiveRtsp != IntPtr.Zero) status = CRtsp.RTSP_W_DisplayLastImage(_pLiveRtsp, hDC, hDcWidth, hDcHeight, srcX, srcY, srcWidth, srcHeight, (int) arrowXpc, (int) arrowYpc);
				    else if (_pLiveRalvero != IntPtr.Zero) status = LIVE_DSW_DisplayLastImage(_pLiveRalvero, hDC, hDcWidth, hDcHeight, srcX, srcY, srcWidth, srcHeight, (int) arrowXpc, (int) arrowYpc);
				    else if (_mjpeg != null) status = _mjpeg.DisplayLastImage(hDC, hDcWidth, hDcHeight, srcX, srcY, srcWidth, srcHeight, (int) arrowXpc, (int) arrowYpc);
				}
			} catch (Exception e) {
                Console.WriteLine(DateTime.Now.ToLongTimeString() + " CLive.DisplayLastImage : " + e.Message);
			}
			_mutex.ReleaseMutex();
			// The native result is reduced to a flag: any non-zero value counts as success.
			return (status !=0);
		}
		//#############################################################################
		// DisplayNewImage
		//#############################################################################
		public bool DisplayNewImage(IntPtr hDC, int hDcWidth, int hDcHeight, int srcX, int srcY, int srcWidth, int srcHeight, float arrowXpc, float arrowYpc)
		{
			// Multi-Threaded Processing
			_mutex.WaitOne();
			int	status = 0;
			try{
				// Same rules as DisplayLastImage, calling the New variants of the native
				// functions.
				if (_allowDisplay){
					if (_pLiveRtsp != IntPtr.Zero) status = CRtsp.RTSP_W_DisplayNewImage(_pLiveRtsp, hDC, hDcWidth, hDcHeight, srcX, srcY, srcWidth, srcHeight, (int) arrowXpc, (int) arrowYpc);
					else if (_pLiveRalvero != IntPtr.Zero) status = LIVE_DSW_DisplayNewImage(_pLiveRalvero, hDC, hDcWidth, hDcHeight, srcX, srcY, srcWidth, srcHeight, (int) arrowXpc, (int) arrowYpc);
					else if (_mjpeg != null) status = _mjpeg.DisplayNewImage(hDC, hDcWidth, hDcHeight, srcX, srcY, srcWidth, srcHeight, (int) arrowXpc, (int) arrowYpc);
				}
			} catch (Exception e) {
				Console.WriteLine(DateTime.Now .ToLongTimeString()+ " CLive.DisplayNewImage : "+e.Message);
			}
			_mutex.ReleaseMutex();
			return (status !=0);
		}

		/// <summary>
		/// Returns false with 0x0 when no source is open, when the native call reports 0, or when
		/// _mutex cannot be taken within 1 ms.
		/// </summary>
		public bool GetImageSize(out int width, out int height)
		{
			width = 0;
			height = 0;
			int status = 0;
			
			// Multi-Threaded Processing
			if (_mutex.WaitOne(1)){
				try{
					if (_pLiveRtsp != IntPtr.Zero) status = CRtsp.RTSP_W_GetImageSize(_pLiveRtsp, out width, out height);
					else if (_pLiveRtspDx != IntPtr.Zero) status = CRtspDx.RTSP_DXW_GetImageSize(_pLiveRtspDx, out width, out height);
					else if (_pLiveRalvero != IntPtr.Zero) status = LIVE_DSW_GetImageSize(_pLiveRalvero, out width, out height);
					else if (_mjpeg != null) status = _mjpeg.GetImageSize(out width, out height);
				} catch {}
				_mutex.ReleaseMutex();
            }
			return (status !=0);
		}

		//#############################################################################
		// GetLastJpegImage
		//#############################################################################
		public Bitmap GetLastJpegImage(int timeOutSec)
		{
            // Gets the native image object under _mutex, then converts it to a Bitmap outside the
            // lock; a missing image, a wrong type or any exception gives null.
            Console.WriteLine(DateTime.Now.ToLongTimeString() + " CLive.GetLastJpegImage");
            // Multi-Threaded Processing
            _mutex.WaitOne();
			IntPtr		pImgLastJpegImage = IntPtr.Zero;
			try{
				if (_pLiveRtsp != IntPtr.Zero) pImgLastJpegImage = CRtsp.RTSP_W_GetLastJpegImageEx(_pLiveRtsp, timeOutSec);
				else if (_pLiveRtspDx != IntPtr.Zero) pImgLastJpegImage = CRtspDx.RTSP_DXW_GetLastJpegImageEx(_pLiveRtspDx, timeOutSec);
				else if (_pLiveRalvero != IntPtr.Zero) pImgLastJpegImage = LIVE_DSW_GetLastJpegImageEx(_pLiveRalvero, timeOutSec);
				else if (_mjpeg != null){
                    // The MJPEG source already returns a Bitmap, so the lock is released and the
                    // result returned here without the conversion below.
                    Bitmap    bitmap = _mjpeg.GetLastJpegImage(timeOutSec);
                    _mutex.ReleaseMutex();
					return bitmap;
				}
			} catch {}
			// Released before conversion so the copying and decoding below do not hold up
			// StartStream, StopStream or other callers.
			_mutex.ReleaseMutex();
            // lissibilité abusée
			try{
				if (pImgLastJpegImage == IntPtr.Zero) 							return null;
				// Only objects of type OBJET_IMG_WAVE are converted; any other object is freed at
				// once and null returned.
				if (CImage.CT_GetImageType(pImgLastJpegImage) != CImage.CT_TYPE_OBJETS.OBJET_IMG_WAVE){
					CImage.CT_FreeObjet(out pImgLastJpegImage); 				return null;
				}
				IntPtr		pBits = CImage.CT_GetImageBits(pImgLastJpegImage);
				int			width = CImage.CT_GetImageWidth(pImgLastJpegImage);
				int			heigth = CImage.CT_GetImageHeigth(pImgLastJpegImage);
				int			size = CImage.CT_GetImageSize(pImgLastJpegImage);
				int			reduction = CImage.CT_GetImageReduction(pImgLastJpegImage);
				byte[]		bytes = new byte[size];
				// The bits are copied into a managed array before the native object is freed, so
				// the CT_Image is built from managed bytes.
				Marshal.Copy(pBits, bytes,0,size);
				
				// Height is passed before width, in the order the CT_Image constructor takes them.
				Ralvero.Core.Types.CT_Image	img = new Ralvero.Core.Types.CT_Image(heigth,width,reduction,bytes,CT_Image.ImgFormats.Jpeg);
				// Freed on the success path as well, through the out parameter that CT_FreeObjet
				// takes.
				CImage.CT_FreeObjet(out pImgLastJpegImage);
				if (img == null)												return null;
                return (Bitmap) img.image;
            } catch{
				return null;
			}
		}

        //#############################################################################
        // GetNewJpegImage
        //#############################################################################
        public Bitmap GetNewJpegImage(int timeOutSec)
        {
            // Same flow as GetLastJpegImage, asking the plain RTSP handle for a new image rather
            // than the last one.
            Console.WriteLine(DateTime.Now.ToLongTimeString() + " CLive.GetNewJpegImage");
            // Multi-Threaded Processing
            _mutex.WaitOne();
            IntPtr pImgLastJpegImage = IntPtr.Zero;
            try
            {
                // Only the plain RTSP handle has a New variant here; the host-and-port and MJPEG
                // sources return their last image, and with only a Dx handle open the result is
                // null.
                if (_pLiveRtsp != IntPtr.Zero) pImgLastJpegImage = CRtsp.RTSP_W_GetNewJpegImageEx(_pLiveRtsp, timeOutSec);
                else if (_pLiveRalvero != IntPtr.Zero) pImgLastJpegImage = LIVE_DSW_GetLastJpegImageEx(_pLiveRalvero, timeOutSec);
                else if (_mjpeg != null)
                {
                    Bitmap bitmap = _mjpeg.GetLastJpegImage(timeOutSec);
                    _mutex.ReleaseMutex();
                    return bitmap;
                }
            }
            catch { }
            _mutex.ReleaseMutex();
            // lissibilité abusée
            try
            {
                if (pImgLastJpegImage == IntPtr.Zero) return null;
                if (CImage.CT_GetImageType(pImgLastJpegImage) != CImage.CT_TYPE_OBJETS.OBJET_IMG_WAVE)
                {
                    CImage.CT_FreeObjet(out pImgLastJpegImage); return null;
                }
                IntPtr pBits = CImage.CT_GetImageBits(pImgLastJpegImage);
                int width = CImage.CT_GetImageWidth(pImgLastJpegImage);
                int heigth = CImage.CT_GetImageHeigth(pImgLastJpegImage);
                int size = CImage.CT_GetImageSize(pImgLastJpegImage);
                int reduction = CImage.CT_GetImageReduction(pImgLastJpegImage);
                byte[] bytes = new byte[size];
                Marshal.Copy(pBits, bytes, 0, size);

                Ralvero.Core.Types.CT_Image img = new Ralvero.Core.Types.CT_Image(heigth, width, reduction, bytes, CT_Image.ImgFormats.Jpeg);
                CImage.CT_FreeObjet(out pImgLastJpegImage);
                if (img == null) return null;
                return (Bitmap) img.image;
            }
            catch
            {
                return null;
            }
        }

        //#############################################################################
        // ApplyOverlay
        //#############################################################################
        public bool ApplyOverlay(CVideoDbg videoDbgImage, CVideoDbg videoDbgWindow, int osdTransparency)
		{
			// The native objects returned by GetObjet on the two arguments are kept by this class,
			// which frees them once drawn, replaced or disposed.
			if (videoDbgImage == null || videoDbgWindow == null) return false;
			Console.WriteLine(DateTime.Now .ToLongTimeString()+ " CLive.ApplyOverlay");
			// Waits up to 5 s for the display thread to finish with the current overlay; on a
			// time-out nothing is replaced.
			if (_mutexOverlay.WaitOne(5000)){
				try{
					_osdTransparency = osdTransparency;
					// An overlay not drawn yet is freed before the new one takes its place, so
					// only the latest call is shown.
					if (_pObjetDebugImage != IntPtr.Zero){
						CVideoDbg.FreeObjet(_pObjetDebugImage);
						_pObjetDebugImage = IntPtr.Zero;
					}
					_pObjetDebugImage = videoDbgImage.GetObjet();
					if (_pObjetDebugWindow != IntPtr.Zero){
						CVideoDbg.FreeObjet(_pObjetDebugWindow);
						_pObjetDebugWindow = IntPtr.Zero;
					}
					_pObjetDebugWindow = videoDbgWindow.GetObjet();
				} catch {}
				_mutexOverlay.ReleaseMutex();
            }
			// Reports whether an overlay is pending now, which after a time-out can be an older
			// one.
			return (_pObjetDebugImage != IntPtr.Zero && _pObjetDebugWindow != IntPtr.Zero);
		}
		#endregion
		#region Méthodes

		//#############################################################################
		// ThreadSupervision
		//#############################################################################
		void ThreadSupervisionProc()
		{
			CLog.Log("Ralvero.Core.FwkC", CLog.CT_EVT_TYPE.INFO, (CLog.CT_EVT_CODE)11, CLog.CT_FUNCTION._F_CLIVE, "", "CLive.ThreadSupervisionProc : Start Supervision Thread "+_logUrl);
			try{
				// Polls every 100 ms; the loop condition holds while this code runs, so the loop
				// ends only through the breaks below or an exception.
				while (_threadSupervision.IsAlive){
					// Supervision stops as soon as the display thread has finished on its own.
					if (_thread == null || _thread.IsAlive == false)
						break;
						
					if (_threadEndRequest){
						// True once the stop request is more than five minutes old: a request made
						// at time T leads to an abort on the first pass after T plus 5 minutes.
						if (_dtThreadEndRequest < (System.DateTime.UtcNow).AddMinutes(-5)){
							if (_thread.IsAlive){
								// Raises ThreadAbortException in the display thread, where its
								// catch blocks log it.
								_thread.Abort();
								CLog.Log("Ralvero.Core.FwkC", CLog.CT_EVT_TYPE.ERROR, (CLog.CT_EVT_CODE)1, CLog.CT_FUNCTION._F_CLIVE, "", "CLive.ThreadSupervisionProc : Abort Thread by Supervision "+_logUrl+" requested : "+_dtThreadEndRequest.ToLongTimeString());
								break;
							}
						}
					}
					Thread.Sleep(100);
				}
				CLog.Log("Ralvero.Core.FwkC", CLog.CT_EVT_TYPE.INFO, (CLog.CT_EVT_CODE)11, CLog.CT_FUNCTION._F_CLIVE, "", "CLive.ThreadSupervisionProc : Stop Supervision Thread "+_logUrl);
			} catch (Exception e) {
				CLog.Log("Ralvero.Core.FwkC", CLog.CT_EVT_TYPE.INFO, (CLog.CT_EVT_CODE)1, CLog.CT_FUNCTION._F_CLIVE, "", "CLive.ThreadSupervisionProc : Supervision Thread "+_logUrl+" "+e.Message);
			}
		}

        //#############################################################################
        // ThreadProc
        //#############################################################################
        void ThreadProc()
		{
			try{
				// Opens the source once before the loop; later restarts happen only through the
				// frame-rate check below.
				StartStream();
				// Fixed at thread start, so _allowDisplay becomes true once _displayDelayMsec has
				// passed since the thread began and then stays true; with 2000 ms the first two
				// seconds show nothing.
				DateTime allowDisplayDT = DateTime.UtcNow;
                // Start of the current connection attempt, used by the 20 s frame-rate check.
                DateTime startDt = DateTime.UtcNow;

                IntPtr oldHDC = IntPtr.Zero;
				bool		oldPause = false;
				while (_thread.IsAlive && !_threadEndRequest){
					try{
						_allowDisplay = (DateTime.UtcNow.CompareTo(allowDisplayDT.AddMilliseconds(_displayDelayMsec)) >= 0);
						// oldHDC starts at IntPtr.Zero, so a non-zero window from a constructor is
						// pushed on the first allowed pass even if _setHDc were clear.
						if (_setHDc || oldHDC != _hWnd){
							if (_allowDisplay){
								// Affecter d'origine mais il se peut qu'on le force pour le reprendre en mono thread
								oldHDC = _hWnd;
								Console.WriteLine(DateTime.Now.ToLongTimeString() + " CLive.SetHDCParams HDC=" + _hWnd.ToString() + " W=" + _hDcWidth + " H=" + _hDcHeight + " X=" + _srcX + " Y=" + _srcY);

                                // Only the first open handle receives the settings; the plain RTSP
                                // and host-and-port calls also get the current _downScaleFreq.
                                if (_pLiveRtsp != IntPtr.Zero) CRtsp.RTSP_W_SetHwndParamsEx(_pLiveRtsp, _hWnd, _hDcWidth, _hDcHeight, _srcX, _srcY, _srcWidth, _srcHeight, _pipX, _pipY, _pipWidth, _pipHeight, _hWndPip, -1, -1, _downScaleFreq);
								else if (_pLiveRtspDx != IntPtr.Zero) CRtspDx.RTSP_DXW_SetHwndParams(_pLiveRtspDx, _hWnd, _hDcWidth, _hDcHeight, _srcX, _srcY, _srcWidth, _srcHeight, _pipX, _pipY, _pipWidth, _pipHeight, _hWndPip, -1, -1, null);
								else if (_pLiveRalvero != IntPtr.Zero) LIVE_DSW_SetHwndParamsEx3(_pLiveRalvero, _hWnd, _hDcWidth, _hDcHeight, _srcX, _srcY, _srcWidth, _srcHeight, (int) _arrowXpc, (int) _arrowYpc, _downScaleFreq);
								else if (_mjpeg != null) _mjpeg.SetHDCParams(_hWnd, _hDcWidth, _hDcHeight, _srcX, _srcY, _srcWidth, _srcHeight, (int) _arrowXpc, (int) _arrowYpc);
								Console.WriteLine(DateTime.Now.ToLongTimeString() + " CLive.SetHDCParams hDC=" + _hWnd.ToInt32() + " hDCPip=" + _hDcPip.ToInt32());
								// Cleared only after the push; while display is not allowed the
								// flag stays set and the push waits.
								_setHDc = false;
							}
						}
						
                        // Overlay
						if (_pObjetDebugImage != IntPtr.Zero && _pObjetDebugWindow != IntPtr.Zero){
							// The host-and-port source has no overlay call here, so an overlay for
							// it stays pending until it is replaced or disposed.
							if (_pLiveRtspDx != IntPtr.Zero || _pLiveRtsp != IntPtr.Zero || _mjpeg != null){
								if (_mutexOverlay.WaitOne(1000)){
                                    try{
										// ApplyOverlay's value is inverted and clamped: 30 gives
										// 70, and -20 would give 120, clamped to 100. The plain
										// RTSP overlay call does not receive it.
										int	transparency = 100-_osdTransparency;
										if (transparency < 0) transparency = 0;
										if (transparency > 100) transparency = 100;
										if (_pLiveRtsp != IntPtr.Zero) CRtsp.RTSP_W_DisplayOverlay(_pLiveRtsp, _pObjetDebugImage, _pObjetDebugWindow);
										else if (_pLiveRtspDx != IntPtr.Zero) CRtspDx.RTSP_DXW_DisplayOverlay(_pLiveRtspDx, _pObjetDebugImage, _pObjetDebugWindow, transparency);
										else if (_mjpeg != null){
											// For MJPEG the overlay is drawn into a new bitmap of
											// the last JPEG size, faded with SetImgOpacity at
											// transparency/100, so 70 gives 0.7, and handed to the
											// MJPEG object.
											Bitmap		newBmp = new Bitmap(_mjpeg.LastJpeg_Width, _mjpeg.LastJpeg_Height);
											Graphics	newGraph = Graphics.FromImage(newBmp);
											CVideoDbg.Display(_pObjetDebugImage, newGraph, 1, null, 0, 0);
											newGraph.Dispose();
											Bitmap		newBmp2 = (Bitmap) SetImgOpacity(newBmp, transparency/100f);
											_mjpeg.DisplayOverlay(newBmp2);
										}
											
										// Freed after the draw call, so each overlay is shown
										// once; an exception before this point leaves the objects
										// pending and the draw is tried again on the next pass.
										CVideoDbg.FreeObjet(_pObjetDebugImage);
										_pObjetDebugImage = IntPtr.Zero;
										CVideoDbg.FreeObjet(_pObjetDebugWindow);
										_pObjetDebugWindow = IntPtr.Zero;
									} catch  {}
									_mutexOverlay.ReleaseMutex();
								}
							}
						}
                        // The frame rate is read on every pass from the first open source, and 25
                        // is written when none is open.
                        if (_pLiveRtsp != IntPtr.Zero) _fpsMeasure = CRtsp.RTSP_W_GetFrameRate_1sec(_pLiveRtsp);
						else if (_pLiveRtspDx != IntPtr.Zero) _fpsMeasure = CRtspDx.RTSP_DXW_GetFrameRate_1sec(_pLiveRtspDx);
						else if (_pLiveRalvero != IntPtr.Zero) _fpsMeasure = LIVE_DSW_GetFrameRate_1sec(_pLiveRalvero);
						else if (_mjpeg != null) _fpsMeasure = _mjpeg.FrameRate;
						else _fpsMeasure = 25;
						// Fired on every pass, up to about ten times per second, even when the
						// value has not changed.
						if (OnFpsMeasure != null) OnFpsMeasure(_fpsMeasure);
                        // Only the two RTSP handles act on pause; for the other sources
                        // pauseStatus stays 0, so the change is never recorded and this block runs
                        // again each pass without effect.
                        if (oldPause != _pause){
                            int pauseStatus = 0;
                            if (_pLiveRtsp != IntPtr.Zero){
                                if (_pause){
                                    // Can't pause a stream without incoming images
                                    if (_fpsMeasure > 0) pauseStatus = CRtsp.RTSP_W_Pause(_pLiveRtsp);
    							} else {
                                    pauseStatus = CRtsp.RTSP_W_Play(_pLiveRtsp);
								}
							} else if (_pLiveRtspDx != IntPtr.Zero){
                                if (_pause){
                                    // Can't pause a stream without incoming images
                                    if (_fpsMeasure > 0) pauseStatus = CRtspDx.RTSP_DXW_Pause(_pLiveRtspDx);
    							} else {
                                    pauseStatus = CRtspDx.RTSP_DXW_Play(_pLiveRtspDx);
								}
							}
                            // oldPause moves only on a positive status, so a failed or skipped
                            // request is tried again on the next pass.
                            if (pauseStatus > 0) oldPause = _pause;
						}
                        
						// Frame-rate dead line
                        if (!_pause && _fpsMeasure <= 0 && DateTime.UtcNow > startDt.AddSeconds(20)){
							// Arrêt du live
							StopStream();
							// Démarrage du live
							StartStream();
							// Set after a restart, which happens when the source is not paused,
							// the frame rate is 0 or less and more than 20 s have passed since the
							// last start; the reset keeps restarts at least 20 s apart. While no
							// source is open the fallback of 25 keeps this check from firing.
							startDt = DateTime.UtcNow;
						}
						
						// Affichage du text OSD
						if (_osdInfo != null){
							// OSD text reaches only the plain RTSP handle, and the whole two-entry
							// array is sent on every pass.
							if (_pLiveRtsp != IntPtr.Zero){
								try{
									CRtsp.RTSP_W_DisplayText(_pLiveRtsp, _osdInfo.Length, _osdInfo);
								} catch {}
							}
						}

						// Test CPU Usage
						if (_cptCheckProcess > 600){
							// The counter is reset only after a check that had a usage object, so
							// while CurrentProcessUsage cannot be created the check is tried again
							// on every following pass.
							try{
								if (_processUsage == null) _processUsage = new CurrentProcessUsage();
							} catch {}
							if (_processUsage != null){
								// Example with a threshold of 80: usage of 90 raises the divider
								// from 1 to 2 on this check and up to 4 over later checks; once
								// usage is at or below the threshold it steps back by one per
								// check down to 1.
								if (_processUsage.value > Reg.LocalMachine.Live.criticalProcessorRatePc){
									// Each change sets _setHDc so the new divider reaches the
									// native handle on the next pass.
									if (_downScaleFreq < 4){
										_downScaleFreq++;
										_setHDc = true;
									}
								}
								else if (_downScaleFreq > 1){
									_downScaleFreq--;
									_setHDc = true;
								}
								_cptCheckProcess = 0;
							}
						}
						else _cptCheckProcess++;
						
					} catch (Exception e) {
						CLog.Log("Ralvero.Core.FwkC", CLog.CT_EVT_TYPE.ERROR, (CLog.CT_EVT_CODE)1, CLog.CT_FUNCTION._F_CLIVE, "", "CLive.ThreadProc : "+_logUrl+" "+e.Message);
					}
					// Sleeps even after an error, so a failing pass repeats at most about ten
					// times per second.
					Thread.Sleep(100);
				}
				// Reached once Dispose sets the end flag; the source is closed on this thread.
				StopStream();
			} catch (Exception e) {
				CLog.Log("Ralvero.Core.FwkC", CLog.CT_EVT_TYPE.ERROR, (CLog.CT_EVT_CODE)1, CLog.CT_FUNCTION._F_CLIVE, "", "CLive.ThreadProc Finalizing : "+_logUrl+" "+e.Message);
			}
		}

		//#############################################################################
		// StartStream
		//#############################################################################
		void StartStream()
		{
			// Holds _mutex while opening, so calls that take it see either no handle or a fully
			// opened one.
			_mutex.WaitOne();
			CLog.Log("Ralvero.Core.FwkC", CLog.CT_EVT_TYPE.INFO, (CLog.CT_EVT_CODE)550, CLog.CT_FUNCTION._F_CLIVE, "", "CLive.StartStream "+_logUrl);
			try{
                // formatTCP='0' --> OLD/'1' --> Vignette/'2' --> JpegHttpStream
                int formatTCP = 1; // New Vignette Format
				// A non-empty RTSP URL wins over the other settings; each branch checks its own
				// handle before opening, so a repeated call does not reopen an open handle.
				if (_rtspUrl != null && _rtspUrl != ""){
					// Use RTSP DirectDraw
					if (_dx && _pLiveRtspDx == IntPtr.Zero) _pLiveRtspDx = CRtspDx.RTSP_DXW_StartEx(_rtspUrl, _lowerTransport, _deliveryTransport, _codec.Codec, _keepAliveSec, Reg.LocalMachine.Live.rtspBufferingMSec, formatTCP, 1, 0, 0, 0, null, _hWnd, _hDcWidth, _hDcHeight, _hWndPip); // 1,0,0,0 permet de capturer le mode general du flux (comportement au resize)
                    // Use RTSP
					else if (_pLiveRtsp == IntPtr.Zero) _pLiveRtsp = CRtsp.RTSP_W_StartEx(_rtspUrl, _lowerTransport, _deliveryTransport, _codec.Codec, 0, _keepAliveSec, Reg.LocalMachine.Live.rtspBufferingMSec, 0, 0, formatTCP, null, _hWnd, _hDcWidth, _hDcHeight);
				} else if (_streamIp != null && _streamIp != "" && _streamPort > 0 && _pLiveRalvero == IntPtr.Zero) {
					// Use Local Live Ralvero
					if (_v5Protocol) _pLiveRalvero = LIVE_DSW_OpenEx(_streamIp, _streamPort, 1, _levelDebug);
					else _pLiveRalvero = LIVE_DSW_OpenEx(_streamIp, _streamPort, 0, _levelDebug);
					// Play runs only when the open returned a non-zero handle.
					if (_pLiveRalvero != IntPtr.Zero)  LIVE_DSW_Play(_pLiveRalvero, _hWnd, _hDcWidth, _hDcHeight);
				} else if (_httpUrl != null && _httpUrl != "" && _mjpeg == null) {
					// Use HTTP MJPEG
					_mjpeg = new LiveMjpeg();
					_mjpeg.VideoSource = _httpUrl;
					_mjpeg.Login = _httpUser;
					_mjpeg.Password = _httpPwd;
					_mjpeg.TimeOutMSec = _timeOutMSec;
					_mjpeg.Start();
				}
				// Set after every attempt so the display thread pushes the current window settings
				// to whatever was opened; exceptions are swallowed and the mutex is released
				// either way.
				_setHDc = true;
			} catch {}
			_mutex.ReleaseMutex();
		}

		//#############################################################################
		// StopStream
		//#############################################################################
		void StopStream()
		{
			// Closes every open handle and zeroes each one, so later dispatch skips it and
			// StartStream can open it again.
			_mutex.WaitOne();
			CLog.Log("Ralvero.Core.FwkC", CLog.CT_EVT_TYPE.INFO, (CLog.CT_EVT_CODE)552, CLog.CT_FUNCTION._F_CLIVE, "", "CLive.StopStream "+_logUrl);
			try{
				if (_pLiveRtsp != IntPtr.Zero){
					CRtsp.RTSP_W_Close(_pLiveRtsp);
					_pLiveRtsp = IntPtr.Zero;
				}
				if (_pLiveRtspDx != IntPtr.Zero){
					CRtspDx.RTSP_DXW_Close(_pLiveRtspDx);
					_pLiveRtspDx = IntPtr.Zero;
				}
				if (_pLiveRalvero != IntPtr.Zero){
					LIVE_DSW_Close(_pLiveRalvero);
					_pLiveRalvero = IntPtr.Zero;
				}
				if (_mjpeg != null){
					_mjpeg.Dispose();
					_mjpeg = null;
				}
			} catch {}
			_mutex.ReleaseMutex();
		}

		/// <summary>
		/// One-shot capture from an RTSP URL without an instance or threads; the native object is
		/// checked, copied and freed the same way as in GetLastJpegImage, and any failure gives
		/// null.
		/// </summary>
		public static Bitmap GetLastJpegImage(string rtspUrl, LOWER_TRANSPORT lowerTransport, DELIVERY_TRANSPORT deliverTransport, StreamCodec codec, int multiThread, int timeOutSec)
		{
			try{
				IntPtr pImgLastJpegImage = CRtsp.RTSP_W_GetLastJpegImage(rtspUrl, lowerTransport, deliverTransport, codec.ToInt (), multiThread, timeOutSec);
				if (pImgLastJpegImage == IntPtr.Zero) 							return null;
				if (CImage.CT_GetImageType(pImgLastJpegImage) != CImage.CT_TYPE_OBJETS.OBJET_IMG_WAVE){
					CImage.CT_FreeObjet(out pImgLastJpegImage); 				return null;
				}
				IntPtr		pBits = CImage.CT_GetImageBits(pImgLastJpegImage);
				int			width = CImage.CT_GetImageWidth(pImgLastJpegImage);
				int			heigth = CImage.CT_GetImageHeigth(pImgLastJpegImage);
				int			size = CImage.CT_GetImageSize(pImgLastJpegImage);
				int			reduction = CImage.CT_GetImageReduction(pImgLastJpegImage);
				byte[]		bytes = new byte[size];
				Marshal.Copy(pBits, bytes,0,size);

				Ralvero.Core.Types.CT_Image	img = new Ralvero.Core.Types.CT_Image(heigth,width,reduction,bytes,CT_Image.ImgFormats.Jpeg);
				CImage.CT_FreeObjet(out pImgLastJpegImage);
				if (img == null)												return null;
				return (Bitmap) img.image;
			} catch {
				return null;
			}
		}
		
		/// <summary>
		/// One-shot capture from an HTTP MJPEG URL: a temporary LiveMjpeg is started, asked for an
		/// image within timeOutSec and disposed; any exception gives null.
		/// </summary>
		public static Bitmap GetLastJpegImage(string httpUrl, string httpUser, string httpPwd, int timeOutSec)
		{
			try{
				LiveMjpeg	mjpeg = new LiveMjpeg();
				mjpeg.VideoSource = httpUrl;
				mjpeg.Login = httpUser;
				mjpeg.Password = httpPwd;
				mjpeg.Start();
				Bitmap		bitmap = mjpeg.GetLastJpegImage(timeOutSec);
				mjpeg.Dispose();
                return bitmap;
			} catch {
				return null;
			}
		}

		/// <summary>
		/// Returns a new bitmap of the same size whose pixel alpha is scaled by imgOpac; the input
		/// image is left unchanged and is not disposed.
		/// </summary>
		public static Image SetImgOpacity(Image imgPic, float imgOpac)
		{
			Bitmap bmpPic = new Bitmap(imgPic.Width, imgPic.Height);
			Graphics gfxPic = Graphics.FromImage(bmpPic);
			ColorMatrix cmxPic = new ColorMatrix();
			// A new ColorMatrix is the identity, so only the alpha scale changes: with 0.5 an
			// opaque pixel comes out at about half alpha, near 128, with its colors unchanged.
			cmxPic.Matrix33 = imgOpac;
			ImageAttributes iaPic = new ImageAttributes();
			iaPic.SetColorMatrix(cmxPic, ColorMatrixFlag.Default, ColorAdjustType.Bitmap);
			gfxPic.DrawImage(imgPic, new Rectangle(0, 0, bmpPic.Width, bmpPic.Height), 0, 0, imgPic.Width, imgPic.Height, GraphicsUnit.Pixel, iaPic);
			gfxPic.Dispose();
			return bmpPic;
		}

		#endregion
	}
}
