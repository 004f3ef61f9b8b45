using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Ralvero.Core.CameraDevice;
using Ralvero.Core.Types;
using Telvonex.Core.Types.Settings;
using Telvonex.UI.APVD.Controls;
using Telvonex.UI.Common.Languages;
using Xunit;
using static Apvd.Tests.TestSetup;
using static Ralvero.Core.CameraDevice.Types;

namespace Apvd.Tests
{
    // The device stand-in playing two cameras on 127.0.0.122 and .123 (camera port 12282, app port 12283).
    public sealed class MaintenanceStandInFixture : StandInFixture
    {
        /// <summary>
        /// Two addresses let the plain-configuration test start monitoring OtherIp while the other
        /// tests use Ip.
        /// </summary>
        public const string Ip = "127.0.0.122", OtherIp = "127.0.0.123";
        public const int CameraPort = 12282, AppPort = 12283;

        /// <summary>
        /// Each camera gets its own --device argument; both cameras share one camera port and one
        /// app port and are told apart by address.
        /// </summary>
        public MaintenanceStandInFixture() : base("--device=" + Ip + " --device=" + OtherIp + " --camera-port=" + CameraPort + " --app-port=" + AppPort)
        {
        }
    }

    // Run alone: the dialogs are found among all open forms, and the stand-in answers mDNS.
    [CollectionDefinition(nameof(MaintenanceJobTests), DisableParallelization = true)]
    public class MaintenanceJobCollection { }

    // The maintenance dialog as Ctrl_DeviceList.Maintenance builds it, against the device
    // stand-in. Its message boxes (FormGenericDialog) are answered by a timer (DialogAnswerer).
    [Collection(nameof(MaintenanceJobTests))]
    public class MaintenanceJobTests : IClassFixture<MaintenanceStandInFixture>
    {
        /// <summary>
        /// A different httpPort gives a different device ID, which the duplicate-ID test uses to
        /// build a second device.
        /// </summary>
        private static CameraDeviceTelvonex Camera(string name = "Gate", int httpPort = MaintenanceStandInFixture.CameraPort, string ip = MaintenanceStandInFixture.Ip)
        {
            return StandInCamera(ip, httpPort, MaintenanceStandInFixture.AppPort, name);
        }

        private static FormMaintenance Open(CameraDeviceBase device, List<CameraDeviceBase> known)
        {
            // The known list is what Save checks for ID clashes, so tests pass every device that
            // should count.
            var form = new FormMaintenance(device, known, new TranslateMain(), null);
            form.Show();
            // DoEvents processes the messages queued by Show, so control states have settled
            // before they are read.
            Application.DoEvents();
            return form;
        }

        [Fact]
        public void SaveAppliesTheEditedConnectionAndKeepsWhatTheStoredSettingsAndTheIdRead()
        {
            OnUi(() =>
            {
                var device = Camera();
                // The dialog does not edit this port, so it shows whether Save keeps stored values
                // it never displays.
                device.DeviceSettings.VapixHttpPort = 8082;
                string oldId = device.ID;
                var updates = new List<string>();
                using (var form = Open(device, new List<CameraDeviceBase> { device }))
                {
                    form.OnUpdateDevice += (id, d) => updates.Add(id + " -> " + d.ID);
                    var save = Find<SimpleButton>(form, "btnSave");
                    // Save stays disabled until a field differs from the device.
                    Assert.False(save.Enabled);

                    Find<TextEdit>(form, "txtName").Text = "Gate renamed";
                    Find<SpinEdit>(form, "spinHttpPort").Value = 8081;
                    Assert.True(save.Enabled);
                    save.PerformClick();
                    Assert.False(save.Enabled);
                }

                // OnUpdateDevice must have fired exactly once, pairing the old ID with the new
                // one.
                Assert.Equal(new[] { oldId + " -> " + MaintenanceStandInFixture.Ip + ":8081-" + MaintenanceStandInFixture.AppPort }, updates);
                Assert.Equal("Gate renamed", device.Name);

                // What the desktop writes (settings XML and credentials by ID) reads back as the same device.
                var app = new APVDConfigSettings { Devices = new List<CameraDeviceSettings> { device.DeviceSettings } };
                // The settings go through XML, then Update applies the credentials extracted from
                // the live settings, which the desktop stores apart by ID.
                var stored = CameraDeviceSettings.FromXmlStr(device.DeviceSettings.ToXmlString());
                var reloaded = new APVDConfigSettings { Devices = new List<CameraDeviceSettings> { stored } };
                reloaded.Update(app.ExtractCredentials());
                Assert.Equal(device.ID, stored.ID);
                Assert.Equal("pass", stored.Pwd);
                // The masks are compared as XML after the stored mask string is parsed back.
                Assert.Equal(device.MaskFromCamera.ToXmlString(), new CT_Mask(stored.StringMaskFromCamera, false).ToXmlString());
                Assert.Equal(8082, stored.VapixHttpPort);
            });
        }

