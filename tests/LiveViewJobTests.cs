using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using Ralvero.Core.CameraDevice;
using Ralvero.Core.FwkC;
using Xunit;
using static Ralvero.Core.CameraDevice.Types;

namespace Apvd.Tests
{
    // The device stand-in playing two cameras on 127.0.0.118-119 (camera port 11984, app port 11985).
    public sealed class LiveViewStandInFixture : IDisposable
    {
        public const int CameraPort = 11984, AppPort = 11985;
        private readonly Process _process;

        public LiveViewStandInFixture()
        {
            string exe = Path.GetFullPath(Path.Combine(Path.GetDirectoryName(typeof(LiveViewStandInFixture).Assembly.Location), "../../../stubs/DeviceStandIn/bin/Debug/DeviceStandIn.exe"));
            _process = Process.Start(new ProcessStartInfo("mono", "\"" + exe + "\" --device=127.0.0.118 --device=127.0.0.119 --camera-port=" + CameraPort + " --app-port=" + AppPort + " --minutes=5")
            {
                UseShellExecute = false,
                RedirectStandardOutput = true
            });
            _process.StandardOutput.ReadLine();
        }

        public void Dispose()
        {
            _process.Kill();
            _process.Dispose();
        }
    }

    // D5: the live view's stream (CLive as Ctrl_LiveView opens it) against the device stand-in.
    [Collection("Test collection for Apvd.Tests.DiscoveryTests")]
    public class LiveViewJobTests : IClassFixture<LiveViewStandInFixture>
    {
        // The stream as Ctrl_LiveView.Init opens it, counting the fps reports and keeping the best.
        private sealed class Live
        {
            public readonly CLive Stream;
            public int Reports, BestFps = -1;

            public Live(int device, string pwd)
            {
                var settings = new CameraDeviceSettings { IpAddress = "127.0.0." + device, HttpPort = LiveViewStandInFixture.CameraPort, AcapHttpPort = LiveViewStandInFixture.AppPort, User = "root", Pwd = pwd, Name = "Camera " + device };
                var camera = new CameraDeviceTelvonex(Path.GetTempPath()) { DeviceSettings = settings };
                Stream = new CLive(camera.MjpegStreamUrl, camera.User, camera.Pwd, IntPtr.Zero, -1, -1, 20000);
                Stream.OnFpsMeasure += fps =>
                {
                    Interlocked.Increment(ref Reports);
                    BestFps = Math.Max(BestFps, fps);
                };
                Stream.Play();
            }
        }

        private static void WaitFor(Func<bool> condition, int seconds)
        {
            for (int i = 0; i < seconds * 10 && !condition(); i++)
            {
                Thread.Sleep(100);
            }
            Assert.True(condition());
        }

        [Fact]
        public void TwoDevicesStreamAtOnceAndStopWhenClosed()
        {
            Live[] lives = { new Live(118, "pass"), new Live(119, "pass") };
            try
            {
                WaitFor(() => lives.All(l => l.BestFps > 0), 30);
                foreach (Live l in lives)
                {
                    // The size the panel is fitted to; the lock is tried for 1 ms only.
                    int width = 0, height = 0;
                    WaitFor(() => l.Stream.GetImageSize(out width, out height), 5);
                    Assert.Equal(640, width);
                    Assert.Equal(480, height);
                }
            }
            finally
            {
                foreach (Live l in lives)
                {
                    l.Stream.Dispose();
                }
            }

            // Once closed, the display thread ends and reports no more.
            int[] reports = null;
            WaitFor(() =>
            {
                int[] before = lives.Select(l => l.Reports).ToArray();
                Thread.Sleep(1000);
                reports = lives.Select(l => l.Reports).ToArray();
                return before.SequenceEqual(reports);
            }, 10);
        }

        [Fact]
        public void WrongPasswordGivesNoFrames()
        {
            var live = new Live(118, "wrong");
            try
            {
                // The display thread keeps reporting while the reader is refused and retries.
                WaitFor(() => live.Reports >= 30, 30);
                Assert.True(live.BestFps <= 0);
                Assert.Equal(-1, live.Stream.GetFps());
            }
            finally
            {
                live.Stream.Dispose();
            }
        }
    }
}
