/*
 * Opens a desktop-written settings file in the support tool and checks what the tool shows.
 * DesktopSettingsFile builds two camera entries with snapshots and, through a camera object, gives
 * the first one a one-lane mask before writing the file. The tests then invoke the form's open
 * handler by reflection and read the device list and the mask editor's private fields. The
 * constructor turns support mode on; Dispose turns it off, resets the UI culture and removes the
 * settings folder, so each test leaves the process as it found it.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Ralvero.Core.CameraDevice;
using Ralvero.Core.Types;
using Telvonex.Core.Types;
using Telvonex.Core.Types.Settings;
using Telvonex.Core.Types.Units;
using Telvonex.Software.APVD.SupportTool;
using Telvonex.UI.APVD.Controls;
using Telvonex.UI.APVD.Controls.Mask;
using Telvonex.UI.Common.Languages;
using Telvonex.UI.Controls.FineParking;
using Xunit;
using static Apvd.Tests.TestSetup;
using static Ralvero.Core.CameraDevice.Types;
using Version = Ralvero.Core.TypesBase.Syst.Base.Version;

namespace Apvd.Tests
{
    // Support tool: a customer's settings file, written by the desktop, opened through
    // FormApvdSupportMain's open handler (what the open-file buttons call with the chosen file).
    // Sets the process-wide support mode and UI culture, so it runs in the program start collection.
    [Collection(nameof(ProgramStartTests))]
    public class SupportToolJobTests : IDisposable
    {
        /// <summary>
        /// xUnit creates one class instance per test, so each test gets its own settings folder.
        /// </summary>
        private readonly SettingsFolder _settings = new SettingsFolder();

        public SupportToolJobTests()
        {
            Software.SupportMode = true;
        }

        public void Dispose()
        {
            Software.SupportMode = false;
            // The opened file switches the UI language to de, so the culture is put back for the
            // tests that follow.
            TranslateMain.CurrentCulture = CultureInfo.InvariantCulture;
            _settings.Dispose();
        }

        // Two cameras as the desktop saves them: the monitoring has read the first one's mask (a
        // lane) and the grid has stored both snapshots.
        private string DesktopSettingsFile()
        {
            // A language and unit chosen so the asserts can tell the form took them from the file.
            var desktop = new APVDConfigSettings { SelectedLanguage = "de", SelectedUnit = EUnits.Imperial.ToString() };
            desktop.UserPreference.MainWindowState = (int)FormWindowState.Normal;
            desktop.UserPreference.MainWindowWidth = 900;
            foreach (int i in new[] { 2, 3 })
            {
                desktop.Devices.Add(new CameraDeviceSettings
                {
                    DeviceType = EDeviceType.TELVONEX, IpAddress = "127.0.124." + i, Name = "Camera " + i, AppVersion = new Version("2.1.0"),
                    SnapshotBase64 = Ralvero.Core.Syst.Imaging.ImageToJpegBase64String(new Bitmap(64, 48))
                });
            }
            // The mask set on this camera is expected to end up in desktop.Devices[0], which is
            // written to the file below.
            var first = new CameraDeviceTelvonex(_settings.Folder) { DeviceSettings = desktop.Devices[0] };
            // The change is made on a clone and assigned back, so the assignment is what records
            // it.
            CT_Mask mask = first.MaskFromCamera.GetClone();
            // Lane id 1 is what the tests read back for the first camera; the second camera keeps
            // no lanes.
            mask.lanes.AddLane(new CT_Mask.CT_Lanes.CT_Lane { laneId = 1 });
            first.MaskFromCamera = mask;

            string file = Path.Combine(_settings.Folder, "customer_Settings.xml");
            desktop.ToXmlFile(file);
            return file;
        }

        [Fact]
        public void DesktopSettingsFileOpensWithItsDevicesOfflineAndTheirMaskAndAnInvalidFileIsReported()
        {
            string file = DesktopSettingsFile(), invalid = Path.Combine(_settings.Folder, "invalid.xml");
            File.WriteAllText(invalid, "<APVDConfigSettings><Devices>");
            OnUi(() =>
            {
                using (var answers = new DialogAnswerer())
                using (var form = new FormApvdSupportMain(new APVDConfigSettings()))
                {
                    MethodInfo open = typeof(FormApvdSupportMain).GetMethod("CtrlMain_OnOpenAPVDSettings", BindingFlags.NonPublic | BindingFlags.Instance);
                    // Invoked directly with the file path, as the open-file buttons would do after
                    // their file dialog.
                    open.Invoke(form, new object[] { file });

                    var main = Field<Ctrl_Main>(form, "_ctrlMain");
                    var devices = Field<List<CameraDeviceBase>>(Field<Ctrl_DeviceList>(main, "_ctrlDeviceList"), "_cameraDevices");
                    Assert.EndsWith(" - customer_Settings.xml", form.Text);
                    Assert.Equal(new[] { "Camera 2", "Camera 3" }, devices.Select(d => d.Name));
                    Assert.Equal(new[] { "127.0.124.2", "127.0.124.3" }, devices.Select(d => d.IpAddress));
                    // Devices opened from a file are all in DEVICE_STATE_REMOVED, the offline
                    // state, while keeping the version and snapshot stored in the file.
                    Assert.All(devices, d => Assert.Equal(EDeviceState.DEVICE_STATE_REMOVED, d.DeviceState));
                    Assert.All(devices, d => Assert.True(d.AppVersion == new Version("2.1.0") && d.Snapshot != null));
                    Assert.Equal(1, devices[0].MaskFromCamera.lanes.Lanes.Single().laneId);
                    Assert.Empty(devices[1].MaskFromCamera.lanes.Lanes);
                    // The file's language, de, has become the UI culture of the current thread.
                    Assert.Equal("de", Thread.CurrentThread.CurrentUICulture.Name);
                    Assert.Equal(EUnits.Imperial.ToString(), Field<APVDConfigSettings>(main, "_appSettings").SelectedUnit);
                    Assert.True(form.WindowState == FormWindowState.Normal && form.Width == 900);

                    // An invalid file is reported; the tool keeps the open file's devices.
                    open.Invoke(form, new object[] { invalid });
                    // Exactly one message, the invalid XML error. The devices from the first file
                    // remain and the form stays open.
                    Assert.Equal(new[] { new TranslateMain().TranslateForm.Common.Error_InvalidXmlFile() }, answers.Messages);
                    Assert.Equal(2, devices.Count);
                    Assert.False(form.IsDisposed);
                }
            });
        }

        // A device's mask is shown from what the file stored, read-only.
        [Fact]
        public void MaskOfAnOpenedFileIsShownFromTheFileAndCannotBeSavedLoadedOrRefreshed()
        {
            string file = DesktopSettingsFile();
            OnUi(() =>
            {
                using (var form = new FormApvdSupportMain(new APVDConfigSettings()))
                {
                    typeof(FormApvdSupportMain).GetMethod("CtrlMain_OnOpenAPVDSettings", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { file });
                    CameraDeviceBase device = Field<List<CameraDeviceBase>>(Field<Ctrl_DeviceList>(Field<Ctrl_Main>(form, "_ctrlMain"), "_ctrlDeviceList"), "_cameraDevices")[0];
                    // The same Open the mask editor tests use, here on the first device read from
                    // the file.
                    using (FormMaskConfig mask = MaskJobTests.Open(device))
                    {
                        Assert.Equal(1, Field<CT_Mask>(mask, "_mask").lanes.Lanes.Single().laneId);
                        // The 64 by 48 bitmap stored as the snapshot is the editor's image, so the
                        // image comes from the file.
                        Assert.Equal(new Size(64, 48), Field<Image>(mask, "_image").Size);
                        // Save, load, save-to-file and refresh are all disabled, which leaves the
                        // file's mask read-only.
                        Assert.False(Field<Control>(mask, "btnSave").Enabled);
                        Assert.All(new[] { "barLoadFile", "barSaveFile", "barRefreshImage" }, n => Assert.False(Field<DevExpress.XtraBars.BarItem>(mask, n).Enabled));
                        mask.Close();
                    }
                }
            });
        }
    }
}
