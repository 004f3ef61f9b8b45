// Stand-in for a network camera, written for this project: the HTTP side of the devices. One
// listener holds the camera port and the detection-app port of every device (127.0.0.x only);
// each request is checked against the user and password (Basic, 401 challenge first), routed to
// its device by local address and port, and recorded in that device's log.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using System.Xml;

namespace DeviceStandIn
{
    public class Server
    {
        const string Realm = "Telvonex device";
        const string Boundary = "telvonexframe";
        const string XmlType = "text/xml; charset=utf-8", TextType = "text/plain; charset=utf-8";

        readonly List<Device> _devices;
        readonly int _cameraPort, _appPort;
        readonly string _user, _password;
        readonly HttpListener _listener = new HttpListener();
        volatile bool _stopping;

        public Server(List<Device> devices, int cameraPort, int appPort, string user, string password)
        {
            if (cameraPort == appPort)
                throw new ArgumentException("The camera port and the app port must differ");
            _devices = devices;
            _cameraPort = cameraPort;
            _appPort = appPort;
            _user = user;
            _password = password;
        }

        public void Start()
        {
            foreach (Device d in _devices)
            {
                _listener.Prefixes.Add("http://" + d.Ip + ":" + _cameraPort + "/");
                _listener.Prefixes.Add("http://" + d.Ip + ":" + _appPort + "/");
            }
            // Serve sends the 401 challenge itself: Mono's listener-side challenge hangs GetContext
            // when several unauthenticated requests arrive at once.
            _listener.AuthenticationSchemeSelectorDelegate = r => r.Headers["Authorization"] == null ? AuthenticationSchemes.Anonymous : AuthenticationSchemes.Basic;
            _listener.Realm = Realm;
            _listener.Start();
            new Thread(Loop) { IsBackground = true, Name = "http" }.Start();
        }

        public void Stop()
        {
            _stopping = true;
            try
            {
                _listener.Close();
            }
            catch (ObjectDisposedException)
            {
            }
        }

        void Loop()
        {
            while (!_stopping)
            {
                HttpListenerContext ctx;
                try
                {
                    ctx = _listener.GetContext();
                }
                catch (Exception)
                {
                    if (_stopping)
                        return;
                    continue;
                }
                new Thread(() => Serve(ctx)) { IsBackground = true }.Start();
            }
        }

        void Serve(HttpListenerContext ctx)
        {
            HttpListenerRequest req = ctx.Request;
            Device d = _devices.FirstOrDefault(x => x.Ip.Equals(req.LocalEndPoint.Address));
            bool app = req.LocalEndPoint.Port == _appPort;
            string what = req.HttpMethod + " " + req.Url.PathAndQuery;
            try
            {
                if (d == null)
                {
                    Reply(ctx, 404, TextType, "Error: no device at this address");
                    return;
                }
                var id = ctx.User == null ? null : ctx.User.Identity as HttpListenerBasicIdentity;
                if (id == null || id.Name != _user || id.Password != _password)
                {
                    d.Log("auth", "refused " + what + " for user '" + (id == null ? "" : id.Name) + "'");
                    ctx.Response.AddHeader("WWW-Authenticate", "Basic realm=\"" + Realm + "\"");
                    Reply(ctx, 401, TextType, "Unauthorized");
                    return;
                }
                var query = Pairs(req.Url.Query);
                string body = req.HasEntityBody ? new StreamReader(req.InputStream, Encoding.UTF8).ReadToEnd() : "";
                int status = app ? ServeApp(d, ctx, req.Url.AbsolutePath.TrimStart('/'), query, body)
                                 : ServeCamera(d, ctx, req.Url.AbsolutePath, query, body);
                d.Log("http", what + " -> " + status + (app ? " (app)" : " (camera)"));
            }
            catch (Exception ex)
            {
                if (d != null)
                    d.Log("http", what + " -> 500 " + ex.Message);
                try
                {
                    Reply(ctx, 500, TextType, "Error: " + ex.Message);
                }
                catch (Exception)
                {
                }
            }
        }

