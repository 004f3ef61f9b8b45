/*
 * Talks to a Telvonex camera or video encoder through HTTP CGI calls: it lists configuration
 * parameters, reads and writes single parameters, fetches still images, reads and sets the device
 * clock, checks an input for lost video and lists stored recordings. GetParams fetches the
 * parameter list once as key=value lines, and the static Get* helpers all scan that same array, so
 * the inventory builders call GetParams first and pass its result down. GetIpCameraInfoG and
 * GetEncoderInfoG turn that list into an InfoGeneric record whose video inputs come from
 * GetVideoInput, which derives the MJPEG and RTSP stream paths for each codec. The nested
 * Recordings class parses the XML from the recording list call. No fields hold state between
 * calls, and each network method builds its own request.
 */
using System;
using System.IO;
using Stream = System.IO.Stream;
using System.Drawing;
using System.Drawing.Imaging;
using System.Net;
using System.Xml;
using System.Runtime.Serialization.Formatters.Binary;
using System.Collections.Generic;

using Ralvero.Core.Syst;
using Ralvero.Core.Types;
using static Ralvero.Core.Types.Aid;
using Ralvero.Core.Types.Equipment;
using Ralvero.Core.Types.Streams;

using Ralvero.Core.Types.Reg;


namespace Ralvero.Core.Http.Telvonex
{
    /// <summary>
    /// All members are static, and every helper that takes a paramList expects the array returned
    /// by GetParams.
    /// </summary>
    public class VideoServer
    {
        /// <summary>
        /// A port of 0 or below is left out, so the default HTTP port applies; for example ("host",
        /// 8080) gives "host:8080" and ("host", 0) gives "host".
        /// </summary>
        private static string IpPortToString(string ip, int port)
        {
            if (port > 0)
                return ip + ":" + port;
            else
                return ip;
        }



        /// <summary>
        /// Full keys as they appear to the left of '=' in the GetParams output; the Get* helpers
        /// compare them exactly and case-sensitively.
        /// </summary>
        private const string ModelName = "root.Brand.ProdFullName";
        private const string FirmwareVersion = "root.Properties.Firmware.Version";
        private const string TimeSource = "root.Time.SyncSource";
        private const string SerialNumber = "root.Properties.System.SerialNumber";
        private const string NbInputs = "root.ImageSource.NbrOfSources";
        private const string CodecList = "root.Properties.Image.Format";
        private const string Ptz = "root.Properties.PTZ.PTZ";
        private const string MotionDetection = "root.Image.MotionDetection";
        /// <summary>
        /// The "ii" in this key is a placeholder that GetInputName replaces with the input number,
        /// so input 0 gives root.ImageSource.I0.Name.
        /// </summary>
        private const string InputName = "root.ImageSource.Iii.Name";
        

        /// <summary>
        /// Lists the Brand, Properties, ImageSource, Image and Time groups in one request. Returns
        /// the body split into lines, or null with httpErrorString set to the WebException message
        /// or to "Unknown Error"; the inventory builders use that null to record an HTTP error
        /// instead of parameters.
        /// </summary>
        public static string[] GetParams(string ip, int port, string user, string pwd, out string httpErrorString)
        {
            // Cleared first, so a successful call returns it empty.
            httpErrorString = "";

            try
            {

                HttpWebRequest wreq =
                    (HttpWebRequest)
                    WebRequest.Create
                    ("http://" + IpPortToString(ip, port) + "/telvonex-cgi/param.cgi?action=list&group=Brand,Properties,ImageSource,Image,Time");
                wreq.Credentials = new NetworkCredential(user, pwd);
                wreq.Method = "GET";
                // Parameter requests use the configured timeout, while the image and clock calls
                // further down keep the HttpWebRequest default of 100 seconds.
                wreq.Timeout = Ralvero.Core.Types.Reg.LocalMachine.Http.VapixTimeOutMSec;
                wreq.KeepAlive = true;


                HttpWebResponse wresp = (HttpWebResponse)wreq.GetResponse();
                TextReader reader = new StreamReader(wresp.GetResponseStream());
                String result = reader.ReadToEnd();
                // The body is fully read before the response is closed, so closing loses no data.
                wresp.Close();

                // Only LF separates lines, so a CR from a CRLF body stays at the end of each
                // value; blank lines are dropped.
                return result.Split(new char[] { '\n' }, StringSplitOptions.RemoveEmptyEntries);
            }
            catch (WebException e)
            {
                httpErrorString = e.Message;
                return null;
            }
            catch
            {
                httpErrorString = "Unknown Error";
                return null; ;
            }
         }

        const string acapModuleOsd = "stream";
        const string acapParameterOsd = "draw_OSD";

        /// <summary>
        /// Asks for one named parameter and returns the raw body, expected as name=value. A
        /// WebException, such as a timeout or an HTTP error status, is thrown on to the caller; any
        /// other failure returns "?".
        /// </summary>
        public static string GetParam(string ip, int port, string user, string pwd, string paramName)
        {
            try
            {

                String request =
                    "http://" + IpPortToString(ip, port) + "/telvonex-cgi/param.cgi?" + "req=" + paramName;

                HttpWebRequest wreq = (HttpWebRequest) WebRequest.Create(request);

                wreq.Credentials = new NetworkCredential(user, pwd);
                wreq.Timeout = Ralvero.Core.Types.Reg.LocalMachine.Http.VapixTimeOutMSec;

                wreq.Method = "GET";

                HttpWebResponse wresp = (HttpWebResponse)wreq.GetResponse();
                TextReader reader = new StreamReader(wresp.GetResponseStream());
                String result = reader.ReadToEnd();

                // The body is returned unparsed; GetParamValue does the splitting.
                return result;
            }
            catch (WebException e)
            {
                throw e;
            }
            catch
            {
                return "?";
            }
        }

