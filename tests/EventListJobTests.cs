using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Ralvero.Core.CameraDevice;
using Ralvero.Core.Types;
using Telvonex.Core.Types.Settings;
using Telvonex.UI.APVD.Controls;
using Telvonex.UI.Common.Controls;
using Xunit;
using static Ralvero.Core.CameraDevice.Types;

namespace Apvd.Tests
{
    // A device's event list and simulated violations (D7, D8): Ctrl_EventList as Ctrl_Main.AddEventsTab
    // builds it, on a simulator device.
    public class EventListJobTests
    {
        private static CameraDeviceSimulator Device(params int[] laneIds)
        {
            var device = new CameraDeviceSimulator(Path.GetTempPath()) { DeviceSettings = new CameraDeviceSettings { DeviceType = EDeviceType.SIMULATOR, IpAddress = "127.0.0.1", Name = "Sim" } };
            var mask = new CT_Mask();
            foreach (int id in laneIds)
            {
                mask.lanes.Lanes.Add(new CT_Mask.CT_Lanes.CT_Lane { laneId = id });
            }
            device.MaskFromCamera = mask;
            return device;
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
        }

        [Fact]
        public void ADeviceWhoseMaskHasNoLanesShowsTheMaskNotSetMessageAndSimulatesNothing()
        {
            var messages = new List<string>();
            Ctrl_EventList control;
            using (var answer = new System.Windows.Forms.Timer { Interval = 100 })
            using (Open(Device(), out control))
            {
                answer.Tick += (s, e) =>
                {
                    foreach (FormGenericDialog dlg in Application.OpenForms.OfType<FormGenericDialog>().Where(f => f.Visible).ToList())
                    {
                        messages.Add(Find<Control>(dlg, "lblMessage").Text);
                        dlg.DialogResult = DialogResult.OK;
                    }
                };
                answer.Start();
                var simulate = Find<SimpleButton>(control, "btnSimulateEvent");
                simulate.PerformClick();

                Assert.Equal(new[] { new Telvonex.UI.Common.Languages.TranslateMain().TranslateForm.DeviceEvent.Error_MaskNotSet() }, messages);
                Assert.True(simulate.Enabled);
            }
        }
    }
}
