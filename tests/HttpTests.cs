/*
 * Runs the HTTP client calls against an in-process HttpListener on a free loopback port, which
 * plays both the camera and its detection app. The constructor picks the port, starts the listener
 * and hands it to Serve on a background task. Serve answers each request in turn: a 401 with a
 * Basic challenge when credentials are absent or wrong, a fixed parameter list for param.cgi, and
 * a stored body for setmask that getmask returns. _storedMask is the state those two paths share,
 * so a mask can only be read back after one was sent. xUnit builds a new instance per test, so
 * each test gets its own listener and port.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using Ralvero.Core.Http.SigniFire;
using Ralvero.Core.Http.Telvonex;
using Ralvero.Core.Http.XCam;
using Ralvero.Core.Types;
using Xunit;

namespace Apvd.Tests
{
    // The camera (param.cgi) and its detection app (getmask/setmask) as the HTTP layer reaches
    // them: a listener on 127.0.0.1 asks for Basic credentials first, as the devices do.
    public class HttpTests : IDisposable
    {
        /// <summary>
        /// The only pair Serve accepts; tests pass "wrong" as the password to reach the 401 branch.
        /// </summary>
        private const string User = "root";
        private const string Pwd = "pass";
        private readonly HttpListener _listener = new HttpListener();
        private readonly int _port;
        /// <summary>
        /// Body of the last setmask request, null until one arrives; getmask returns it as is.
        /// </summary>
        private string _storedMask;

        public HttpTests()
        {
            // Port 0 lets the system choose a free port, and the probe is stopped so the listener
            // can bind that same port.
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            _port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            _listener.Prefixes.Add("http://127.0.0.1:" + _port + "/");
            // The challenge is sent by Serve: Mono's listener-side challenge can stall GetContext.
            _listener.AuthenticationSchemeSelectorDelegate = r => r.Headers["Authorization"] == null ? AuthenticationSchemes.Anonymous : AuthenticationSchemes.Basic;
            _listener.Start();
            // Serve blocks in GetContext on a pool thread, so the constructor returns at once.
            Task.Run(() => Serve());
        }

        private void Serve()
        {
            while (_listener.IsListening)
            {
                HttpListenerContext ctx;
                // Close in Dispose makes GetContext throw, which ends the loop and the task.
                try { ctx = _listener.GetContext(); } catch { return; }
                // ctx.User is null when the selector chose Anonymous (no Authorization header), so
                // id stays null and the request is challenged.
                var id = ctx.User == null ? null : (HttpListenerBasicIdentity)ctx.User.Identity;
                string body = "";
                // Each exchange gets its own connection, so the challenged request and its retry
                // are separate requests.
                ctx.Response.KeepAlive = false;
                // A first request without credentials gets the challenge and is retried with them;
                // a retry with a bad password is refused again, which is how the wrong-password
                // tests see a 401. Authenticated requests to any other path get 200 with an empty
                // body.
                if (id == null || id.Name != User || id.Password != Pwd)
                {
                    ctx.Response.AddHeader("WWW-Authenticate", "Basic realm=\"test\"");
                    ctx.Response.StatusCode = 401;
                }
                else if (ctx.Request.Url.AbsolutePath == "/telvonex-cgi/param.cgi")
                    body = "root.Brand.ProdFullName=Telvonex P1448\nroot.Properties.Firmware.Version=10.12.1\nroot.Properties.System.SerialNumber=B8A44F0C11D2\n";
                else if (ctx.Request.Url.AbsolutePath == "/setmask")
                {
                    _storedMask = new StreamReader(ctx.Request.InputStream).ReadToEnd();
                    body = "ok";
                }
                else if (ctx.Request.Url.AbsolutePath == "/getmask")
                    body = _storedMask;
                // Challenge responses also go through here, with an empty body.
                byte[] bytes = Encoding.UTF8.GetBytes(body);
                ctx.Response.OutputStream.Write(bytes, 0, bytes.Length);
                ctx.Response.Close();
            }
        }

        public void Dispose()
        {
            _listener.Close();
        }

        [Fact]
        public void AddDeviceReadsModelAndSerialFromTheCameraParameters()
        {
            string error;
            // The parameters come back as the key=value lines above, and error is empty on
            // success.
            string[] parameters = VideoServer.GetParams("127.0.0.1", _port, User, Pwd, out error);

            Assert.Equal("", error);
            Assert.Equal("Telvonex P1448", VideoServer.GetModelName(parameters));
            Assert.Equal("B8A44F0C11D2", VideoServer.GetSerialNumber(parameters));
        }

        // A camera whose parameters list no image formats still gives its info, with no encoders.
        [Fact]
        public void CameraInfoWithoutImageFormatsIsKeptWithNoEncoders()
        {
            // The served parameter list has no image format entries, which is the case this test
            // needs.
            var info = VideoServer.GetIpCameraInfoG("127.0.0.1", _port, User, Pwd, 1, null, false);

            Assert.NotNull(info);
            Assert.Empty(info.encoderInputs[0].encoders);
        }

        [Fact]
        public void WrongPasswordGivesNoParametersAndTheHttpError()
        {
            string error;
            string[] parameters = VideoServer.GetParams("127.0.0.1", _port, User, "wrong", out error);

            Assert.Null(parameters);
            Assert.Contains("401", error);
        }

        [Fact]
        public void MaskSentToTheAppIsTheMaskReadBack()
        {
            var mask = new CT_Mask(1);
            mask.global.imgWidth = 640;
            mask.global.imgHeight = 480;
            mask.Reset();
            // Set after Reset, so the round trip carries a value that was set by hand.
            mask.geometry.Xv.distance = 150;

            // SetMask posts the mask to /setmask, where Serve keeps it; GetMask then reads the
            // same text back from /getmask.
            Assert.True(HttpXCamV21.SetMask("127.0.0.1", _port, User, Pwd, mask, 5000));
            CT_Mask loaded = HttpXCamV21.GetMask("127.0.0.1", _port, User, Pwd, false, 5000);

            Assert.NotNull(loaded);
            Assert.Equal(640, loaded.global.imgWidth);
            // The geometry is compared with IsSimilarTo, while the width is compared exactly.
            Assert.True(loaded.geometry.IsSimilarTo(mask.geometry));
        }

        // A fire camera that refuses the status request gives no inventory, not both alarms off.
        [Fact]
        public void FireCameraWithoutStatusGivesNoInventory()
        {
            // This call takes host and port as one string; the wrong password makes every request
            // end in 401.
            Assert.Null(SigniFire.GetIpCameraInfoG("127.0.0.1:" + _port, User, "wrong", 1));
        }

        // A video-clip notice that the app refuses is reported as failed, not as sent.
        [Fact]
        public void RefusedVideoClipStartIsNotReportedAsSent()
        {
            // The 401 reaches the caller as a WebException instead of a quiet return.
            Assert.Throws<WebException>(() => HttpXCamV21.StartVideoClip("127.0.0.1", _port, User, "wrong", new HttpXCamV21.VideoClip("clip.mp4")));
        }
    }
}
