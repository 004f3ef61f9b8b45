/*
 * Drives Ctrl_EventList on a real shown form through its named buttons and grid, using the
 * TestSetup helpers OnUi, Find, PumpUntil and Answering. Device builds a simulator whose camera
 * mask holds the given lane IDs, which simulated violations depend on. Open hosts the control,
 * docked to fill a shown form that the caller's using block disposes. The tests check the lane,
 * state and time of a simulated event, the search filter, the refusal when the mask has no lanes,
 * and a refresh that fails after the credentials change.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Ralvero.Core.CameraDevice;
using Ralvero.Core.Types;
using Telvonex.Core.Types.Settings;
using Telvonex.UI.APVD.Controls;
using Xunit;
using static Apvd.Tests.TestSetup;
using static Ralvero.Core.CameraDevice.Types;

namespace Apvd.Tests
{
    // A device's event list and simulated violations: Ctrl_EventList as Ctrl_Main.AddEventsTab
    // builds it, on a simulator device and on a camera of the device stand-in.
    [Collection("Test collection for Apvd.Tests.DiscoveryTests")]
    public class EventListJobTests
    {
        /// <summary>
        /// Lanes are added in the given order; with Device(100, 3) the first test still expects its
        /// event on lane 3, because 100 is passed over as a system lane.
        /// </summary>
        private static CameraDeviceSimulator Device(params int[] laneIds)
        {
            var device = Simulator("Sim");
            var mask = new CT_Mask();
            foreach (int id in laneIds)
            {
                mask.lanes.Lanes.Add(new CT_Mask.CT_Lanes.CT_Lane { laneId = id });
            }
            device.MaskFromCamera = mask;
            return device;
        }

        /// <summary>
        /// The control receives a fresh default APVDConfigSettings and the form both as argument
        /// and as Parent; the form is returned so that disposing it also disposes the control.
        /// </summary>
        private static XtraForm Open(CameraDeviceBase device, out Ctrl_EventList control)
        {
            var form = new XtraForm();
            control = new Ctrl_EventList(device, new APVDConfigSettings(), form) { Parent = form, Dock = DockStyle.Fill };
            form.Show();
            return form;
        }

        [Fact]
        public void ASimulatedViolationIsListedOnTheFirstNonSystemLaneAndTheSearchFiltersIt()
        {
            OnUi(() =>
            {
                Ctrl_EventList control;
                using (Open(Device(100, 3), out control))
                {
                    var grid = (DevExpress.XtraGrid.Views.Grid.GridView)Find<DevExpress.XtraGrid.GridControl>(control, "gridControl").MainView;
                    var simulate = Find<SimpleButton>(control, "btnSimulateEvent");
                    simulate.PerformClick();
                    // The simulate button stays disabled while its simulation is pending.
                    Assert.False(simulate.Enabled);

                    // The list refreshes by itself 2 s after the simulation, which locks Refresh for 3 s.
                    PumpUntil(() => grid.RowCount == 1);
                    // This is checked right after the automatic refresh fills the grid, which is
                    // still inside the 3 s lock.
                    Assert.False(Find<SimpleButton>(control, "btnRefresh").Enabled);
                    DeviceEvent evt = (DeviceEvent)grid.GetRow(0);
                    Assert.Equal(3, evt.LaneId);
                    Assert.Equal(EEventState.Ongoing, evt.EventState);
                    // The event's start time is in UTC and must fall within a minute of now.
                    Assert.True((DateTime.UtcNow - evt.StartTimeUtc).TotalMinutes < 1);

                    var search = Find<TextEdit>(control, "txtSearch");
                    // Searching for Terminated must hide the Ongoing row, and searching for
                    // Ongoing must bring it back, so the search matches on event state.
                    search.Text = "Terminated";
                    Find<SimpleButton>(control, "btnSearch").PerformClick();
                    Assert.Equal(0, grid.RowCount);
                    search.Text = "Ongoing";
                    Find<SimpleButton>(control, "btnSearch").PerformClick();
                    Assert.Equal(1, grid.RowCount);
                }
            });
        }

        [Fact]
        public void ADeviceWhoseMaskHasNoLanesShowsTheMaskNotSetMessageAndSimulatesNothing()
        {
            OnUi(() =>
            {
                Ctrl_EventList control;
                using (Open(Device(), out control))
                {
                    var simulate = Find<SimpleButton>(control, "btnSimulateEvent");
                    // Answering is expected to run the click, answer each dialog with OK and
                    // return the texts shown; exactly one, the mask-not-set error, must appear,
                    // and the button must stay enabled.
                    Assert.Equal(new[] { new Telvonex.UI.Common.Languages.TranslateMain().TranslateForm.DeviceEvent.Error_MaskNotSet() }, Answering(() => simulate.PerformClick(), DialogResult.OK));
                    Assert.True(simulate.Enabled);
                }
            });
        }

        // A refresh the device refuses (the password changed in maintenance) fails and keeps the rows.
        [Fact]
        public void ARefusedRefreshKeepsTheListedEvents()
        {
            OnUi(() =>
            {
                using (Process standIn = StartStandIn("--device=127.0.0.61 --camera-port=18061 --app-port=18062"))
                {
                    try
                    {
                        CameraDeviceTelvonex camera = StandInCamera("127.0.0.61", 18061, 18062, "Gate");
                        camera.MaskFromCamera.lanes.Lanes.Add(new CT_Mask.CT_Lanes.CT_Lane { laneId = 1 });
                        Ctrl_EventList control;
                        using (Open(camera, out control))
                        {
                            var grid = (DevExpress.XtraGrid.Views.Grid.GridView)Find<DevExpress.XtraGrid.GridControl>(control, "gridControl").MainView;
                            var refresh = Find<SimpleButton>(control, "btnRefresh");
                            Find<SimpleButton>(control, "btnSimulateEvent").PerformClick();
                            // The test waits for the event to be listed and for the refresh lock
                            // to end, so that the later click actually refreshes.
                            PumpUntil(() => grid.RowCount == 1 && refresh.Enabled);

                            camera.ApplySettings(new CameraDeviceSettings { IpAddress = camera.IpAddress, HttpPort = camera.HttpPort, AcapHttpPort = camera.AcapHttpPort, User = "root", Pwd = "wrong", MaskFromCamera = camera.MaskFromCamera });
                            bool? succeeded = null;
                            refresh.PerformClick();
                            // A second event list request with its own callback exposes the
                            // outcome, which the button click does not report.
                            camera.CommandRequest(new CameraDeviceCommand_EventListRequest(this, (id, response, data) => succeeded = response.HasSucceeded));
                            // Waiting for refresh.Enabled as well lets the control's own refresh
                            // finish before the rows are counted.
                            PumpUntil(() => succeeded.HasValue && refresh.Enabled);
                            Assert.False(succeeded.Value);
                            // The refused refresh must leave the one listed row in place.
                            Assert.Equal(1, grid.RowCount);
                        }
                    }
                    finally
                    {
                        standIn.Kill();
                    }
                }
            });
        }
    }
}
