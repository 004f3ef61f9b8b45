/*
 * Drives the device list end to end against an external process started by StartStandIn: adding,
 * showing, monitoring and removing a device. It also covers the checks FormAddDevice makes before
 * adding and its hidden simulator entry. FormAddDevice opens modally from btnAddDevice, so each
 * test first starts a WinForms timer; its Tick runs on the UI thread inside the dialog's message
 * loop and plays the user's clicks. Private fields and handlers are reached by name through Field
 * and reflection. Every Ctrl_DeviceList is torn down in finally, OnDispose before Dispose, and the
 * external process is killed if it is still running.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Grid;
using Ralvero.Core.CameraDevice;
using Ralvero.Core.Types;
using Telvonex.Core.Types.Settings;
using Telvonex.UI.APVD.Controls;
using Telvonex.UI.Common.Controls;
using Telvonex.UI.Common.Languages;
using Telvonex.UI.Common.Types;
using Telvonex.UI.Controls.FineParking;
using Xunit;
using static Apvd.Tests.TestSetup;
using static Ralvero.Core.CameraDevice.Types;

namespace Apvd.Tests
{
    // The device list jobs (list, add, remove, web page, simulator): Ctrl_DeviceList
    // and FormAddDevice as Ctrl_Main builds them. The add test plays one camera with the stand-in
    // on 127.0.0.125 (camera port 12580; the add grid keeps the default app port 8080), so it runs
    // apart from the discovery tests its mDNS answer would disturb.
    [Collection("Test collection for Apvd.Tests.DiscoveryTests")]
    public class DeviceListJobTests
    {
        /// <summary>
        /// Shared by the tests to build the expected message and status texts.
        /// </summary>
        private static readonly TranslateMain Translate = new TranslateMain();

        [Fact]
        public void ADiscoveredCameraIsAddedShownMonitoredAndRemoved()
        {
            OnUi(() =>
            {
                // Started first, so the device is already answering when the mask is sent and
                // discovery runs.
                Process standIn = StartStandIn("--device=127.0.0.125,Gate --camera-port=12580 --app-port=8080");
                var settings = new APVDConfigSettings();
                var list = new Ctrl_DeviceList(settings, null);
                int saves = 0;
                list.OnUpdateAppSettings += () => saves++;
                // The private device list is read by reflection, so the asserts can check that it
                // stays in step with settings.Devices.
                var devices = Field<List<CameraDeviceBase>>(list, "_cameraDevices");
                try
                {
                    // A lane on the device's mask lets it report Ready.
                    var mask = new CT_Mask();
                    mask.lanes.Lanes.Add(new CT_Mask.CT_Lanes.CT_Lane { laneId = 1, laneLengthM = 20 });
                    using (var web = new WebClient { Credentials = new NetworkCredential("root", "pass") })
                    {
                        // The process answers ok once it has taken the mask. Sending it before the
                        // add lets the camera report Ready as soon as it is monitored.
                        Assert.Equal("ok", web.UploadString("http://127.0.0.125:8080/setmask", mask.ToXmlString()));
                    }

                    // The dialog is modal: a timer plays the user, typing the row as discovery and the
                    // credentials would leave it, waiting for model and serial, then checking it and Add.
                    CameraDeviceProperties row = null;
                    // Measures the 60 second limit on waiting for model and serial below.
                    var watch = Stopwatch.StartNew();
                    // Ticks every 200 ms keep polling for the dialog and its results while
                    // ShowDialog blocks inside the add click.
                    using (var timer = new System.Windows.Forms.Timer { Interval = 200 })
                    {
                        timer.Tick += (s, e) =>
                        {
                            // Only a visible dialog counts. Earlier ticks find none and return,
                            // and SingleOrDefault would throw if two were open.
                            FormAddDevice form = Application.OpenForms.OfType<FormAddDevice>().SingleOrDefault(f => f.Visible);
                            if (form == null)
                            {
                                return;
                            }
                            if (row == null)
                            {
                                // The row is created once; later ticks only watch it.
                                row = new CameraDeviceProperties { IpAddress = "127.0.0.125", HttpPort = 12580, Name = "Gate", DeviceType = EDeviceType.SMARTCAM, User = "root" };
                                form.Output.Add(row);
                                row.Pwd = "pass";
                            }
                            else if (watch.Elapsed.TotalSeconds > 60)
                            {
                                // Model and serial never came: close the dialog so the test fails, not hangs.
                                timer.Stop();
                                Field<SimpleButton>(form, "btnCancel").PerformClick();
                            }
                            else if (!string.IsNullOrEmpty(row.SerialNumber))
                            {
                                timer.Stop();
                                var view = (GridView)Field<DevExpress.XtraGrid.GridControl>(form, "gridControl").MainView;
                                // FindRow maps the row object to its grid handle, which SelectRow
                                // needs.
                                view.SelectRow(view.FindRow(row));
                                Field<SimpleButton>(form, "btnAddSelectedDevices").PerformClick();
                            }
                        };
                        timer.Start();
                        // Clicked after the timer starts, because this call only returns once the
                        // dialog closes.
                        Field<SimpleButton>(list, "btnAddDevice").PerformClick();
                    }

                    // Fails here if the cancel branch ran and no serial arrived.
                    Assert.StartsWith("TVX", row.SerialNumber);
                    // The row must become a CameraDeviceTelvonex, and the settings must hold that
                    // same device by ID.
                    CameraDeviceBase cam = Assert.IsType<CameraDeviceTelvonex>(devices.Single());
                    Assert.Equal(cam.ID, settings.Devices.Single().ID);
                    Assert.True(saves > 0);
                    var grid = Field<CustomGridView>(list, "gridView");
                    // Monitoring runs in the background. PumpUntil waits, with a limit of 60, for
                    // Ready and a known app version before any grid cell is read.
                    PumpUntil(() => cam.DeviceState == EDeviceState.Ready && cam.AppVersion != null, 60);
                    Assert.Equal(row.Model, grid.GetRowCellValue(0, grid.Columns["Model"]));
                    // Unbound columns are filled by the list from the device, so they are compared
                    // as text.
                    Assert.Equal(cam.AppVersion.ToString(), grid.GetRowCellValue(0, grid.Columns["unboundAppVersion"]).ToString());
                    Assert.Equal(DeviceProperties.TranslateStatus(EDeviceState.Ready, Translate), grid.GetRowCellValue(0, grid.Columns["unboundDeviceState"]));
                    // The snapshot cell only holds an image after monitoring has fetched one, and
                    // its width must be 640.
                    PumpUntil(() => grid.GetRowCellValue(0, grid.Columns["unboundSnapshot"]) is System.Drawing.Image img && img.Width == 640, 60);

                    // The device goes away: its row shows it unreachable.
                    standIn.Kill();
                    // The state cell is compared with the translated Unreachable text, as the grid
                    // shows it.
                    PumpUntil(() => (string)grid.GetRowCellValue(0, grid.Columns["unboundDeviceState"]) == DeviceProperties.TranslateStatus(EDeviceState.Unreachable, Translate), 60);

                    // Remove, confirmed: the row goes and the settings are saved without it.
                    int savesBefore = saves;
                    // Both focus and selection are set, so Remove_Click finds row 0 whichever of
                    // the two it reads.
                    grid.FocusedRowHandle = 0;
                    grid.SelectRow(0);
                    // Remove_Click is private and is invoked by reflection with a null sender. Yes
                    // confirms the delete, and the texts asked are returned.
                    List<string> asked = Answering(() => list.GetType().GetMethod("Remove_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(list, new object[] { null, EventArgs.Empty }), DialogResult.Yes);
                    Assert.Equal(new[] { Translate.TranslateForm.FineParking.Confirmation_DeleteDevice() }, asked);
                    Assert.Empty(devices);
                    Assert.Empty(settings.Devices);
                    // Exactly one save for the removal.
                    Assert.Equal(savesBefore + 1, saves);
                }
                finally
                {
                    list.OnDispose();
                    list.Dispose();
                    // The process may already have been killed mid-test, and Kill on an exited
                    // process throws.
                    if (!standIn.HasExited)
                    {
                        standIn.Kill();
                    }
                    standIn.Dispose();
                }
            });
        }

        [Fact]
        public void AddRefusesAnInvalidAddressAndADuplicateIdAndWarnsOfADuplicateName()
        {
            OnUi(() =>
            {
                // A known device for the dialog to compare new rows against.
                var known = Simulator("Known");
                using (var form = new FormAddDevice(new List<CameraDeviceBase> { known }, new APVDConfigSettings(), null))
                {
                    var view = (GridView)Field<DevExpress.XtraGrid.GridControl>(form, "gridControl").MainView;
                    var add = Field<SimpleButton>(form, "btnAddSelectedDevices");
                    // This row's address must be refused as invalid.
                    var first = new CameraDeviceProperties { IpAddress = "0.0.0.0", Name = "First", DeviceType = EDeviceType.SMARTCAM };
                    var second = new CameraDeviceProperties { IpAddress = "127.0.0.126", Name = "Second", DeviceType = EDeviceType.SMARTCAM };
                    form.Output.Add(first);
                    form.Output.Add(second);
                    // Rows are put in Output before Show, so the grid shows them from the start.
                    form.Show();

                    view.SelectRow(view.FindRow(first));
                    // With only the invalid row selected, exactly one warning appears, answered
                    // with OK.
                    Assert.Equal(new[] { Translate.TranslateForm.AddDevice.Warning_IPInvalid() }, Answering(() => add.PerformClick(), DialogResult.OK));

                    // Two rows for one device (same address and ports) cannot both be added; the message
                    // names the other row.
                    view.SetRowCellValue(view.FindRow(first), view.Columns["IpAddress"], "127.0.0.126");
                    view.SelectRow(view.FindRow(second));
                    // The duplicate warning formats the other row's name, Second, into its
                    // message.
                    Assert.Equal(new[] { string.Format(Translate.TranslateForm.AddDevice.Warning_DuplicateCamera(), "Second") }, Answering(() => add.PerformClick(), DialogResult.OK));
                    // The dialog did not close with OK, and both rows remain in Output, so nothing
                    // was added.
                    Assert.NotEqual(DialogResult.OK, form.DialogResult);
                    Assert.Equal(2, form.Output.Count);

                    // A name already given to a known device is questioned.
                    Assert.Equal(new[] { Translate.TranslateForm.AddDevice.Warning_DeviceNameExist() },
                        Answering(() => view.SetRowCellValue(view.FindRow(second), view.Columns["Name"], "Known"), DialogResult.Cancel));
                    // Closed explicitly, because the checks above keep the dialog open.
                    form.Close();
                }
            });
        }

        [Fact]
        public void TheHiddenSimulatorRowJoinsTheListAsASimulatorAndItsAddressCellOpensItsWebPage()
        {
            OnUi(() =>
            {
                var settings = new APVDConfigSettings();
                var list = new Ctrl_DeviceList(settings, null);
                var devices = Field<List<CameraDeviceBase>>(list, "_cameraDevices");
                try
                {
                    using (var timer = new System.Windows.Forms.Timer { Interval = 200 })
                    {
                        timer.Tick += (s, e) =>
                        {
                            // Same visible-dialog lookup as in the add test.
                            FormAddDevice form = Application.OpenForms.OfType<FormAddDevice>().SingleOrDefault(f => f.Visible);
                            if (form != null)
                            {
                                // Stopped at once, so later ticks do not click again while the
                                // dialog closes.
                                timer.Stop();
                                // Ctrl+Shift+right-click shows the button.
                                var simul = Field<SimpleButton>(form, "btnAddSimul");
                                // Made visible in code instead of through the mouse gesture.
                                simul.Visible = true;
                                simul.PerformClick();
                                var view = (GridView)Field<DevExpress.XtraGrid.GridControl>(form, "gridControl").MainView;
                                // The simulator row is the only SIMULATOR entry in Output and is
                                // selected by its type.
                                view.SelectRow(view.FindRow(form.Output.Single(d => d.DeviceType == EDeviceType.SIMULATOR)));
                                Field<SimpleButton>(form, "btnAddSelectedDevices").PerformClick();
                            }
                        };
                        timer.Start();
                        Field<SimpleButton>(list, "btnAddDevice").PerformClick();
                    }

                    CameraDeviceBase cam = Assert.IsType<CameraDeviceSimulator>(devices.Single());
                    // Simulator1 is the name the form gives the first simulator row.
                    Assert.Equal("Simulator1", cam.Name);

                    // The address cell's link: http on the camera port, https on its own port.
                    var grid = Field<CustomGridView>(list, "gridView");
                    grid.FocusedRowHandle = 0;
                    var link = (RepositoryItemHyperLinkEdit)grid.Columns["IpAddress"].ColumnEdit;
                    var opened = new List<string>();
                    // Setting Handled stops the link from opening. The handler only records the
                    // link text, which the list has already turned into a full link by then.
                    link.OpenLink += (s, e) => { opened.Add((string)e.EditValue); e.Handled = true; };
                    // First link raised with secure connection off, so it must be plain http.
                    link.RaiseOpenLink(null, cam.IpAddress);
                    cam.DeviceSettings.EnableSecureConnection = true;
                    cam.DeviceSettings.HttpsPort = 8443;
                    // Raised again after secure connection and the HTTPS port are set on the same
                    // device settings, so it must be https on that port.
                    link.RaiseOpenLink(null, cam.IpAddress);
                    Assert.Equal(new[] { "http://127.0.0.1:80/", "https://127.0.0.1:8443/" }, opened);
                }
                finally
                {
                    list.OnDispose();
                    list.Dispose();
                }
            });
        }
    }
}
