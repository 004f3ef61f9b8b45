using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using Ralvero.Core.CameraDevice;
using Ralvero.Core.Types;
using Telvonex.Core.Types.Settings;
using Telvonex.UI.APVD.Controls.Mask;
using Telvonex.UI.Common.Controls;
using Telvonex.UI.Common.Languages;
using Xunit;
using static Ralvero.Core.CameraDevice.Types;

namespace Apvd.Tests
{
    // The mask editor job (D9): FormMaskConfig opened as Ctrl_DeviceList.SetMask opens it, on a
    // simulator device. Its message boxes and file dialogs are answered by a timer; it runs apart
    // from the other screens' tests, whose timers answer any open message box.
    [Collection(nameof(ProgramStartTests))]
    public class MaskJobTests
    {
        private static CameraDeviceSimulator Device()
        {
            return new CameraDeviceSimulator(Path.GetTempPath()) { DeviceSettings = new CameraDeviceSettings { DeviceType = EDeviceType.SIMULATOR, IpAddress = "127.0.0.1", Name = "Sim" } };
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

        private static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
        }

        private static FormMaskConfig Open(CameraDeviceBase device)
        {
            var form = new FormMaskConfig(device, new APVDConfigSettings { HideTutorial = true }, new TranslateMain(), -1, null);
            form.Show();
            PumpUntil(() => Field<Ctrl_Lane>(form, "_ctrlLane") != null);
            return form;
        }

        private static void ShowLaneTab(FormMaskConfig form)
        {
            Field<DevExpress.XtraTab.XtraTabControl>(form, "tabMain").SelectedTabPage = Field<DevExpress.XtraTab.XtraTabPage>(form, "tabLane");
            Application.DoEvents();
        }

        private static void AddLane(FormMaskConfig form)
        {
            var lane = Field<Ctrl_Lane>(form, "_ctrlLane");
            lane.GetType().GetMethod("linkAddLane_LinkClicked", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(lane, new object[] { null, null });
        }

        private static int[] LaneIds(CT_Mask mask)
        {
            return mask.lanes.Lanes.Where(l => l.laneId != 100).Select(l => l.laneId).ToArray();
        }

        // Answers each message box of Owner with the first of Answers it offers, and types File into a file dialog.
        private sealed class Answerer : IDisposable
        {
            private readonly System.Windows.Forms.Timer _timer = new System.Windows.Forms.Timer { Interval = 100 };
            public readonly List<string> Messages = new List<string>();
            public DialogResult[] Answers = { DialogResult.OK };
            public string File;
            public Form Owner;

            public Answerer()
            {
                _timer.Tick += (s, e) =>
                {
                    foreach (Form dialog in Application.OpenForms.Cast<Form>().Where(f => f.Visible && File != null && !(f is FormGenericDialog)).ToList())
                    {
                        Button ok = dialog.Controls.OfType<Button>().FirstOrDefault(b => b.Text.Replace("&", "") == "Save" || b.Text.Replace("&", "") == "Open");
                        if (ok == null)
                            continue;
                        dialog.Controls.OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = File;
                        ok.PerformClick();
                    }
                    foreach (FormGenericDialog dialog in Application.OpenForms.OfType<FormGenericDialog>().Where(f => f.Visible && f.Owner == Owner).ToList())
                    {
                        Messages.Add(dialog.Controls.Find("lblMessage", true).Single().Text);
                        dialog.DialogResult = new[] { "btn1", "btn2", "btn3" }.Select(n => (SimpleButton)dialog.Controls.Find(n, true).Single())
                            .Where(b => b.Visible).Select(b => b.DialogResult).OrderBy(r => Array.IndexOf(Answers, r) < 0 ? int.MaxValue : Array.IndexOf(Answers, r)).First();
                    }
                };
                _timer.Start();
            }

            public void Dispose()
            {
                _timer.Dispose();
            }
        }

        [Fact]
        public void ALaneAddedInTheEditorIsSavedToTheDeviceAndShownWhenTheFormIsOpenedAgain()
        {
            var device = Device();
            var translate = new TranslateMain();
            using (var answerer = new Answerer { Answers = new[] { DialogResult.OK, DialogResult.Yes } })
            {
                using (FormMaskConfig form = Open(device))
                {
                    answerer.Owner = form;
                    Assert.NotNull(device.Snapshot);
                    ShowLaneTab(form);
                    AddLane(form);
                    Assert.Single(LaneIds(form.Output));
                    Field<SimpleButton>(form, "btnSave").PerformClick();

                    PumpUntil(() => answerer.Messages.Contains(translate.TranslateType.CameraDevice.Warning_SendCommandSuccess()));
                    Assert.Equal(LaneIds(form.Output), LaneIds(device.MaskFromCamera));
                    form.Close();
                }

                using (FormMaskConfig again = Open(device))
                {
                    answerer.Owner = again;
                    Assert.Equal(LaneIds(device.MaskFromCamera), LaneIds(again.Output));
                    Assert.Single(LaneIds(again.Output));
                    again.Close();
                }
            }
        }

        [Fact]
        public void AMaskWithABlockingErrorIsRefusedAndNotSent()
        {
            var device = Device();
            string before = device.MaskFromCamera.ToXmlString();
            using (var answerer = new Answerer())
            using (FormMaskConfig form = Open(device))
            {
                answerer.Owner = form;
                AddLane(form);
                AddLane(form);
                // Both lanes under one id: a blocking error.
                form.Output.lanes.Lanes.Last().laneId = LaneIds(form.Output)[0];
                Assert.Contains(form.Output.Errors, e => e.IsBlocking);

                Field<SimpleButton>(form, "btnSave").PerformClick();
                PumpUntil(() => answerer.Messages.Count > 0);
                Thread.Sleep(500);
                Application.DoEvents();

                Assert.Equal(new[] { new TranslateMain().TranslateForm.FormDeviceConfig.Warning_NoSaveWithBlockingError() }, answerer.Messages);
                Assert.Equal(before, device.MaskFromCamera.ToXmlString());
                answerer.Answers = new[] { DialogResult.No };
                form.Close();
            }
        }

        [Fact]
        public void AMaskSavedToAFileLoadsBackAfterTheMaskIsCleared()
        {
            string file = Path.Combine(Path.GetTempPath(), "maskjob-" + Guid.NewGuid().ToString("N") + ".xml");
            try
            {
                using (var answerer = new Answerer { Answers = new[] { DialogResult.OK }, File = file })
                using (FormMaskConfig form = Open(Device()))
                {
                    answerer.Owner = form;
                    AddLane(form);
                    int[] lanes = LaneIds(form.Output);
                    Field<BarButtonItem>(form, "barSaveFile").PerformClick();
                    Assert.True(System.IO.File.Exists(file));

                    Field<BarButtonItem>(form, "barClearMask").PerformClick();
                    Assert.Empty(LaneIds(form.Output));

                    Field<BarButtonItem>(form, "barLoadFile").PerformClick();
                    Assert.Equal(lanes, LaneIds(form.Output));
                    Assert.Empty(answerer.Messages.Where(m => m == new TranslateMain().TranslateForm.FormDeviceConfig.Error_InvalidMaskFile()));
                    answerer.Answers = new[] { DialogResult.No };
                    form.Close();
                }
            }
            finally
            {
                System.IO.File.Delete(file);
            }
        }
    }
}
