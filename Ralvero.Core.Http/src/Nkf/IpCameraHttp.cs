/*
 * Talks to a network camera over plain HTTP with basic credentials, reading and writing its CGI
 * parameters and fetching still images. GetParams downloads the whole parameter set once as
 * key=value lines. GetModelName, GetFirmwareVersion, GetNbPtz, GetPtzCommandCapabilities and
 * GetVideoInput then search that same array. GetIpCameraInfoG strings them together into one
 * InfoGeneric with tags and a single video input. Most requests share the timeout from
 * Core.Types.Reg.LocalMachine.Http, while the image fetches use the request default. Failures
 * mostly come back as false, null or "" rather than exceptions, so a caller cannot tell a refusal
 * from an unreachable device.
 */
using System;
using System.IO;
using Stream = System.IO.Stream;
using System.Net;
using System.Drawing;
using System.Drawing.Imaging;
using System.Collections.Generic;
using Ralvero.Core.Types.Streams;
using Ralvero.Core.Types.Equipment;
using static Ralvero.Core.Types.Equipment.EqtInfoState;
using static Ralvero.Core.Types.Aid;

namespace Ralvero.Core.Http.Nkf
{
    public class IpCameraHttp
    {
        /// <summary>
        /// These keys are matched exactly and case-sensitively against the text before the first
        /// '=' of each parameter line, except in GetVideoInput, which matches case-insensitively.
        /// </summary>
        private const string ModelName = "General.Brand.ModelName";
        private const string FirmwareVersion = "General.FirmwareVersion";
        /// <summary>
        /// This key holds the number of PTZ units. GetVideoInput reads PTZ capabilities only when
        /// this value parses to more than zero.
        /// </summary>
        private const string NbPtz = "PTZ.Capabilities.EntityCount";
        /// <summary>
        /// The "II" in this key and the next is a placeholder that is replaced by the input number,
        /// so input 1 gives "PTZ.1.Capabilities.CommandList".
        /// </summary>
        private const string PtzIICommandList = "PTZ.II.Capabilities.CommandList";
        private const string VideoInputIIMotionSupported = "VideoInput.II.Motion.Capabilities.MotionSupported";
        /// <summary>
        /// The result is false both when daylight saving is off and when the request or the parsing
        /// fails, so false does not prove the setting is off.
        /// </summary>
        public static bool GetDaylightSavingsTime(string ip, string user, string pwd)
        {
            try
            {
                HttpWebRequest httpReq = (HttpWebRequest)WebRequest.Create("http://" + ip + "/params/get.cgi?Services.TimeManagement-*.DaylightsavingsTimeActive");
                httpReq.Credentials = new NetworkCredential(user, pwd);
                httpReq.Method = "GET";
                // The timeout comes from a shared setting, so changing that setting affects every
                // parameter request in this class at once.
                httpReq.Timeout = Core.Types.Reg.LocalMachine.Http.SiquraTimeOutMSec;
                httpReq.KeepAlive = true;
                HttpWebResponse response = (HttpWebResponse)httpReq.GetResponse();
                TextReader treader = new StreamReader(response.GetResponseStream());
                string buf = treader.ReadToEnd();
                response.Close();
                // The whole body is split on every '='. Any count other than exactly two parts
                // gives false, for example several lines or a value that itself holds '='. A body
                // "key=True" yields ["key", "True"], and Contains then finds "true" after
                // lower-casing.
                string[] strArr = buf.Split(new char[] { '=' });
                if (strArr.Length != 2) return false;
                bool dst = strArr[1].ToLower().Contains("true");
                return dst;
            }
            catch
            {
                return false;
            }
        }
        public static bool SetDaylightSavingsTime(string ip, string user, string pwd, bool daylightSavingsTime)
        {
            try
            {
                // bool.ToString writes "True" or "False" into the query string, with a capital
                // first letter.
                HttpWebRequest httpReq = (HttpWebRequest)WebRequest.Create("http://" + ip + "/params/set.cgi?Services.TimeManagement-*.DaylightsavingsTimeActive=" + daylightSavingsTime.ToString());
                httpReq.Credentials = new NetworkCredential(user, pwd);
                httpReq.Method = "GET";
                httpReq.Timeout = Core.Types.Reg.LocalMachine.Http.SiquraTimeOutMSec;
                httpReq.KeepAlive = true;
                // The body is never read. Any reply that GetResponse accepts counts as success,
                // while error statuses throw inside GetResponse and end as false.
                HttpWebResponse response = (HttpWebResponse)httpReq.GetResponse();
                response.Close();
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// On success httpErrorString stays "". On failure the result is null, and the string
        /// carries either the WebException message or "Unknown Error".
        /// </summary>
        public static string[] GetParams(string ip, string user, string pwd, out string httpErrorString)
        {
            httpErrorString = "";
            try
            {
                HttpWebRequest httpReq = (HttpWebRequest)WebRequest.Create("http://" + ip + "/api/param.cgi?req=*");
                httpReq.Credentials = new NetworkCredential(user, pwd);
                httpReq.Method = "GET";
                httpReq.Timeout = Core.Types.Reg.LocalMachine.Http.SiquraTimeOutMSec;
                httpReq.KeepAlive = true;
                HttpWebResponse response = (HttpWebResponse)httpReq.GetResponse();
                TextReader treader = new StreamReader(response.GetResponseStream());
                string buf = treader.ReadToEnd();
                response.Close();
                // Splitting on both CR and LF with empty entries removed turns a CRLF line end
                // into a single break, so "a=1\r\nb=2\r\n" gives ["a=1", "b=2"].
                return buf.Split(new char[] { '\r','\n' }, StringSplitOptions.RemoveEmptyEntries);
            }
            catch (WebException e)
            {
                httpErrorString = e.Message;
                return null;
            }
            catch
            {
                httpErrorString = "Unknown Error";
                return null;
            }
        }
        /// <summary>
        /// Nothing here catches, so transport and HTTP errors reach the caller. When no exception
        /// occurs, the result is always true.
        /// </summary>
        public static bool SetParam(string ip, string user, string pwd, string param)
        {
            HttpWebRequest httpReq = (HttpWebRequest)WebRequest.Create("http://" + ip + "/api/param.cgi?");
            httpReq.Credentials = new NetworkCredential(user, pwd);
            httpReq.Method = "POST";
            httpReq.Timeout = Core.Types.Reg.LocalMachine.Http.SiquraTimeOutMSec;
            // The body is ASCII-encoded, so any character outside ASCII is sent as '?'.
            // ContentLength must be set from these bytes before the request stream is opened.
            byte[] postData = System.Text.Encoding.ASCII.GetBytes(param);
            httpReq.ContentLength = postData.Length;
            Stream st = httpReq.GetRequestStream();
            st.Write(postData, 0, postData.Length);
            st.Close();

            // The reply body is read to the end and then discarded; only the absence of an
            // exception matters.
            HttpWebResponse httpResponse = (HttpWebResponse)httpReq.GetResponse();
            TextReader treader = new StreamReader(httpResponse.GetResponseStream());
            string buf = treader.ReadToEnd();
            httpResponse.Close();
            return true;
        }
        /// <summary>
        /// The method returns the second part of the first line whose key matches, or "" when none
        /// matches. Text after a second '=' in the value is dropped, because only the second part
        /// is returned.
        /// </summary>
        public static string GetModelName(string[] paramList)
        {
            foreach (string str in paramList)
            {
                string[] strtab = str.Split(new char[] { '=' });
                if (strtab[0] == ModelName)
                    return strtab[1];
            }
            return "";
        }
        /// <summary>
        /// This is the same first-match search as GetModelName, using the firmware key.
        /// </summary>
        public static string GetFirmwareVersion(string[] paramList)
        {
            foreach (string str in paramList)
            {
                string[] strtab = str.Split(new char[] { '=' });
                if (strtab[0] == FirmwareVersion)
                    return strtab[1];
            }
            return "";
        }
        /// <summary>
        /// The result is 0 when the key is absent. int.Parse throws on a non-numeric value, and
        /// nothing here catches it.
        /// </summary>
        public static int GetNbPtz(string[] paramList)
        {
            foreach (string str in paramList)
            {
                string[] strtab = str.Split(new char[] { '=' });
                if (strtab[0] == NbPtz)
                    return int.Parse(strtab[1]);
            }
            return 0;
        }
        /// <summary>
        /// Inputs below 1, including 0 and negatives, are treated as input 1. The list is split on
        /// commas without trimming, so items keep any surrounding spaces. Null means the key was
        /// not found.
        /// </summary>
        public static string[] GetPtzCommandCapabilities(string[] paramList, int input)
        {
            int i = input;
            if (i < 1) i = 1;
            foreach (string str in paramList)
            {
                string[] strtab = str.Split(new char[] { '=' });
                if (strtab[0] == PtzIICommandList.Replace("II", i.ToString()))
                    return strtab[1].Split(new char[] { ',' });
            }
            return null;
        }
        /// <summary>
        /// The result describes one video input built from the parameter list: a motion detector
        /// when the input reports motion support, PTZ flags taken from its command list, and two
        /// fixed encoders.
        /// </summary>
        public static Core.Types.Equipment.EqtInfoState.EncoderVideoInput GetVideoInput(string[] paramList, int input)
        {
            Core.Types.Equipment.EqtInfoState.EncoderVideoInput.Encoder encoderH264 = new Core.Types.Equipment.EqtInfoState.EncoderVideoInput.Encoder(StreamCodec.H264(), StreamProtocol.RTSP(), "/h264");
            Core.Types.Equipment.EqtInfoState.EncoderVideoInput.Encoder encoderJpeg = new Core.Types.Equipment.EqtInfoState.EncoderVideoInput.Encoder(StreamCodec.MJPEG(), StreamProtocol.HTTP(), "/Video.jpg");
            Core.Types.Equipment.EqtInfoState.EncoderVideoInput videoInput = new Core.Types.Equipment.EqtInfoState.EncoderVideoInput(input);
            Core.Types.Equipment.EqtInfoState.EncoderVideoInput.Detector forwardDetector = new Core.Types.Equipment.EqtInfoState.EncoderVideoInput.Detector("Movement", IncType.MOVEMENT(), false);
            foreach (string str in paramList)
            {
                // The key is built and lower-cased inside the loop. Lines are matched
                // case-insensitively and with Contains, not equality.
                string seek = VideoInputIIMotionSupported.Replace("II", input.ToString()).ToLower();
                if (str.ToLower().Contains(seek))
                {
                    // Removing the key plus "=" leaves the value. The line
                    // "videoinput.1.motion.capabilities.motionsupported=true" reduces to "true"
                    // and adds the detector. The same detector instance is reused, so the Contains
                    // check stops a second matching line from adding it again.
                    string motionStatus = str.ToLower().Replace(seek + "=", "");
                    if(motionStatus.ToLower() == true.ToString().ToLower())
                        if (!videoInput.detectors.Contains(forwardDetector))
                            videoInput.detectors.Add(forwardDetector);
                }
            }
            // PTZ capabilities are read only when the PTZ count is positive.
            if(GetNbPtz(paramList) > 0)
            {
                string[] capabilities = GetPtzCommandCapabilities(paramList, input);
                foreach (string capability in capabilities)
                {
                    // Each capability is compared lower-cased with the lower-cased PtzParams
                    // member name. "PanSpeed" sets pan, and either GotoPreset or SetPreset sets
                    // preset. Names that match nothing are ignored.
                    if (capability.ToLower() == VideoServerPtz.PtzParams.PanSpeed.ToString().ToLower())
                        videoInput.cameraCapabilities.pan = true;
                    else if (capability.ToLower() == VideoServerPtz.PtzParams.TiltSpeed.ToString().ToLower())
                        videoInput.cameraCapabilities.tilt = true;
                    else if (capability.ToLower() == VideoServerPtz.PtzParams.ZoomSpeed.ToString().ToLower())
                        videoInput.cameraCapabilities.zoom = true;
                    else if (capability.ToLower() == VideoServerPtz.PtzParams.FocusSpeed.ToString().ToLower())
                        videoInput.cameraCapabilities.focus = true;
                    else if (capability.ToLower() == VideoServerPtz.PtzParams.IrisSpeed.ToString().ToLower())
                        videoInput.cameraCapabilities.iris = true;
                    else if (
                        capability.ToLower() == VideoServerPtz.PtzParams.GotoPreset.ToString().ToLower()
                        || capability.ToLower() == VideoServerPtz.PtzParams.SetPreset.ToString().ToLower()
                        )
                        videoInput.cameraCapabilities.preset = true;
                    videoInput.cameraCapabilities.tele = false;
                }
            }
            // Both encoders are always added, H264 over RTSP first and then MJPEG over HTTP,
            // whatever the device reports.
            videoInput.encoders.Add(encoderH264);
            videoInput.encoders.Add(encoderJpeg);
            return videoInput;
        }
        /// <summary>
        /// httpError starts as true and becomes false only once the parameter list has arrived.
        /// </summary>
        public static Core.Types.Equipment.EqtInfoState.InfoGeneric GetIpCameraInfoG(string ip, string user, string pwd, out bool httpError)
        {
            httpError = true;
            try
            {
                string httpErrorString = "";
                // The parameter list is fetched once and reused by every lookup below. Only the
                // daylight-saving tag costs a second request.
                string[] paramList = GetParams(ip, user, pwd, out httpErrorString);
                InfoGeneric info = new InfoGeneric(EqtType.CAMERA_IP());
                // A null list means the parameter request failed. The returned InfoGeneric then
                // carries only the two HTTP error tags and no video input.
                if (paramList == null)
                {
                    httpError = true;
                    info.AddOrUpdateTag(Tag.HTTP_ERROR(true));
                    info.AddOrUpdateTag(Tag.HTTP_ERROR_INFO(httpErrorString));
                }
                else
                {
                    // From here, an exception in any lookup below ends in the outer catch. The
                    // method then returns null while httpError is already false.
                    httpError = false;
                    try
                    {
                        info.AddOrUpdateTag(Tag.MODELNAME(GetModelName(paramList), Tag.Protocol.Http));
                    }
                    catch
                    {
                        throw;
                    }
                    try
                    {
                        info.AddOrUpdateTag(Tag.FIRMWAREVERSION(GetFirmwareVersion(paramList), Tag.Protocol.Http));
                    }
                    catch
                    {
                        throw;
                    }
                    try
                    {
                        // GetDaylightSavingsTime makes its own request with the same credentials
                        // and returns false on failure, so this tag never throws.
                        info.AddOrUpdateTag(Tag.DAYLIGHTSAVINGSTIME(GetDaylightSavingsTime(ip, user, pwd), Tag.Protocol.Http));
                    }
                    catch
                    {
                        throw;
                    }
                    try
                    {
                        // The update time is this machine's clock in UTC, not a time read from the
                        // camera.
                        info.AddOrUpdateTag(Tag.LASTUPDATETIMEUTC(DateTime.UtcNow, Tag.Protocol.Http));
                    }
                    catch
                    {
                        throw;
                    }
                    // Only input 1 is described and added.
                    info.encoderInputs.Add(GetVideoInput(paramList, 1));

                }
                return info;
            }
            catch
            {
                return null;
            }
        }
        /// <summary>
        /// No timeout is set here, so the request uses the HttpWebRequest default.
        /// </summary>
        public static Bitmap GetJpeg(string ip, string user, string pwd)
        {
            try
            {
                HttpWebRequest httpReq = (HttpWebRequest)WebRequest.Create("http://" + ip + "/video.jpg");
                httpReq.Credentials = new NetworkCredential(user, pwd);
                HttpWebResponse response = (HttpWebResponse)httpReq.GetResponse();
                Stream strm = response.GetResponseStream();
                // The image is buffered into a MemoryStream first because a Bitmap needs its
                // source stream for its whole lifetime. The memory stream stays with the bitmap
                // after the response closes.
                MemoryStream jpgStream = new MemoryStream();
                strm.CopyTo(jpgStream);
                jpgStream.Position = 0;
                Bitmap jpg = new Bitmap(jpgStream);
                response.Close();
                return jpg;
            }
            catch
            {
                return null;
            }
        }
        /// <summary>
        /// The raw body bytes are returned without any check that they form a JPEG.
        /// </summary>
        public static byte[] GetJpegBytes(string ip, string user, string pwd)
        {
            try
            {
                HttpWebRequest httpReq = (HttpWebRequest)WebRequest.Create("http://" + ip + "/video.jpg");
                httpReq.Credentials = new NetworkCredential(user, pwd);
                HttpWebResponse response = (HttpWebResponse)httpReq.GetResponse();
                Stream strm = response.GetResponseStream();
                MemoryStream ms = new MemoryStream();
                strm.CopyTo(ms);
                response.Close();
                return ms.ToArray();
            }
            catch
            {
                return null;
            }
        }
        public static Image GetImage(string ip, string user, string pwd)
        {
            try
            {
                HttpWebRequest httpReq = (HttpWebRequest)WebRequest.Create("http://" + ip + "/video.jpg");
                httpReq.Credentials = new NetworkCredential(user, pwd);
                HttpWebResponse response = (HttpWebResponse)httpReq.GetResponse();
                Stream strm = response.GetResponseStream();
                // The image is decoded directly from the response stream, with no buffering step.
                Image img = Image.FromStream(strm);
                response.Close();
                return img;
            }
            catch
            {
                return null;
            }
        }
        public static Core.Types.CT_Image GetJpegImage(string ip, string user, string pwd)
        {
            try
            {
                HttpWebRequest httpReq = (HttpWebRequest)WebRequest.Create("http://" + ip + "/video.jpg");
                httpReq.Credentials = new NetworkCredential(user, pwd);
                HttpWebResponse response = (HttpWebResponse)httpReq.GetResponse();
                Stream strm = response.GetResponseStream();
                // ContentLength is -1 when the reply has no Content-Length header, and that value
                // is passed to CT_Image as is.
                Core.Types.CT_Image img = new Core.Types.CT_Image(strm, (int)response.ContentLength);
                response.Close();
                return img;
            }
            catch
            {
                return null;
            }
        }
        /// <summary>
        /// Null arguments are sent as empty values after escaping. Only status 200 counts as
        /// success. Another success status such as 204 gives false, and error statuses throw inside
        /// GetResponse and also give false.
        /// </summary>
        public static bool SetHttpServer(string ip, string user, string pwd, string serverHttpIp, string serverHttpUser, string serverHttpPwd)
        {
            try
            {
                HttpWebRequest httpReq = (HttpWebRequest)WebRequest.Create("http://" + ip + "/cgi-bin/http.cgi?network_http1=" + Uri.EscapeDataString(serverHttpIp ?? "") + "&network_httpuser1=" + Uri.EscapeDataString(serverHttpUser ?? "") + "&network_httppass1=" + Uri.EscapeDataString(serverHttpPwd ?? ""));
                httpReq.Credentials = new NetworkCredential(user, pwd);
                httpReq.Method = "GET";
                httpReq.Timeout = Core.Types.Reg.LocalMachine.Http.SiquraTimeOutMSec;
                httpReq.KeepAlive = true;
                HttpWebResponse response = (HttpWebResponse)httpReq.GetResponse();
                HttpStatusCode statusCode = response.StatusCode;
                response.Close();
                if(statusCode == HttpStatusCode.OK)
                {
                    return true;
                }
                return false;
            }
            catch
            {
                return false;
            }
        }
    }
}
