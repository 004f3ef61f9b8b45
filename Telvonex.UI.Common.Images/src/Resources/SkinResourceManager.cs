using System;
using System.Linq;
using System.Drawing;
using System.IO;

namespace Telvonex.UI.Common.Images.Resources
{
    /// <summary>
    /// Wrapper for the skin resource manager
    /// </summary>
    public static class SkinResourceManager
    {
        /// <summary>
        /// FUnction that gets the background of a tab
        /// </summary>
        public static Image TabPagesBackground
        {
            get
            {
                return Skin.tabpane;
            }
        }

        /// <summary>
        /// Get splash image
        /// </summary>
        public static Image Splash
        {
            get
            {
                // This uses the launched executable's folder, not this library's. LocalPath turns
                // the CodeBase URI into a file path.
                var mainAppDirectory = Path.GetDirectoryName(new Uri(System.Reflection.Assembly.GetEntryAssembly().CodeBase).LocalPath);
                mainAppDirectory = Path.Combine(mainAppDirectory, "Icons", "Splash.png");

                // FromFile throws when the file is missing, and it keeps the file locked until the
                // returned image is disposed.
                return mainAppDirectory.Contains("file:///") ? null : Image.FromFile(mainAppDirectory);
            }
        }

        /// <summary>
        /// Get splash background
        /// </summary>
        public static string SplashBackground
        {
            get
            {
                var mainAppDirectory = Path.GetDirectoryName(new Uri(System.Reflection.Assembly.GetEntryAssembly().CodeBase).LocalPath);
                // This only builds the path and does not check that the file exists.
                return mainAppDirectory += @"/Icons/Splash.png";
            }
        }
    }
}
