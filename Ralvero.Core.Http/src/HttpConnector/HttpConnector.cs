/*
 * Implements IHttpConnector for one camera. It holds the camera's address, ports and credentials
 * and forwards each call to the static HttpVapix helpers for the camera or HttpXCamV21 for the
 * detection app, with those values filled in. Camera calls use VapixPort and pass the secure flag;
 * app calls always use the app port and never pass the flag. The instance cannot be changed after
 * construction, so new settings need a new connector. Helper builds stand-alone GET requests from
 * full URLs.
 */
namespace Ralvero.Core.Http.HttpConnector
{
    using System;
    using System.IO;
    using System.Linq;
    using System.Net;
    using System.Collections.Generic;

    using Ralvero.Core.Http.Vapix;
    using Ralvero.Core.Http.XCam;

    using Ralvero.Core.Types;
    using Ralvero.Core.Types.Syst.Base;
    using Version = Ralvero.Core.TypesBase.Syst.Base.Version;

    /// <summary>
    /// Connection to one camera (HttpVapix, on HttpPort or, when secure, HttpsPort) and to the
    /// detection application on it (HttpXCamV21, plain http on the app port).
    /// </summary>
    public class HttpConnector : IHttpConnector
    {
        /// <summary>
        /// From this application version on, the application is reached through the camera's
        /// secure connection, so no application port is asked for.
        /// </summary>
        public static readonly Version HttpsRequiredVersion = new Version("3.0");

        /// <summary>
        /// Set once in the constructor and never changed afterwards.
        /// </summary>
        private readonly string _ip;
        private readonly int _httpPort;
        private readonly int _httpsPort;
        private readonly int _appPort;
        private readonly string _user;
        private readonly string _pwd;
        private readonly bool _useSecureConnection;

        public HttpConnector(string ip, int httpPort, int httpsPort, int appPort, string user, string pwd, bool useSecureConnection)
        {
            _ip = ip;
            _httpPort = httpPort;
            _httpsPort = httpsPort;
            _appPort = appPort;
            _user = user;
            _pwd = pwd;
            _useSecureConnection = useSecureConnection;
        }

        public int VapixPort
        {
            // The secure flag picks the port: with httpPort 80 and httpsPort 443, a secure
            // connection uses 443.
            get { return _useSecureConnection ? _httpsPort : _httpPort; }
        }

        public int AppPort
        {
            get { return _appPort; }
        }

        /// <summary>
        /// True when the application appName installed on the camera at these details is older
        /// than version (or missing).
        /// </summary>
        public bool NeedUpdate(string ip, int httpPort, int httpsPort, int appPort, string user, string pwd, Version version, bool useSecureConnection, string appName)
        {
            // Works from the arguments passed in rather than this instance's fields, so it can
            // check any camera.
            int port = useSecureConnection ? httpsPort : httpPort;
            TelvonexApplication app = HttpVapix.ListTelvonexApplication(ip, port, user, pwd, Ralvero.Core.Types.Reg.LocalMachine.Http.VapixTimeOutMSec, useSecureConnection)
                .FirstOrDefault(a => a.Name == appName);
            // Takes the first app whose name matches exactly; true when there is none or when its
            // version compares below the given one.
            return app == null || new Version(app.Version) < version;
        }

        public bool PingApp(int timeOutMSec)
        {
            // App calls go to _appPort with no secure flag.
            return HttpXCamV21.PingHost(_ip, _appPort, _user, _pwd, timeOutMSec);
        }

        /// <summary>
        /// True, or the WebException that tells why the camera did not answer.
        /// </summary>
        public bool PingDevice(int timeOutMSec)
        {
            // Goes to the camera itself on VapixPort, not to the app.
            return HttpVapix.PingDevice(_ip, VapixPort, _user, _pwd, timeOutMSec, _useSecureConnection);
        }

        public System.Drawing.Image GetSnap(int timeOutMSec)
        {
            return HttpXCamV21.GetSnap(_ip, _appPort, _user, _pwd, timeOutMSec);
        }

        public CT_Mask GetMask(int timeOutMSec)
        {
            return HttpXCamV21.GetMask(_ip, _appPort, _user, _pwd, false, timeOutMSec);
        }

        public Tuning GetConfig(int timeOutMSec)
        {
            return HttpXCamV21.GetConfig(_ip, _appPort, _user, _pwd, timeOutMSec);
        }

        public List<HttpXCamV21.PtzPreset> GetPtzPresetList(bool includeImage, bool includeMask, int timeOutMSec)
        {
            return HttpXCamV21.GetPtzPresetList(_ip, _appPort, _user, _pwd, includeImage, includeMask, timeOutMSec);
        }

