/*
 * Reads and writes a network camera's settings through its parameter CGI over HTTP, and turns the
 * "key=value" lines it returns into equipment descriptions. GetParams fetches the whole parameter
 * list in one request, and the lookup helpers scan that array for an exact key. GetVideoInput and
 * GetIpCameraInfoG combine those lookups into EncoderVideoInput and InfoGeneric objects, and
 * GetIpCameraInfoG also makes a separate daylight-saving request. Snapshots come from an image
 * CGI. Every method is static and builds its own request, so no state is kept between calls.
 */
using System;
using System.Drawing;
using System.IO;
using Stream = System.IO.Stream;
using System.Net;
using System.Text;
using Ralvero.Core.Types;
using static Ralvero.Core.Types.Aid;
using Ralvero.Core.Types.Equipment;
using static Ralvero.Core.Types.Equipment.EqtInfoState;
using LocalMachine = Ralvero.Core.Types.Reg.LocalMachine;
using Ralvero.Core.Types.Streams;

namespace Ralvero.Core.Http.Nkf {
    public class Fd_Old
    {

        /// <summary>
        /// The lookup helpers compare these keys with the text before the first '=' of each
        /// parameter line, so they must match the device's keys exactly, including case.
        /// </summary>
        private const string ModelName = "root.Brand.ProdFullName";

        private const string ProductNumber = "root.Brand.ProdNbr";

        private const string FirmwareVersion = "root.Properties.Firmware.Version";

        private const string FirmwareDate = "root.Properties.Firmware.BuildDate";

     
        // PTZ Parameters
        private const string NbPtz = "PTZ.Capabilities.EntityCount";


        /// <summary>
        /// "II" is a placeholder that is replaced by the input number, so input 2 looks up
        /// "PTZ.2.Capabilities.CommandList".
        /// </summary>
        private const string PtzIICommandList = "PTZ.II.Capabilities.CommandList";

        private const string VideoInputIIMotionSupported = "VideoInput.II.Motion.Capabilities.MotionSupported";

        #region SIQURA HTTP INTERFACE

