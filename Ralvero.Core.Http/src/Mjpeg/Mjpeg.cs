/*
 * Reads a camera's HTTP stream on a background thread and raises OnJpeg for each decoded JPEG and
 * OnError for each failed connection or stream. The thread reconnects in a loop. A single
 * image/jpeg response is read whole and decoded once. A multipart/x-mixed-replace response is
 * scanned in a 1 MiB buffer for the boundary, then for the blank line ending each part's headers,
 * then for the next boundary, which closes the image. Start launches the thread, and Stop aborts
 * and joins it.
 */
using System;
using System.Text;
using System.Net;
using System.IO;
using System.Drawing;
using System.Threading;
using Ralvero.Core.Http;
using System.Runtime.Remoting.Messaging;

namespace Ralvero.Core.Http.Mjpeg
{
    public class Mjpeg
    {
        /// <summary>
        /// The multipart scan holds at most this many bytes, read MaxReadPacket bytes at a time.
        /// </summary>
        private const int MaxBufferSize = 1024 * 1024;
        private const int MaxReadPacket = 1024;
        private const int SleepMsec = 20; // Delai avant reess si erreur

        /// <summary>
        /// Returns the index of the first occurrence of subArray within array[startIndex ..
        /// startIndex + count - 1], or -1. Array.IndexOf only scans positions where the whole
        /// pattern still fits, and after a partial match the window restarts one byte past the
        /// candidate. With startIndex 0, count 10 and a 2-byte pattern, candidates 0 to 8 are
        /// scanned; a failed match at 3 leaves startIndex 4 and count 6.
        /// </summary>
        public static int FindBytes(byte[] array, byte[] subArray, int startIndex, int count)
        {
            while (count >= subArray.Length)
            {
                int i = Array.IndexOf(array, subArray[0], startIndex, count - subArray.Length + 1);

                if (i == -1) return -1;

                int j = 0, ai = i;
                for (; j < subArray.Length; j++, ai++)
                {
                    if (array[ai] != subArray[j]) break;
                }

                if (j == subArray.Length) return i;

                count -= i - startIndex + 1;
                startIndex = i + 1;
            }

            return -1;
        }

        /// <summary>
        /// LF LF and CR LF CR LF mark the blank line that ends a part's headers; each call returns
        /// a new array.
        /// </summary>
        public static byte[] NewLine1()
        {
            return new byte[] { 0xA, 0xA };
        }

        public static byte[] NewLine2()
        {
            return new byte[] { 0xD, 0xA, 0xD, 0xA };
        }

        /// <summary>
        /// Returns the ASCII bytes of everything after boundary= in the header; for
        /// multipart/x-mixed-replace; boundary=frame, this is the bytes of frame.
        /// </summary>
        public static byte[] ExtractBoundaryFromContentType(string contentType)
        {
            const string boundary = "boundary=";

            ASCIIEncoding encoding = new ASCIIEncoding();
            return encoding.GetBytes(contentType.Substring(contentType.IndexOf(boundary, 0) + boundary.Length));
        }

        /// <summary>
        /// Pairs the decoded bitmap with the JPEG bytes it came from. Mjpeg disposes the bitmap
        /// right after OnJpeg returns, so a handler that keeps it must copy it.
        /// </summary>
        public class JpegData
        {
            private Bitmap bmp;
            private byte[] jpeg;
            public JpegData(Bitmap bmp, byte[] jpeg)
            {
                this.bmp = bmp;
                this.jpeg = jpeg;
            }

            public Bitmap Bitmap
            {
                get { return bmp; }
            }

            public byte[] Jpeg
            {
                get { return jpeg; }
            }
        }

        public delegate void JpegEventHandler(JpegData e);
        public event JpegEventHandler OnJpeg;

        public delegate void ErrorHandler(string url);
        public event ErrorHandler OnError;

        private const string boundary = "boundary=";
        private const string contentTypeJpeg = "image/jpeg";
        private const string contentTypeMultiPart = "multipart/x-mixed-replace";

        private string _url;

        private string _user = null;
        private string _pwd = null;
        private int _timeOutMSec = -1;

        private Thread thread = null;

        public Mjpeg()
        {
        }

        /// <summary>
        /// Repeated calls only update the URL, credentials and timeout, which the running thread
        /// reads when it next connects; the thread is created once.
        /// </summary>
        public void Start(string user, string pwd, string url, int timeOutMSec = -1)
        {
            _user = user;
            _pwd = pwd;
            _url = url;
            _timeOutMSec = timeOutMSec;

            if (thread == null)
            {
                thread = new Thread(new ThreadStart(this.Thread));
                thread.Name = this._url;
                thread.Start();
            }
        }