        // The support tool's devices are not monitored: a save there keeps their offline state
        // (which, among others, keeps Remove off in its device list).
        [Fact]
        public void SaveInTheSupportToolKeepsTheOfflineState()
        {
            OnUi(() =>
            {
                var device = Camera();
                // The state is set before Open so that the dialog starts in the support-tool
                // state.
                device.DeviceState = EDeviceState.OfflineSupport;
                using (var form = Open(device, new List<CameraDeviceBase> { device }))
                {
                    Find<TextEdit>(form, "txtPassword").Text = "other";
                    Find<SimpleButton>(form, "btnSave").PerformClick();
                }
                Assert.Equal("other", device.Pwd);
                Assert.Equal(EDeviceState.OfflineSupport, device.DeviceState);
            });
        }

        // The app port is asked for only below the version that needs no app port.
        [Theory]
        [InlineData(null, true)]
        [InlineData("2.1.0", true)]
        [InlineData("3.0", false)]
        public void AppPortIsAskedForOnlyBelowTheHttpsRequiredVersion(string appVersion, bool shown)
        {
            OnUi(() =>
            {
                var device = Camera();
                // With null (no known app version) or 2.1.0 the app port field is shown; from 3.0
                // it is hidden.
                device.DeviceSettings.AppVersion = appVersion == null ? null : new Ralvero.Core.TypesBase.Syst.Base.Version(appVersion);
                using (var form = Open(device, new List<CameraDeviceBase> { device }))
                {
                    Assert.Equal(shown, Find<SpinEdit>(form, "spinAcapPort").Visible);
                }
            });
        }

        // An unreachable device cannot be saved, reported on or reset; its stored plain
        // configuration can still be opened, and closing asks nothing.
        [Fact]
        public void UnreachableDeviceOffersOnlyThePlainConfiguration()
        {
            OnUi(() =>
            {
                var device = Camera();
                device.DeviceState = EDeviceState.Unreachable;
                // Cancel stands ready for any message box, but the test requires that none
                // appears.
                using (var answers = new DialogAnswerer(DialogResult.Cancel))
                using (var form = Open(device, new List<CameraDeviceBase> { device }))
                {
                    Assert.False(Find<SimpleButton>(form, "btnSave").Visible);
                    Assert.False(Find<SimpleButton>(form, "btnServerReport").Enabled);
                    Assert.False(Find<SimpleButton>(form, "btnResetFactory").Enabled);
                    Assert.True(Find<SimpleButton>(form, "btnAccessPlainConfig").Enabled);

                    // An edit followed by Close must close and dispose the form at once, without
                    // any question about keeping changes.
                    Find<TextEdit>(form, "txtName").Text = "Edited";
                    form.Close();
                    Assert.True(form.IsDisposed);
                    Assert.Empty(answers.Messages);
                }
            });
        }