        /// <summary>
        /// Returns the response split into lines; on failure it returns null and puts the reason in
        /// httpErrorString. A WebException supplies its own message, and any other exception gives
        /// "Unknown Error". Callers detect failure by testing for null.
        /// </summary>
        public static string[] GetParams(string ip, string user, string pwd, out string httpErrorString)
        {
            httpErrorString = "";
            try
            {
                HttpWebRequest req = (HttpWebRequest)WebRequest.Create("http://" + ip + "/siqura-cgi/admin/param.cgi?action=list");
                req.Credentials = new NetworkCredential(user, pwd);
                req.Method = "GET";
                // The timeout comes from LocalMachine.Http, the same setting used by the
                // daylight-saving requests.
                req.Timeout = LocalMachine.Http.SiquraTimeOutMSec;
                req.KeepAlive = true;
                HttpWebResponse resp = (HttpWebResponse)req.GetResponse();
                TextReader reader = new StreamReader(resp.GetResponseStream());
                string htmlListParam = reader.ReadToEnd();

                char[] sep = new char[] { '\r', '\n' };
                // RemoveEmptyEntries drops the blanks that CR/LF pairs would leave, so
                // "a=1\r\nb=2\r\n" becomes ["a=1", "b=2"].
                string[] result = htmlListParam.Split(sep, StringSplitOptions.RemoveEmptyEntries);

                resp.Close();

                return result;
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
        /// Posts param, ASCII-encoded, as the request body. Exceptions are not caught here and
        /// reach the caller. Once a response arrives, the method returns true without inspecting
        /// the body it reads.
        /// </summary>
        public static bool SetParam(string ip, string user, string pwd, string param)
        {
            HttpWebRequest req = (HttpWebRequest)WebRequest.Create("http://" + ip + "/siqura-cgi/admin/param.cgi?");
            req.Credentials = new NetworkCredential(user, pwd);
            req.Method = "POST";
            req.Timeout = LocalMachine.Http.SiquraTimeOutMSec;

            byte[] postBytes = System.Text.Encoding.ASCII.GetBytes(param);
            // ContentLength has to be set before GetRequestStream is called, because the header is
            // fixed once the body stream is opened.
            req.ContentLength = postBytes.Length;
            Stream postStream = req.GetRequestStream();
            postStream.Write(postBytes, 0, postBytes.Length);
            postStream.Close();
            
            HttpWebResponse resp = (HttpWebResponse)req.GetResponse();
            TextReader reader = new StreamReader(resp.GetResponseStream());
            string htmlListParam = reader.ReadToEnd();
            return true;
        }

        #endregion



        #region Equipment Information

        /// <summary>
        /// Returns split[1], so a value that itself contains '=' is cut at that point: "k=a=b"
        /// yields "a". Returns "" when no line has the key. The next three getters follow the same
        /// pattern with their own keys.
        /// </summary>
        public static string GetModelName(string[] paramList)
        {
            for (int i = 0; i < paramList.Length; i++)
            {
                string[] split = paramList[i].Split('=');
                if (split[0] == ModelName)
                    return split[1];
            }
            return "";
        }

     
        public static string GetProductNumber(string[] paramList)
        {
            for (int i = 0; i < paramList.Length; i++)
            {
                string[] split = paramList[i].Split('=');
                if (split[0] == ProductNumber)
                    return split[1];
            }
            return "";
        }

        public static string GetFirmwareVersion(string[] paramList)
        {
            for (int i = 0; i < paramList.Length; i++)
            {
                string[] split = paramList[i].Split('=');
                if (split[0] == FirmwareVersion)
                    return split[1];
            }
            return "";
        }

        public static string GetFirmwareDate(string[] paramList)
        {
			for(int i=0; i<paramList.Length; i++)
			{
                string[] split = paramList[i].Split('=');
                if (split[0] == FirmwareDate)
				    return split[1];
			}
			return "";
        }

        /// <summary>
        /// Int32.Parse throws if the value is not numeric. If the key is absent the result is 0,
        /// which GetVideoInput treats as no PTZ.
        /// </summary>
        public static int GetNbPtz(string[] paramList)
        {
            for (int i = 0; i < paramList.Length; i++)
            {
                string[] split = paramList[i].Split('=');
                if (split[0] == NbPtz)
                    return Int32.Parse(split[1]);
            }
            return 0;
        }

        /// <summary>
        /// An input below 1 is raised to 1, so 0 or -1 reads the PTZ.1 command list. The value is
        /// split on commas into command names. The method returns null when the key is absent.
        /// </summary>
        public static string[] GetPtzCommandCapabilities(string[] paramList, int input)
        {

            int realInput =  input;
            if(realInput<1)
                realInput =1;
            for (int i = 0; i < paramList.Length; i++)
            {
                string[] split = paramList[i].Split('=');
                if (split[0] == PtzIICommandList.Replace("II", realInput.ToString()))
                    return split[1].Split(',');
            }
            return null;
        }



        /// <summary>
        /// Two fixed encoders are always appended last: H264 over RTSP at "/h264" and MJPEG over
        /// HTTP at "/Video.jpg". A motion detector is added when the device reports motion support
        /// for this input, and the PTZ flags come from the input's command list.
        /// </summary>
        public static EncoderVideoInput GetVideoInput(string[] paramList, int input)
        {

            EncoderVideoInput.Encoder encoderRtsp = new EncoderVideoInput.Encoder(StreamCodec.H264(), StreamProtocol.RTSP(), "/h264");
            EncoderVideoInput.Encoder encoderMjpeg = new EncoderVideoInput.Encoder(StreamCodec.MJPEG(), StreamProtocol.HTTP(), "/Video.jpg");


      
            EncoderVideoInput result = new EncoderVideoInput(input);
            
            EncoderVideoInput.Detector movement = new EncoderVideoInput.Detector("Movement", IncType.MOVEMENT(), false);

            for (int i = 0; i < paramList.Length; i++)
            {
                // Matching is case-insensitive and by substring. The value is whatever is left
                // after removing "key=", so
                // "VideoInput.1.Motion.Capabilities.MotionSupported=True" leaves "true" and adds
                // the detector.
                string searchMotionParam = VideoInputIIMotionSupported.Replace("II", input.ToString()).ToLower();
                if (paramList[i].ToLower().Contains(searchMotionParam))
                {
                    string movementValue = paramList[i].ToLower().Replace(searchMotionParam + "=","");
                    if(movementValue.ToLower() == (true).ToString().ToLower())
                        if(!result.detectors.Contains(movement))
                            result.detectors.Add(movement);
                }
            }

            if (GetNbPtz(paramList) > 0)
            {
                string[] ptzCapa = GetPtzCommandCapabilities(paramList , input);
                foreach (string capa in ptzCapa)
                {
                    // Each command name is compared, ignoring case, with a PtzParams enum name.
                    // Either GotoPreset or SetPreset sets preset, and names that are not
                    // recognised are skipped.
                    if (capa.ToLower() == VideoServerPtz.PtzParams.PanSpeed.ToString().ToLower())
                        result.cameraCapabilities.pan = true;
                    else if (capa.ToLower() == VideoServerPtz.PtzParams.TiltSpeed.ToString().ToLower())
                        result.cameraCapabilities.tilt = true;
                    else if (capa.ToLower() == VideoServerPtz.PtzParams.ZoomSpeed.ToString().ToLower())
                        result.cameraCapabilities.zoom = true;
                    else if (capa.ToLower() == VideoServerPtz.PtzParams.FocusSpeed.ToString().ToLower())
                        result.cameraCapabilities.focus = true;
                    else if (capa.ToLower() == VideoServerPtz.PtzParams.IrisSpeed.ToString().ToLower())
                        result.cameraCapabilities.iris = true;
                    else if (capa.ToLower() == VideoServerPtz.PtzParams.GotoPreset.ToString().ToLower() ||
                        capa.ToLower() == VideoServerPtz.PtzParams.SetPreset.ToString().ToLower())
                        result.cameraCapabilities.preset = true;
                    result.cameraCapabilities.tele=false;
                }

                
                
            }
            result.encoders.Add(encoderRtsp);
            result.encoders.Add(encoderMjpeg);

            return result;

        }

        /// <summary>
        /// httpError starts true and is cleared only when the parameter list arrives. If GetParams
        /// fails, the result still comes back, carrying HTTP error tags instead of device data. An
        /// exception thrown later returns null and leaves httpError at its last value. Only input 1
        /// is described.
        /// </summary>
        public static InfoGeneric GetIpCameraInfoG(string ip, string user, string pwd, int cameraId, out bool httpError)
        {
            httpError = true;
            try
            {
                string httpErrorString = "";
                string[] paramList = GetParams(ip, user, pwd, out httpErrorString);
                InfoGeneric result = new InfoGeneric(EqtType.CAMERA_IP());

                if (paramList == null)
                {
                    httpError = true;
                    result.AddOrUpdateTag(Tag.HTTP_ERROR(true));
                    result.AddOrUpdateTag(Tag.HTTP_ERROR_INFO(httpErrorString));
                }
                else
                {
                    httpError = false;
                    result.AddOrUpdateTag(Tag.CAMERAID(cameraId, Tag.Protocol.USER));
                    result.AddOrUpdateTag(Tag.MODELNAME(GetModelName(paramList), Tag.Protocol.Http));
                    result.AddOrUpdateTag(Tag.FIRMWAREVERSION(GetFirmwareVersion(paramList), Tag.Protocol.Http));
                    // This makes a second request. GetDaylightSavingsTime turns its failures into
                    // false, so a failure cannot be told apart from "disabled".
                    result.AddOrUpdateTag(Tag.DAYLIGHTSAVINGSTIME(GetDaylightSavingsTime(ip, user, pwd), Tag.Protocol.Http));
                    result.AddOrUpdateTag(Tag.LASTUPDATETIMEUTC(DateTime.UtcNow, Tag.Protocol.Http));

                    result.encoderInputs.Add(GetVideoInput(paramList, 1));
                }

                return result;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// No timeout is set here, so the HttpWebRequest default applies. Any failure, including
        /// undecodable image data, returns null.
        /// </summary>
        public static Bitmap GetJpeg(string ip, string user, string pwd)
        {

            try {
               HttpWebRequest req = (HttpWebRequest)WebRequest.Create("http://" + ip + "/siqura-cgi/jpg/image.cgi?");
               req.Credentials = new NetworkCredential(user, pwd);
               HttpWebResponse resp = (HttpWebResponse)req.GetResponse();
               Stream responseStream = resp.GetResponseStream();
               Bitmap result = new Bitmap(responseStream);
               resp.Close();
               return result;
            }catch {
                return null;
            }
        }

        public static CT_Image GetJpegImage(string ip, string user, string pwd)
        {

            try {
               HttpWebRequest req = (HttpWebRequest)WebRequest.Create("http://" + ip + "/siqura-cgi/jpg/image.cgi?");
               req.Credentials = new NetworkCredential(user, pwd);
               HttpWebResponse resp = (HttpWebResponse)req.GetResponse();
               Stream responseStream = resp.GetResponseStream();
               // The response's declared content length is passed along with the stream.
               CT_Image result = new CT_Image(responseStream, (int)resp.ContentLength);
               resp.Close();
               return result;
            }catch {
                return null;
            }
        }

        /// <summary>
        /// Expects exactly one "key=value" pair, so any other count of '=' gives false. The value
        /// means enabled when it contains "yes" in any case: "Time.DST.Enabled=yes\r\n" splits into
        /// the key and "yes\r\n", which returns true.
        /// </summary>
        public static bool GetDaylightSavingsTime(string ip, string user, string pwd)
        {
            try
            {
                string getRequest = "http://" + ip + "/siqura-cgi/admin/param.cgi?action=list&group=Time.DST.Enabled";
                HttpWebRequest req = (HttpWebRequest)WebRequest.Create(getRequest);
                req.Credentials = new NetworkCredential(user, pwd);
                req.Method = "GET";
                req.Timeout = LocalMachine.Http.SiquraTimeOutMSec;
                req.KeepAlive = true;
                HttpWebResponse resp = (HttpWebResponse)req.GetResponse();
                TextReader reader = new StreamReader(resp.GetResponseStream());
                string htmlListParam = reader.ReadToEnd();

                resp.Close();

                string[] split = htmlListParam.Split('=');
                if (split.Length != 2)
                    return false;
                return (split[1].ToLower().Contains("yes"));

            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// The update is sent as a GET query ending in "yes" or "no". GetResponse throws
        /// WebException on an error status, so true means the device answered with a success
        /// status, and anything else returns false.
        /// </summary>
        public static bool SetDaylightSavingsTime(string ip, string user, string pwd, bool daylightSavingsTime)
        {
            try
            {
                string getRequest = "http://" + ip + "/siqura-cgi/admin/param.cgi?action=update&Time.DST.Enabled=";
                if (daylightSavingsTime)
                    getRequest += "yes";
                else
                    getRequest += "no";
                HttpWebRequest req = (HttpWebRequest)WebRequest.Create(getRequest);
                req.Credentials = new NetworkCredential(user, pwd);
                req.Method = "GET";
                req.Timeout = LocalMachine.Http.SiquraTimeOutMSec;
                req.KeepAlive = true;
                HttpWebResponse resp = (HttpWebResponse)req.GetResponse();

                resp.Close();

                return true;

            }
            catch
            {
                return false;
            }
        }


        #endregion

    }
}