        /// <summary>
        /// Abort raises ThreadAbortException inside the reader loop, and Join waits for the thread
        /// to end, so no event is raised after Stop returns.
        /// </summary>
        public void Stop()
        {
            if (thread != null)
            {
                thread.Abort();
                thread.Join();
                thread = null;
            }
        }

        private void Thread()
        {
            while (true)
            {
                HttpWebRequest req = null;
                WebResponse response = null;
                Stream stream = null;

                bool isHttps = false;
                // Any URL that contains https anywhere in its text is opened as HTTPS.
                if (_url.Contains("https"))
                    isHttps = true;

                try
                {
                    req = HttpConnector.Helper.CreateGETRequest(_url, _user, _pwd, _timeOutMSec, isHttps );
                    // Using this instance's hash code as the connection group name keeps its
                    // connections apart from those of other requests.
                    req.ConnectionGroupName = this.GetHashCode().ToString();
                    response = req.GetResponse();
                    stream = response.GetResponseStream();

                    if (response.ContentType.Contains(contentTypeJpeg))
                        ProcessImage(stream);
                    else if (response.ContentType.Contains(contentTypeMultiPart))
                    {
                        // ProcessMultipart returns false once the stream ends; the error is then
                        // reported, and the loop reconnects after SleepMsec.
                        if (!ProcessMultipart(response.ContentType, stream))
                        {
                            if (OnError != null) OnError(_url);
                            System.Threading.Thread.Sleep(SleepMsec);
                        }
                    }
                    else
                    {
                        if (OnError != null) OnError(_url);
                        System.Threading.Thread.Sleep(SleepMsec);
                    }
                }
                catch (WebException ex)
                {
                    if (OnError != null) OnError(_url + " ex=" + ex.Message);
                    System.Threading.Thread.Sleep(SleepMsec);
                }
                catch (ApplicationException ex)
                {
                    if (OnError != null) OnError(_url + " ex=" + ex.Message);
                    System.Threading.Thread.Sleep(SleepMsec);
                }
                catch
                {
                    // Other exceptions, including a failed decode in ProcessImage, are reported
                    // and the loop reconnects with no pause. An abort from Stop also lands here,
                    // so OnError may fire once while stopping; the runtime raises the abort again
                    // after the finally block, which ends the loop.
                    if (OnError != null) OnError(_url);
                }
                finally
                {
                    if (req != null)
                    {
                        // The request, stream and response are released after every pass, so each
                        // reconnect starts from a new request.
                        req.Abort();
                        req = null;
                    }

                    if (stream != null)
                    {
                        stream.Close();
                        stream = null;
                    }

                    if (response != null)
                    {
                        response.Close();
                        response = null;
                    }
                }
            }
        }

        private bool ProcessMultipart(string contentType, Stream stream)
        {
            byte[] buffer = new byte[MaxBufferSize];
            int pos = 0; // Position dans le buffer
            int rest = 0; // Reste dans le buffer
            bool jpegSearch = true;

            byte[] newLineDelimiterType = null;
            byte[] boundaryBytes = ExtractBoundaryFromContentType(contentType);

            int bufferInsertPosition = 0; // position where insert data in buffer
            int startJpegPosition = 0; // Used for jpeg search

            while (true)
            {
                // Once fewer than MaxReadPacket bytes remain free, the buffer is treated as empty
                // and reading restarts at index 0, which discards any unfinished part.
                if (bufferInsertPosition > MaxBufferSize - MaxReadPacket)
                {
                    bufferInsertPosition = 0;
                    pos = 0;
                    rest = 0;
                }

                int read = 0;
                // A read of zero bytes means the server closed the stream.
                if ((read = stream.Read(buffer, bufferInsertPosition, MaxReadPacket)) == 0) return false;

                bufferInsertPosition += read;
                rest += read;

                // The line ending after the first boundary decides whether the stream uses LF or
                // CRLF; that choice then stays fixed for this connection.
                if (newLineDelimiterType == null)
                    newLineDelimiterType = ExtractDelimiterType(buffer, boundaryBytes, ref pos, ref bufferInsertPosition, ref rest);

                if (newLineDelimiterType == null)
                    continue;

                if (jpegSearch)
                    StartJpegSearch(buffer, newLineDelimiterType, ref pos, ref bufferInsertPosition, ref rest, ref startJpegPosition, ref jpegSearch);

                // Both outcomes of ExtractJpeg end this loop, either by setting jpegSearch or by
                // shrinking rest below the boundary length, so at most one image is extracted per
                // read.
                while (!jpegSearch && rest >= boundaryBytes.Length)
                    ExtractJpeg(buffer, boundaryBytes, ref pos, ref bufferInsertPosition, ref rest, ref startJpegPosition, ref jpegSearch);
            }
        }

