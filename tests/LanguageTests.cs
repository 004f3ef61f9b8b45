using System.Globalization;
using System.Threading;
using Telvonex.UI.Common.Languages;
using Xunit;

namespace Apvd.Tests
{
    // D16: every screen reads its texts through TranslateMain and the three string resource sets.
    public class LanguageTests
    {
        [Fact]
        public void TranslateMainReadsFormTypeAndTutorialTexts()
        {
            var translate = new TranslateMain();
            Assert.Equal("Cancel", translate.TranslateForm.Common.Button_Cancel());
            Assert.Equal("Serial number", translate.TranslateType.CameraDevice.SerialNumber());
            Assert.False(string.IsNullOrEmpty(translate.TranslateTutorial.FormTutorial.MaskConfig_Step1_Title()));
        }

        [Fact]
        public void ChosenCultureReachesTheThreadAndFallsBackToNeutralTexts()
        {
            var saved = Thread.CurrentThread.CurrentUICulture;
            try
            {
                TranslateMain.CurrentCulture = TranslateMain.GetLanguages()["fr"];
                TranslateMain.SetCurrentThreadCulture();
                Assert.Equal("fr", Thread.CurrentThread.CurrentUICulture.Name);
                Assert.Equal("Cancel", new TranslateMain().TranslateForm.Common.Button_Cancel());
            }
            finally
            {
                TranslateMain.CurrentCulture = CultureInfo.InvariantCulture;
                Thread.CurrentThread.CurrentUICulture = saved;
                Thread.CurrentThread.CurrentCulture = saved;
            }
        }
    }
}
