/*
 * Runs a native live stream on its own worker thread: the constructor starts the thread, which
 * opens the stream and then polls three command flags every 100 ms. Play, Pause and SetHDC only
 * store their arguments in fields and raise a flag. The worker makes the matching native call on
 * its next pass and clears the flag, so commands take effect up to about 100 ms later. Close
 * raises the end flag and waits for the thread; both Close and the worker's exit path release the
 * stream handle, and whichever reaches it first does the close.
 */
using System;
using System.Linq;
using System.Threading;
using Ralvero.Core.FwkC;

namespace Ralvero.Core.FwkC
{
	/// <summary>
	/// Handles live streams using LiveDs.dll
	/// </summary>
    public class CLiveDS
    {
        /// <summary>
        /// Zero until the worker thread's open call returns, and zero again once either teardown
        /// path has taken it with Interlocked.Exchange.
        /// </summary>
        private IntPtr _hLive;      // Handle of Stream
        /// <summary>
        /// Each command flag is set by a public method and cleared by the worker right after it
        /// makes the native call.
        /// </summary>
        private bool _play;         // Play command
        private bool _pause;        // Pause command 
        private bool _setHdc;       // SetHDC command
        private bool _threadEnd;    // Thread End

        private Thread _thread;     // Decoding thread

        private string _serverIp;
        private int _serverPort;

        /// <summary>
        /// Drawing target and sizes shared by Play and SetHDC: a later Play replaces the HDC and
        /// sizes that a pending SetHDC would use, while the arrow values are read only by the
        /// SetHDC command.
        /// </summary>
        private IntPtr _hDc;
        private int _sizeX;
        private int _sizeY;
        private int _arrowX;
        private int _arrowY;

		#region DllImport

		/// <summary>
		/// All imports use the cdecl convention, where the caller cleans the stack, and marshal
		/// string arguments as ANSI text.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("LiveDs.dll", CharSet = System.Runtime.InteropServices.CharSet.Ansi, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
		private static extern IntPtr LIVE_DS_Open(string serverIp, int serverPort, int levelDbg);

