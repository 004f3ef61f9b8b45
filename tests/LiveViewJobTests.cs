using System;
using System.Linq;
using System.Threading;
using Ralvero.Core.FwkC;
using Xunit;
using static Apvd.Tests.TestSetup;

namespace Apvd.Tests
{
    // The device stand-in playing two cameras on 127.0.0.118-119 (camera port 11984, app port 11985).
    public sealed class LiveViewStandInFixture : StandInFixture
    {
        public const int CameraPort = 11984, AppPort = 11985;

        public LiveViewStandInFixture() : base("--device=127.0.0.118 --device=127.0.0.119 --camera-port=" + CameraPort + " --app-port=" + AppPort)
        {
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
                var camera = StandInCamera("127.0.0." + device, LiveViewStandInFixture.CameraPort, LiveViewStandInFixture.AppPort, "Camera " + device, pwd);
                Stream = new CLive(camera.MjpegStreamUrl, camera.User, camera.Pwd, IntPtr.Zero, -1, -1, 20000);
                Stream.OnFpsMeasure += fps =>
                {
                    Interlocked.Increment(ref Reports);
                    BestFps = Math.Max(BestFps, fps);
                };
                Stream.Play();
            }
        }

        [Fact]
        public void TwoDevicesStreamAtOnceAndStopWhenClosed()
        {
            Live[] lives = { new Live(118, "pass"), new Live(119, "pass") };
            try
            {
                PumpUntil(() => lives.All(l => l.BestFps > 0), 30);
                foreach (Live l in lives)
                {
                    // The size the panel is fitted to; the lock is tried for 1 ms only.
                    int width = 0, height = 0;
                    PumpUntil(() => l.Stream.GetImageSize(out width, out height), 5);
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
            PumpUntil(() =>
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
                PumpUntil(() => live.Reports >= 30, 30);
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
