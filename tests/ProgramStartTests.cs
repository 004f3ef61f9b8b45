/*
 * Covers two ways the desktop program meets a settings file it cannot read. One test calls
 * Program.LoadSettings by reflection inside a temporary settings folder. The other starts the
 * built executable under mono, with XDG_DATA_HOME pointing its data folder elsewhere. In both
 * cases the bad file must be moved aside as an .error file with its content kept, and the program
 * must carry on. The empty ProgramStartCollection defines the collection that MaskJobTests and
 * SupportToolJobTests also join, so none of these classes runs in parallel with another.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Threading;
using Telvonex.Core.Types.Settings;
using Telvonex.Software.APVD.Desktop;
using Telvonex.UI.Common.Languages;
using Xunit;
using static Apvd.Tests.TestSetup;

namespace Apvd.Tests
{
    // Desktop start, Program.LoadSettings of Telvonex.Software.APVD.Desktop: an unreadable settings file is reported with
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
            using (var settings = new SettingsFolder())
            {
                // An unclosed XML fragment, so reading it must fail.
                File.WriteAllText(APVDConfigSettings.SettingsFile, "<APVDConfigSettings><Devices>");
                MethodInfo loadSettings = typeof(FormApvdDesktopMain).Assembly.GetType("Telvonex.Software.APVD.Desktop.Program")
                    .GetMethod("LoadSettings", BindingFlags.NonPublic | BindingFlags.Static);
                List<string> dialogs = null;
                APVDConfigSettings loaded = null;
                // The dialogs shown during the call are collected so the test can check that
                // exactly one warning was raised.
                OnUi(() => dialogs = Answering(() => loaded = (APVDConfigSettings)loadSettings.Invoke(null, null)));

                Assert.Equal(new[] { new TranslateMain().TranslateForm.FineParking.Warning_FailToLoadUserSettings() }, dialogs);
                Assert.NotNull(loaded);
                Assert.Empty(loaded.Devices);
                // The bad file must be gone from its place, and exactly one .error file must hold
                // its text unchanged. AllDirectories finds that file wherever it was put under the
                // folder.
                Assert.False(File.Exists(APVDConfigSettings.SettingsFile));
                string error = Assert.Single(Directory.GetFiles(settings.Folder, "*.error", SearchOption.AllDirectories));
                Assert.Equal("<APVDConfigSettings><Devices>", File.ReadAllText(error));
            }
        }

        [Fact]
        public void UnreadableLegacySettingsFileIsRenamedToErrorAndTheProgramGoesOn()
        {
            // The desktop program as the user starts it, its settings folder under XDG_DATA_HOME.
            string data = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            string folder = Directory.CreateDirectory(Path.Combine(data, "Telvonex_Communications_AB", APVDConfigSettings.ApvdAppName)).FullName;
            // Text that is not in the legacy format, written to the _All.xml file the program
            // looks for in this folder.
            File.WriteAllText(Path.Combine(folder, APVDConfigSettings.ApvdAppName + "_All.xml"), "not the legacy format");
            string exe = typeof(FormApvdDesktopMain).Assembly.Location;
            var start = new ProcessStartInfo("mono", "\"" + exe + "\"") { UseShellExecute = false };
            start.EnvironmentVariables["XDG_DATA_HOME"] = data;
            using (Process desktop = Process.Start(start))
            {
                try
                {
                    // Waits, with a limit of 60, for either the .error file or the process
                    // exiting, so a crash ends the wait early.
                    PumpUntil(() => desktop.HasExited || Directory.GetFiles(folder, "*_All.xml_*.error").Length > 0, 60);
                    Assert.Single(Directory.GetFiles(folder, "*_All.xml_*.error"));
                    // The two-second pause checks that the program is still running after the
                    // rename, not just slow to fail.
                    Thread.Sleep(2000);
                    Assert.False(desktop.HasExited);
                }
                finally
                {
                    // Only a running process is killed. WaitForExit then comes before deleting the
                    // folder the process may still be using.
                    if (!desktop.HasExited)
                    {
                        desktop.Kill();
                    }
                    desktop.WaitForExit();
                    Directory.Delete(data, true);
                }
            }
        }
    }
}
