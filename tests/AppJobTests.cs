/*
 * Drives the main desktop control and window through their menus, dialogs and device grid, and
 * checks what ends up in the shared APVDConfigSettings, in the thread UI culture and in the saved
 * settings file. Each test builds its controls inside OnUi and reaches designer fields by name
 * through Field and Find, so these tests depend on those field names. Dispose runs after every
 * test: it resets the static TranslateMain culture and releases the SettingsFolder, so a language
 * chosen by one test does not carry into the next.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraGrid.Columns;
using Ralvero.Core.Types;
using Telvonex.Core.Types.Settings;
using Telvonex.Software.APVD.Desktop;
using Telvonex.UI.APVD.Controls;
using Telvonex.UI.APVD.Controls.Mask;
using Telvonex.UI.Common.Controls;
using Telvonex.UI.Common.Languages;
using Telvonex.UI.Controls.FineParking;
using Xunit;
using static Apvd.Tests.TestSetup;
using static Ralvero.Core.CameraDevice.Types;

namespace Apvd.Tests
{
    // Desktop menu jobs of Ctrl_Main: language, units, about, factory reset, exit, search
    // and layout memory. They set the process-wide settings folders and UI culture, so they run
    // alone, in the collection of the program start test.
    [Collection(nameof(ProgramStartTests))]
    public class AppJobTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so every test gets its own folder, which
        /// Dispose releases.
        /// </summary>
        private readonly SettingsFolder _settings = new SettingsFolder();

        public void Dispose()
        {
            // The culture is reset before the folder is released. The language tests leave de or
            // fr behind in this static value, and later tests in the collection would see it.
            TranslateMain.CurrentCulture = CultureInfo.InvariantCulture;
            _settings.Dispose();
        }

        private static BarEditItem MenuEntry(Ctrl_Main main, string menu, string name)
        {
            // Finds an entry by its Tag rather than its caption, so the lookup does not depend on
            // the UI language. Single throws if no entry or more than one entry carries the tag,
            // and the cast expects every link in the submenu to be a BarEditItem.
            return Field<BarSubItem>(main, menu).ItemLinks.Select(l => (BarEditItem)l.Item).Single(i => i.Tag.ToString() == name);
        }

        private static bool IsChecked(BarEditItem item)
        {
            // EditValue is an object. Comparing it with true treats null or any non-boolean value
            // as unchecked instead of throwing.
            return Equals(item.EditValue, true);
        }

        [Fact]
        public void LanguageChosenInTheMenuIsAppliedCheckedSavedAndRestoredAtTheNextStart()
        {
            OnUi(() =>
            {
                // The test starts from en-US so that clicking de is a real change.
                var settings = new APVDConfigSettings { SelectedLanguage = "en-US" };
                int saves = 0;
                using (var main = new Ctrl_Main(settings, null))
                {
                    // Subscribed after construction, so only saves caused by the click are
                    // counted.
                    main.OnUpdateAppSettings += devices => saves++;

                    MenuEntry(main, "barLanguages", "de").PerformClick();

                    Assert.Equal("de", settings.SelectedLanguage);
                    // Only checks that at least one save happened, not how many.
                    Assert.True(saves > 0);
                    // The switch must reach the running thread, not only the settings.
                    Assert.Equal("de", Thread.CurrentThread.CurrentUICulture.Name);
                    Assert.True(IsChecked(MenuEntry(main, "barLanguages", "de")));
                    Assert.False(IsChecked(MenuEntry(main, "barLanguages", "en-US")));
                }

                // Next start: the saved file gives the same language back.
                settings.ToXmlFile(APVDConfigSettings.SettingsFile);
                // Reading the file just written back into a new object models the next start: only
                // what was serialized can bring de back.
                var loaded = (APVDConfigSettings)Ralvero.Core.Types.Base.Serialization.NotEncodedSerializer.FromXmlFile(APVDConfigSettings.SettingsFile, typeof(APVDConfigSettings));
                // The thread culture is set to invariant first, so the de asserted next can only
                // come from the loaded settings that the new Ctrl_Main applies.
                Thread.CurrentThread.CurrentUICulture = CultureInfo.InvariantCulture;
                using (var main = new Ctrl_Main(loaded, null))
                {
                    Assert.Equal("de", Thread.CurrentThread.CurrentUICulture.Name);
                    Assert.True(IsChecked(MenuEntry(main, "barLanguages", "de")));
                }
            });
        }

        // A saved language equal to the system UI language skips the switch in Translate; the
        // culture must still become the application's, or later thread switches go invariant.
        [Fact]
        public void SavedLanguageEqualToTheSystemLanguageIsKeptByLaterThreadSwitches()
        {
            OnUi(() =>
            {
                // Both the static culture and the thread culture are set so that the saved en-US
                // equals the system language.
                TranslateMain.CurrentCulture = CultureInfo.InvariantCulture;
                Thread.CurrentThread.CurrentUICulture = new CultureInfo("en-US");
                using (new Ctrl_Main(new APVDConfigSettings { SelectedLanguage = "en-US" }, null))
                {
                    // Models a later thread taking the application culture. If that culture had
                    // stayed invariant, the name would be empty instead of en-US.
                    TranslateMain.SetCurrentThreadCulture();
                    Assert.Equal("en-US", Thread.CurrentThread.CurrentUICulture.Name);
                }
            });
        }

        // The support tool saves the system language ("fr-FR"); the menu entry is the neutral "fr".
        [Fact]
        public void SpecificSavedLanguageChecksTheMenuEntryOfItsNeutralCulture()
        {
            OnUi(() =>
            {
                using (var main = new Ctrl_Main(new APVDConfigSettings { SelectedLanguage = "fr-FR" }, null))
                {
                    var languages = Field<BarSubItem>(main, "barLanguages").ItemLinks.Select(l => (BarEditItem)l.Item);
                    // Exactly one checked entry: the specific saved culture must check its neutral
                    // entry, not leave every entry unchecked and not check a second one.
                    Assert.Equal(new[] { "fr" }, languages.Where(IsChecked).Select(i => i.Tag.ToString()));
                }
            });
        }

        [Fact]
        public void UnitChosenInTheMenuIsSavedAndTheMaskEditorShowsDistancesInFeet()
        {
            OnUi(() =>
            {
                var settings = new APVDConfigSettings();
                int saves = 0;
                using (var main = new Ctrl_Main(settings, null))
                {
                    // Subscribed after construction, so the count below holds only the save made
                    // by the menu click.
                    main.OnUpdateAppSettings += devices => saves++;
                    MenuEntry(main, "barUnits", "Imperial").PerformClick();
                    Assert.True(IsChecked(MenuEntry(main, "barUnits", "Imperial")));
                    Assert.False(IsChecked(MenuEntry(main, "barUnits", "Metric")));
                }
                // Read after the control is disposed: the unit is written into the shared settings
                // object at the click.
                Assert.Equal("Imperial", settings.SelectedUnit);
                // Exactly one save, a stricter check than in the language test.
                Assert.Equal(1, saves);

                // FormMaskConfig hands the saved unit to the drawing of the mask.
                var mask = new CT_Mask(1);
                // Building DrawingMask directly with the saved unit string tests the unit path
                // without opening the mask form.
                var editor = new DrawingMask(mask, new Chaussee.Config(mask, null), settings.SelectedUnit, new TranslateMain());
                // FormatDistance is private and is reached through reflection, so renaming it or
                // changing its double parameter breaks this test.
                string distance = (string)typeof(DrawingMask).GetMethod("FormatDistance", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(editor, new object[] { 10.0 });
                // Worked number: 10.0 / 0.3048 ≈ 32.81, shown with one decimal as 32.8, then a
                // space and the translated foot unit.
                Assert.Equal("32.8 " + new TranslateMain().TranslateType.MaskLane.Unit_Foot(), distance);
            });
        }

        [Fact]
        public void AboutShowsTheClientVersionAndClosesWithOk()
        {
            // These are captured outside OnUi so the asserts run after the dialog has closed.
            string version = null;
            DialogResult result = DialogResult.None;
            OnUi(() =>
            {
                using (var about = new FormAbout(null))
                {
                    // Shown fires once the modal dialog is on screen. Reading the label and
                    // clicking OK from there lets ShowDialog return without a user.
                    about.Shown += (s, e) =>
                    {
                        version = Find<Control>(about, "lblVersion").Text;
                        Find<DevExpress.XtraEditors.SimpleButton>(about, "btnOk").PerformClick();
                    };
                    result = about.ShowDialog();
                }
            });
            // The label joins the translated ClientVersion caption and Application.ProductVersion
            // with a single space.
            Assert.Equal(new TranslateMain().TranslateForm.FormAbout.ClientVersion() + " " + Application.ProductVersion, version);
            Assert.Equal(DialogResult.OK, result);
        }

        [Fact]
        public void ConfirmedFactoryResetClosesTheMainWindowForTheReset()
        {
            FormApvdDesktopMain main = null;
            List<string> questions = null;
            OnUi(() =>
            {
                // Not wrapped in using: the reset must dispose the window itself, which the
                // IsDisposed assert checks.
                main = new FormApvdDesktopMain(new APVDConfigSettings());
                main.Show();
                // OK is given as the answer to the confirmation. The list Answering returns holds
                // the texts that were asked, and below it must hold only the reset confirmation.
                questions = Answering(() => Field<BarButtonItem>(main.Controls.OfType<Ctrl_Main>().Single(), "barResetFactory").PerformClick(), DialogResult.OK);
            });
            Assert.Equal(new[] { new TranslateMain().TranslateForm.FineParking.Confirmation_ResetFactory() }, questions);
            // ResetFactory can still be read after disposal and tells a reset apart from a plain
            // exit.
            Assert.True(main.ResetFactory);
            Assert.True(main.IsDisposed);
        }

        [Fact]
        public void ExitClosesTheMainWindowAndItsClosingSavesTheSettingsWithTheWindowSize()
        {
            var settings = new APVDConfigSettings();
            // Normal state with a saved size, so the window must apply this width and height
            // rather than maximize.
            settings.UserPreference.MainWindowState = (int)FormWindowState.Normal;
            settings.UserPreference.MainWindowWidth = 1000;
            settings.UserPreference.MainWindowHeight = 700;
            OnUi(() =>
            {
                var main = new FormApvdDesktopMain(settings);
                int saves = 0;
                main.OnUpdateAppSettings += () => saves++;
                main.Show();
                // The size saved at the last exit comes back.
                Assert.Equal(1000, main.Width);
                Assert.Equal(700, main.Height);
                // Resizing writes straight back into the shared UserPreference, before any save.
                main.Width = 900;
                Assert.Equal(900, settings.UserPreference.MainWindowWidth);

                Field<BarButtonItem>(main.Controls.OfType<Ctrl_Main>().Single(), "barExit").PerformClick();
                Assert.True(main.IsDisposed);
                Assert.False(main.ResetFactory);
                // The counter is cleared so that only the save made by ManageClose is counted,
                // whatever the exit click did.
                saves = 0;
                // Called by hand on the already disposed window; it must still save exactly once.
                main.ManageClose();
                Assert.Equal(1, saves);
            });
        }

        [Fact]
        public void AWindowClosedMinimizedOpensMaximized()
        {
            var settings = new APVDConfigSettings();
            // A saved Minimized state must come back as Maximized, already at construction and
            // without Show.
            settings.UserPreference.MainWindowState = (int)FormWindowState.Minimized;
            OnUi(() =>
            {
                using (var main = new FormApvdDesktopMain(settings))
                {
                    Assert.Equal(FormWindowState.Maximized, main.WindowState);
                }
            });
        }

        [Fact]
        public void DeviceGridRestoresItsColumnWidthAndSortAndItsSearchLeavesTheNamedRow()
        {
            OnUi(() =>
            {
                var settings = new APVDConfigSettings();
                // Both devices share one address and differ only by name, so the search result
                // shows which row remained.
                settings.Devices.Add(new CameraDeviceSettings { DeviceType = EDeviceType.SIMULATOR, IpAddress = "127.0.0.1", Name = "North gate" });
                settings.Devices.Add(new CameraDeviceSettings { DeviceType = EDeviceType.SIMULATOR, IpAddress = "127.0.0.1", Name = "South gate" });
                // Width and descending sort are saved under the column name Name, and the grid
                // must apply them when it is built.
                settings.UserPreference.DeviceListColumnDetails.Add(new ColumnDetail { Name = "Name", ColumnWidth = 263, Sort = (int)DevExpress.Data.ColumnSortOrder.Descending });
                // Not in using, because OnDispose must run before Dispose; both are done in
                // finally.
                var list = new Ctrl_DeviceList(settings, null);
                try
                {
                    var view = Field<CustomGridView>(list, "gridView");
                    GridColumn name = view.Columns["Name"];
                    Assert.Equal(263, name.Width);
                    Assert.Equal(DevExpress.Data.ColumnSortOrder.Descending, name.SortOrder);

                    // South matches only one of the two names, so exactly one row should remain
                    // after the search.
                    Field<TextBoxEditExtender>(list, "txtSearch").Text = "South";
                    Field<DevExpress.XtraEditors.SimpleButton>(list, "btnSearch").PerformClick();

                    Assert.Equal(1, view.RowCount);
                    Assert.Equal("South gate", view.GetRowCellValue(0, name));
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