        int ServeCamera(Device d, HttpListenerContext ctx, string path, List<KeyValuePair<string, string>> query, string body)
        {
            switch (path.ToLowerInvariant())
            {
                case "/":
                    return Reply(ctx, 200, "text/html; charset=utf-8", "<html><head><title>" + WebUtility.HtmlEncode(d.Name) + "</title></head><body><h1>"
                        + WebUtility.HtmlEncode(d.Name) + "</h1><p>" + Device.Model + ", serial " + d.Serial + ", application " + Device.AppPackage + " " + Device.AppVersion
                        + "</p><p><img src=\"/telvonex-cgi/mjpg/video.cgi\" width=\"640\" height=\"480\"/></p></body></html>");
                case "/telvonex-cgi/param.cgi":
                    if (body.Length > 0)
                        query = query.Concat(Pairs(body)).ToList();
                    string action = Get(query, "action");
                    if (action == "list")
                        return Reply(ctx, 200, TextType, d.ParamList(Get(query, "group")));
                    if (action == "update")
                        return Reply(ctx, 200, TextType, d.UpdateParams(query.Where(p => p.Key != "action")));
                    if (Get(query, "req") != null)
                        return Reply(ctx, 200, TextType, d.Param(Get(query, "req")));
                    return Reply(ctx, 400, TextType, "# Error: unknown action");
                case "/telvonex-cgi/applications/list.cgi":
                    return Reply(ctx, 200, XmlType, d.ApplicationList());
                case "/telvonex-cgi/applications/control.cgi":
                    return Reply(ctx, 200, TextType, d.ControlApplication(Get(query, "action"), Get(query, "package")));
                case "/telvonex-cgi/restart.cgi":
                    d.Restart();
                    return Reply(ctx, 200, TextType, "OK");
                case "/telvonex-cgi/jpg/image.cgi":
                    return Reply(ctx, 200, "image/jpeg", d.Snapshot());
                case "/telvonex-cgi/mjpg/video.cgi":
                    return Mjpeg(d, ctx);
                default:
                    return Reply(ctx, 404, TextType, "Error: not found");
            }
        }

        int ServeApp(Device d, HttpListenerContext ctx, string command, List<KeyValuePair<string, string>> query, string body)
        {
            if (!d.AppRunning)
                return Reply(ctx, 503, TextType, "Error: application not running");
            string error;
            switch (command.ToLowerInvariant())
            {
                case "getprotocolversion":
                    return Reply(ctx, 200, TextType, "2.1");
                case "getinfo":
                    return Reply(ctx, 200, XmlType, d.Info());
                case "getstatus":
                    return Reply(ctx, 200, XmlType, d.Status());
                case "getsubscriptionlist":
                    return Reply(ctx, 200, XmlType, d.SubscriptionList());
                case "getsnap":
                    return Reply(ctx, 200, "image/jpeg", d.Snapshot());
                case "getmask":
                    return Reply(ctx, 200, XmlType, d.Mask(Get(query, "presetname")));
                case "setmask":
                    error = d.SetMask(body);
                    return Reply(ctx, 200, TextType, error ?? "ok");
                case "getconfig":
                    return Reply(ctx, 200, XmlType, d.Config());
                case "setconfig":
                    error = d.SetConfig(body);
                    return Reply(ctx, 200, TextType, error ?? "ok");
                case "getptzpresetlist":
                    return Reply(ctx, 200, XmlType, d.PresetList(IsTrue(Get(query, "includeimage")), IsTrue(Get(query, "includemask"))));
                case "getincidentlist":
                    return Reply(ctx, 200, XmlType, d.IncidentList(IsTrue(Get(query, "includeimage")), false));
                case "getstartedincidentlist":
                    return Reply(ctx, 200, XmlType, d.IncidentList(false, true, "StartedIncidentList"));
                case "triggerincident":
                    int lane, duration = 60;
                    string type = Get(query, "inctype");
                    if (string.IsNullOrEmpty(type) || !int.TryParse(Get(query, "laneid"), out lane)
                        || (Get(query, "durationsec") != null && !int.TryParse(Get(query, "durationsec"), out duration)) || duration < 0)
                        return Reply(ctx, 200, TextType, "Error: inctype, laneid and durationSec expected");
                    d.TriggerIncident(type, lane, duration);
                    return Reply(ctx, 200, TextType, "ok");
                case "getlogfilelist":
                    return Reply(ctx, 200, XmlType, d.LogFileList());
                case "getlogfile":
                    string log = d.LogFile(Get(query, "filename") ?? "");
                    return log == null ? Reply(ctx, 404, TextType, "Error: no such log file") : Reply(ctx, 200, "text/csv; charset=utf-8", log);
                case "dbggetbugreport":
                    var report = d.ServerReport();
                    ctx.Response.AddHeader("Content-Disposition", "attachment; filename=\"" + report.Key + "\"");
                    return Reply(ctx, 200, "application/gzip", report.Value);
                case "commands":
                    return Reply(ctx, 200, TextType, RunCommands(d, body));
                default:
                    return Reply(ctx, 404, TextType, "Error: unknown command");
            }
        }