        /// <summary>
        /// Returns the text after the first '=' and before any second one, so "a=b=c" gives "b". A
        /// body with no '=' makes the index throw, which is caught and returned as "?"; a
        /// WebException still propagates.
        /// </summary>
        public static string GetParamValue(string ip, int port, string user, string pwd, string paramName)
        {
            try
            {
                string paramString = GetParam(ip, port, user, pwd, paramName);
                if (paramString == null) return null;
                string[] resultSplit = paramString.Split(new char[] { '=' });
                return resultSplit[1];
            }
            catch (WebException e)
            {
                throw e;
            }
            catch
            {
                return "?";
            }
        }

        /// <summary>
        /// Parses the value as an int. "?" and any other non-numeric text fail int.Parse and give
        /// -1, while a WebException still propagates, so callers must handle it separately.
        /// </summary>
        public static int GetParamValueInt(string ip, int port, string user, string pwd, string paramName)
        {
            try
            {

                return int.Parse(GetParamValue(ip, port, user, pwd, paramName));
            }
            catch (WebException e)
            {
                throw e;
            }
            catch
            {
                return -1;
            }
        }

        /// <summary>
        /// Posts param as the request body to param.cgi. Nothing is caught here: network errors and
        /// HTTP error statuses throw to the caller, and the method returns true whenever a response
        /// arrives, without looking at what it says.
        /// </summary>
        public static bool SetParam(string ip, int port, string user, string pwd, string param)
        {

            HttpWebRequest wreq =
                (HttpWebRequest)WebRequest.Create("http://" + IpPortToString(ip, port) + "/telvonex-cgi/param.cgi?");
            wreq.Credentials = new NetworkCredential(user, pwd);
            wreq.Method = "POST";
            wreq.Timeout = Ralvero.Core.Types.Reg.LocalMachine.Http.VapixTimeOutMSec;

            // ASCII encoding turns any non-ASCII character into '?', and the byte count, not the
            // string length, sets ContentLength.
            byte[] byteArray = System.Text.Encoding.ASCII.GetBytes(param);

            // ContentLength has to be set before GetRequestStream, because HttpWebRequest no
            // longer accepts header changes once the body stream is open.
            wreq.ContentLength = (long)byteArray.Length;
            Stream request_stream = wreq.GetRequestStream();
            request_stream.Write(byteArray, 0, byteArray.Length);
            request_stream.Close();

            HttpWebResponse wresp = (HttpWebResponse)wreq.GetResponse();
            TextReader reader = new StreamReader(wresp.GetResponseStream());
            String result = reader.ReadToEnd();
            reader.Close();
            wresp.Close();
            return true;
        }

        /// <summary>
        /// Returns the value of the first line whose key matches exactly, or "" when none does.
        /// There is no try here: a null paramList, as GetParams returns on failure, throws, and so
        /// does a line that equals the key but has no '='.
        /// </summary>
        public static string GetModelName(string[] paramList)
        {
            foreach (string param in paramList)
            {
                string[] res = param.Split(new char[] { '=' });
                if (res[0] == ModelName) return res[1];
            }
            return "";
        }

        /// <summary>
        /// Same scan as GetModelName for the serial number key; the first match wins and "" means
        /// not found.
        /// </summary>
        public static string GetSerialNumber(string[] paramList)
        {
            foreach (string param in paramList)
            {
                string[] res = param.Split(new char[] { '=' });
                if (res[0] == SerialNumber) return res[1];
            }
            return "";
        }



        /// <summary>
        /// Same scan for the firmware version key, with "" when it is absent.
        /// </summary>
        public static string GetFirmwareVersion(string[] paramList)
        {
            foreach (string param in paramList)
            {
                string[] res = param.Split(new char[] { '=' });
                if (res[0] == FirmwareVersion) return res[1];
            }
            return "";
        }

        /// <summary>
        /// Same scan for the time sync source key, with "" when it is absent.
        /// </summary>
        public static string GetTimeSource(string[] paramList)
        {
            foreach (string param in paramList)
            {
                string[] res = param.Split(new char[] { '=' });
                if (res[0] == TimeSource) return res[1];
            }
            return "";
        }

        /// <summary>
        /// A missing key, an unparsable value or a null list all yield 0, which makes
        /// GetEncoderInfoG add no inputs.
        /// </summary>
        public static int GetNbInputs(string[] paramList)
        {
            try
            {
                foreach (string param in paramList)
                {
                    string[] res = param.Split(new char[] { '=' });
                    if (res[0] == NbInputs) return int.Parse(res[1]);
                }
                return 0;
            }
            catch
            {
                return 0;
            }
        }

        /// <summary>
        /// input is the zero-based index as GetVideoInput passes it; for input 2 the key searched
        /// is root.ImageSource.I2.Name. When no line matches, or on any error, the number itself
        /// becomes the name, so -1 gives "-1" unless a line with that key exists.
        /// </summary>
        public static string GetInputName(string[] paramList, int input)
        {
            try
            {
                foreach (string param in paramList)
                {
                    string[] res = param.Split(new char[] { '=' });
                    if (res[0] == InputName.Replace("ii", input.ToString())) return res[1];
                }
                return input.ToString();
            }
            catch
            {
                return input.ToString();
            }
        }

