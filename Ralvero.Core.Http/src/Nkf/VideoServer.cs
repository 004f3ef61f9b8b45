/*
 * Queries and configures networked video encoders, IP cameras and decoders over HTTP, and fetches
 * still images from them. Each public static method builds its own request from an address, a user
 * name and a password, so the constant parameter names are the only state the methods share.
 * Parameters are read in two ways: single-value calls that send one name to /api/param.cgi, and a
 * bulk dump from GetParams whose name=value lines are then scanned by the array-based getters.
 * GetEncoderInfoG and GetIpCameraInfoG sit on top of both: they fetch one dump, derive model,
 * firmware, daylight-saving state and per-input encoder lists, and pack them as tags into an
 * InfoGeneric. Many failures are caught and turned into false, null, an empty string, 0, -1 or "?"
 * instead of being thrown.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

using System.IO;
using Stream = System.IO.Stream;
using System.Drawing;

using System.Net;
using Ralvero.Core.Types.Streams;
using Ralvero.Core.Types;
using Ralvero.Core.Types.Equipment;
using Reg = Ralvero.Core.Types.Reg;
using static Ralvero.Core.Types.Equipment.EqtInfoState;

namespace Ralvero.Core.Http.Nkf
{
    /// <summary>
    /// VIDEO SERVER
    /// </summary>
    public class VideoServer
    {
        /// <summary>
        /// Timeout of 10 000 ms, used only by the decoder connect and disconnect calls; the other
        /// configured requests take their timeout from the Reg setting.
        /// </summary>
        private const int HttpShortTimeOutMSec = 10000;

        #region CONSTANT PARAMETERS FROM NKF6524 (With Equipment reply to GenericGet.xml) allowing to get Information from equipements.

        /// <summary>
        /// Parameter names as they appear before the '=' in the lines returned by /api/param.cgi;
        /// the array getters compare each of them against that left-hand text for an exact match.
        /// </summary>
        private const string ModelName = "General.Brand.ModelName";
        private const string FirmwareVersion = "General.FirmwareVersion";
        private const string ConfigUrl = "General.ConfigUrl";
        private const string NbPtz = "PTZ.Capabilities.EntityCount";
        private const string PtzCommandList = "PTZ.II.Capabilities.CommandList";
        private const string NbVideoInputs = "VideoInput.Capabilities.EntityCount";
        private const string NbVideoOutputs = "VideoOutput.Capabilities.EntityCount";
        /// <summary>
        /// In the templated names, II, CC and SS are placeholders replaced by the input number, the
        /// codec name and the stream number, in that order; for example input 2 and codec H264 turn
        /// the stream-count name into VideoInput.2.H264.Capabilities.StreamCount.
        /// </summary>
        private const string VideoInputIICodecList = "VideoInput.II.Capabilities.CodecList";
        private const string VideoInputIICCStreamCount = "VideoInput.II.CC.Capabilities.StreamCount";
        private const string VideoInputIICCSSBitRate = "VideoInput.II.CC.SS.Bitrate";
        private const string VideoOutputOsdScreenBottomText = "VideoOutput.1.OsdScreenBottomText"; //this parameter is present only on decoder (not in encoder).
        private const string VideoOutputOsdScreenTopText = "VideoOutput.1.OsdScreenTopText"; //this parameter is present only on decoder (not in encoder).

        #endregion
        /// <summary>
        /// Reads one parameter through /params/get.cgi and expects a single name=value reply. The
        /// value counts as true when it contains "true" in any letter case, so
        /// "...DaylightsavingsTimeActive=True" yields true. Network and HTTP errors also give
        /// false, so false does not tell "off" apart from "unreachable".
        /// </summary>
        public static Boolean GetDaylightSavingsTime(String ip, String user, String pwd)
        {
            try
            {
                HttpWebRequest req = (HttpWebRequest)WebRequest.Create("http://" + ip + "/params/get.cgi?Services.TimeManagement-*.DaylightsavingsTimeActive");
                req.Credentials = new NetworkCredential(user, pwd);
                req.Method = "GET";
                req.Timeout = Reg.LocalMachine.Http.SiquraTimeOutMSec;
                req.KeepAlive = true;
                HttpWebResponse res = (HttpWebResponse)req.GetResponse();
                TextReader r = new StreamReader(res.GetResponseStream());
                String rep = r.ReadToEnd();
                res.Close();
                String[] reps = rep.Split('=');
                // A reply with no '=' or with an extra '=' inside the value is rejected as false
                // rather than parsed.
                if (reps.Length != 2) return false;
                Boolean daylightSavingsTime = reps[1].ToLower().Contains("true");
                return daylightSavingsTime;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Writes the flag as a query string on a GET to /params/set.cgi, and bool.ToString gives
        /// "True" or "False". The response body is not read, so true only means the request
        /// completed without an exception, not that the device accepted the value.
        /// </summary>
        public static Boolean SetDaylightSavingsTime(String ip, String user, String pwd, Boolean daylightSavingsTime)
        {
            try
            {
                HttpWebRequest req = (HttpWebRequest)WebRequest.Create("http://" + ip + "/params/set.cgi?Services.TimeManagement-*.DaylightsavingsTimeActive=" + daylightSavingsTime.ToString());
                req.Credentials = new NetworkCredential(user, pwd);
                req.Method = "GET";
                req.Timeout = Reg.LocalMachine.Http.SiquraTimeOutMSec;
                req.KeepAlive = true;
                HttpWebResponse res = (HttpWebResponse)req.GetResponse();
                res.Close();
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Fetches the whole TimeManagement group and matches each line's name by substring,
        /// picking up the enable flag and the server address. The address comes back through
        /// timeServerIp and stays empty if it is absent. The return value is the enable flag, so
        /// false covers disabled, missing and failed alike.
        /// </summary>
        public static Boolean GetTimeService(String ip, String user, String pwd, out String timeServerIp)
        {
            // The out value is assigned before the try, so every path, including the catch, leaves
            // it defined.
            timeServerIp = "";
            Boolean ts = false;
            try
            {
                HttpWebRequest req = (HttpWebRequest)WebRequest.Create("http://" + ip + "/params/get.cgi?Services.TimeManagement-*");
                req.Credentials = new NetworkCredential(user, pwd);
                req.Method = "GET";
                req.Timeout = Reg.LocalMachine.Http.SiquraTimeOutMSec;
                req.KeepAlive = true;
                HttpWebResponse res = (HttpWebResponse)req.GetResponse();
                TextReader r = new StreamReader(res.GetResponseStream());
                String rep = r.ReadToEnd();
                res.Close();
                String[] reps = rep.Split(new char[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries);
                res.Close();
                foreach (String line in reps)
                {
                    String[] keyValue = line.Split('=');
                    // Lines with no '=' or with more than one '=' are skipped, so a value that
                    // itself contains '=' is ignored.
                    if (keyValue.Length == 2)
                    {
                        if (keyValue[0].Contains("TimeServiceEnable")) ts = keyValue[1].ToLower().Contains("true");
                        else if (keyValue[0].Contains("TimeServiceIpAddress")) timeServerIp = keyValue[1];
                    }
                }
                return ts;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Sets both the enable flag and the server address in one set.cgi call, joined with
        /// '&amp;'. A null address throws on ToString inside the try and is reported as false.
        /// </summary>
        public static Boolean SetTimeService(String ip, String user, String pwd, Boolean enableTimeService, String timeServiceServerIp)
        {
            try
            {
                HttpWebRequest req = (HttpWebRequest)WebRequest.Create("http://" + ip + "/params/set.cgi?Services.TimeManagement-*.TimeServiceEnable=" + enableTimeService.ToString() + "&Services.TimeManagement-*.TimeServiceIpAddress=" + timeServiceServerIp.ToString() );
                req.Credentials = new NetworkCredential(user, pwd);
                req.Method = "GET";
                req.Timeout = Reg.LocalMachine.Http.SiquraTimeOutMSec;
                req.KeepAlive = true;
                HttpWebResponse res = (HttpWebResponse)req.GetResponse();
                res.Close();
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Requests every parameter with req=* and returns the body split into lines, each expected
        /// to be name=value; this array is the input of all the array-based getters below. On a
        /// WebException its message goes to httpErrorString, and any other error sets "Unknown
        /// Error"; both cases return null, which the InfoG methods treat as an unreachable device.
        /// </summary>
        public static String[] GetParams(String ip, String user, String pwd, out String httpErrorString)
        {
            httpErrorString = "";
            try
            {
                HttpWebRequest req = (HttpWebRequest)WebRequest.Create("http://" + ip + "/api/param.cgi?req=*");
                req.Credentials = new NetworkCredential(user, pwd);
                req.Method = "GET";
                req.Timeout = Reg.LocalMachine.Http.SiquraTimeOutMSec;
                req.KeepAlive = true;
                WebResponse res = req.GetResponse();
                if (res == null) return null;
                HttpWebResponse httpRes = (HttpWebResponse)res;

                TextReader r = new StreamReader(httpRes.GetResponseStream());
                String rep = r.ReadToEnd();
                httpRes.Close();
                // Splitting on both CR and LF with empty entries removed handles CRLF and bare LF
                // line endings alike.
                return rep.Split(new char[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries);
            }
            catch(WebException wex)
            {
                httpErrorString = wex.Message;
                return null;
            }
            catch
            {
                httpErrorString = "Unknown Error";
                return null;
            }
        }
        /// <summary>
        /// Returns the raw reply body for one parameter, normally a name=value line with any line
        /// ending the device sent still attached. Web errors, which HttpWebRequest raises for
        /// timeouts and HTTP error statuses, reach the caller as WebException, while any other
        /// error yields the marker "?".
        /// </summary>
        public static String GetParam(String ip, String user, String pwd, String paramName)
        {
            try
            {
                HttpWebRequest req = (HttpWebRequest)WebRequest.Create("http://" + ip + "/api/param.cgi?req=" + paramName);
                req.Credentials = new NetworkCredential(user, pwd);
                req.Timeout = Reg.LocalMachine.Http.SiquraTimeOutMSec;
                req.Method = "GET";
                HttpWebResponse res = (HttpWebResponse)req.GetResponse();
                TextReader r = new StreamReader(res.GetResponseStream());
                String rep = r.ReadToEnd();
                res.Close();
                return rep;
            }
            catch (WebException wex)
            {
                throw wex;
            }
            catch
            {
                return "?";
            }
        }
        /// <summary>
        /// Returns the text between the first and second '=' of GetParam's reply; for example
        /// "General.FirmwareVersion=1.2" gives "1.2", and any trailing line ending stays on the
        /// value. A reply without '=', such as the "?" marker, makes name[1] throw, and that is
        /// caught and turned into "?". WebException still propagates.
        /// </summary>
        public static String GetParamValue(String ip, String user, String pwd, String paramName)
        {
            try
            {
                String paramValue = GetParam(ip, user, pwd, paramName);
                if (paramValue == null) return null;
                String[] name = paramValue.Split('=');
                return name[1];
            }
            catch (WebException wex)
            {
                throw wex;
            }
            catch
            {
                return "?";
            }

        }
        /// <summary>
        /// Parses the value as an int. int.Parse accepts leading and trailing white space, so a
        /// trailing line ending does no harm. A non-numeric value, including the "?" marker, gives
        /// -1, while a WebException still propagates.
        /// </summary>
        public static int GetParamValueInt(String ip, String user, String pwd, String paramName)
        {
            try
            {
                return int.Parse(GetParamValue(ip, user, pwd, paramName));
            }
            catch (WebException wex)
            {
                throw wex;
            }
            catch
            {
                return -1;
            }

        }
        /// <summary>
        /// Posts one name=value pair as the request body to /api/param.cgi. There is no try block
        /// here, so network and HTTP errors reach the caller as exceptions. The response is read
        /// and discarded, and true is returned whenever no exception occurred.
        /// </summary>
        public static Boolean SetParam(String ip, String user, String pwd, String param)
        {
            HttpWebRequest req = (HttpWebRequest)WebRequest.Create("http://" + ip + "/api/param.cgi?");
            req.Credentials = new NetworkCredential(user, pwd);
            req.Method = "POST";
            req.Timeout = Reg.LocalMachine.Http.SiquraTimeOutMSec;
            // Encoding.ASCII turns every character outside ASCII into a '?' byte, so such
            // characters in the value are not sent as typed.
            byte[] bytes = System.Text.Encoding.ASCII.GetBytes(param);
            // ContentLength has to equal the number of bytes written to the request stream, or
            // HttpWebRequest fails the request.
            req.ContentLength = bytes.Length;
            Stream os = req.GetRequestStream();
            os.Write(bytes, 0, bytes.Length);
            os.Close();
            HttpWebResponse res = (HttpWebResponse)req.GetResponse();
            TextReader r = new StreamReader(res.GetResponseStream());
            String s = r.ReadToEnd();
            r.Close();
            res.Close();
            return true;
        }

        /// <summary>
        /// The single-parameter getters send one request each, unlike the array overloads below,
        /// which read a dump already fetched by GetParams.
        /// </summary>
        public static String GetModelName(String ip, String user, String pwd)
        {
            return GetParamValue(ip, user, pwd, VideoServer.ModelName);
        }
        public static String GetFirmwareVersion(String ip, String user, String pwd)
        {
            return GetParamValue(ip, user, pwd, VideoServer.FirmwareVersion);
        }

        /// <summary>
        /// Scans the dump for an exact name match before '=' and returns the text after it, or an
        /// empty string when the name is absent; the first matching line wins.
        /// </summary>
        public static String GetModelName(String[] paramList)
        {
            foreach (String param in paramList)
            {
                String[] name = param.Split('=');
                if (name[0] == VideoServer.ModelName) return name[1];
            }
            return "";
        }
        public static String GetFirmwareVersion(String[] paramList)
        {
            foreach (String param in paramList)
            {
                String[] name = param.Split('=');
                if (name[0] == VideoServer.FirmwareVersion) return name[1];
            }
            return "";
        }
        public static String GetConfigUrl(String[] paramList)
        {
            foreach (String param in paramList)
            {
                String[] name = param.Split('=');
                if (name[0] == VideoServer.ConfigUrl) return name[1];
            }
            return "";
        }

        /// <summary>
        /// Counts default to 0 when the name is missing, while a present but non-numeric value
        /// makes int.Parse throw to the caller; GetNbVideoInputs and GetNbVideoOutputs follow the
        /// same rule.
        /// </summary>
        public static int GetNbPtz(String[] paramList)
        {
            foreach (String param in paramList)
            {
                String[] name = param.Split('=');
                if (name[0] == VideoServer.NbPtz) return int.Parse(name[1]);
            }
            return 0;
        }
        public static int GetNbVideoInputs(String[] paramList)
        {
            foreach (String param in paramList)
            {
                String[] name = param.Split('=');
                if (name[0] == VideoServer.NbVideoInputs) return int.Parse(name[1]);
            }
            return 0;
        }
        public static int GetNbVideoOutputs(String[] paramList)
        {
            foreach (String param in paramList)
            {
                String[] name = param.Split('=');
                if (name[0] == VideoServer.NbVideoOutputs) return int.Parse(name[1]);
            }
            return 0;
        }
        /// <summary>
        /// Builds the per-input name by replacing II, so input 1 gives
        /// VideoInput.1.Capabilities.CodecList, and splits the value on commas into codec names.
        /// Returns null, not an empty array, when the input has no codec list.
        /// </summary>
        public static String[] GetCodecs(String[] paramList, int videoInput)
        {
            foreach (String param in paramList)
            {
                String[] name = param.Split('=');
                if (name[0] == VideoServer.VideoInputIICodecList.Replace("II", videoInput.ToString())) return name[1].Split(',');
            }
            return null;
        }
        /// <summary>
        /// Number of streams one codec offers on one input, or 0 if the name is missing; input 1
        /// with codec H264 looks up VideoInput.1.H264.Capabilities.StreamCount.
        /// </summary>
        public static int GetCodecNbStreams(String[] paramList, int videoInput, String codec)
        {
            foreach (String param in paramList)
            {
                String[] name = param.Split('=');
                if (name[0] == VideoServer.VideoInputIICCStreamCount.Replace("II", videoInput.ToString()).Replace("CC", codec)) return int.Parse(name[1]);
            }
            return 0;
        }
        /// <summary>
        /// Bit rate of one stream, or 0 if it is missing; input 1, codec H264 and stream 2 look up
        /// VideoInput.1.H264.2.Bitrate.
        /// </summary>
        public static int GetCodecStreamBitRate(String[] paramList, int videoInput, String codec, int stream)
        {
            foreach (String param in paramList)
            {
                String[] name = param.Split('=');
                if (name[0] == VideoServer.VideoInputIICCSSBitRate.Replace("II", videoInput.ToString()).Replace("CC", codec).Replace("SS", stream.ToString())) return int.Parse(name[1]);
            }
            return 0;
        }
        /// <summary>
        /// Builds the encoder description of one input from the dump. The PTZ, focus and iris flags
        /// all follow whether the device reports at least one PTZ entity, and one Encoder is added
        /// per codec per stream. For example, codecs H264,MJPEG with 2 and 1 streams give the RTSP
        /// paths /VideoInput/1/H264/1, /VideoInput/1/H264/2 and /VideoInput/1/MJPEG/1. SNMP support
        /// is set to read-write. An input with no codec list makes the loop throw, which the InfoG
        /// callers turn into a null result.
        /// </summary>
        public static EqtInfoState.EncoderVideoInput GetVideoInput(String[] paramList, int input)
        {
            EqtInfoState.EncoderVideoInput encoderInput = new EqtInfoState.EncoderVideoInput(input);
            encoderInput.PtzCapabilities = GetNbPtz(paramList) > 0;
            encoderInput.FocusCapabilities = GetNbPtz(paramList) > 0;
            encoderInput.IrisCapabilities = GetNbPtz(paramList) > 0;
            String[] codecs = GetCodecs(paramList, input);
            foreach (String codec in codecs)
            {
                int NbEncoders = GetCodecNbStreams(paramList, input, codec);
                // Streams are numbered from 1 up to the reported count inclusive, so a count of 0
                // adds nothing for that codec.
                for (int stream = 1; stream <= NbEncoders; stream++)
                {
                    EqtInfoState.EncoderVideoInput.Encoder encoder = new EqtInfoState.EncoderVideoInput.Encoder(new StreamCodec(codec), StreamProtocol.RTSP(), "/VideoInput/" + input + "/" + codec + "/" + stream);
                    encoderInput.encoders.Add(encoder);
                }
            }
            encoderInput.snmpCapabilities = new EqtInfoState.EncoderVideoInput.SnmpCapabilities();
            encoderInput.snmpCapabilities.snmpSupport = EqtInfoState.EncoderVideoInput.SnmpCapabilities.SnmpSupport.RW;
            return encoderInput;
        }

        /// <summary>
        /// Reads the output count with a single request; it is -1 when the value is not numeric,
        /// and a WebException propagates.
        /// </summary>
        public static int GetNbVideoOutputs(String ip, String user, String pwd)
        {
            return GetParamValueInt(ip, user, pwd, VideoServer.NbVideoOutputs);
        }

        /// <summary>
        /// Fetches the dump once, then fills an encoder InfoGeneric with model, firmware,
        /// daylight-saving and update-time tags and one EncoderVideoInput per reported input. An
        /// unreachable device still yields an object flagged with the HTTP error tags and the error
        /// text, while any exception during filling returns null instead. Daylight saving is read
        /// live through GetDaylightSavingsTime with requests of its own, not from the dump.
        /// </summary>
        public static InfoGeneric GetEncoderInfoG(String ip, String user, String pwd)
        {
            try
            {
                String httpErrorString;
                String[] paramList = GetParams(ip, user, pwd, out httpErrorString);
                InfoGeneric info = new InfoGeneric(EqtType.ENCODER());
                if (paramList == null) // on a pas pu joindre le video codeur
                {
                    info.AddOrUpdateTag(EqtInfoState.Tag.HTTP_ERROR(true));
                    info.AddOrUpdateTag(EqtInfoState.Tag.HTTP_ERROR_INFO(httpErrorString));
                    return info;
                }
                try { info.AddOrUpdateTag(EqtInfoState.Tag.MODELNAME(VideoServer.GetModelName(paramList), EqtInfoState.Tag.Protocol.Http));}
                catch { throw; }
                try { info.AddOrUpdateTag(EqtInfoState.Tag.FIRMWAREVERSION(VideoServer.GetFirmwareVersion(paramList), EqtInfoState.Tag.Protocol.Http)); }
                catch { throw; }
                try { info.AddOrUpdateTag(EqtInfoState.Tag.DAYLIGHTSAVINGSTIME(VideoServer.GetDaylightSavingsTime(ip, user, pwd), EqtInfoState.Tag.Protocol.Http)); }
                catch { throw; }
                // The timestamp is taken in UTC after the device requests above have returned.
                try { info.AddOrUpdateTag(EqtInfoState.Tag.LASTUPDATETIMEUTC(DateTime.UtcNow, EqtInfoState.Tag.Protocol.Http)); }
                catch { throw; }
                try { info.AddOrUpdateTag(EqtInfoState.Tag.DAYLIGHTSAVINGSTIME(VideoServer.GetDaylightSavingsTime(ip, user, pwd), EqtInfoState.Tag.Protocol.Http)); }
                catch { throw; }

                int nbInputs = VideoServer.GetNbVideoInputs(paramList);

                // Inputs are numbered from 1, and a missing count gives 0, which leaves
                // encoderInputs empty.
                for (int input = 1; input <= nbInputs; input++)
                {
                    info.encoderInputs.Add(VideoServer.GetVideoInput(paramList, input));
                }
                return info;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Follows the same pattern as GetEncoderInfoG, but for a camera. The caller's cameraId is
        /// stored as a tag under the NTCIP protocol instead of being read from the device. Only a
        /// camera that reports exactly one video input gets an input description; any other count
        /// leaves encoderInputs empty.
        /// </summary>
        public static InfoGeneric GetIpCameraInfoG(String ip, String user, String pwd, int cameraId)
        {
            try
            {
                String httpErrorString;
                String[] paramList = GetParams(ip, user, pwd,out httpErrorString);
                InfoGeneric info = new InfoGeneric(EqtType.CAMERA_IP());
                if (paramList == null) // on a pas pu joindre le video codeur
                {
                    info.AddOrUpdateTag(EqtInfoState.Tag.HTTP_ERROR(true));
                    info.AddOrUpdateTag(EqtInfoState.Tag.HTTP_ERROR_INFO(httpErrorString));
                    return info;
                }

                try { info.AddOrUpdateTag(EqtInfoState.Tag.CAMERAID(cameraId, EqtInfoState.Tag.Protocol.NTCIP)); }
                catch { throw; }
                try { info.AddOrUpdateTag(EqtInfoState.Tag.MODELNAME(VideoServer.GetModelName(paramList), EqtInfoState.Tag.Protocol.Http)); }
                catch { throw; }
                try { info.AddOrUpdateTag(EqtInfoState.Tag.FIRMWAREVERSION(VideoServer.GetFirmwareVersion(paramList), EqtInfoState.Tag.Protocol.Http)); }
                catch { throw; }
                try { info.AddOrUpdateTag(EqtInfoState.Tag.DAYLIGHTSAVINGSTIME(VideoServer.GetDaylightSavingsTime(ip, user, pwd), EqtInfoState.Tag.Protocol.Http)); }
                catch { throw; }
                try { info.AddOrUpdateTag(EqtInfoState.Tag.LASTUPDATETIMEUTC(DateTime.UtcNow, EqtInfoState.Tag.Protocol.Http)); }
                catch { throw; }

                int nbInputs = VideoServer.GetNbVideoInputs(paramList);
                if (nbInputs == 1) info.encoderInputs.Add(VideoServer.GetVideoInput(paramList, 1));
                return info;
            }
            catch
            {
                return null;
            }
        }

#region "IMAGES"
        /// <summary>
        /// Maps inputs 1 to 4 onto ports in reverse order, 1 to 10014 down to 4 to 10011, each
        /// serving /video.jpg; any other input number returns null without a request. No timeout is
        /// set, so the HttpWebRequest default applies, and any failure gives null.
        /// </summary>
        public static System.Drawing.Bitmap GetJpegOld(String ip, String user, String pwd, int input)
        {
            try
            {
                if (input < 1 || input > 4) return null;
                HttpWebRequest req = null;
                if(input == 1)  req = (HttpWebRequest)HttpWebRequest.Create("http://" + ip + ":10014/video.jpg");
                else if (input == 2) req = (HttpWebRequest)HttpWebRequest.Create("http://" + ip + ":10013/video.jpg");
                else if (input == 3) req = (HttpWebRequest)HttpWebRequest.Create("http://" + ip + ":10012/video.jpg");
                else req = (HttpWebRequest)HttpWebRequest.Create("http://" + ip + ":10011/video.jpg");

                req.Credentials = new NetworkCredential(user, pwd);
                HttpWebResponse res = (HttpWebResponse)req.GetResponse();
                Stream imgStr = res.GetResponseStream();
                System.Drawing.Bitmap image = new System.Drawing.Bitmap(imgStr);
                res.Close();
                return image;
            }
            catch
            {
                return null;
            }
        }
        /// <summary>
        /// Tries the per-input URL on port 10011, so input 2 gives :10011/video2.jpg. On any
        /// failure it falls back to GetJpegOld's per-port layout, so inputs outside 1 to 4 end in
        /// null after the fallback.
        /// </summary>
        public static System.Drawing.Bitmap GetJpeg(String ip, String user, String pwd, int input)
        {
            try
            {
                HttpWebRequest req = (HttpWebRequest)HttpWebRequest.Create("http://" + ip + ":10011/video" + input.ToString() + ".jpg");
                req.Credentials = new NetworkCredential(user, pwd);
                HttpWebResponse res = (HttpWebResponse)req.GetResponse();
                Stream imgStr = res.GetResponseStream();
                System.Drawing.Bitmap image = new System.Drawing.Bitmap(imgStr);
                res.Close();
                return image;
            }
            catch
            {
                return GetJpegOld(ip, user, pwd, input);
            }
        }
        /// <summary>
        /// Single-image form for devices that serve /video.jpg on the default HTTP port; it returns
        /// null on any failure and has no fallback.
        /// </summary>
        public static System.Drawing.Bitmap GetJpeg(String ip, String user, String pwd)
        {
            try
            {
                HttpWebRequest req = (HttpWebRequest)HttpWebRequest.Create("http://" + ip + "/video.jpg");
                req.Credentials = new NetworkCredential(user, pwd);
                HttpWebResponse res = (HttpWebResponse)req.GetResponse();
                Stream imgStr = res.GetResponseStream();
                System.Drawing.Bitmap image = new System.Drawing.Bitmap(imgStr);
                res.Close();
                return image;
            }
            catch
            {
                return null;
            }
        }
        /// <summary>
        /// Returns the raw JPEG bytes copied into memory without decoding them, so the array does
        /// not depend on the response stream after it is closed; null on any failure.
        /// </summary>
        public static byte[] GetJpegBytes(String ip, String user, String pwd)
        {
            try
            {
                HttpWebRequest req = (HttpWebRequest)HttpWebRequest.Create("http://" + ip + "/video.jpg");
                req.Credentials = new NetworkCredential(user, pwd);
                HttpWebResponse res = (HttpWebResponse)req.GetResponse();
                Stream imgStr = res.GetResponseStream();
                MemoryStream ms = new MemoryStream();
                imgStr.CopyTo(ms);
                res.Close();
                return ms.ToArray();
            }
            catch
            {
                return null;
            }
        }
        /// <summary>
        /// Uses the same URL and fallback as GetJpeg with an input, but returns an Image decoded
        /// from an in-memory copy; the fallback result is a Bitmap, which is also an Image.
        /// </summary>
        public static System.Drawing.Image GetImage(String ip, String user, String pwd, int input)
        {
            try
            {
                HttpWebRequest req = (HttpWebRequest)HttpWebRequest.Create("http://" + ip + ":10011/video" + input.ToString() + ".jpg");
                req.Credentials = new NetworkCredential(user, pwd);
                HttpWebResponse res = (HttpWebResponse)req.GetResponse();
                Stream imgStr = res.GetResponseStream();
                // Image.FromStream keeps using the stream, so the image is read from an in-memory
                // copy that stays valid after the response is closed.
                MemoryStream ms = new MemoryStream();
                imgStr.CopyTo(ms);
                // Rewinding is needed because CopyTo leaves the position at the end, and
                // FromStream reads from the current position.
                ms.Position = 0;
                System.Drawing.Image image = System.Drawing.Image.FromStream(ms);
                res.Close();
                return image;
            }
            catch
            {
                return GetJpegOld(ip, user, pwd, input);
            }
        }
        /// <summary>
        /// Decodes directly from the response stream, unlike the per-input overload, which copies
        /// to memory first; null on any failure.
        /// </summary>
        public static System.Drawing.Image GetImage(String ip, String user, String pwd)
        {
            try
            {
                HttpWebRequest req = (HttpWebRequest)HttpWebRequest.Create("http://" + ip + "/video.jpg");
                req.Credentials = new NetworkCredential(user, pwd);
                HttpWebResponse res = (HttpWebResponse)req.GetResponse();
                Stream imgStr = res.GetResponseStream();
                System.Drawing.Image image = System.Drawing.Image.FromStream(imgStr);
                res.Close();
                return image;
            }
            catch
            {
                return null;
            }
        }
        /// <summary>
        /// Uses the same port mapping as GetJpegOld, but passes the stream and the response's
        /// ContentLength, cast to int, to CT_Image before the response is closed. HttpWebResponse
        /// reports ContentLength as -1 when the server sends no length header.
        /// </summary>
        public static CT_Image GetJpegImageOld(String ip, String user, String pwd, int input)
        {
            try
            {
                if (input < 1 || input > 4) return null;
                HttpWebRequest req = null;
                if (input == 1) req = (HttpWebRequest)HttpWebRequest.Create("http://" + ip + ":10014/video.jpg");
                else if (input == 2) req = (HttpWebRequest)HttpWebRequest.Create("http://" + ip + ":10013/video.jpg");
                else if (input == 3) req = (HttpWebRequest)HttpWebRequest.Create("http://" + ip + ":10012/video.jpg");
                else req = (HttpWebRequest)HttpWebRequest.Create("http://" + ip + ":10011/video.jpg");

                req.Credentials = new NetworkCredential(user, pwd);
                HttpWebResponse res = (HttpWebResponse)req.GetResponse();
                Stream imgStr = res.GetResponseStream();
                CT_Image image = new CT_Image(imgStr, (int)res.ContentLength);
                res.Close();
                return image;
            }
            catch
            {
                return null;
            }
        }
        /// <summary>
        /// Uses the per-input URL on port 10011 like GetJpeg, but has no fallback to the old port
        /// layout; null on any failure.
        /// </summary>
        public static CT_Image GetJpegImage(String ip, String user, String pwd, int input)
        {
            try
            {
                HttpWebRequest req = (HttpWebRequest)HttpWebRequest.Create("http://" + ip + ":10011/video" + input.ToString() + ".jpg");
                req.Credentials = new NetworkCredential(user, pwd);
                HttpWebResponse res = (HttpWebResponse)req.GetResponse();
                Stream imgStr = res.GetResponseStream();
                CT_Image image = new CT_Image(imgStr, (int)res.ContentLength);
                res.Close();
                return image;
            }
            catch
            {
                return null;
            }
        }
        /// <summary>
        /// Single-image /video.jpg variant of the same CT_Image wrapping; null on any failure.
        /// </summary>
        public static CT_Image GetJpegImage(String ip, String user, String pwd)
        {
            try
            {
                HttpWebRequest req = (HttpWebRequest)HttpWebRequest.Create("http://" + ip + "/video.jpg");
                req.Credentials = new NetworkCredential(user, pwd);
                HttpWebResponse res = (HttpWebResponse)req.GetResponse();
                Stream imgStr = res.GetResponseStream();
                CT_Image image = new CT_Image(imgStr, (int)res.ContentLength);
                res.Close();
                return image;
            }
            catch
            {
                return null;
            }
        }
#endregion
        public static Boolean SetDecoderConnectToRtspStream(String ip, String user, String pwd, String rtspUrl)
        {
            try
            {
                //http://<Device IP>/api/rtspClient.cgi?Action=connect&Uri=<RTSP URL of server to play>
                String url = "http://" + ip + "/api/rtspClient.cgi?Action=connect&Uri=" + Uri.EscapeDataString(rtspUrl);
                HttpWebRequest req = (HttpWebRequest)WebRequest.Create(url);
                req.Credentials = new NetworkCredential(user, pwd);
                req.Method = "GET";
                req.Timeout = VideoServer.HttpShortTimeOutMSec;
                HttpWebResponse res = (HttpWebResponse)req.GetResponse();
                TextReader r = new StreamReader(res.GetResponseStream());
                String rep = r.ReadToEnd();
                res.Close();
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Stops the decoder's current RTSP playback using the same short timeout. The reply is
        /// read but ignored, and any failure gives false.
        /// </summary>
        public static Boolean SetDecoderDisConnect(String ip, String user, String pwd)
        {
            try
            {
                //http://<Device IP>/api/rtspClient.cgi?Action=disconnect
                String url = "http://" + ip + "/api/rtspClient.cgi?Action=disconnect";
                HttpWebRequest req = (HttpWebRequest)WebRequest.Create(url);
                req.Credentials = new NetworkCredential(user, pwd);
                req.Method = "GET";
                req.Timeout = VideoServer.HttpShortTimeOutMSec;
                HttpWebResponse res = (HttpWebResponse)req.GetResponse();
                TextReader r = new StreamReader(res.GetResponseStream());
                String rep = r.ReadToEnd();
                res.Close();
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Sets the bottom on-screen text of decoder output 1 through SetParam. Because SetParam
        /// throws on network and HTTP errors, the catch here is what converts them to false.
        /// </summary>
        public static Boolean SetDecoderOsdScreenBottomText(String ip, String user, String pwd, String text)
        {
            try
            {
                String param = VideoServer.VideoOutputOsdScreenBottomText + "=" + text;
                return SetParam(ip, user, pwd, param);
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Top-text counterpart of the method above, with the same parameter path through SetParam
        /// and the same conversion of errors to false.
        /// </summary>
        public static Boolean SetDecoderOsdScreenTopText(String ip, String user,String pwd, String text)
        {
            try
            {
                String param = VideoServer.VideoOutputOsdScreenTopText + "=" + text;
                return SetParam(ip, user, pwd, param);
            }
            catch
            {
                return false;
            }
        }

    }
}