        [Fact]
        public void SaveRefusesAnIdAnotherDeviceHasAndAppliesNothing()
        {
            OnUi(() =>
            {
                var device = Camera("Gate");
                var other = Camera("Yard", 8081);
                string before = device.DeviceSettings.ToXmlString();
                bool updated = false;
                // OK answers the clash message, No stands ready for any further question, and the
                // recorded messages must be the clash alone.
                using (var answers = new DialogAnswerer(DialogResult.OK, DialogResult.No))
                using (var form = Open(device, new List<CameraDeviceBase> { device, other }))
                {
                    form.OnUpdateDevice += (id, d) => updated = true;
                    Find<SpinEdit>(form, "spinHttpPort").Value = 8081;
                    var save = Find<SimpleButton>(form, "btnSave");
                    save.PerformClick();

                    // Save stays enabled because nothing was applied.
                    Assert.True(save.Enabled);
                    Assert.Equal(new[] { MaintenanceStandInFixture.Ip + ":8081-" + MaintenanceStandInFixture.AppPort + " is already used for device: Yard" }, answers.Messages);
                }
                Assert.False(updated);
                // Identical XML shows that no setting changed, not even the port.
                Assert.Equal(before, device.DeviceSettings.ToXmlString());
            });
        }

        [Fact]
        public void ServerReportIsSavedAsTheArchiveTheDeviceSent()
        {
            OnUi(() =>
            {
                var device = Camera();
                // A unique temp name keeps runs apart, and finally deletes the file even when the
                // test fails.
                string path = Path.Combine(Path.GetTempPath(), "maintenance-report-" + Guid.NewGuid().ToString("N") + ".tar.gz");
                try
                {
                    // Yes accepts the report question, and File supplies the save dialog's path.
                    using (var answers = new DialogAnswerer(DialogResult.Yes) { File = path })
                    using (var form = Open(device, new List<CameraDeviceBase> { device }))
                    {
                        Find<SimpleButton>(form, "btnServerReport").PerformClick();
                        // The report arrives after the click returns, so the test pumps messages
                        // until the file exists and is not empty.
                        PumpUntil(() => File.Exists(path) && new FileInfo(path).Length > 0);
                    }
                    // The file is gzip; its decompressed contents must contain the device address.
                    using (var gz = new System.IO.Compression.GZipStream(File.OpenRead(path), System.IO.Compression.CompressionMode.Decompress))
                    using (var reader = new StreamReader(gz))
                    {
                        Assert.Contains("Address: " + MaintenanceStandInFixture.Ip, reader.ReadToEnd());
                    }
                }
                finally
                {
                    File.Delete(path);
                }
            });
        }

        [Fact]
        public void CurrentLogIsWrittenToTheChosenCsvFile()
        {
            OnUi(() =>
            {
                var device = Camera();
                string path = Path.Combine(Path.GetTempPath(), "maintenance-log-" + Guid.NewGuid().ToString("N") + ".csv");
                try
                {
                    // No dialog answers are needed, only the path for the save dialog.
                    using (var answers = new DialogAnswerer { File = path })
                    using (var form = Open(device, new List<CameraDeviceBase> { device }))
                    {
                        // The button's row is shown by Ctrl+Shift+right-click, which cannot be sent here.
                        var row = Field<DevExpress.XtraLayout.LayoutControlItem>(form, "containerCurrentLogs");
                        // Showing the row is all it takes to make the button reachable and
                        // enabled.
                        row.ContentVisible = true;
                        var logs = Find<SimpleButton>(form, "btnCurrentLogs");
                        Assert.True(logs.Enabled);
                        logs.PerformClick();
                        PumpUntil(() => File.Exists(path) && new FileInfo(path).Length > 0);
                    }
                    // The file must begin with its semicolon-separated header.
                    Assert.StartsWith("DateTimeUtc;Category;Event", File.ReadAllText(path));
                }
                finally
                {
                    File.Delete(path);
                }
            });
        }

