/*
 * Checks the text and image resources the screens rely on. TranslateMain groups texts by form,
 * type and tutorial, and images load through their wrapper classes. A culture chosen in
 * TranslateMain must also reach the current thread.
 */
using System.Globalization;
using System.Threading;
using Telvonex.UI.Common.Languages;
using Xunit;

namespace Apvd.Tests
{
    // Every screen reads its texts through TranslateMain and the three string resource sets.
    public class LanguageTests
    {
        [Fact]
        public void TranslateMainReadsFormTypeAndTutorialTexts()
        {
            var translate = new TranslateMain();
            Assert.Equal("Cancel", translate.TranslateForm.Common.Button_Cancel());
            Assert.Equal("Serial number", translate.TranslateType.CameraDevice.SerialNumber());
            // Only a non-empty result is required, so the check holds whatever the tutorial
            // wording is.
            Assert.False(string.IsNullOrEmpty(translate.TranslateTutorial.FormTutorial.MaskConfig_Step1_Title()));
        }

        // The screens' icons and pictures come from the image resources the same way.
        [Fact]
        public void ImageResourcesLoadThroughTheirClasses()
        {
            Assert.NotNull(Telvonex.UI.Common.Images.CommonImg.GetAPVDIcon());
            Assert.NotNull(Telvonex.UI.Common.Images.CommonImg.GetTuto_MaskConfig_Step1());
            Assert.NotEmpty(Telvonex.UI.Common.Images.Resources.FineParking.add_icon_svg);
        }

        [Fact]
        public void ChosenCultureReachesTheThreadAndFallsBackToNeutralTexts()
        {
            var saved = Thread.CurrentThread.CurrentUICulture;
            try
            {
                // GetLanguages is indexed by culture name, so this requires an fr entry.
                TranslateMain.CurrentCulture = TranslateMain.GetLanguages()["fr"];
                TranslateMain.SetCurrentThreadCulture();
                Assert.Equal("fr", Thread.CurrentThread.CurrentUICulture.Name);
                // Under fr, Cancel still reads in English, which is the neutral fallback.
                Assert.Equal("Cancel", new TranslateMain().TranslateForm.Common.Button_Cancel());
            }
            finally
            {
                // The static culture and both thread cultures are put back so that later tests on
                // this thread are unaffected; CurrentCulture is reset from the saved UI culture.
                TranslateMain.CurrentCulture = CultureInfo.InvariantCulture;
                Thread.CurrentThread.CurrentUICulture = saved;
                Thread.CurrentThread.CurrentCulture = saved;
            }
        }
    }
}
