/*
 * Drives the mask editor end to end on a simulator device, inside OnUi. Open shows the form and
 * waits for its lane control, AddLane clicks the add-lane link through reflection, and LaneIds
 * reads the lane ids of a mask. The tests cover four cases: saving to the device and reopening,
 * keys pressed before the image arrives, a mask with a blocking error being refused, and a mask
 * saved to a file and loaded back. Private controls and handlers are reached by their field and
 * method names, so renaming them in the form breaks these tests.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Layout;
using Ralvero.Core.CameraDevice;
using Ralvero.Core.Types;
using Telvonex.Core.Types.Settings;
using Telvonex.UI.APVD.Controls.Mask;
using Telvonex.UI.Common.Types;
using Telvonex.UI.Common.Languages;
using Xunit;
using static Apvd.Tests.TestSetup;
using static Ralvero.Core.CameraDevice.Types;

namespace Apvd.Tests
{
    // The mask editor job: FormMaskConfig opened as Ctrl_DeviceList.SetMask opens it, on a
    // simulator device. Its message boxes and file dialogs are answered by a timer (DialogAnswerer).
    [Collection(nameof(ProgramStartTests))]
    public class MaskJobTests
    {
        // Opened on the lane tab, where the lanes are edited. (Until the tab is shown the lane
        // controls have no window, and their error timer, started at load, changes them from a
        // pool thread while the UI thread lays them out.)
        internal static FormMaskConfig Open(CameraDeviceBase device)
        {
            var form = new FormMaskConfig(device, new APVDConfigSettings { HideTutorial = true }, new TranslateMain(), -1, null);
            form.Show();
            // _ctrlLane stays null until the form has taken the image reply, so this wait has to
            // come before the tab switch.
            PumpUntil(() => Field<Ctrl_Lane>(form, "_ctrlLane") != null);
            Field<DevExpress.XtraTab.XtraTabControl>(form, "tabMain").SelectedTabPage = Field<DevExpress.XtraTab.XtraTabPage>(form, "tabLane");
            // Lets the tab change be processed before the caller touches the lane controls.
            Application.DoEvents();
            return form;
        }

        private static void AddLane(FormMaskConfig form)
        {
            var lane = Field<Ctrl_Lane>(form, "_ctrlLane");
            // The click handler is invoked directly with a null sender and null arguments, so it
            // has to work without either.
            lane.GetType().GetMethod("linkAddLane_LinkClicked", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(lane, new object[] { null, null });
        }

        private static int[] LaneIds(CT_Mask mask)
        {
            // Lanes with id 100 are left out, so the array holds only the lanes a test adds; one
            // added lane gives a single id.
            return mask.lanes.Lanes.Where(l => l.laneId != 100).Select(l => l.laneId).ToArray();
        }

        [Fact]
        public void ALaneAddedInTheEditorIsSavedToTheDeviceAndShownWhenTheFormIsOpenedAgain()
        {
            OnUi(() =>
            {
                var device = Simulator("Sim");
                var translate = new TranslateMain();
                using (var answerer = new DialogAnswerer(DialogResult.OK, DialogResult.Yes))
                {
                    using (FormMaskConfig form = Open(device))
                    {
                        // Open returns only once the lane control exists, and by then the device
                        // already holds a snapshot.
                        Assert.NotNull(device.Snapshot);
                        AddLane(form);
                        Assert.Single(LaneIds(form.Output));
                        var lane = Field<Ctrl_Lane>(form, "_ctrlLane");
                        // Row 0 is the lane just added. Setting threshold 120 and High sensitivity
                        // lets the reopened form show that these values were saved, not just the
                        // lane id.
                        Field<LayoutView>(lane, "layoutView").SetRowCellValue(0, Field<LayoutViewColumn>(lane, "colTimeThreshold"), 120);
                        Field<LayoutView>(lane, "layoutView").SetRowCellValue(0, Field<LayoutViewColumn>(lane, "colSensitivity"), MaskLane.SENSITIVITY.High);
                        Field<SimpleButton>(form, "btnSave").PerformClick();

                        // The save is not finished when the click returns. The test waits for the
                        // success message text before comparing with the device's mask.
                        PumpUntil(() => answerer.Messages.Contains(translate.TranslateType.CameraDevice.Warning_SendCommandSuccess()));
                        Assert.Equal(LaneIds(form.Output), LaneIds(device.MaskFromCamera));
                        form.Close();
                    }

                    // A second form on the same device must read the mask back from the device,
                    // including the card's threshold and sensitivity.
                    using (FormMaskConfig again = Open(device))
                    {
                        Assert.Equal(LaneIds(device.MaskFromCamera), LaneIds(again.Output));
                        Assert.Single(LaneIds(again.Output));
                        // GetRow(0) gives the MaskLane behind the first card; its
                        // ThresholdDuration holds the value entered in colTimeThreshold.
                        MaskLane card = (MaskLane)Field<LayoutView>(Field<Ctrl_Lane>(again, "_ctrlLane"), "layoutView").GetRow(0);
                        Assert.Equal(Tuple.Create(120, MaskLane.SENSITIVITY.High), Tuple.Create(card.ThresholdDuration, card.Sensitivity));
                        again.Close();
                    }
                }
            });
        }

        [Fact]
        public void KeysPressedBeforeTheImageArrivesDoNothing()
        {
            OnUi(() =>
            {
                using (new DialogAnswerer(DialogResult.No))
                using (var form = new FormMaskConfig(Simulator("Sim"), new APVDConfigSettings { HideTutorial = true }, new TranslateMain(), -1, null))
                {
                    form.Show();
                    // The image reply is taken by Invoke, so Init waits until the UI thread pumps.
                    Assert.Null(Field<Ctrl_Lane>(form, "_ctrlLane"));
                    // ProcessCmdKey is called with undo, redo and delete while _ctrlLane is still
                    // null. A throw inside it would surface through Invoke and fail the test.
                    MethodInfo processCmdKey = typeof(FormMaskConfig).GetMethod("ProcessCmdKey", BindingFlags.NonPublic | BindingFlags.Instance);
                    foreach (Keys key in new[] { Keys.Control | Keys.Z, Keys.Control | Keys.Y, Keys.Delete })
                        processCmdKey.Invoke(form, new object[] { new System.Windows.Forms.Message(), key });
                    // Pumping lets the image reply through, so the lane control is built after the
                    // early keys.
                    PumpUntil(() => Field<Ctrl_Lane>(form, "_ctrlLane") != null);
                    form.Close();
                }
            });
        }

        [Fact]
        public void AMaskWithABlockingErrorIsRefusedAndNotSent()
        {
            OnUi(() =>
            {
                var device = Simulator("Sim");
                using (var answerer = new DialogAnswerer(DialogResult.OK))
                using (FormMaskConfig form = Open(device))
                {
                    // The device's mask XML is taken before the save and compared afterwards, to
                    // show that nothing was sent.
                    string before = device.MaskFromCamera.ToXmlString();
                    AddLane(form);
                    AddLane(form);
                    // Both lanes under one id: a blocking error.
                    form.Output.lanes.Lanes.Last().laneId = LaneIds(form.Output)[0];
                    Assert.Contains(form.Output.Errors, e => e.IsBlocking);

                    Field<SimpleButton>(form, "btnSave").PerformClick();
                    // The warning shows first. The sleep and DoEvents give any later send or
                    // message time to appear before the asserts run.
                    PumpUntil(() => answerer.Messages.Count > 0);
                    Thread.Sleep(500);
                    Application.DoEvents();

                    // Exactly one message is allowed, the no-save warning; a success message here
                    // would mean the mask reached the device.
                    Assert.Equal(new[] { new TranslateMain().TranslateForm.FormDeviceConfig.Warning_NoSaveWithBlockingError() }, answerer.Messages);
                    Assert.Equal(before, device.MaskFromCamera.ToXmlString());
                    // No is set as the answer for any dialog that closing the form raises.
                    answerer.Answers = new[] { DialogResult.No };
                    form.Close();
                }
            });
        }

        [Fact]
        public void AMaskSavedToAFileLoadsBackAfterTheMaskIsCleared()
        {
            OnUi(() =>
            {
                // A unique temp name keeps runs apart, and the finally block deletes the file
                // whatever the outcome.
                string file = Path.Combine(Path.GetTempPath(), "maskjob-" + Guid.NewGuid().ToString("N") + ".xml");
                try
                {
                    using (var answerer = new DialogAnswerer(DialogResult.OK) { File = file })
                    using (FormMaskConfig form = Open(Simulator("Sim")))
                    {
                        AddLane(form);
                        int[] lanes = LaneIds(form.Output);
                        // The file must exist as soon as the click returns, since the assert
                        // follows without any wait.
                        Field<BarButtonItem>(form, "barSaveFile").PerformClick();
                        Assert.True(System.IO.File.Exists(file));

                        // Clearing must remove every added lane, so the load below has something
                        // to restore.
                        Field<BarButtonItem>(form, "barClearMask").PerformClick();
                        Assert.Empty(LaneIds(form.Output));

                        Field<BarButtonItem>(form, "barLoadFile").PerformClick();
                        Assert.Equal(lanes, LaneIds(form.Output));
                        // An invalid-mask-file message would mean the saved file could not be read
                        // back.
                        Assert.Empty(answerer.Messages.Where(m => m == new TranslateMain().TranslateForm.FormDeviceConfig.Error_InvalidMaskFile()));
                        answerer.Answers = new[] { DialogResult.No };
                        form.Close();
                    }
                }
                finally
                {
                    System.IO.File.Delete(file);
                }
            });
        }
    }
}
