/*
 * Two checks on shared UI code. FormGenericDialog, shown modally, must return the DialogResult
 * tied to the button that is clicked. SaveFile.SaveBugReport must pack recent logs and the
 * settings files into a zip. The bug report test points Software's process-wide data and settings
 * folders at a temporary folder and restores both in finally, so later tests see the old paths.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Text;
using Telvonex.Core.Types;
using Telvonex.UI.Common.Controls;
using Telvonex.UI.Common.Languages;
using Xunit;
using static Apvd.Tests.TestSetup;

namespace Apvd.Tests
{
    // Shared UI parts: the dialog every screen asks its questions with, and the bug report zip.
    public class SharedUiTests
    {
        [Fact]
        public void GenericDialogReturnsTheResultOfThePressedButton()
        {
            OnUi(() =>
            {
                // Buttons are given as text and result pairs; the second pair, No, is the one
                // clicked below.
                using (var dialog = new FormGenericDialog("Save the changes?", "Save", DialogResult.Yes, "No", DialogResult.No, "Cancel", DialogResult.Cancel, null))
                {
                    // The click happens from Shown, once the modal loop is running, so ShowDialog
                    // returns without user input.
                    dialog.Shown += (s, e) => Find<Button>(dialog, "btn2").PerformClick();
                    Assert.Equal(DialogResult.No, dialog.ShowDialog());
                }
            });
        }

        [Fact]
        public void BugReportZipHoldsTheLastDaysLogsAndTheSettingsFiles()
        {
            string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            // Both paths are saved first, because they are static and shared by the whole process.
            string savedData = Software.AppDataFolderPath, savedSettings = Software.AppUserSettingsPath;
            Software.AppDataFolderPath = Directory.CreateDirectory(Path.Combine(folder, "data")).FullName;
            Software.AppUserSettingsPath = Directory.CreateDirectory(Path.Combine(folder, "settings")).FullName;
            try
            {
                File.WriteAllText(Path.Combine(Software.AppDataFolderPath, "today.xlog"), "log");
                string old = Path.Combine(Software.AppDataFolderPath, "old.xlog");
                File.WriteAllText(old, "log");
                // Backdated two days, so this log falls outside the span the report takes logs
                // from, while today.xlog falls inside it.
                File.SetLastWriteTimeUtc(old, DateTime.UtcNow.AddDays(-2));
                File.WriteAllText(Path.Combine(Software.AppUserSettingsPath, "App_Settings.xml"), "<a/>");
                // The .locked file sits beside the settings file but must be left out of the zip.
                File.WriteAllText(Path.Combine(Software.AppUserSettingsPath, "App_Credentials.locked"), "secret");
                string zip = Path.Combine(folder, "report.zip");

                Telvonex.UI.Common.Controls.Helper.SaveFile.SaveBugReport(zip, new TranslateMain(), null);

                // Entry names are stored uncompressed in the zip.
                string names = Encoding.ASCII.GetString(File.ReadAllBytes(zip));
                Assert.Contains("today.xlog", names);
                Assert.DoesNotContain("old.xlog", names);
                Assert.Contains("App_Settings.xml", names);
                Assert.DoesNotContain("App_Credentials.locked", names);
                // The test never writes Application.evt.csv, so SaveBugReport must add it itself.
                Assert.Contains("Application.evt.csv", names);
            }
            finally
            {
                Software.AppDataFolderPath = savedData;
                Software.AppUserSettingsPath = savedSettings;
                Directory.Delete(folder, true);
            }
        }
    }
}
