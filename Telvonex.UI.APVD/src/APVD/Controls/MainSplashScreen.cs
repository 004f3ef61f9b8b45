using DevExpress.XtraSplashScreen;
using Telvonex.UI.Common.Images.Resources;

namespace Telvonex.UI.APVD.Controls
{
    /// <summary>
    /// Start-up splash: the splash picture from the executable's Icons folder with a wait
    /// indicator, shown by SplashScreenManager until the main window closes it.
    /// </summary>
    public partial class MainSplashScreen : SplashScreen
    {
        public MainSplashScreen()
        {
            InitializeComponent();
            picSplash.Image = SkinResourceManager.Splash;
        }
    }
}
