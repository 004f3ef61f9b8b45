using System;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Ralvero.Core.FwkC;
using Telvonex.UI.APVD.Controls;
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

    // The live view as Ctrl_DeviceList.StartLive opens it (FormLiveView hosting Ctrl_LiveView, whose CLive
    // reads the device's MJPEG stream), against the device stand-in.
    [Collection("Test collection for Apvd.Tests.DiscoveryTests")]
    public class LiveViewJobTests : IClassFixture<LiveViewStandInFixture>
    {
        // A live window of one stand-in camera, counting its stream's fps reports and keeping the best.
        private sealed class Live
        {
            public readonly FormLiveView Form;
            public readonly Ctrl_LiveView View;
            public readonly CLive Stream;
            public int Reports, BestFps = -1;

            public Live(int device, string pwd, XtraForm parent)
            {
                Form = new FormLiveView(StandInCamera("127.0.0." + device, LiveViewStandInFixture.CameraPort, LiveViewStandInFixture.AppPort, "Camera " + device, pwd), parent);
                View = Form.Controls.OfType<Ctrl_LiveView>().Single();
                Stream = Field<CLive>(View, "_cLive");
                Stream.OnFpsMeasure += fps =>
                {
                    Interlocked.Increment(ref Reports);
                    BestFps = Math.Max(BestFps, fps);
                };
                Form.Show();
            }
        }

        [Fact]
        public void TwoDevicesStreamAtOnceAndStopWhenClosed()
        {
            OnUi(() =>
            {
                using (var parent = new XtraForm())
                {
                    Live[] lives = { new Live(118, "pass", parent), new Live(119, "pass", parent) };
                    Assert.False(parent.Enabled);
                    // With the first measured frame the camera icon gives way to the picture, fitted to the 640x480 image.
                    PumpUntil(() => lives.All(l => !Find<PictureEdit>(l.View, "picCamera").Visible), 30);
                    foreach (Live l in lives)
                    {
                        PanelControl panel = Find<PanelControl>(l.View, "panelControl");
                        Assert.Equal(DockStyle.None, panel.Dock);
                        Assert.InRange(panel.Width * 480 - panel.Height * 640, -640, 640);
                        Assert.True(l.BestFps > 0);
                        l.Form.Close();
                    }
                    Assert.True(parent.Enabled);
                    Assert.Null(Field<CLive>(lives[0].View, "_cLive"));

                    // Once closed, the display threads end and report no more.
                    PumpUntil(() =>
                    {
                        int[] before = lives.Select(l => l.Reports).ToArray();
                        Thread.Sleep(1000);
                        return before.SequenceEqual(lives.Select(l => l.Reports));
                    }, 10);
                }
            });
        }

        [Fact]
        public void WrongPasswordGivesNoFrames()
        {
            OnUi(() =>
            {
                var live = new Live(118, "wrong", null);
                try
                {
                    // The display thread keeps reporting while the reader is refused and retries.
                    PumpUntil(() => live.Reports >= 30, 30);
                    Assert.True(live.BestFps <= 0);
                    Assert.Equal(-1, live.Stream.GetFps());
                    Assert.True(Find<PictureEdit>(live.View, "picCamera").Visible);
                }
                finally
                {
                    live.Form.Close();
                }
            });
        }
    }
}