        [Fact]
        public void ResetToDefaultsPutsBackTheDeviceMaskAndConfigurationAndSaysSo()
        {
            OnUi(() =>
            {
                var device = Camera();
                var connector = new Ralvero.Core.Http.HttpConnector.HttpConnector(MaintenanceStandInFixture.Ip, MaintenanceStandInFixture.CameraPort, 443, MaintenanceStandInFixture.AppPort, "root", "pass", false);
                // The default mask is saved as XML before a second copy is changed; writing that
                // copy together with a new ImageBufferSize gives the reset something to undo.
                string defaultMask = connector.GetMask(30000).ToXmlString();
                CT_Mask mask = connector.GetMask(30000);
                mask.geometry.cameraHeight += 10;
                Tuning config = connector.GetConfig(30000);
                config.GetModule("image").parameters.Single(p => p.Name == "ImageBufferSize").Value = "20";
                Assert.True(connector.SetMask(mask, 30000) && connector.SetConfig(config, 30000));

                // Yes confirms the reset and OK dismisses the result, which is the second recorded
                // message.
                using (var answers = new DialogAnswerer(DialogResult.Yes, DialogResult.OK))
                using (var form = Open(device, new List<CameraDeviceBase> { device }))
                {
                    Find<SimpleButton>(form, "btnResetFactory").PerformClick();
                    // The reset completes after the click returns; waiting for two answered
                    // messages waits for it to end.
                    PumpUntil(() => answers.Messages.Count == 2);
                    Assert.Equal(new TranslateMain().TranslateType.CameraDevice.Warning_SendCommandSuccess(), answers.Messages[1]);
                }
                Assert.Equal(defaultMask, connector.GetMask(30000).ToXmlString());
                Tuning.Module.Parameter reset = connector.GetConfig(30000).GetModule("image").parameters.Single(p => p.Name == "ImageBufferSize");
                // The parameter is back at its default value, compared as strings.
                Assert.Equal(reset.DefaultValue.ToString(), reset.Value.ToString());
            });
        }

        [Fact]
        public void PlainConfigurationOpensFromMaintenanceShowsTheDeviceConfigurationAndSendsAChangeBack()
        {
            OnUi(() =>
            {
                // OtherIp keeps this monitored camera apart from the one the other tests change.
                var device = Camera(ip: MaintenanceStandInFixture.OtherIp);
                // Monitoring fills PlainConfigFromCamera, which the test waits for; Stop in
                // finally ends monitoring even on failure.
                device.Start();
                try
                {
                    PumpUntil(() => device.PlainConfigFromCamera != null);
                    using (var answers = new DialogAnswerer(DialogResult.Yes, DialogResult.OK))
                    {
                        using (var form = Open(device, new List<CameraDeviceBase> { device }))
                        {
                            Find<SimpleButton>(form, "btnAccessPlainConfig").PerformClick();
                            // The button closes the dialog with OK and sets AccessPlainConfig,
                            // leaving the caller to open Ctrl_PlainConfig, which the test then
                            // does itself.
                            Assert.True(form.AccessPlainConfig);
                            Assert.Equal(DialogResult.OK, form.DialogResult);
                        }

                        using (var host = new XtraForm())
                        using (var control = new Ctrl_PlainConfig(device, new TranslateMain(), host) { Parent = host, Dock = DockStyle.Fill })
                        {
                            host.Show();
                            var modules = Find<ListBox>(control, "listModules");
                            // The list shows the module names in the same order as the device's
                            // configuration.
                            Assert.Equal(device.PlainConfigFromCamera.modules.Select(m => m.ModuleName), modules.Items.Cast<string>());
                            modules.SelectedIndex = modules.Items.IndexOf("image");
                            var view = (DevExpress.XtraGrid.Views.Grid.GridView)Find<DevExpress.XtraGrid.GridControl>(control, "gridControl").MainView;
                            // The grid's data source is the selected module's parameter list, so
                            // the row index of IncImageNb is found there.
                            int row = ((IList<Tuning.Module.Parameter>)view.GridControl.DataSource).ToList().FindIndex(p => p.Name == "IncImageNb");
                            view.SetRowCellValue(row, view.Columns["Value"], "4");
                            Find<SimpleButton>(control, "btnSave").PerformClick();
                            // Yes confirms the send and OK dismisses the result; waiting for both
                            // lets the send finish before the host is disposed.
                            PumpUntil(() => answers.Messages.Count == 2);
                        }
                    }
                    var connector = new Ralvero.Core.Http.HttpConnector.HttpConnector(MaintenanceStandInFixture.OtherIp, MaintenanceStandInFixture.CameraPort, 443, MaintenanceStandInFixture.AppPort, "root", "pass", false);
                    Assert.Equal("4", connector.GetConfig(30000).GetModule("image").parameters.Single(p => p.Name == "IncImageNb").Value.ToString());
                }
                finally
                {
                    device.Stop();
                }
            });
        }
    }
}
