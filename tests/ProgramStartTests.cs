using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Telvonex.Core.Types;
using Telvonex.Core.Types.Settings;
using Telvonex.Software.APVD.Desktop;
using Telvonex.UI.Common.Controls;
using Telvonex.UI.Common.Languages;
using Xunit;

namespace Apvd.Tests
{
    // Desktop start (D1), 006 Program.LoadSettings: an unreadable settings file is reported with
    // FormGenericDialog, kept as "_<date>.error" and replaced by defaults. Runs alone, as it sets
    // the process-wide settings folders.
    [CollectionDefinition(nameof(ProgramStartTests), DisableParallelization = true)]
    public class ProgramStartCollection { }

    [Collection(nameof(ProgramStartTests))]
    public class ProgramStartTests
    {
        [Fact]
        public void UnreadableSettingsFileIsReportedRenamedToErrorAndReplacedByDefaults()
        {
            string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            string savedData = Software.AppDataFolderPath, savedSettings = Software.AppUserSettingsPath;
            // The settings paths join with a backslash: with or without MONO_IOMAP they stay under this folder.
            Software.AppDataFolderPath = Software.AppUserSettingsPath = Directory.CreateDirectory(Path.Combine(folder, "s")).FullName;
            try
            {
                File.WriteAllText(APVDConfigSettings.SettingsFile, "<APVDConfigSettings><Devices>");
                MethodInfo loadSettings = typeof(FormApvdDesktopMain).Assembly.GetType("Telvonex.Software.APVD.Desktop.Program")
                    .GetMethod("LoadSettings", BindingFlags.NonPublic | BindingFlags.Static);
                string dialogText = null;
                APVDConfigSettings loaded = null;
                var thread = new Thread(() =>
                {
                    // Answers the modal warning as the user would.
                    var timer = new System.Windows.Forms.Timer { Interval = 100 };
                    timer.Tick += (s, e) =>
                    {
                        foreach (FormGenericDialog dialog in Application.OpenForms.OfType<FormGenericDialog>().Where(d => d.Visible).ToList())
                        {
                            dialogText = dialog.Controls.Find("lblMessage", true).Single().Text;
                            dialog.Close();
                        }
                    };
                    timer.Start();
                    loaded = (APVDConfigSettings)loadSettings.Invoke(null, null);
                    timer.Dispose();
                });
                thread.IsBackground = true;
                thread.SetApartmentState(ApartmentState.STA);
                thread.Start();
                Assert.True(thread.Join(TimeSpan.FromSeconds(30)));

                Assert.Equal(new TranslateMain().TranslateForm.FineParking.Warning_FailToLoadUserSettings(), dialogText);
                Assert.NotNull(loaded);
                Assert.Empty(loaded.Devices);
                Assert.False(File.Exists(APVDConfigSettings.SettingsFile));
                string error = Assert.Single(Directory.GetFiles(folder, "*.error", SearchOption.AllDirectories));
                Assert.Equal("<APVDConfigSettings><Devices>", File.ReadAllText(error));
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