        /// <summary>
        /// &lt;Commands&gt;&lt;Command CommandType="Default"/&gt;&lt;/Commands&gt;: "Default" resets the device.
        /// </summary>
        static string RunCommands(Device d, string body)
        {
            try
            {
                var doc = new XmlDocument();
                doc.LoadXml(body);
                var commands = doc.SelectNodes("/Commands/Command").Cast<XmlElement>().ToList();
                if (commands.Count == 0 || commands.Any(c => c.GetAttribute("CommandType") != "Default"))
                    return "Error: unknown command type";
                d.ResetToDefaults();
                return "ok";
            }
            catch (XmlException)
            {
                return "Error: the body is not a Commands document";
            }
        }

        /// <summary>
        /// multipart/x-mixed-replace with a JPEG part four times a second until the client leaves.
        /// </summary>
        int Mjpeg(Device d, HttpListenerContext ctx)
        {
            HttpListenerResponse r = ctx.Response;
            r.StatusCode = 200;
            r.ContentType = "multipart/x-mixed-replace; boundary=" + Boundary;
            r.SendChunked = true;
            d.Log("stream", "MJPEG stream to " + ctx.Request.RemoteEndPoint + " started");
            int frames = 0;
            try
            {
                while (!_stopping)
                {
                    byte[] jpeg = d.Snapshot();
                    byte[] head = Encoding.ASCII.GetBytes("--" + Boundary + "\r\nContent-Type: image/jpeg\r\nContent-Length: " + jpeg.Length + "\r\n\r\n");
                    r.OutputStream.Write(head, 0, head.Length);
                    r.OutputStream.Write(jpeg, 0, jpeg.Length);
                    r.OutputStream.Write(new byte[] { 13, 10 }, 0, 2);
                    r.OutputStream.Flush();
                    frames++;
                    Thread.Sleep(250);
                }
            }
            catch (Exception)
            {
            }
            finally
            {
                try
                {
                    r.Close();
                }
                catch (Exception)
                {
                }
                d.Log("stream", "MJPEG stream to " + ctx.Request.RemoteEndPoint + " ended after " + frames + " frames");
            }
            return 200;
        }

        static int Reply(HttpListenerContext ctx, int status, string type, string text)
        {
            return Reply(ctx, status, type, Encoding.UTF8.GetBytes(text));
        }

        static int Reply(HttpListenerContext ctx, int status, string type, byte[] body)
        {
            HttpListenerResponse r = ctx.Response;
            r.StatusCode = status;
            // One request a connection: Mono's listener can stall on a kept-alive connection whose
            // request body was left unread (a POST refused with the 401 challenge).
            r.KeepAlive = false;
            r.ContentType = type;
            r.ContentLength64 = body.Length;
            r.OutputStream.Write(body, 0, body.Length);
            r.Close();
            return status;
        }

        static List<KeyValuePair<string, string>> Pairs(string text)
        {
            return text.TrimStart('?').Split(new[] { '&' }, StringSplitOptions.RemoveEmptyEntries).Select(p =>
            {
                int eq = p.IndexOf('=');
                string key = eq < 0 ? p : p.Substring(0, eq), value = eq < 0 ? "" : p.Substring(eq + 1);
                return new KeyValuePair<string, string>(Uri.UnescapeDataString(key.Replace('+', ' ')), Uri.UnescapeDataString(value.Replace('+', ' ')));
            }).ToList();
        }

        static string Get(List<KeyValuePair<string, string>> pairs, string key)
        {
            return pairs.Where(p => string.Equals(p.Key, key, StringComparison.OrdinalIgnoreCase)).Select(p => p.Value).FirstOrDefault();
        }

        static bool IsTrue(string value)
        {
            return string.Equals(value, "true", StringComparison.OrdinalIgnoreCase);
        }
    }
}
