/*
 * Talks to a camera's operator CGI: fetches still images, reads smoke and flame alarm states from
 * a status page, and packages them as EncoderVideoInput and InfoGeneric records. GetIpCameraInfoG
 * adds fixed tags and then calls GetVideoInput, which calls GetStatus. A failed status read
 * becomes an exception that the outer catch in GetIpCameraInfoG turns into a null result. Every
 * request is independent and uses the same fixed timeout.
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
using Ralvero.Core.Types.Reg;
using Ralvero.Core.Types.Streams;

namespace Ralvero.Core.Http.SigniFire
{
    public class SigniFire
    {
        /// <summary>
        /// Ten seconds, applied to the image and status requests.
        /// </summary>
        private const int HttpTimeOutMSec = 10000;


        private const string OnName = "on";

        private const string OffName = "off";

        private const string SmokeAlarmName = "smoke";

        private const string FlameAlarmName = "flame";

        /// <summary>
        /// These public names serve both as the detector names and as the IncType values for the
        /// two alarms.
        /// </summary>
        public const string IncTypeSmoke = "Smoke";

        public const string IncTypeFlame = "Flame";

#region SigniFire HTTP INTERFACE

        /// <summary>
        /// quality is put into the query string unchanged. The whole response is copied into memory
        /// so the Bitmap does not rely on the network stream, which the using blocks dispose on
        /// return.
        /// </summary>
        public static Bitmap GetJpeg(string ip, string user, string pwd, int quality)
        {
            try {
               HttpWebRequest req = (HttpWebRequest)WebRequest.Create("http://" + ip + "/operator/image.cgi?quality="+quality);
               req.Credentials = new NetworkCredential(user, pwd);
               req.Timeout = HttpTimeOutMSec;
               using (HttpWebResponse resp = (HttpWebResponse)req.GetResponse())
               using (Stream responseStream = resp.GetResponseStream())
               {
                   // The MemoryStream is left open because a Bitmap built from a stream needs that
                   // stream for as long as the Bitmap lives.
                   MemoryStream buffer = new MemoryStream();
                   responseStream.CopyTo(buffer);
                   buffer.Position = 0;
                   return new Bitmap(buffer);
               }
            }catch {
                return null;
            }
        }

        /// <summary>
        /// Same request and buffering as GetJpeg, but Image.FromStream decides the image type from
        /// the data. Any failure returns null.
        /// </summary>
        public static System.Drawing.Image GetImage(string ip, string user, string pwd, int quality)
        {
            try
            {
                HttpWebRequest req = (HttpWebRequest)WebRequest.Create("http://" + ip + "/operator/image.cgi?quality=" + quality);
                req.Credentials = new NetworkCredential(user, pwd);
                req.Timeout = HttpTimeOutMSec;
                using (HttpWebResponse resp = (HttpWebResponse)req.GetResponse())
                using (Stream responseStream = resp.GetResponseStream())
                {
                    MemoryStream buffer = new MemoryStream();
                    responseStream.CopyTo(buffer);
                    buffer.Position = 0;
                    System.Drawing.Image result = System.Drawing.Image.FromStream(buffer);

                    return result;
                }
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Returns false on any exception; smoke and flame then stay false, and httpResponse keeps
        /// whatever was read. Lines are matched by substring, so "smoke on" sets smoke. Because of
        /// the else-if, a line containing both alarm names and "on" sets only smoke.
        /// </summary>
        public static bool GetStatus(string ip, string user, string pwd, out bool smoke, out bool flame, out string httpResponse)
        {
            httpResponse = "";
            smoke = false;
            flame = false;
            try {
                HttpWebRequest req = (HttpWebRequest)WebRequest.Create("http://" + ip + "/operator/status.cgi?action=states");
                req.Credentials = new NetworkCredential(user, pwd);
                req.Timeout = HttpTimeOutMSec;
                using (HttpWebResponse resp = (HttpWebResponse)req.GetResponse())
                using (TextReader reader = new StreamReader(resp.GetResponseStream()))
                {
                    httpResponse = reader.ReadToEnd();
                }

                char[] sep = new char[] { '\r', '\n' };
                string[] lines = httpResponse.Split(sep, StringSplitOptions.RemoveEmptyEntries);

                foreach (string line in lines)
                {
                    if (line.Contains(SmokeAlarmName) && line.Contains(OnName)) {
                        smoke = true;
                    } else if (line.Contains(FlameAlarmName) && line.Contains(OnName)) {
                        flame = true;
                    }
                }

                return true;
            }catch{
                return false;
            }
        }

#endregion

#region Equipment Information


        /// <summary>
        /// inputIndex is passed through unchanged; GetIpCameraInfoG uses -1. PTZ, focus and iris
        /// are off, and there is a single MJPEG-over-HTTP encoder. Both detectors are always
        /// present, and each state reflects the status at the moment of the call.
        /// </summary>
        public static EncoderVideoInput GetVideoInput(string ip, string user, string pwd, int inputIndex)
        {
            EncoderVideoInput result = new EncoderVideoInput(inputIndex);
            result.PtzCapabilities = false;
            result.FocusCapabilities = false;
            result.IrisCapabilities = false;
            result.name = "";

            StreamCodec codec = new StreamCodec("mjpeg");
            result.encoders.Add(new EncoderVideoInput.Encoder(codec, StreamProtocol.HTTP(), "/operator/video.cgi"));
 
            bool smoke;
            bool flame;
            string httpResponse;
            // A failed status request throws, so GetIpCameraInfoG returns null rather than
            // detectors with state false, which would look like a healthy camera with no alarm.
            if (!GetStatus(ip, user, pwd, out smoke, out flame, out httpResponse))
                throw new Exception("No status from " + ip);
            result.detectors.Add(new EncoderVideoInput.Detector(IncTypeSmoke, new IncType(IncTypeSmoke), smoke));
            result.detectors.Add(new EncoderVideoInput.Detector(IncTypeFlame, new IncType(IncTypeFlame), flame));

            return result;
        }


        /// <summary>
        /// Each inner catch rethrows, so any failure while tagging or in GetVideoInput, including a
        /// failed status read, reaches the outer catch and returns null. The model name is a fixed
        /// literal rather than a value read from the device, so it is tagged with the USER protocol
        /// and the timestamp with SYSTEM.
        /// </summary>
        public static InfoGeneric GetIpCameraInfoG(string ip, string user, string pwd, int cameraId)
        {
            
            try {
                InfoGeneric result = new InfoGeneric(EqtType.CAMERA_IP());

                try
                {
                    result.AddOrUpdateTag(Tag.CAMERAID(cameraId, Tag.Protocol.USER));
                }
                catch
                {
                    throw;
                }

                try
                {
                    result.AddOrUpdateTag(Tag.MODELNAME("Signifire", Tag.Protocol.USER));
                }
                catch
                {
                    throw;
                }

                try
                {
                    result.AddOrUpdateTag(Tag.LASTUPDATETIMEUTC(DateTime.UtcNow, Tag.Protocol.SYSTEM));
                }
                catch
                {
                    throw;
                }


                result.encoderInputs.Add(GetVideoInput(ip, user, pwd, -1));

                return result;
            }catch{
                return null;
            }
        }

        #endregion
    }
}
