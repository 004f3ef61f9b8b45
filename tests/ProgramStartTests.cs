using System.Collections.Generic;
using System.IO;
using System.Reflection;
using Telvonex.Core.Types.Settings;
using Telvonex.Software.APVD.Desktop;
using Telvonex.UI.Common.Languages;
using Xunit;
using static Apvd.Tests.TestSetup;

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
            using (var settings = new SettingsFolder())
            {
                File.WriteAllText(APVDConfigSettings.SettingsFile, "<APVDConfigSettings><Devices>");
                MethodInfo loadSettings = typeof(FormApvdDesktopMain).Assembly.GetType("Telvonex.Software.APVD.Desktop.Program")
                    .GetMethod("LoadSettings", BindingFlags.NonPublic | BindingFlags.Static);
                List<string> dialogs = null;
                APVDConfigSettings loaded = null;
                OnUi(() => dialogs = Answering(() => loaded = (APVDConfigSettings)loadSettings.Invoke(null, null)));

                Assert.Equal(new[] { new TranslateMain().TranslateForm.FineParking.Warning_FailToLoadUserSettings() }, dialogs);
                Assert.NotNull(loaded);
                Assert.Empty(loaded.Devices);
                Assert.False(File.Exists(APVDConfigSettings.SettingsFile));
                string error = Assert.Single(Directory.GetFiles(settings.Folder, "*.error", SearchOption.AllDirectories));
                Assert.Equal("<APVDConfigSettings><Devices>", File.ReadAllText(error));
            }
        }
    }
}
