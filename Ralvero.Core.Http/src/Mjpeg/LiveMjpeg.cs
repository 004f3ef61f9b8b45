/*
 * Runs an Mjpeg reader on its own thread and keeps the latest decoded frame for on-screen drawing
 * and for callers that poll for images. Each frame from the reader is copied into two bitmaps
 * under one mutex: one used for drawing and for GetLastJpegImage, and one that GetNewJpegImage
 * takes once. The time since the previous frame feeds a frame-rate average. Once SetHDCParams
 * supplies a window handle, every frame and every stream error is drawn into that window at once.
 * Set VideoSource, Login, Password and TimeOutMSec before calling Start; Dispose stops the reader
 * thread.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Threading;
using System.Collections.Generic;

namespace Ralvero.Core.Http.Mjpeg
{
    public class LiveMjpeg
    {
        public string VideoSource;
        public string Login = null;
        public string Password = null;
        public int TimeOutMSec = -1;

        private Mjpeg _mjpeg;

        /// <summary>
        /// _lastMjpegBitmap is drawn, measured and copied out. _newMjpegBitmap is the copy that
        /// GetNewJpegImage takes and sets to null. _lastMjpegBitmapDisplayed only holds a
        /// reference, which DisplayNewImage uses to tell whether the current frame was already
        /// drawn.
        /// </summary>
        private Bitmap _lastMjpegBitmap = null;
        private Bitmap _newMjpegBitmap = null;
        private Bitmap _lastMjpegBitmapDisplayed = null;
        /// <summary>
        /// While this is IntPtr.Zero, frames and errors are stored but not drawn automatically.
        /// </summary>
        private IntPtr _hWnd = IntPtr.Zero; 
        private int _hDcWidth = 0;
        private int _hDcHeight = 0;

        /// <summary>
        /// Owned by this class once passed to DisplayOverlay; DisplayLastImage paints it onto each
        /// frame it draws.
        /// </summary>
        private Bitmap _overlayBmp = null;

        int _frameRate = -1;
        DateTime _dtLastFrameUtc = DateTime.UtcNow;
        List<int> _framePeriodsMSec = new List<int>();
        private const int MaxFramePeriodsCount = 10;
        private const int MaxFramePeriodMSec = 5000; // On prend pas en compte au dessus de 5sec


        /// <summary>
        /// Guards the bitmaps, the overlay, the drawing target and the frame periods; both the
        /// reader thread and callers take it.
        /// </summary>
        private System.Threading.Mutex _mutex = new Mutex();

        private int _srcX = 0;
        private int _srcY = 0;
        private int _srcWidth = 0;
        private int _srcHeight = 0;
        private int _arrowXpc = 0;
        private int _arrowYpc = 0;

        public LiveMjpeg()
        {
            _mjpeg = new Mjpeg();
        }

        /// <summary>
        /// Call once per instance: each call attaches the handlers again, while the reader thread
        /// itself is only created once.
        /// </summary>
        public void Start()
        {
            _mjpeg.OnJpeg += new Mjpeg.JpegEventHandler(_mjpeg_NewFrame);
            _mjpeg.OnError += new Mjpeg.ErrorHandler(_mjpeg_OnError);

            this._mjpeg.Start(Login, Password,VideoSource, TimeOutMSec);
        }

        /// <summary>
        /// Stops and joins the reader thread first, so no handler is still running on that thread
        /// when the handlers are removed.
        /// </summary>
        public void Dispose()
        {
            _mjpeg.Stop();
            _mjpeg.OnJpeg -= new Mjpeg.JpegEventHandler(_mjpeg_NewFrame);
            _mjpeg.OnError -= new Mjpeg.ErrorHandler(_mjpeg_OnError);
        }
        /// <summary>
        /// Runs on the reader thread after a failed connection or stream. When a window is set, it
        /// redraws the last frame with the error text over it and ignores any drawing error.
        /// </summary>
        private void _mjpeg_OnError(string url)
        {
            _mutex.WaitOne();
            try
            {
                if( _hWnd != IntPtr.Zero )
                    DisplayLastImageError(_hWnd, _hDcWidth, _hDcHeight, _srcX, _srcY, _srcWidth, _srcHeight, 0, 0);
            }
            catch
            {
            }
            _mutex.ReleaseMutex();
        }

        private void _mjpeg_NewFrame(Mjpeg.JpegData e)
        {
            _mutex.WaitOne();

            // Framerate
            if (_dtLastFrameUtc > DateTime.UtcNow.AddMilliseconds(-MaxFramePeriodMSec))
            {
                // A period is recorded only when the previous frame came less than
                // MaxFramePeriodMSec ago. The first frame measures from construction time: a frame
                // 300 ms after construction records 300.
                int msec = (int)DateTime.UtcNow.Subtract(_dtLastFrameUtc).TotalMilliseconds;
                _framePeriodsMSec.Add(msec);
            }
            else // On remet tous les temps à zéro
            {
                // After a gap of 5 s or more, all recorded periods are dropped, so FrameRate
                // reports -1 until the next frame adds one.
                while (_framePeriodsMSec.Count > 0)
                {
                    _framePeriodsMSec.RemoveAt(_framePeriodsMSec.Count - 1);
                }
            }
            // At most MaxFramePeriodsCount periods are kept, the oldest removed first.
            while (_framePeriodsMSec.Count > MaxFramePeriodsCount)
            {
                _framePeriodsMSec.RemoveAt(0);
            }
            // Updated for every frame, recorded or not, so the next period is always measured from
            // this frame.
            _dtLastFrameUtc = DateTime.UtcNow;

            // Images
            try
            {
                // The decoded bitmap is copied because Mjpeg disposes it right after this handler
                // returns. The previous copies are disposed once replaced, under the mutex that
                // every reader of them takes.
                Bitmap lastBitmap = _lastMjpegBitmap;
                Bitmap newBitmap = _newMjpegBitmap;
                _lastMjpegBitmap = new Bitmap(e.Bitmap);
                _newMjpegBitmap = new Bitmap(_lastMjpegBitmap);
                if (lastBitmap != null) lastBitmap.Dispose();
                if (newBitmap != null) newBitmap.Dispose();
                if (_hWnd != IntPtr.Zero)
                     DisplayLastImage(_hWnd, _hDcWidth, _hDcHeight, _srcX, _srcY, _srcWidth, _srcHeight, 0, 0);
            }
            catch
            {
            }
            _mutex.ReleaseMutex();
            // Raised after the mutex is released, so subscribers may call back into this class.
            // The bitmap passed is the shared latest frame, not a copy; it is disposed when the
            // next frame arrives, so a subscriber that keeps it must copy it.
            if (OnImage != null) OnImage(_lastMjpegBitmap, e.Jpeg);
        }

        public delegate void OnImageEventHandler(Bitmap image, byte[] jpeg);
        public event OnImageEventHandler OnImage;

        /// <summary>
        /// Average frames per second from the recorded periods. Example: periods 40, 40 and 40 ms
        /// give 1000 / 40 = 25. Both divisions are integer divisions; an average period under 1 ms
        /// counts as 1 ms, giving 1000.
        /// </summary>
        public int FrameRate
        {
            get
            {
                _mutex.WaitOne();
                try
                {
                    if (_framePeriodsMSec.Count > 0)
                    {
                        // Moyenne
                        int sum = 0;
                        foreach (int period in _framePeriodsMSec)
                        {
                            sum += period;
                        }
                        _frameRate = 1000 / Math.Max(1, sum / _framePeriodsMSec.Count);
                    }
                    else
                        _frameRate = -1;
                    return _frameRate;
                }
                finally
                {
                    _mutex.ReleaseMutex();
                }
            }
        }

        public int LastJpeg_Width
        {
            get
            {
                _mutex.WaitOne();
                try { return _lastMjpegBitmap != null ? _lastMjpegBitmap.Width : -1; }
                finally { _mutex.ReleaseMutex(); }
            }
        }

        public int LastJpeg_Height
        {
            get
            {
                _mutex.WaitOne();
                try { return _lastMjpegBitmap != null ? _lastMjpegBitmap.Height : -1; }
                finally { _mutex.ReleaseMutex(); }
            }
        }


        /// <summary>
        /// Falls back to 768 x 576 until a frame has arrived, and returns 1 in every case.
        /// </summary>
        public int GetImageSize(out int width, out int height)
        {
            width = 768;
            height = 576;

            if (_lastMjpegBitmap == null)
                return 1;

            _mutex.WaitOne();
            try
            {
                width = _lastMjpegBitmap.Width;
                height = _lastMjpegBitmap.Height;
            }
            catch
            {
            }
            _mutex.ReleaseMutex();
            return 1;
        }

        /// <summary>
        /// Stores the window and source rectangle used for automatic drawing; passing IntPtr.Zero
        /// as hWnd turns automatic drawing off. Always returns 1.
        /// </summary>
        public int SetHDCParams(IntPtr hWnd, int hDcWidth, int hDcHeight, int srcX, int srcY, int srcWidth, int srcHeight, int arrowXpc, int arrowYpc)
        {
            _mutex.WaitOne();
            try
            {
                _hWnd = hWnd;
                _hDcWidth = hDcWidth;
                _hDcHeight = hDcHeight;
                _srcX = srcX;
                _srcY = srcY;
                _srcWidth = srcWidth;
                _srcHeight = srcHeight;
                _arrowXpc = arrowXpc;
                _arrowYpc = arrowYpc;
            }
            catch
            {
            }
            _mutex.ReleaseMutex();
            return 1;
        }

        /// <summary>
        /// Takes ownership of bmp. The previous overlay is disposed here, and this one is disposed
        /// by the next call, so the caller must not dispose it or pass the same bitmap twice.
        /// </summary>
        public void DisplayOverlay(Bitmap bmp)
        {
            _mutex.WaitOne();
            try
            {
                if (_overlayBmp != null)
                    _overlayBmp.Dispose();

                _overlayBmp = bmp;
            }
            catch
            {
            }
            _mutex.ReleaseMutex();
        }


        /// <summary>
        /// The overlay is painted into _lastMjpegBitmap itself. It therefore also appears in the
        /// bitmap raised by OnImage and in copies from GetLastJpegImage, but not in
        /// _newMjpegBitmap, which is copied before drawing. Returns 0 only when no frame exists
        /// yet; otherwise it returns 1, even if drawing failed.
        /// </summary>
        public int DisplayLastImage(IntPtr hWnd, int hDcWidth, int hDcHeight, int srcX, int srcY, int srcWidth, int srcHeight, int arrowX, int arrowY)
        {
            if (_lastMjpegBitmap == null)
                return 0; // Rien à afficher

            _mutex.WaitOne();
            try
            {
                // Overlay
                if (_overlayBmp != null)
                {
                    Graphics g = Graphics.FromImage(_lastMjpegBitmap);
                    g.DrawImage(_overlayBmp, 0, 0);
                    g.Dispose();
                }

                Rectangle destRect = new Rectangle(0, 0, hDcWidth, hDcHeight);
                Graphics gWnd = Graphics.FromHwnd(hWnd);
                // The given source rectangle is used only when the stored _srcWidth and _srcHeight
                // are both positive. Otherwise the frame's full width and height are taken,
                // starting at srcX and srcY.
                if( _srcWidth>0 && _srcHeight>0 )
                    gWnd.DrawImage(_lastMjpegBitmap,destRect, srcX, srcY, srcWidth, srcHeight, GraphicsUnit.Pixel);
                else
                    gWnd.DrawImage(_lastMjpegBitmap,destRect, srcX, srcY, _lastMjpegBitmap.Width, _lastMjpegBitmap.Height, GraphicsUnit.Pixel);
                gWnd.Dispose();

            }
            catch
            {
            }
            _mutex.ReleaseMutex();
            return 1;
        }

        /// <summary>
        /// Draws the last frame, if any, and then the error text over it. The text is drawn after
        /// the mutex is released and needs only VideoSource and the Graphics created here.
        /// </summary>
        public int DisplayLastImageError(IntPtr hWnd, int hDcWidth, int hDcHeight, int srcX, int srcY, int srcWidth, int srcHeight, int arrowX, int arrowY)
        {
            Rectangle destRect = new Rectangle(0, 0, hDcWidth, hDcHeight);
            Graphics g = Graphics.FromHwnd(hWnd);

            _mutex.WaitOne();
            try
            {
                if (_lastMjpegBitmap != null)
                {
                    if( _srcWidth>0 && _srcHeight>0 )
                    g.DrawImage(_lastMjpegBitmap,destRect, srcX, srcY, srcWidth, srcHeight, GraphicsUnit.Pixel);
                    else
                    g.DrawImage(_lastMjpegBitmap,destRect, srcX, srcY, _lastMjpegBitmap.Width, _lastMjpegBitmap.Height, GraphicsUnit.Pixel);
                }
            }
            catch
            {
            }
            _mutex.ReleaseMutex();
            DisplayError(g, hDcWidth, hDcHeight, srcX, srcY, srcWidth, srcHeight);
            g.Dispose();
            return 1;
        }

        /// <summary>
        /// Draws into a device context. Returns 1 when it drew a frame that the previous call had
        /// not drawn, and 0 when there is no frame yet or it was already shown. Frames are compared
        /// by reference, and each arriving frame is a new Bitmap object.
        /// </summary>
        public int DisplayNewImage(IntPtr hDC, int hDcWidth, int hDcHeight, int srcX, int srcY, int srcWidth, int srcHeight, int arrowX, int arrowY)
        {
            Rectangle destRect = new Rectangle(0, 0, hDcWidth, hDcHeight);
            Graphics g = Graphics.FromHdc(hDC);

            // FrameRate is 0 when the average period exceeds 1000 ms; an average of 1200 ms gives
            // 1000 / 1200 = 0. The error text is then drawn and 1 returned so the display updates.
            // A rate of -1, meaning no periods are recorded, does not count as an error here.
            if (FrameRate == 0)
            {
                DisplayError(g, hDcWidth, hDcHeight, srcX, srcY, srcWidth, srcHeight);
                g.Dispose();
                return 1; // On met à jour l'affichage (indiquer timeout)
            }

            int found = 0;
            _mutex.WaitOne();
            try
            {
                if (_lastMjpegBitmap != null)
                {
                    if (_lastMjpegBitmap != _lastMjpegBitmapDisplayed)
                    {
                        g.DrawImage(_lastMjpegBitmap, destRect, srcX, srcY, srcWidth, srcHeight, GraphicsUnit.Pixel);
                    }
                }
                if (_lastMjpegBitmap != null && _lastMjpegBitmap != _lastMjpegBitmapDisplayed)
                    found = 1;
                _lastMjpegBitmapDisplayed = _lastMjpegBitmap;
            }
            catch
            {

            }
            _mutex.ReleaseMutex();
            g.Dispose();

            return found;// Pas d'image encore ou déjà affichée
        }

        private void DisplayError(Graphics g, int hDcWidth, int hDcHeight, int srcX, int srcY, int srcWidth, int srcHeight)
        {
            Font font = new Font("System", 10f, FontStyle.Bold);
            Brush brush = Brushes.White;

            string error = "Stream Error";
            int hError = (int)g.MeasureString(error, font).Height;
            int widthError = (int)g.MeasureString(error, font).Width;

            int hSource = (int)g.MeasureString(VideoSource, font).Height;
            int widthSource = (int)g.MeasureString(VideoSource, font).Width;

            g.DrawString(error, font, brush, (hDcWidth - widthError) / 2, (hDcHeight - hError - hSource) / 2);
            g.DrawString(VideoSource, font, brush, (hDcWidth - widthSource) / 2, (hDcHeight - hError - hSource) / 2 + hError);
        }

        /// <summary>
        /// Retourne la dernière image Jpeg décodée par Mjpeg ET arrête l'affichage de cette image
        /// </summary>
        public Bitmap GetLastJpegImage(int timeOutSec)
        {
            // Polls every 10 ms, the value of MaxFramePeriodsCount, until a frame exists or
            // timeOutSec seconds have passed, then returns a new copy that the caller owns. The
            // stored frame is left in place, so repeated calls can return the same picture.
            // Returns null when no frame came in time or the copy failed.
            Bitmap bmp = null;

            DateTime dtStart = DateTime.UtcNow;
            while (DateTime.UtcNow < dtStart.AddSeconds(timeOutSec))
            {
                if (_lastMjpegBitmap != null)
                {
                    _mutex.WaitOne();
                    try
                    {
                        bmp = new Bitmap(_lastMjpegBitmap);
                    }
                    catch
                    {
                    }
                    _mutex.ReleaseMutex();
                    return bmp;
                }
                Thread.Sleep(LiveMjpeg.MaxFramePeriodsCount);
            }

            if (_lastMjpegBitmap == null)
                return null;

            _mutex.WaitOne();
            try
            {
                bmp = new Bitmap(_lastMjpegBitmap);
            }
            catch
            {
            }
            _mutex.ReleaseMutex();

            return bmp;
        }

        /// <summary>
        /// Retourne la prochaine image Jpeg décodée par Mjpeg ET arrête l'affichage de cette image
        /// </summary>
        public Bitmap GetNewJpegImage(int timeOutSec)
        {
            // Copies and clears _newMjpegBitmap under the mutex, as each new frame disposes the
            // copy it replaces.
            DateTime dtStart = DateTime.UtcNow;
            // Each frame is handed out at most once; after a take, the next call waits for a newer
            // frame. With timeOutSec 2, the method polls every 10 ms for up to 2 seconds before
            // the final check.
            while (DateTime.UtcNow < dtStart.AddSeconds(timeOutSec))
            {
                if (_newMjpegBitmap != null)
                {
                    _mutex.WaitOne();
                    try
                    {
                        Bitmap bmp = new Bitmap(_newMjpegBitmap);
                        _newMjpegBitmap = null; // L'image vient d'être décodée
                        return bmp;
                    }
                    finally
                    {
                        _mutex.ReleaseMutex();
                    }
                }
                Thread.Sleep(LiveMjpeg.MaxFramePeriodsCount);
            }

            // A frame that arrived during the last sleep is still taken; otherwise null means no
            // new frame came within the timeout.
            if (_newMjpegBitmap == null)
                return null;

            // Le Thread n'a pas été assez rapide, on prend quand même la dernière image
            _mutex.WaitOne();
            try
            {
                Bitmap bmp2 = new Bitmap(_newMjpegBitmap);
                _newMjpegBitmap = null;
                return bmp2;
            }
            finally
            {
                _mutex.ReleaseMutex();
            }
        }
    }
}
