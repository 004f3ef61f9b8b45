/*
 * Drives FormTutorial and Ctrl_PlainConfig on their own, without the main window, and checks their
 * effect on the settings and on a device's Tuning data. The tutorial test follows paging and the
 * hide box into APVDConfigSettings and its save event. The plain configuration tests parse small
 * XML configs with Tuning.FromConfigXmlString and check which modules and parameters the list and
 * grid show, and which values the device keeps.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Ralvero.Core.CameraDevice;
using Ralvero.Core.Types;
using Telvonex.Core.Types.Settings;
using Telvonex.UI.APVD.Controls;
using Telvonex.UI.Common.Types;
using Xunit;
using static Apvd.Tests.TestSetup;

namespace Apvd.Tests
{
    // Screens of Telvonex.UI.APVD: the mask tutorial and the plain configuration tab.
    public class ApvdScreensTests
    {
        [Fact]
        public void TutorialPagesThroughAndItsHideBoxIsWrittenToTheSettingsAndSaved()
        {
            OnUi(() =>
            {
                var settings = new APVDConfigSettings();
                // Two pages, so a single Next click reaches the last page, where Next must turn
                // disabled.
                var pages = new List<TutorialPage> { new TutorialPage("One", null, "first", ""), new TutorialPage("Two", null, "second", "") };
                int saves = 0;
                using (var form = new FormTutorial(settings, pages))
                {
                    // Subscribed before Show, so every save the form makes is counted.
                    form.OnUpdateAppSettings += () => saves++;
                    form.Show();
                    var next = Find<DevExpress.XtraEditors.SimpleButton>(form, "btnNext");

                    next.PerformClick();
                    Assert.Equal("Two", Find<Control>(form, "lblTitle").Text);
                    Assert.False(next.Enabled);

                    // Ticked while the form is open. The asserts after the using require the box
                    // to end up in HideTutorial with exactly one save.
                    Find<DevExpress.XtraEditors.CheckEdit>(form, "checkHideTuto").Checked = true;
                }
                Assert.True(settings.HideTutorial);
                Assert.Equal(1, saves);
            });
        }

        [Fact]
        public void PlainConfigListsTheDeviceModulesAndEditsACopyOfTheirParameters()
        {
            OnUi(() =>
            {
                // The temp folder serves as the device's working path.
                var device = new CameraDeviceTelvonex(Path.GetTempPath());
                device.DeviceSettings = new Types.CameraDeviceSettings { IpAddress = "127.0.0.1" };
                // Two modules with one parameter each, so each module selection must show exactly
                // one grid row.
                device.PlainConfigFromCamera = Tuning.FromConfigXmlString(
                    "<Config><Pars Module=\"stream\" FileName=\"stream\"><Par Var=\"draw_OSD\" ROnly=\"no\" Level=\"1\" Default=\"True\" Current=\"True\" Val=\"yes\" Type=\"Bool\" /></Pars>"
                    + "<Pars Module=\"image\" FileName=\"image\"><Par Var=\"IncImageNb\" ROnly=\"no\" Level=\"1\" Default=\"3\" Current=\"3\" Val=\"3\" Type=\"Int\" /></Pars></Config>");

                using (var control = new Ctrl_PlainConfig(device, new Telvonex.UI.Common.Languages.TranslateMain(), null))
                {
                    var modules = Find<ListBox>(control, "listModules");
                    // Modules are listed in the order they appear in the XML.
                    Assert.Equal(new[] { "stream", "image" }, modules.Items.Cast<string>());

                    var grid = Find<DevExpress.XtraGrid.GridControl>(control, "gridControl");
                    Assert.Equal("draw_OSD", ((IEnumerable<Tuning.Module.Parameter>)grid.DataSource).Single().Name);

                    // Selecting the second module must swap the grid's data source to that
                    // module's parameters.
                    modules.SelectedIndex = 1;
                    Assert.Equal("IncImageNb", ((IEnumerable<Tuning.Module.Parameter>)grid.DataSource).Single().Name);

                    // The edit is made on a copy: the device keeps its own value.
                    ((IEnumerable<Tuning.Module.Parameter>)grid.DataSource).Single().Value = "5";
                    // The value read from the device's own Tuning must still be 3 after the grid
                    // copy was set to 5.
                    Assert.Equal("3", device.PlainConfigFromCamera.GetModule("image").parameters.Single().Value.ToString());
                }
            });
        }

        [Fact]
        public void AParameterWithoutLevelOrValKeepsItsModuleAndItsDefault()
        {
            // The parameter has no Level and no Val attributes. It must still land in the image
            // module, with its value falling back to the Default of 3.
            Tuning config = Tuning.FromConfigXmlString("<Config><Pars Module=\"image\" FileName=\"image\"><Par Var=\"IncImageNb\" ROnly=\"no\" Default=\"3\" Type=\"Int\" /></Pars></Config>");
            Assert.Equal("3", config.GetModule("image").parameters.Single().Value.ToString());
        }
    }
}