		[System.Runtime.InteropServices.DllImport("LiveDs.dll", CharSet = System.Runtime.InteropServices.CharSet.Ansi, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
		private static extern IntPtr LIVE_DS_OpenEx(string serverIp, int serverPort, int formatV5, int levelDbg);

		[System.Runtime.InteropServices.DllImport("LiveDs.dll", CharSet = System.Runtime.InteropServices.CharSet.Ansi, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
		private static extern int LIVE_DS_Close(IntPtr hLive);

		[System.Runtime.InteropServices.DllImport("LiveDs.dll", CharSet = System.Runtime.InteropServices.CharSet.Ansi, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
		private static extern int LIVE_DS_Play(IntPtr hLive, IntPtr hDc, int sizeX, int sizeY);

		[System.Runtime.InteropServices.DllImport("LiveDs.dll", CharSet = System.Runtime.InteropServices.CharSet.Ansi, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
		private static extern int LIVE_DS_Pause(IntPtr hLive);

		[System.Runtime.InteropServices.DllImport("LiveDs.dll", CharSet = System.Runtime.InteropServices.CharSet.Ansi, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
		private static extern int LIVE_DS_SetHDC(IntPtr hLive, IntPtr hDc, int sizeX, int sizeY, int arrowX, int arrowY);

		[System.Runtime.InteropServices.DllImport("LiveDs.dll", CharSet = System.Runtime.InteropServices.CharSet.Ansi, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
		private static extern int LIVE_DS_GetFrameRate_1sec(IntPtr hLive);

		[System.Runtime.InteropServices.DllImport("LiveDs.dll", CharSet = System.Runtime.InteropServices.CharSet.Ansi, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
		private static extern IntPtr LIVE_DS_GetLastJpegImage(string serverIp, int serverPort, int timeOutSec);

		[System.Runtime.InteropServices.DllImport("LiveDs.dll", CharSet = System.Runtime.InteropServices.CharSet.Ansi, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
		private static extern IntPtr LIVE_DS_GetLastJpegImageEx(IntPtr hLive, int timeOutSec);

		[System.Runtime.InteropServices.DllImport("LiveDs.dll", CharSet = System.Runtime.InteropServices.CharSet.Ansi, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
		private static extern int LIVE_DS_SetHDCParamsEx2(IntPtr hLive, IntPtr hDc, int hDcWidth, int hDcHeight, int srcX, int srcY, int srcWidth, int srcHeight, int arrowX, int arrowY, int rendererSampling, int futurUse);

		[System.Runtime.InteropServices.DllImport("LiveDs.dll", CharSet = System.Runtime.InteropServices.CharSet.Ansi, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
		private static extern int LIVE_DS_SetHDCParamsEx3(IntPtr hLive, IntPtr hDc, int hDcWidth, int hDcHeight, int srcX, int srcY, int srcWidth, int srcHeight, int arrowXpc, int arrowYpc, int rendererSampling);

		[System.Runtime.InteropServices.DllImport("LiveDs.dll", CharSet = System.Runtime.InteropServices.CharSet.Ansi, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
		private static extern int LIVE_DS_GetImageSize(IntPtr hLive, out int sizeX, out int sizeY);

		[System.Runtime.InteropServices.DllImport("LiveDs.dll", CharSet = System.Runtime.InteropServices.CharSet.Ansi, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
		private static extern int LIVE_DS_DisplayLastImage(IntPtr hLive, IntPtr hDC, int hDcWidth, int hDcHeight, int srcX, int srcY, int srcWidth, int srcHeight, int arrowXpc, int arrowYpc);

		[System.Runtime.InteropServices.DllImport("LiveDs.dll", CharSet = System.Runtime.InteropServices.CharSet.Ansi, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
		private static extern int LIVE_DS_DisplayNewImage(IntPtr hLive, IntPtr hDC, int hDcWidth, int hDcHeight, int srcX, int srcY, int srcWidth, int srcHeight, int arrowXpc, int arrowYpc);
		#endregion

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="serverIp"></param>
        /// <param name="serverPort"></param>
        public CLiveDS(string serverIp, int serverPort)
        {
            _serverIp = serverIp;
            _serverPort = serverPort;
            // The thread starts at once, so calls made right after construction are only stored as
            // flags until the open returns and the polling loop begins.
            _thread = new Thread(ThreadProc);
			_thread.Start();
        }

        private enum ThreabState
        {
            Init,
            Running,
            Stopped
        }

        /// <summary>
        /// Thread : Open Live, play live, pause live, set HDC...
        /// </summary>
        private void ThreadProc()
        {
            // Opened on the worker rather than in the constructor, so a slow open does not block
            // the constructor; the loop below starts only after this returns.
            _hLive = LIVE_DS_Open(_serverIp, _serverPort, 0xff);

            // IsAlive is always true when read by the thread itself; _threadEnd, set by Close, is
            // what ends the loop.
            while (_thread.IsAlive == true && _threadEnd == false)
            {
				// Flags are checked in the order play, pause, set HDC, so if Play and Pause were
				// both requested since the last pass, the pause is applied after the play.
				if (_play == true)
				{
					LIVE_DS_Play(_hLive, _hDc, _sizeX, _sizeY);
					// Cleared after the call: Play called twice within one 100 ms pass yields a
					// single LIVE_DS_Play with the latest HDC and sizes.
					_play = false;
				}
				if (_pause == true)
				{
					LIVE_DS_Pause(_hLive);
					_pause = false;
				}
				if (_setHdc == true)
				{
					LIVE_DS_SetHDC(_hLive, _hDc, _sizeX, _sizeY, _arrowX, _arrowY);
					_setHdc = false;
				}
                Thread.Sleep(100);
            }

			// The atomic swap to zero means only one of this path and Close closes the handle; the
			// other reads zero and skips the close.
			IntPtr hLive = Interlocked.Exchange(ref _hLive, IntPtr.Zero);
			if (hLive != IntPtr.Zero)
			{
				// A zero HDC with zero sizes and arrow values is handed to the stream before the
				// close call.
				LIVE_DS_SetHDC(hLive, IntPtr.Zero, 0, 0, 0, 0);
				LIVE_DS_Close(hLive);
			}
        }

        /// <summary>
        /// Close Live
        /// </summary>
        /// <returns></returns>
        public bool Close()
        {
            if (_thread != null)
            {
                // The worker reads this flag on its next pass, at most about 100 ms later, and
                // then runs its own teardown.
                _threadEnd = true;
                if (_thread.IsAlive == true)
                {
                    // Waits at most 2000 ms; the Abort below runs only if the thread is still
                    // alive after that.
                    _thread.Join(2*1000);
                }
                if(_thread.IsAlive == true)
                {
                    _thread.Abort();
                }
                // With the thread reference gone, any later Close call does nothing and returns
                // true.
                _thread = null;
				// Repeats the worker's teardown for the case where the thread was aborted before
				// reaching it; the exchange keeps the handle from being closed twice.
				IntPtr hLive = Interlocked.Exchange(ref _hLive, IntPtr.Zero);
				if (hLive != IntPtr.Zero)
				{
					LIVE_DS_SetHDC(hLive, IntPtr.Zero, 0, 0, 0, 0);
					LIVE_DS_Close(hLive);
				}
            }
            return true;
        }

		/// <summary>
		/// Play camera
		/// </summary>
		/// <param name="hDc"></param>
		/// <param name="sizeX"></param>
		/// <param name="sizeY"></param>
		/// <returns></returns>
		public bool Play(IntPtr hDc, int sizeX, int sizeY)
		{
			// Only records the request; the result is always true, as the native call's return
			// value is never read back.
			_play = true;
			_hDc = hDc;
			_sizeX = sizeX;
			_sizeY = sizeY;
			return true;
		}

		/// <summary>
		/// Pause camera
		/// </summary>
		/// <returns></returns>
		public bool Pause()
		{
			_pause = true;
			return true;
		}

		/// <summary>
		/// Set HDC
		/// </summary>
		/// <param name="hDc"></param>
		/// <param name="sizeX"></param>
		/// <param name="sizeY"></param>
		/// <param name="arrowX"></param>
		/// <param name="arrowY"></param>
		/// <returns></returns>
		public bool SetHDC(IntPtr hDc, int sizeX, int sizeY, int arrowX, int arrowY)
		{
			// Stores the target for the worker's next LIVE_DS_SetHDC call; the result is always
			// true whatever the native call later reports.
			_hDc = hDc;
			_sizeX = sizeX;
			_sizeY = sizeY;
			_arrowX = arrowX;
			_arrowY = arrowY;
			_setHdc = true;
			return true;
		}

    }
}
