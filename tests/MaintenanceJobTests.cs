using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Ralvero.Core.CameraDevice;
using Ralvero.Core.Types;
using Telvonex.Core.Types.Settings;
using Telvonex.UI.APVD.Controls;
using Telvonex.UI.Common.Controls;
using Telvonex.UI.Common.Languages;
using Xunit;
using static Ralvero.Core.CameraDevice.Types;

namespace Apvd.Tests
{
    // The device stand-in playing one camera on 127.0.0.122 (camera port 12282, app port 12283).
    public sealed class MaintenanceStandInFixture : IDisposable
    {
        public const string Ip = "127.0.0.122";
        public const int CameraPort = 12282, AppPort = 12283;
        private readonly Process _process;

        public MaintenanceStandInFixture()
        {
            string exe = Path.GetFullPath(Path.Combine(Path.GetDirectoryName(typeof(MaintenanceStandInFixture).Assembly.Location), "../../../stubs/DeviceStandIn/bin/Debug/DeviceStandIn.exe"));
            _process = Process.Start(new ProcessStartInfo("mono", "\"" + exe + "\" --device=" + Ip + " --camera-port=" + CameraPort + " --app-port=" + AppPort + " --minutes=5")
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

    // The maintenance dialog (D11-D15) as Ctrl_DeviceList.Maintenance builds it, against the device
    // stand-in. Its message boxes (FormGenericDialog) are answered by a timer while they are open.
    [Collection("Test collection for Apvd.Tests.DiscoveryTests")]
    public class MaintenanceJobTests : IClassFixture<MaintenanceStandInFixture>
    {
        private static CameraDeviceTelvonex Camera(string name = "Gate", int httpPort = MaintenanceStandInFixture.CameraPort)
        {
            var settings = new CameraDeviceSettings { IpAddress = MaintenanceStandInFixture.Ip, HttpPort = httpPort, AcapHttpPort = MaintenanceStandInFixture.AppPort, User = "root", Pwd = "pass", Name = name };
            return new CameraDeviceTelvonex(Path.GetTempPath()) { DeviceSettings = settings };
        }

        private static T Find<T>(Control parent, string name) where T : Control
        {
            return (T)parent.Controls.Find(name, true).Single();
        }

        private static void PumpUntil(Func<bool> condition, int seconds = 30)
        {
            var watch = Stopwatch.StartNew();
            while (!condition() && watch.Elapsed.TotalSeconds < seconds)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
            Assert.True(condition());
        }

        // Answers every message box with the button giving the first of answers it offers, and
        // keeps the messages it saw.
        private sealed class DialogAnswerer : IDisposable
        {
            private readonly System.Windows.Forms.Timer _timer = new System.Windows.Forms.Timer { Interval = 100 };
            public readonly List<string> Messages = new List<string>();

            public DialogAnswerer(params DialogResult[] answers)
            {
                _timer.Tick += (s, e) =>
                {
                    foreach (FormGenericDialog dlg in Application.OpenForms.OfType<FormGenericDialog>().Where(f => f.Visible).ToList())
                    {
                        Messages.Add(Find<Control>(dlg, "lblMessage").Text);
                        SimpleButton button = new[] { "btn1", "btn2", "btn3" }.Select(n => Find<SimpleButton>(dlg, n))
                            .Where(b => b.Visible).OrderBy(b => Array.IndexOf(answers, b.DialogResult) < 0 ? int.MaxValue : Array.IndexOf(answers, b.DialogResult)).First();
                        dlg.DialogResult = button.DialogResult;
                    }
                };
                _timer.Start();
            }

            public void Dispose()
            {
                _timer.Dispose();
            }
        }

        private static FormMaintenance Open(CameraDeviceBase device, List<CameraDeviceBase> known)
        {
            var form = new FormMaintenance(device, known, new TranslateMain(), null);
            form.Show();
            Application.DoEvents();
            return form;
        }

        [Fact]
        public void SaveAppliesTheEditedConnectionAndKeepsWhatTheStoredSettingsAndTheIdRead()
        {
            var device = Camera();
            string oldId = device.ID;
            var updates = new List<string>();
            using (var form = Open(device, new List<CameraDeviceBase> { device }))
            {
                form.OnUpdateDevice += (id, d) => updates.Add(id + " -> " + d.ID);
                var save = Find<SimpleButton>(form, "btnSave");
                Assert.False(save.Enabled);

                Find<TextEdit>(form, "txtName").Text = "Gate renamed";
                Find<SpinEdit>(form, "spinHttpPort").Value = 8081;
                Assert.True(save.Enabled);
                save.PerformClick();
                Assert.False(save.Enabled);
            }

            Assert.Equal(new[] { oldId + " -> " + MaintenanceStandInFixture.Ip + ":8081-" + MaintenanceStandInFixture.AppPort }, updates);
            Assert.Equal("Gate renamed", device.Name);
            Assert.Equal(EDeviceState.NotVerified, device.DeviceState);

            // What the desktop writes (settings XML and credentials by ID) reads back as the same device.
            var app = new APVDConfigSettings { Devices = new List<CameraDeviceSettings> { device.DeviceSettings } };
            var stored = CameraDeviceSettings.FromXmlStr(device.DeviceSettings.ToXmlString());
            var reloaded = new APVDConfigSettings { Devices = new List<CameraDeviceSettings> { stored } };
            reloaded.Update(app.ExtractCredentials());
            Assert.Equal(device.ID, stored.ID);
            Assert.Equal("pass", stored.Pwd);
            Assert.Equal(device.MaskFromCamera.ToXmlString(), stored.StringMaskFromCamera);
        }
    }
}
