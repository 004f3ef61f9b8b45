using System;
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
    // A device's event list and simulated violations (D7, D8): Ctrl_EventList as Ctrl_Main.AddEventsTab
    // builds it, on a simulator device.
    public class EventListJobTests
    {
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
                    Assert.False(simulate.Enabled);

                    // The list refreshes by itself 2 s after the simulation, which locks Refresh for 3 s.
                    PumpUntil(() => grid.RowCount == 1);
                    Assert.False(Find<SimpleButton>(control, "btnRefresh").Enabled);
                    DeviceEvent evt = (DeviceEvent)grid.GetRow(0);
                    Assert.Equal(3, evt.LaneId);
                    Assert.Equal(EEventState.Ongoing, evt.EventState);
                    Assert.True((DateTime.UtcNow - evt.StartTimeUtc).TotalMinutes < 1);

                    var search = Find<TextEdit>(control, "txtSearch");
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
                    Assert.Equal(new[] { new Telvonex.UI.Common.Languages.TranslateMain().TranslateForm.DeviceEvent.Error_MaskNotSet() }, Answering(() => simulate.PerformClick(), DialogResult.OK));
                    Assert.True(simulate.Enabled);
                }
            });
        }
    }
}