        /// <summary>
        /// When the boundary is missing, only the last boundary.Length - 1 bytes stay in the search
        /// window, so a boundary split across two reads is still found. When it is found, position
        /// moves past the boundary and its line ending: a 5-byte boundary at 100 followed by CR
        /// gives position 107. With fewer than 2 bytes from the match, null is returned and
        /// position stays on the boundary for the next read.
        /// </summary>
        private byte[] ExtractDelimiterType(byte[] buffer, byte[] boundary, ref int position, ref int bufferInsertPosition, ref int rest)
        {
            byte[] newLineDelimiterType = null;

            position = Mjpeg.FindBytes(buffer, boundary, position, rest);

            // On a pas encore trouvé
            if (position == -1)
            {
                // On rajoute une securité de boundary-1 pour rechercher du début sinon on ne saurait pas trouver le boundary à cheval entre 2 images
                rest = boundary.Length - 1;
                position = bufferInsertPosition - rest;
            }
            else
            {
                rest = bufferInsertPosition - position;

                if (rest < 2) return null;

                // Trouvons le type CRLF
                if (buffer[position + boundary.Length] != 0xA)
                {
                    newLineDelimiterType = Mjpeg.NewLine2();
                    position = position + boundary.Length + 2;
                }
                else
                {
                    newLineDelimiterType = Mjpeg.NewLine1();
                    position = position + boundary.Length + 1;
                }
                rest = bufferInsertPosition - position;
            }

            return newLineDelimiterType;
        }

        /// <summary>
        /// The image is the bytes from startJpegPosition up to the boundary match. After the
        /// callback, the bytes following the boundary are moved to the buffer start, so the next
        /// part's headers are searched from index 0. Decode failures are skipped silently, and
        /// nothing is copied or decoded when OnJpeg has no handlers.
        /// </summary>
        private void ExtractJpeg(byte[] buffer, byte[] boundary, ref int position, ref int bufferInsertPosition, ref int rest, ref int startJpegPosition, ref bool jpegSearch)
        {
            int pos = Mjpeg.FindBytes(buffer, boundary, position, rest);

            // On a trouvé notre fin
            if (pos != -1)
            {
                position = pos;
                rest = bufferInsertPosition - position;

                // Décode l'image
                if (OnJpeg != null)
                {
                    byte[] jpeg = new byte[pos - startJpegPosition];
                    Array.Copy(buffer, startJpegPosition, jpeg, 0, jpeg.Length);

                    Stream imgStream = new MemoryStream(jpeg);

                    try
                    {
                        Bitmap image = (Bitmap)Image.FromStream(imgStream);
                        OnJpeg(new JpegData(image, jpeg));
                        image.Dispose();
                        image = null;
                    }
                    catch
                    {
                        // Invalid JPEG : do nothing
                    }
                }

                jpegSearch = true;

                // Update buffer cursor position
                position = pos + boundary.Length;
                rest = bufferInsertPosition - position;

                // On reconfigure le buffer pour la prochaine image
                Array.Copy(buffer, position, buffer, 0, rest);
                bufferInsertPosition = rest;
                position = 0;
            }
            else
            {
                rest = boundary.Length - 1;
                position = bufferInsertPosition - rest;
            }
        }

        private void StartJpegSearch(byte[] buffer, byte[] newLineDelimiterType, ref int position, ref int bufferInsertPosition, ref int rest, ref int startJpegPosition, ref bool jpegSearch)
        {
            // The first blank line after position ends the part headers, and image data starts
            // right after it. If that line is not in the buffer yet, the last delimiter length - 1
            // bytes stay in the window for the next read.
            startJpegPosition = FindBytes(buffer, newLineDelimiterType, position, rest);
            // On a trouvé la fin du header
            if (startJpegPosition != -1)
            {
                jpegSearch = false;
                startJpegPosition = startJpegPosition + newLineDelimiterType.Length;
                position = startJpegPosition;
                rest = bufferInsertPosition - position;
            }
            else
            {
                rest = newLineDelimiterType.Length - 1;
                position = bufferInsertPosition - rest;
            }
        }

        /// <summary>
        /// Reads until the stream ends or 1 MiB is filled, so a larger image is cut at that size.
        /// Image.FromStream throws on data it cannot decode, and the reader loop reports that
        /// through OnError.
        /// </summary>
        private void ProcessImage(Stream stream)
        {
            byte[] buffer = new byte[MaxBufferSize];

            int read = 0;
            int count;
            while (read < MaxBufferSize && (count = stream.Read(buffer, read, MaxBufferSize - read)) > 0)
                read += count;
            byte[] jpeg = new byte[read];
            Array.Copy(buffer, jpeg, jpeg.Length);

            Stream imgStream = new MemoryStream(jpeg);
            Bitmap image = (Bitmap)Image.FromStream(imgStream);

            // Event
            if (OnJpeg != null)
            {
                OnJpeg(new JpegData(image, jpeg));
                image.Dispose();
                image = null;
            }
        }
    }
}