        /// <summary>
        /// Only a value that lowercases to exactly "yes" counts; a missing key, any other value or
        /// an error gives false.
        /// </summary>
        public static bool HavePtzCapabilities(string[] paramList)
        {
            try
            {
                foreach (string param in paramList)
                {
                    string[] res = param.Split(new char[] { '=' });
                    if (res[0] == Ptz) return res[1].ToLower() == "yes";
                }
                return false;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Same rule as HavePtzCapabilities, applied to the motion detection key.
        /// </summary>
        public static bool GetMovementCapability(string[] paramList)
        {
            try
            {
                foreach (string param in paramList)
                {
                    string[] res = param.Split(new char[] { '=' });
                    if (res[0] == MotionDetection) return res[1].ToLower() == "yes";
                }
                return false;
            }
            catch
            {
                return false;
            }
        }


        /// <summary>
        /// Splits the comma-separated format list and keeps, in the device's order, only the names
        /// StreamCodec.SupportedCodec accepts. A missing key gives an empty list, which leaves the
        /// input with no encoders.
        /// </summary>
        public static List<StreamCodec> GetCodecs(string[] paramList)
        {
            foreach (string param in paramList)
            {
                string[] res = param.Split(new char[] { '=' });
                if (res[0] == CodecList)
                {
                    string[] codecList = res[1].Split(new char[] { ',' });
                    List<StreamCodec> refinedCodecList = new List<StreamCodec>();
                    foreach (string codec in codecList)
                    {
                        if (StreamCodec.SupportedCodec(codec))
                            refinedCodecList.Add(new StreamCodec(codec));
                    }
                    return refinedCodecList;
                }
            }
            return new List<StreamCodec>();
        }

        /// <summary>
        /// Get the VideoInput from Camera or Encoder
        /// </summary>
        /// <param name="paramList">Camera or Encoder parameters list</param>
        /// <param name="ip">Camera or Encoder ip</param>
        /// <param name="port">Camera or Encoder port</param>
        /// <param name="user">user</param>
        /// <param name="pwd">password</param>
        /// <param name="inputIndex">if -1 it means Camera. Encoder: -1..X __ is the input index</param>
        /// <returns></returns>
        public static EqtInfoState.EncoderVideoInput GetVideoInput(string[] paramList, string ip, int port, string user, string pwd, int inputIndex, bool acapOverlayAvailable)
        {
            // The device numbers inputs from 1 while inputIndex counts from 0: index 0 becomes
            // input 1 and index 2 becomes input 3. A camera passes -1, whose sum of 0 is forced up
            // to 1 here.
            int input = inputIndex + 1;
            //si c'est -1, Camera, alors on met qd meme la premiere input
            if (inputIndex < 0) input = 1;

            EqtInfoState.EncoderVideoInput videoInput = new EqtInfoState.EncoderVideoInput(input);
            videoInput.cameraCapabilities.tele = false;
            // The name lookup uses the zero-based inputIndex, not the one-based input.
            videoInput.name = GetInputName(paramList, inputIndex);
            // Motion support adds one Movement detector whose state starts false; the current
            // alarm is not read here.
            if (GetMovementCapability(paramList))
            {
                EqtInfoState.EncoderVideoInput.Detector detector =
                    new EqtInfoState.EncoderVideoInput.Detector("Movement", IncType.MOVEMENT(), false);
                videoInput.detectors.Add(detector);
            }

            bool tiltHasReverseDirection = false;
            // PTZ details are only queried when the parameter list reports PTZ support; otherwise
            // pan, tilt, zoom, iris, focus and preset keep the values EncoderVideoInput starts
            // with.
            if (HavePtzCapabilities(paramList))
                VideoServerPtz.GetPtzCapabilities(ip, port, user, pwd, input,
                                                  out videoInput.cameraCapabilities.pan, out videoInput.cameraCapabilities.tilt, out videoInput.cameraCapabilities.zoom,
                                                  out videoInput.cameraCapabilities.iris, out videoInput.cameraCapabilities.focus, out tiltHasReverseDirection,
                                                  out videoInput.cameraCapabilities.preset);

            List<StreamCodec> codecList = GetCodecs(paramList);
            // Each supported codec adds its own encoders: MJPEG gets one HTTP path and every other
            // codec gets two or three RTSP variants from getRtspEncoder.
            foreach (StreamCodec codec in codecList)
            {
                List<EqtInfoState.EncoderVideoInput.Encoder> encoderList = new List<EqtInfoState.EncoderVideoInput.Encoder>();

                // A camera's MJPEG path has no camera query, while an encoder input adds ?camera=
                // with the one-based number, for example ?camera=2 for index 1.
                if (codec == StreamCodec.MJPEG())
                {

                    // MJPEG
                    if (inputIndex < 0)
                        encoderList.Add(new EqtInfoState.EncoderVideoInput.Encoder(codec, StreamProtocol.HTTP(), "/telvonex-cgi/mjpg/video.cgi"));
                    else
                        encoderList.Add(new EqtInfoState.EncoderVideoInput.Encoder(codec, StreamProtocol.HTTP(), "/telvonex-cgi/mjpg/video.cgi?camera=" + input));

                }
                else
                {
                    //RTSP h264
                    encoderList.AddRange(getRtspEncoder(codec, inputIndex, input, acapOverlayAvailable));
                }
            
                videoInput.encoders.AddRange(encoderList);
            }

            // SNMP support is set to None on every input built here.
            videoInput.snmpCapabilities = new EqtInfoState.EncoderVideoInput.SnmpCapabilities();
            videoInput.snmpCapabilities.snmpSupport = EqtInfoState.EncoderVideoInput.SnmpCapabilities.SnmpSupport.None;

            return videoInput;
        }

        /// <summary>
        /// Builds the RTSP variants for one codec in this order: overlays=all, then overlays=acap
        /// only when acapOverlayAvailable is true, then overlays=off. For encoder input 2 the first
        /// path reads /telvonex-media/media.amp?camera=2&amp;videocodec=X&amp;overlays=all, where X
        /// is the codec's string form; a camera leaves out the camera item.
        /// </summary>
        private static List<EqtInfoState.EncoderVideoInput.Encoder> getRtspEncoder(StreamCodec codec, int inputIndex, int input, bool acapOverlayAvailable)
        {
            
            List<EqtInfoState.EncoderVideoInput.Encoder> encs = new List<EqtInfoState.EncoderVideoInput.Encoder>();
            string rtspUrl = "/telvonex-media/media.amp";
            // with all overlay
            List<string> param = new List<string>();
            if (inputIndex < 0)
                param.Add("videocodec=" + codec);
            else
            {
                param.Add("camera=" + input);
                param.Add("videocodec=" + codec);
            }
            encs.Add(createRtspEncoderOsd(codec, rtspUrl, param, "all"));
            // with acap overlay
            if (acapOverlayAvailable)
            {
                encs.Add(createRtspEncoderOsd(codec, rtspUrl, param, "acap"));
            }
            // without overlay
            encs.Add(createRtspEncoderOsd(codec, rtspUrl, param, "off"));

            return encs;
        }

        /// <summary>
        /// Copies the shared parameter list before appending the overlay item, so each variant
        /// carries exactly one overlays entry instead of collecting them in the caller's list.
        /// </summary>
        private static EqtInfoState.EncoderVideoInput.Encoder createRtspEncoderOsd(StreamCodec codec, string url, List<string> parameter, string osdValue)
        {
            List<string> param = new List<string>(parameter);
            param.Add("overlays=" + osdValue);
            return new EqtInfoState.EncoderVideoInput.Encoder(codec, StreamProtocol.RTSP(), generateRtspUrl(url, param));
        }

        /// <summary>
        /// An empty list yields the bare path without '?'; coming from createRtspEncoderOsd the
        /// list always holds at least the overlay item.
        /// </summary>
        private static string generateRtspUrl(string url, List<string> parameter)
        {
            if (parameter.Count == 0)
                return url;
            return url + "?" + string.Join("&", parameter);
        }

        /// <summary>
        /// Builds the inventory record for a single-input IP camera. Tags from xCamInfoState are
        /// copied in before the tags read from the device are added. When GetParams fails the
        /// record is still returned, carrying HTTP_ERROR and its message but no camera id, model or
        /// inputs. Any other exception gives null when hideException is true and is rethrown
        /// otherwise.
        /// </summary>
        public static EqtInfoState.InfoGeneric GetIpCameraInfoG(string ip, int port, string user, string pwd, int cameraId, EqtInfoState.InfoGeneric xCamInfoState, bool acapOverlayAvailable, bool hideException = true)
        {
            try
            {
                string httpErrorString = "";
                string[] paramList = GetParams(ip, port, user, pwd, out httpErrorString);
                EqtInfoState.InfoGeneric iCamInfoState = new EqtInfoState.InfoGeneric(EqtType.CAMERA_IP());
                if (xCamInfoState != null)
                {
                    foreach (Types.Syst.Base.Tag tagEx in xCamInfoState.tagExList)
                    {
                        try
                        {
                            iCamInfoState.AddOrUpdateTag(tagEx);
                        }
                        catch
                        {
                            throw;
                        }
                    }
                }

                if (paramList == null)
                {
                    iCamInfoState.AddOrUpdateTag(EqtInfoState.Tag.HTTP_ERROR(true));
                    iCamInfoState.AddOrUpdateTag(EqtInfoState.Tag.HTTP_ERROR_INFO(httpErrorString));
                }
                else
                {
                    try
                    {
                        // The camera id is tagged with the HTTP_XML protocol, while model,
                        // firmware and the update date use HTTP_PARAM.
                        iCamInfoState.AddOrUpdateTag(EqtInfoState.Tag.CAMERAID(cameraId, EqtInfoState.Tag.Protocol.HTTP_XML));
                    }
                    catch
                    {
                        throw;
                    }
                    try
                    {
                        iCamInfoState.AddOrUpdateTag(EqtInfoState.Tag.MODELNAME(GetModelName(paramList), EqtInfoState.Tag.Protocol.HTTP_PARAM));
                    }
                    catch
                    {
                        throw;
                    }

                    try
                    {
                        iCamInfoState.AddOrUpdateTag(EqtInfoState.Tag.FIRMWAREVERSION(GetFirmwareVersion(paramList), EqtInfoState.Tag.Protocol.HTTP_PARAM));
                    }
                    catch
                    {
                        throw;
                    }

                    try
                    {
                        iCamInfoState.AddOrUpdateTag(new EqtInfoState.Tag(EqtInfoState.Tag.Protocol.HTTP_PARAM, EqtInfoState.Tag.GenericTags.INFO_UPDATED_DATE.ToString(), System.DateTime.UtcNow));
                    }
                    catch
                    {
                        throw;
                    }

                    // The input list is replaced rather than appended to, and gets exactly one
                    // input built with index -1, so its streams use the camera paths without a
                    // camera query.
                    iCamInfoState.encoderInputs = new List<EqtInfoState.EncoderVideoInput>();
                    iCamInfoState.encoderInputs.Add(GetVideoInput(paramList, ip, port, user, pwd, -1, acapOverlayAvailable));
                }
                return iCamInfoState;
            }
            catch
            {
                if (hideException)
                    return null;
                else
                    throw;
            }
        }

        /// <summary>
        /// Builds the record for a multi-input encoder: model and firmware tags, then one video
        /// input per reported source, indexes 0 to NbrOfSources-1, none with an acap overlay
        /// variant. A failed GetParams returns a record with only the HTTP error tags, and any
        /// exception returns null. Unlike the camera version, it adds no camera id or update date
        /// and takes no tags from an earlier record.
        /// </summary>
        public static EqtInfoState.InfoGeneric GetEncoderInfoG(string ip, int port, string user, string pwd)
        {
            try
            {
                string httpErrorString = "";
                string[] paramList = GetParams(ip, port, user, pwd, out httpErrorString);

                EqtInfoState.InfoGeneric iCamInfoState = new EqtInfoState.InfoGeneric(EqtType.ENCODER());
                if (paramList == null)
                {
                    iCamInfoState.AddOrUpdateTag(EqtInfoState.Tag.HTTP_ERROR(true));
                    iCamInfoState.AddOrUpdateTag(EqtInfoState.Tag.HTTP_ERROR_INFO(httpErrorString));
                }
                else
                {
                    try
                    {
                        iCamInfoState.AddOrUpdateTag(EqtInfoState.Tag.MODELNAME(GetModelName(paramList), EqtInfoState.Tag.Protocol.HTTP_PARAM));
                    }
                    catch
                    {
                        throw;
                    }

                    try
                    {
                        iCamInfoState.AddOrUpdateTag(EqtInfoState.Tag.FIRMWAREVERSION(GetFirmwareVersion(paramList), EqtInfoState.Tag.Protocol.HTTP_PARAM));
                    }
                    catch
                    {
                        throw;
                    }

                    // GetNbInputs rescans the list on every loop test; a count of 0 or an
                    // unparsable one adds no input.
                    for (int i = 0; i < GetNbInputs(paramList); i++)
                        iCamInfoState.encoderInputs.Add(GetVideoInput(paramList, ip, port, user, pwd, i, false));
                }
                return iCamInfoState;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Récupère l'état de l'input d'un encodeur ou d'une camera IP, information que la camera n'envoi pas de flux video
        /// </summary>
        /// <param name="ip">Camera or Encoder ip</param>
        /// <param name="port">Camera or Encoder port</param>
        /// <param name="user">user</param>
        /// <param name="pwd">password</param>
        /// <param name="input">-1 .. X __ Input Index -1 pour une camera IP</param>
        /// <returns></returns>
        public static bool GetIpCameraVideoStateError(string ip, int port, string user, string pwd, int input)
        {
            // Returns true only when the first response line that contains the input's digits also
            // contains "no video". The match is by substring, so for input 1 a line mentioning 10
            // can match first. No matching line and any failure, a timeout included, both give
            // false, the same answer as a working input.
            try
            {

                String request = "http://" + IpPortToString(ip, port) + "/telvonex-cgi/videostatus.cgi?" + "status=" + input;
                        

                HttpWebRequest wreq = (HttpWebRequest)WebRequest.Create(request);

                wreq.Credentials = new NetworkCredential(user, pwd);

                wreq.Method = "GET";
                wreq.Timeout = Ralvero.Core.Types.Reg.LocalMachine.Http.VapixTimeOutMSec;
                wreq.KeepAlive = true;


                HttpWebResponse wresp = (HttpWebResponse)wreq.GetResponse();
                TextReader reader = new StreamReader(wresp.GetResponseStream());
                String result = reader.ReadToEnd();

                string[] paramList = result.Split(new char[] { '\n' }, StringSplitOptions.RemoveEmptyEntries);

                foreach (string par in paramList)
                {
                    if(par.Contains(input.ToString()))
                    {
                        return par.Contains("no video");
                    }
                }

                return false;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// No timeout is set, so the HttpWebRequest default of 100 seconds applies. The Bitmap is
        /// decoded straight from the response stream and the response is left open; any failure,
        /// such as bad credentials or data that is not an image, gives null.
        /// </summary>
        public static Bitmap GetJpeg(string ip, int port, string user, string pwd)
        {
            try
            {
                HttpWebRequest wreq =
                    (HttpWebRequest)WebRequest.Create("http://" + IpPortToString(ip, port) + "/telvonex-cgi/jpg/image.cgi");
                wreq.Credentials = new NetworkCredential(user, pwd);
                HttpWebResponse wresp = (HttpWebResponse)wreq.GetResponse();

                Stream s = wresp.GetResponseStream();

                Bitmap b = new Bitmap(s);

                return b;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Same as the overload above, but asks for one input with ?camera=; input is sent as
        /// given, with no +1 applied.
        /// </summary>
        public static Bitmap GetJpeg(string ip, int port, string user, string pwd, int input)
        {
            try
            {
                HttpWebRequest wreq =
                    (HttpWebRequest)WebRequest.Create("http://" + IpPortToString(ip, port) + "/telvonex-cgi/jpg/image.cgi?camera=" + input);
                wreq.Credentials = new NetworkCredential(user, pwd);
                HttpWebResponse wresp = (HttpWebResponse)wreq.GetResponse();

                Stream s = wresp.GetResponseStream();

                Bitmap b = new Bitmap(s);

                return b;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Like GetJpeg, but decodes with Image.FromStream, so the result is not necessarily a
        /// Bitmap; null on any failure.
        /// </summary>
        public static System.Drawing.Image GetImage(string ip, int port, string user, string pwd)
        {
            try
            {
                HttpWebRequest wreq =
                    (HttpWebRequest)WebRequest.Create("http://" + IpPortToString(ip, port) + "/telvonex-cgi/jpg/image.cgi");
                wreq.Credentials = new NetworkCredential(user, pwd);
                HttpWebResponse wresp = (HttpWebResponse)wreq.GetResponse();

                Stream s = wresp.GetResponseStream();

                Image b = Image.FromStream(s);

                return b;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Per-input version of GetImage, using the same ?camera= query and the default timeout.
        /// </summary>
        public static System.Drawing.Image GetImage(string ip, int port, string user, string pwd, int input)
        {
            try
            {
                HttpWebRequest wreq =
                    (HttpWebRequest)WebRequest.Create("http://" + IpPortToString(ip, port) + "/telvonex-cgi/jpg/image.cgi?camera=" + input);
                wreq.Credentials = new NetworkCredential(user, pwd);
                HttpWebResponse wresp = (HttpWebResponse)wreq.GetResponse();

                Stream s = wresp.GetResponseStream();

                Image b = Image.FromStream(s);

                return b;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Hands the response stream and its ContentLength to CT_Image and closes the response as
        /// soon as that constructor returns. ContentLength is -1 when the device sends no length
        /// header, and that value is passed on as is.
        /// </summary>
        public static Types.CT_Image GetJpegImage(string ip, int port, string user, string pwd)
        {
            try
            {
                HttpWebRequest wreq =
                    (HttpWebRequest)WebRequest.Create("http://" + IpPortToString(ip, port) + "/telvonex-cgi/jpg/image.cgi");
                wreq.Credentials = new NetworkCredential(user, pwd);
                HttpWebResponse wresp = (HttpWebResponse)wreq.GetResponse();

                Stream s = wresp.GetResponseStream();

                Types.CT_Image img = new CT_Image(s, (int)wresp.ContentLength);
                wresp.Close();
                return img;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// With reduction above 1 the image is rescaled to its width and height divided by
        /// reduction, using integer division, so 1280x720 with reduction 3 gives 426x240. A
        /// reduction of 1 or less returns the full-size image.
        /// </summary>
        public static Types.CT_Image GetJpegImageReduction(string ip, int port, string user, string pwd, int reduction)
        {
            try
            {
                HttpWebRequest wreq =
                    (HttpWebRequest)WebRequest.Create("http://" + IpPortToString(ip, port) + "/telvonex-cgi/jpg/image.cgi");
                wreq.Credentials = new NetworkCredential(user, pwd);
                HttpWebResponse wresp = (HttpWebResponse)wreq.GetResponse();

                Stream s = wresp.GetResponseStream();

                Types.CT_Image img = new CT_Image(s, (int)wresp.ContentLength);
                wresp.Close();

                if (reduction > 1)
                {
                    Bitmap b = new Bitmap(img.image, img.width / reduction, img.height / reduction);

                    return new CT_Image(b, reduction);
                }

                return img;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Per-input version of GetJpegImage, with the same ContentLength handling.
        /// </summary>
        public static Types.CT_Image GetJpegImage(string ip, int port, string user, string pwd, int input)
        {
            try
            {
                HttpWebRequest wreq =
                    (HttpWebRequest)WebRequest.Create("http://" + IpPortToString(ip, port) + "/telvonex-cgi/jpg/image.cgi?camera=" + input);
                wreq.Credentials = new NetworkCredential(user, pwd);
                HttpWebResponse wresp = (HttpWebResponse)wreq.GetResponse();

                Stream s = wresp.GetResponseStream();

                Types.CT_Image img = new CT_Image(s, (int)wresp.ContentLength);
                wresp.Close();
                return img;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Reads the device clock. The body must match the pattern exactly: any extra text, a
        /// trailing line break included, makes ParseExact throw and the method return
        /// DateTime.MinValue, which is also the result of any network failure. The parsed value has
        /// DateTimeKind.Unspecified and is not converted.
        /// </summary>
        public static DateTime GetUtcDateTime(string ip, int port, string user, string pwd)
        {
            try
            {
                HttpWebRequest wreq =
                    (HttpWebRequest)WebRequest.Create("http://" + IpPortToString(ip, port) + "/telvonex-cgi/admin/date.cgi?action=get");
                wreq.Credentials = new NetworkCredential(user, pwd);
                HttpWebResponse wresp = (HttpWebResponse)wreq.GetResponse();

                TextReader reader = new StreamReader(wresp.GetResponseStream());
                String result = reader.ReadToEnd();
                // eg: "Mar 26, 2013 16:03:17"

                return DateTime.ParseExact(result, "MMM dd, yyyy HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture);
            }
            catch
            {
                return DateTime.MinValue;
            }
        }


        /// <summary>
        /// Sends each component of dt as it stands, with no time-zone conversion and no zero
        /// padding, so 9:05 becomes hour=9&amp;minute=5. The body is read but not checked, so true
        /// means only that the request got a success response; any exception gives false.
        /// </summary>
        public static bool SetUtcDateTime(string ip, int port, string user, string pwd, DateTime dt)
        {
            try
            {
                string request = "http://" + IpPortToString(ip, port);
                request += "/telvonex-cgi/admin/date.cgi?action=set";
                request += "&year=" + dt.Year;
                request += "&month=" + dt.Month;
                request += "&day=" + dt.Day;
                request += "&hour=" + dt.Hour;
                request += "&minute=" + dt.Minute;
                request += "&second=" + dt.Second;


                HttpWebRequest wreq =
                    (HttpWebRequest)WebRequest.Create(request);
                wreq.Credentials = new NetworkCredential(user, pwd);
                HttpWebResponse wresp = (HttpWebResponse)wreq.GetResponse();

                TextReader reader = new StreamReader(wresp.GetResponseStream());
                String result = reader.ReadToEnd();

                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Holds the parsed result of the recording list call: the two count attributes and one
        /// Recording per recording element.
        /// </summary>
        public class Recordings
        {
            /// <summary>
            /// Attribute names read from the recordings element.
            /// </summary>
            private const string CFG_ATTR_TotalNumberOfRecordings = "totalnumberofrecordings";
            private const string CFG_ATTR_NumberOfRecordings = "numberofrecordings";

            /// <summary>
            /// One recording element. Each field keeps its default when its attribute is missing or
            /// cannot be converted, because every read sits in its own empty catch.
            /// </summary>
            public class Recording
            {
                public const string CFG_NODE_Recording = "recording";
                private const string CFG_NODE_Video = "video";

                /// <summary>
                /// Attribute names on the recording element and, from mimetype on, on its video
                /// child.
                /// </summary>
                private const string CFG_ATTR_DiskId = "diskid";
                private const string CFG_ATTR_RecordingId = "recordingid";
                private const string CFG_ATTR_EventId = "eventid";
                private const string CFG_ATTR_EventTrigger = "eventtrigger";
                private const string CFG_ATTR_RecordingType = "recordingtype";
                private const string CFG_ATTR_RecordingStatus = "recordingstatus";
                private const string CFG_ATTR_StartTime = "starttime";
                private const string CFG_ATTR_StopTime = "stoptime";
                private const string CFG_ATTR_Source = "source";
                private const string CFG_ATTR_Locked = "locked";
                private const string CFG_ATTR_MimeType = "mimetype";
                private const string CFG_ATTR_Width = "width";
                private const string CFG_ATTR_Height = "height";
                private const string CFG_ATTR_FrameRate = "framerate";
                private const string CFG_ATTR_Resolution = "resolution";

                /// <summary>
                /// The lookup helpers below walk these values up to, but not including, Unknown, so
                /// Unknown must stay last in each enum.
                /// </summary>
                public enum EDiskId { NetworkShare, SD_DISK, Unknown };
                public enum ERecordingStatus { completed, recording, Unknown };

                //<recordingstatus> completed | recording </recordingstatus>

                public EDiskId DiskId = EDiskId.Unknown;
                /// <summary>
                /// Stays null unless a recordingid attribute is read.
                /// </summary>
                public RecordingToken RecordToken = null;
                public IncType IncType = IncType.USER();
                public string EventTrigger = "";
                public string RecordingType = "";
                public ERecordingStatus RecordingStatus = ERecordingStatus.Unknown;
                public DateTime StartTimeUtc = DateTime.MinValue;
                /// <summary>
                /// MaxValue is the default stop time, kept whenever stoptime cannot be parsed.
                /// </summary>
                public DateTime StopTimeUtc = DateTime.MaxValue;
                public string Source = "";
                public string Locked = "";


                public string MimeType = "";
                /// <summary>
                /// Width and Height stay -1 without a video child or a parsable value.
                /// </summary>
                public int Width = -1;
                public int Height = -1;

                //Facultatif. Pour les videos
                public string FrameRate = "";
                public string Resolution = "";

                public Recording(XmlNode nodeRecording)
                {
                    try
                    {
                        DiskId = EDiskIdFromString(Syst.xml.XML_ATTR_Get(nodeRecording, CFG_ATTR_DiskId));
                    }
                    catch { }

                    try
                    {
                        string recordingId = Syst.xml.XML_ATTR_Get(nodeRecording, CFG_ATTR_RecordingId);
                        if (recordingId != null) RecordToken = new RecordingToken(recordingId);
                    }
                    catch { }

                    try { IncType = new IncType(Syst.xml.XML_ATTR_Get(nodeRecording, CFG_ATTR_EventId)); }
                    catch { }//camera || user

                    try { EventTrigger = Syst.xml.XML_ATTR_Get(nodeRecording, CFG_ATTR_EventTrigger); }
                    catch { }

                    try { RecordingType = Syst.xml.XML_ATTR_Get(nodeRecording, CFG_ATTR_RecordingType); }
                    catch { }//continuous vs fixed vs unscheduled

                    try { RecordingStatus = ERecordingStatusString(Syst.xml.XML_ATTR_Get(nodeRecording, CFG_ATTR_RecordingStatus)); }
                    catch { }

                    // DateTime.Parse uses the current culture, and a value with an offset or a Z
                    // suffix is converted to local time, so StartTimeUtc and StopTimeUtc hold
                    // whatever that parse yields.
                    try { StartTimeUtc = DateTime.Parse(Syst.xml.XML_ATTR_Get(nodeRecording, CFG_ATTR_StartTime)); }
                    catch { }

                    try { StopTimeUtc = DateTime.Parse(Syst.xml.XML_ATTR_Get(nodeRecording, CFG_ATTR_StopTime)); }
                    catch { }

                    try { Source = Syst.xml.XML_ATTR_Get(nodeRecording, CFG_ATTR_Source); }
                    catch { }

                    try { Locked = Syst.xml.XML_ATTR_Get(nodeRecording, CFG_ATTR_Locked); }
                    catch { }

                    // The video child is optional; without it the video fields keep their
                    // defaults.
                    XmlNode nodeVideo = Syst.xml.XML_NODE_GetChildNode(nodeRecording, CFG_NODE_Video);
                    if (nodeVideo != null)
                    {
                        try { MimeType = Syst.xml.XML_ATTR_Get(nodeVideo, CFG_ATTR_MimeType); }
                        catch { }

                        try { Width = int.Parse(Syst.xml.XML_ATTR_Get(nodeVideo, CFG_ATTR_Width)); }
                        catch { }

                        try { Height = int.Parse(Syst.xml.XML_ATTR_Get(nodeVideo, CFG_ATTR_Height)); }
                        catch { }



                        try { FrameRate = Syst.xml.XML_ATTR_Get(nodeVideo, CFG_ATTR_FrameRate); }
                        catch { }

                        try { Resolution = Syst.xml.XML_ATTR_Get(nodeVideo, CFG_ATTR_Resolution); }
                        catch { }
                    }
                }

                /// <summary>
                /// Matches the enum's own names exactly and case-sensitively: "SD_DISK" gives
                /// SD_DISK, while "sd_disk" or null gives Unknown.
                /// </summary>
                private static EDiskId EDiskIdFromString(string strEDiskId)
                {
                    if (strEDiskId != null)
                    {
                        for (EDiskId iDiskId = EDiskId.NetworkShare; iDiskId < EDiskId.Unknown; iDiskId++)
                            if (iDiskId.ToString() == strEDiskId) return iDiskId;
                    }

                    return EDiskId.Unknown;
                }

                /// <summary>
                /// Same lookup for the status: only "completed" and "recording", in lower case,
                /// match; anything else gives Unknown.
                /// </summary>
                private static ERecordingStatus ERecordingStatusString(string strERecordingStatus)
                {
                    if (strERecordingStatus != null)
                    {
                        for (ERecordingStatus iERecordingStatus = ERecordingStatus.completed; iERecordingStatus < ERecordingStatus.Unknown; iERecordingStatus++)
                            if (iERecordingStatus.ToString() == strERecordingStatus) return iERecordingStatus;
                    }

                    return ERecordingStatus.Unknown;
                }

            }

            /// <summary>
            /// Looks up the node named root and its recordings child and returns null when either
            /// is missing. Malformed XML makes LoadXml throw out of this method, and GetRecordings
            /// turns that into null.
            /// </summary>
            public static Recordings FromXmlString(string xmlString)
            {
                XmlDocument doc = new XmlDocument(); doc.LoadXml(xmlString);

                XmlNode rootNode = Syst.xml.XML_NODE_FindFromRoot(doc, "root"); if (rootNode == null) return null;

                XmlNode nodeRecs = Syst.xml.XML_NODE_GetChildNode(rootNode, "recordings"); if (nodeRecs == null) return null;

                return new Recordings(nodeRecs);
            }

            /// <summary>
            /// Counts default to 0 when their attributes are missing or not integers;
            /// NumberOfRecordings comes from the attribute, not from RecordingList.Count.
            /// </summary>
            public int TotalNumberOfRecordings = 0;
            public int NumberOfRecordings = 0;
            public List<Recording> RecordingList = new List<Recording>();

            protected Recordings(XmlNode nodeRoot)
            {
                try { TotalNumberOfRecordings = int.Parse(Syst.xml.XML_ATTR_Get(nodeRoot, CFG_ATTR_TotalNumberOfRecordings)); }
                catch { }

                try { NumberOfRecordings = int.Parse(Syst.xml.XML_ATTR_Get(nodeRoot, CFG_ATTR_NumberOfRecordings)); }
                catch { }


                XmlNodeList nodeRecordings = Syst.xml.XML_NODE_GetChilds(nodeRoot);

                // Only children named exactly recording are parsed; any other child element is
                // skipped.
                foreach (XmlNode nodeChild in nodeRecordings)
                {
                    if(nodeChild.Name == "recording")
                    RecordingList.Add(new Recording(nodeChild));
                }
            }

           
        }

        /// <summary>
        /// Fetches the list of all recordings and parses it. A network or parse failure gives null,
        /// as does a body without the expected nodes, and no timeout is set, so the 100-second
        /// default applies.
        /// </summary>
        public static Recordings GetRecordings(string ip, int port, string user, string pwd)
        {
            try
            {
                HttpWebRequest wreq =
                    (HttpWebRequest)WebRequest.Create("http://" + IpPortToString(ip, port) + "/telvonex-cgi/record/list.cgi?recordingid=all");
                wreq.Credentials = new NetworkCredential(user, pwd);
                HttpWebResponse wresp = (HttpWebResponse)wreq.GetResponse();

                TextReader reader = new StreamReader(wresp.GetResponseStream());
                String result = reader.ReadToEnd();
                return Recordings.FromXmlString(result);
            }
            catch
            {
                return null;
            }
        }
    }
}