        public TelvonexCameraInfo GetCameraInfo(int timeOutMSec)
        {
            return HttpVapix.GetCameraInfo(_ip, VapixPort, _user, _pwd, timeOutMSec, _useSecureConnection);
        }

        public List<TelvonexApplication> ListTelvonexApplication(int timeOutMSec)
        {
            return HttpVapix.ListTelvonexApplication(_ip, VapixPort, _user, _pwd, timeOutMSec, _useSecureConnection);
        }

        /// <summary>
        /// Null when the application did not answer.
        /// </summary>
        public List<Tag> GetStatus(int timeOutMSec)
        {
            // Returns only the tag list; a null status gives null instead of an error.
            return HttpXCamV21.GetStatus(_ip, _appPort, _user, _pwd, timeOutMSec)?.TagList;
        }

        public HttpVapix.VapixResponse StartApplication(string package, int timeOutMSec)
        {
            return HttpVapix.StartApplication(_ip, VapixPort, _user, _pwd, package, timeOutMSec, _useSecureConnection);
        }

        public HttpVapix.VapixResponse StopApplication(string package, int timeOutMSec)
        {
            return HttpVapix.StopApplication(_ip, VapixPort, _user, _pwd, package, timeOutMSec, _useSecureConnection);
        }

        public HttpVapix.VapixResponse RestartApplication(string package, int timeOutMSec)
        {
            return HttpVapix.RestartApplication(_ip, VapixPort, _user, _pwd, package, timeOutMSec, _useSecureConnection);
        }

        public HttpVapix.VapixResponse RestartHardware(int timeOutMSec)
        {
            return HttpVapix.RestartHardware(_ip, VapixPort, _user, _pwd, timeOutMSec, _useSecureConnection);
        }

        public bool SetMask(CT_Mask mask, int timeOutMSec)
        {
            return HttpXCamV21.SetMask(_ip, _appPort, _user, _pwd, mask, timeOutMSec);
        }

        public bool SetConfig(Tuning cfg, int timeOutMSec)
        {
            return HttpXCamV21.SetConfig(_ip, _appPort, _user, _pwd, cfg, timeOutMSec);
        }

        public bool TriggerIncident(Types.Aid.IncType incType, int laneId, int durationSec, int timeOutMSec)
        {
            return HttpXCamV21.TriggerIncident(_ip, _appPort, _user, _pwd, incType, laneId, durationSec, timeOutMSec);
        }

        public List<HttpXCamV21.Incident> GetIncidentList(bool includeImage, int timeOutMSec)
        {
            return HttpXCamV21.GetIncidentList(_ip, _appPort, _user, _pwd, includeImage, timeOutMSec, false);
        }

        /// <summary>
        /// The caller owns the returned stream and closes it.
        /// </summary>
        public Stream GetLogFile(Types.Syst.Base.FileInfo file, int timeOutMSec)
        {
            return HttpXCamV21.GetLogFile(_ip, _appPort, _user, _pwd, file, timeOutMSec);
        }

        public HttpXCamV21.LogFileList GetLogFileList(int timeOutMSec)
        {
            return HttpXCamV21.GetLogFileList(_ip, _appPort, _user, _pwd, timeOutMSec);
        }

        public Tuple<string, Stream> GetBugReport(int timeOutMSec)
        {
            return HttpXCamV21.GetBugReport(_ip, _appPort, _user, _pwd, timeOutMSec);
        }

        public bool ResetToDefault(int timeOutMSec)
        {
            return HttpXCamV21.ResetToDefault(_ip, _appPort, _user, _pwd, timeOutMSec);
        }
    }

    /// <summary>
    /// Requests built from a whole URL (streams).
    /// </summary>
    public static class Helper
    {
        /// <summary>
        /// A GET with the credentials (answered after the server's challenge) and the timeout
        /// (-1: none). Over https the certificate check is that of HttpVapix.
        /// </summary>
        public static HttpWebRequest CreateGETRequest(string url, string user, string pwd, int timeOutMSec, bool https)
        {
            // The certificate callback is process-wide and is set only when none exists yet, so an
            // existing callback is never replaced and every later request uses the one installed.
            if (https && ServicePointManager.ServerCertificateValidationCallback == null)
            {
                ServicePointManager.ServerCertificateValidationCallback = HttpVapix.ValidateServerCertificate;
            }

            HttpWebRequest req = (HttpWebRequest)WebRequest.Create(url);
            req.Credentials = new NetworkCredential(user, pwd);
            req.Method = "GET";
            req.Timeout = timeOutMSec;
            // Keep-alive lets repeated requests to the same host reuse the connection.
            req.KeepAlive = true;
            // Nothing has been sent yet: the request goes out when the caller asks for its
            // response.
            return req;
        }
    }
}
