/*
 * Speaks a minimal HTTP/1.1 over one stream supplied by the caller. It reads a raw request and
 * splits out the method, resource, protocol version, Basic credentials, keep-alive flag, host and
 * a text body, then writes plain, XML, HTML, 401 or JPEG responses back. A Motion-JPEG stream is
 * one WriteMJpegImageHeader call followed by Write(MemoryStream) for every frame, with the same
 * Boundary used throughout. ReadRequest depends on ReadRequestLine, which gathers bytes until the
 * header block and any Content-Length body have arrived. Header text goes out ASCII-encoded
 * through the private Write(string), and Dispose closes the stream.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;
using System.Net.Sockets;
using System.IO;
using System.Drawing;
using System.Drawing.Imaging;
using System.Net;
using System.Net.NetworkInformation;
using System.Web.Script.Serialization;

namespace Ralvero.Core.Http.Server
{
    /// <summary>
    /// Wraps one connection's stream; every reader and writer below works directly on Stream, so
    /// calls must not overlap on the same instance.
    /// </summary>
    public class HttpReaderWriter : IDisposable
    {
        /// <summary>
        /// NOTSUPPORTED is the value ReadRequest reports for any request line that does not start
        /// with "GET /" or "POST /".
        /// </summary>
        public enum REQUESTMETHOD { GET, POST, NOTSUPPORTED };

        private static byte[] CRLF = new byte[] { (byte)'\r', (byte)'\n' };
        private static byte[] EmptyLine = new byte[] { 13, 10, 13, 10 };

        private const string HTTP_OK = "200";
        private const string HTTP_BAD_REQUEST = "400";
        private const string HTTP_BAD_UNAUTHORIZED = "401";
        private const string HTTP_NOT_IMPLEMENTED = "501";

        //**************************************************************************
        //
        //Constructor
        //
        //**************************************************************************
        public HttpReaderWriter(Stream stream)
        {
            // The stream is used for both reading requests and writing responses until Dispose
            // releases it.
            this.Stream = stream;
            // Fixed for the instance's lifetime, so the multipart header and every frame written
            // by Write(MemoryStream) carry the same text.
            this.Boundary = "--boundary";
        }

        /// <summary>
        /// Set once in the constructor and read for both the multipart Content-Type header and each
        /// frame's separator line.
        /// </summary>
        public string Boundary { get; private set; }

        public Stream Stream { get; private set; }

        public void WriteMJpegImageHeader()
        {
            string httpCode = HTTP_OK;

            // The header block ends with a single CRLF; the blank line that closes it comes from
            // the leading "\r\n" of the first Write(MemoryStream) frame, so that call must follow.
            string msgEntete = "HTTP/1.1 " + httpCode + " OK\r\n" +
               "Content-Type: multipart/x-mixed-replace; boundary=" + this.Boundary + "\r\n";

            this.Write(msgEntete);

            // Flushing pushes the headers out before any frame, so the client sees the multipart
            // response start immediately.
            this.Stream.Flush();

            Console.WriteLine(">>>>>Send");
            Console.WriteLine(msgEntete);
        }

        public void WriteMJpegImageHeader(string protocolVersion)
        {
            string httpCode = HTTP_OK;

            // The status line is always "HTTP/1.1" whatever protocolVersion holds, so this
            // overload sends bytes identical to the parameterless one.
            string msgEntete = "HTTP/1.1 " + httpCode + " OK\r\n" +
               "Content-Type: multipart/x-mixed-replace; boundary=" + this.Boundary + "\r\n";

            this.Write(msgEntete);

            this.Stream.Flush();

            Console.WriteLine(">>>>>Send");
            Console.WriteLine(msgEntete);
        }

        public void WriteBasicAuthenticateRequest()
        {
            string httpCode = HTTP_BAD_UNAUTHORIZED;

            // The doubled CRLF ends the header block with no body, which asks the client to resend
            // the request with Basic credentials under the realm shown.
            string strEntete = "HTTP/1.1 " + httpCode.ToString() + " ERROR\r\n" +
                "WWW-Authenticate: Basic realm=\"Ralvero\"\r\n\r\n";
            this.Write(strEntete);

            this.Stream.Flush();

            Console.WriteLine(">>>>>Send");
            Console.WriteLine(strEntete);
        }

        /// <summary>
        /// Answers 200 OK when success is true and 400 ERROR otherwise, using the given protocol
        /// version and the message as a UTF-8 HTML body.
        /// </summary>
        public void WriteHeaderAndMessage(string protocolVersion, bool success, string msg)
        {
            string strCode = HTTP_BAD_REQUEST;
            string strResult = "ERROR";

            string strMsg = msg;

            if (success)
            {
                strCode = HTTP_OK;
                strResult = "OK";
            }

            // Content-Length counts UTF-8 bytes, not characters, because the body below is written
            // as UTF-8; for "é" the header says 2.
            string strEnTete = "HTTP/" + protocolVersion + " " + strCode + " " + strResult + "\r\n" +
                "Content-Type: text/html;charset=utf-8\r\n" +
                "Content-Length: " + Encoding.UTF8.GetByteCount(strMsg) + "\r\n";
            this.Write(strEnTete);

            this.Stream.Flush();

            // The blank line goes through the ASCII Write while the body bypasses it, so non-ASCII
            // text in msg reaches the client unchanged.
            this.Write("\r\n");
            byte[] body = Encoding.UTF8.GetBytes(strMsg);
            this.Stream.Write(body, 0, body.Length);

            this.Stream.Flush();
        }

        public void WriteXmlHeaderAndMessage(string protocolVersion, string msg)
        {
            // Every failure while writing, such as a client that has already disconnected, is
            // swallowed here and nothing reaches the caller.
            try
            {
                string strEnTete = "HTTP/1.1 " + "200 OK" + "\r\n";
                this.Write(strEnTete);
                strEnTete = "Content-Type: " + "text/xml" + "\r\n";
                this.Write(strEnTete);
                strEnTete = "Accept-Ranges: bytes\r\n";
                this.Write(strEnTete);
                // The length is msg.Length, a character count, and the body below is written
                // through the same ASCII encoder as the headers.
                strEnTete = "Content-Length: " + msg.Length + "\r\n";
                this.Write(strEnTete);

                this.Write("\r\n");
                this.Write(msg);

                this.Stream.Flush();
            }
            catch
            {
            }
        }

        public void WriteCustomHeaderAndMessage()
        {
        }

        public void WriteCustomHeaderAndMessage(string message)
        {
            // Same layout as WriteXmlHeaderAndMessage but with text/plain; write errors are
            // swallowed in the same way.
            try
            {
                string strEnTete = "HTTP/1.1 " + "200 OK" + "\r\n";
                this.Write(strEnTete);
                strEnTete = "Content-Type: " + "text/plain" + "\r\n";
                this.Write(strEnTete);
                strEnTete = "Accept-Ranges: bytes\r\n";
                this.Write(strEnTete);
                strEnTete = "Content-Length: " + message.Length + "\r\n";
                this.Write(strEnTete);

                this.Write("\r\n");
                this.Write(message);

                this.Stream.Flush();
            }
            catch
            {
            }
        }

        //**************************************************************************
        //
        //Write string formated value to stream using ASCII
        //
        //**************************************************************************
        private void Write(string text)
        {
            // Encoding.ASCII turns every character outside 0-127 into '?', which is why this path
            // is used for header text.
            byte[] data = BytesOf(text);

            this.Stream.Write(data, 0, data.Length);
        }

        //**************************************************************************
        //
        //Write image to stream
        //
        //**************************************************************************
        public void Write(MemoryStream imageStream)
        {
            // A single MJPEG frame: the leading CRLF ends the previous frame, or the header block
            // for the first frame, before the boundary line.
            StringBuilder sb = new StringBuilder();

            /*
             * Format de l'entête d'un fragment
             * <CRLF>
             * --<BOUNDARY>
             * <CRLF>
             * Content-Type: <MIME-TYPE-DU-CONTENU-EXPRIMÉ-PAR-UN-MIME-TYPE>
             * <CRLF>
             * Content-Length: <TAILLE-EN-BIT-DU-CONTENU-EN-STRING>
             * <CRLF>
             * <CRLF>
             * 
             * 
             */

            this.Write("\r\n");
            this.Write(this.Boundary + "\r\n");
            this.Write("Content-Type: image/jpeg\r\n");
            // imageStream.Length is the full JPEG size in bytes, which matches what WriteTo sends
            // below.
            this.Write("Content-Length: " + imageStream.Length.ToString() + "\r\n");
            this.Write("\r\n");

            // MemoryStream.WriteTo writes the whole buffer whatever the stream's Position, so
            // callers need not rewind after filling it.
            imageStream.WriteTo(this.Stream);

            this.Write("\r\n");

            // Flushing after each frame makes every image visible to the client as soon as it is
            // written, rather than held in a buffer.
            this.Stream.Flush();
        }

        /// <summary>
        /// Sends one complete 200 response carrying a single JPEG, with no multipart header and no
        /// boundary line.
        /// </summary>
        public void WriteSingle(MemoryStream imageStream)
        {
            StringBuilder sb = new StringBuilder();

            this.Write("HTTP/1.1 200 OK\r\n");
            this.Write("Content-Type: image/jpeg\r\n");
            this.Write("Content-Length: " + imageStream.Length.ToString() + "\r\n");
            this.Write("\r\n");

            imageStream.WriteTo(this.Stream);

            this.Write("\r\n");

            this.Stream.Flush();
        }

        //**************************************************************************
        //
        //Convert string to Byte
        //
        //**************************************************************************
        private static byte[] BytesOf(string text)
        {
            return Encoding.ASCII.GetBytes(text);
        }

        //**************************************************************************
        //
        //Convert image to JPEG stream
        //
        //**************************************************************************
        private static MemoryStream BytesOf(Image image)
        {
            // The returned stream is left positioned at the end of the JPEG data;
            // Write(MemoryStream) and WriteSingle still send all of it because they use WriteTo.
            MemoryStream stream = new MemoryStream();
            image.Save(stream, ImageFormat.Jpeg);
            return stream;
        }

        //**************************************************************************
        //
        //Read request and parse its lines
        //
        //**************************************************************************
        public string ReadRequest(out REQUESTMETHOD requestMethod, out string protocolVersion,
            out string user, out string pwd, out bool keepAlive, out string postString, out string host)
        {
            // All out values get defaults first, so an empty read (return null) still leaves them
            // assigned: GET/POST unknown, keep-alive on, version "?".
            requestMethod = REQUESTMETHOD.NOTSUPPORTED;
            user = "";
            pwd = "";
            keepAlive = true;
            protocolVersion = "?";
            postString = "";
            host = "";
            bool isText = false;
            int contentLength = 0;

            try
            {
                // Returns the whole request, headers and any body together, as one ASCII string,
                // or null when nothing was received.
                string requestString = ReadRequestLine();

                if (requestString == null || requestString == "") return null;

                //Debug
                Console.WriteLine("<<<<<Receive");
                // The debug echo replaces the value of any Authorization header with "***", so
                // credentials never reach the console.
                Console.WriteLine(Regex.Replace(requestString, @"(?im)^(Authorization:)[^\r\n]*", "$1 ***"));

                // Dropping every '\r' and splitting on '\n' yields one entry per line, and the
                // blank line between headers and body becomes an empty entry.
                string[] requestStringSplitted = requestString.Replace("\r", "").Split('\n');
                bool firstLine = true;
                bool worthTryingDeserializeContent = true;
                string resource = "";

                foreach (string cmdLine in requestStringSplitted)
                {
                    if (firstLine)
                    {
                        firstLine = false;

                        if (cmdLine.StartsWith("GET /"))
                        {
                            requestMethod = REQUESTMETHOD.GET;
                            // For "GET /cam.mjpg HTTP/1.1", nextPart is "cam.mjpg HTTP/1.1", ind
                            // is 8, resource is "cam.mjpg" and the version is "1.1"; for "GET /
                            // HTTP/1.1", resource is "" and the version is still "1.1".
                            string nextPart = cmdLine.Replace("GET /", "");
                            int ind = nextPart.IndexOf(" ");

                            // A request line with no space after the path makes ind -1, so Remove
                            // throws and the exception reaches the caller.
                            resource = nextPart.Remove(ind, nextPart.Length - ind);

                            if (resource.Length > 0) protocolVersion = nextPart.Replace(resource, "").Replace("HTTP/", "").Trim();
                            else protocolVersion = nextPart.Replace("HTTP/", "").Trim();
                        }
                        else if (cmdLine.StartsWith("POST /"))
                        {
                            requestMethod = REQUESTMETHOD.POST;
                            string nextPart = cmdLine.Replace("POST /", "");
                            int ind = nextPart.IndexOf(" ");

                            resource = nextPart.Remove(ind, nextPart.Length - ind);

                            if (resource.Length > 0) protocolVersion = nextPart.Replace(resource, "").Replace("HTTP/", "").Trim();
                            else protocolVersion = nextPart.Replace("HTTP/", "").Trim();
                        }
                        else
                        {
                            requestMethod = REQUESTMETHOD.NOTSUPPORTED;
                        }
                    }
                    else if(worthTryingDeserializeContent)
                    {
                        // Header lines are examined only until the first empty line; after that
                        // every line counts as body.
                        if (cmdLine.StartsWith("Authorization:", StringComparison.OrdinalIgnoreCase))
                        {
                            string userAndPwdEnc = this.getCmdLineWithoutFieldName(cmdLine, "Authorization:").Trim();

                            if (userAndPwdEnc.StartsWith("Basic "))
                            {
                                string userAndPwdEncBase64 = userAndPwdEnc.Replace("Basic ", "");

                                // A value that is not valid Base64 makes FromBase64String throw,
                                // and that exception propagates out of ReadRequest.
                                byte[] data = System.Convert.FromBase64String(userAndPwdEncBase64);

                                string userAndPwd = System.Text.Encoding.ASCII.GetString(data);

                                string[] infoSplitted = userAndPwd.Split(':');

                                // Exactly one colon is required: "bob:secret" gives user "bob",
                                // while a password that contains ':' leaves both user and pwd
                                // empty.
                                if (infoSplitted.Length == 2)
                                {
                                    user = infoSplitted[0];
                                    pwd = infoSplitted[1];
                                }
                            }
                        }
                        else if (cmdLine.StartsWith("Connection: close", StringComparison.OrdinalIgnoreCase))
                        {
                            keepAlive = false;
                        }
                        else if (cmdLine.StartsWith("Connection: keep-alive", StringComparison.OrdinalIgnoreCase))
                        {
                            keepAlive = true;
                        }
                        else if (cmdLine.StartsWith("Content-Length:", StringComparison.OrdinalIgnoreCase))
                        {
                            // int.Parse throws on a non-numeric value; the result is not used
                            // again in this method, because the body length is handled by
                            // ReadRequestLine.
                            contentLength = int.Parse(this.getCmdLineWithoutFieldName(cmdLine, "Content-Length:"));
                        }
                        else if (cmdLine.StartsWith("Content-type:", StringComparison.OrdinalIgnoreCase))
                        {
                            string strContentType = this.getCmdLineWithoutFieldName(cmdLine, "Content-type:");

                            // Only text, form-encoded and JSON bodies are collected into
                            // postString; any other type leaves isText false and the body is
                            // ignored.
                            if (strContentType.Contains("text") || strContentType.Contains("application/x-www-form-urlencoded") || strContentType.Contains("application/json")) isText = true;
                            else isText = false;
                        }
                        else if (cmdLine.StartsWith("Host"))
                        {
                            // Splitting on ':' keeps only the piece after the first colon, so
                            // "Host: cam.local:8080" yields "cam.local" and the port is dropped.
                            string[] hostPartSplitted = cmdLine.Split(':');
                            host = hostPartSplitted[1].Trim();
                        }
                        else if (cmdLine.StartsWith("{") && cmdLine.EndsWith("}"))
                        {
                            // A header-section line that is a complete JSON object on its own is
                            // taken as the post data.
                            postString = cmdLine;
                        }
                        else if (cmdLine == "")
                        {
                            worthTryingDeserializeContent = false;
                        }
                    }
                    else   // Body contentnt / postString
                    {
                        // Body lines are joined with no separator, so a two-line form body "a=1"
                        // and "b=2" becomes "a=1b=2".
                        if (requestMethod == REQUESTMETHOD.POST && cmdLine.Length > 0 && isText)
                        {
                            postString += cmdLine;
                        }
                    }
                }

                return resource;
            }
            catch (Exception exc)
            {
                throw exc;
            }
        }

        private string getCmdLineWithoutFieldName(string cmdLine, string fieldName)
        {
            // Lower-cases the field name part of the line and then removes the lower-cased
            // fieldName, leaving only the value with its leading space, for example " 42" from
            // "Content-Length: 42".
            return getLowerCaseFieldName(cmdLine).Replace(fieldName.ToLower(), "");
        }

        private string getLowerCaseFieldName(string cmdLine)
        {
            // The original characters are kept for everything after the field name, so header
            // values keep their case.
            char[] cmdLineCha = cmdLine.ToCharArray();
            int ind = cmdLine.IndexOf(':');
            string lowerCaseCmdLine = cmdLine.ToLower();

            // Copies the first ind-1 lower-cased characters over the original; for
            // "Content-Length: 42" the colon is at index 14, so 13 characters become
            // "content-lengt" and the 'h' already in place completes the name. A line without a
            // colon makes the count negative and CopyTo throws.
            lowerCaseCmdLine.CopyTo(0, cmdLineCha, 0, ind - 1);

            return new string(cmdLineCha);
        }

        public string ReadRequestLine()
        {

            byte[] buffer = new byte[0];
            // The first read waits at most 100 ms, so an idle connection returns null quickly
            // instead of blocking.
            this.Stream.ReadTimeout = 100;

            int finalCount = 0; 
            int count = 0;
            int expected = -1;

            try
            {
                do
                {
                    // Each pass reads up to 65535 bytes and appends them to buffer, growing it by
                    // exactly the count received.
                    byte[] buffer2 = new byte[65535];
                    count = this.Stream.Read(buffer2, 0, buffer2.Length);
                    finalCount += count;
                    Array.Resize(ref buffer, buffer.Length + count);
                    Array.Copy(buffer2, 0, buffer, buffer.Length - count, count);
                    // Once any data has arrived the timeout becomes infinite, so the rest of a
                    // request that is still arriving is waited for.
                    if (count > 0) this.Stream.ReadTimeout = System.Threading.Timeout.Infinite;
                    // The target length is computed once, as soon as the header block is complete,
                    // and then fixed for the rest of the loop.
                    if (expected < 0) expected = ExpectedLength(buffer, finalCount);
                } while (count > 0 && (expected < 0 || finalCount < expected));
            }
            catch
            {

            }

            // A timeout or other read error also ends the loop through the empty catch, and
            // whatever bytes were gathered so far are returned.
            if (finalCount != 0)
                return Encoding.ASCII.GetString(buffer, 0, finalCount);
            else return null;

        }

        private static int ExpectedLength(byte[] buffer, int count)
        {
            // Returns -1 while the blank line that ends the headers has not arrived; otherwise
            // header length plus separator plus Content-Length.
            string text = Encoding.ASCII.GetString(buffer, 0, count);
            int sep = 4;
            int end = text.IndexOf("\r\n\r\n", StringComparison.Ordinal);
            // Bare "\n\n" is accepted as a separator when no "\r\n\r\n" is found, counting 2 bytes
            // instead of 4.
            if (end < 0) { end = text.IndexOf("\n\n", StringComparison.Ordinal); sep = 2; }
            if (end < 0) return -1;
            Match m = Regex.Match(text.Substring(0, end), @"(?im)^Content-Length:\s*(\d+)");
            // With the blank line starting at index 120 and "Content-Length: 30", the result is
            // 120 + 4 + 30 = 154 bytes; with no Content-Length it is 124.
            return end + sep + (m.Success ? int.Parse(m.Groups[1].Value) : 0);
        }

        public void Dispose()
        {
            try
            {
                if (this.Stream != null) this.Stream.Dispose();
            }
            finally
            {
                // Stream is cleared even if Dispose throws, so a second Dispose does nothing,
                // while any later read or write fails on the null Stream.
                this.Stream = null;
            }
        }
    }
}
