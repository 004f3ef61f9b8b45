using System.Drawing;

namespace Telvonex.UI.Common.Types
{
    /// <summary>
    /// Contains information about the colors to use.
    /// </summary>
    public class ColorStyle
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ColorStyle"/> class.
        /// </summary>
        public ColorStyle() {
        }

        /// <summary>
        /// Yellow1
        /// </summary>
        public static readonly Color Yellow1 = Color.FromArgb(255, 248, 227);
        /// <summary>
        /// Yellow2
        /// </summary>
        public static readonly Color Yellow2 = Color.FromArgb(255, 233, 169);
        /// <summary>
        /// Yellow3
        /// </summary>
        public static readonly Color Yellow3 = Color.FromArgb(255, 219, 110);
        /// <summary>
        /// Yellow4
        /// </summary>
        public static readonly Color Yellow4 = Color.FromArgb(255, 204, 51);
        /// <summary>
        /// Yellow5
        /// </summary>
        public static readonly Color Yellow5 = Color.FromArgb(240, 180, 0);
        /// <summary>
        /// Yellow6
        /// </summary>
        public static readonly Color Yellow6 = Color.FromArgb(214, 161, 0);
        /// <summary>
        /// Yellow7
        /// </summary>
        public static readonly Color Yellow7 = Color.FromArgb(188, 141, 0);
        /// <summary>
        /// Yellow8
        /// </summary>
        public static readonly Color Yellow8 = Color.FromArgb(255, 216, 0);

        /// <summary>
        /// BlueDisabled
        /// </summary>
        public static readonly Color BlueDisabled = Color.FromArgb(120, 217, 255);
        /// <summary>
        /// BlueHovered
        /// </summary>
        public static readonly Color BlueHovered = Color.FromArgb(61, 200, 255);
        /// <summary>
        /// BlueNormal
        /// </summary>
        public static readonly Color BlueNormal = Color.FromArgb(9, 157, 220);
        /// <summary>
        /// BluePressed
        /// </summary>
        public static readonly Color BluePressed = Color.FromArgb(0, 130, 181);
        /// <summary>
        /// Blue1
        /// </summary>
        public static readonly Color Blue1 = Color.FromArgb(176, 233, 255);
        /// <summary>
        /// Blue2
        /// </summary>
        public static readonly Color Blue2 = Color.FromArgb(120, 217, 255);
        /// <summary>
        /// Blue3
        /// </summary>
        public static readonly Color Blue3 = Color.FromArgb(61, 200, 255);
        /// <summary>
        /// Blue4
        /// </summary>
        public static readonly Color Blue4 = Color.FromArgb(9, 157, 220);
        /// <summary>
        /// Blue5
        /// </summary>
        public static readonly Color Blue5 = Color.FromArgb(0, 130, 181);
        /// <summary>
        /// Blue6
        /// </summary>
        public static readonly Color Blue6 = Color.FromArgb(0, 102, 143);
        /// <summary>
        /// Blue7
        /// </summary>
        public static readonly Color Blue7 = Color.FromArgb(0, 73, 102);

        /// <summary>
        /// Green1
        /// </summary>
        public static readonly Color Green1 = Color.FromArgb(141, 198, 63);

        /// <summary>
        /// Red1
        /// </summary>
        public static readonly Color Red1 = Color.FromArgb(237, 26, 59);
        /// <summary>
        /// Red2
        /// </summary>
        public static readonly Color Red2 = Color.FromArgb(234, 32, 64);

        /// <summary>
        /// GrayDisabled
        /// </summary>
        public static readonly Color GrayDisabled = Color.FromArgb(244, 244, 244);
        /// <summary>
        /// GrayHovered
        /// </summary>
        public static readonly Color GrayHovered = Color.FromArgb(230, 230, 230);
        /// <summary>
        /// GrayNormal
        /// </summary>
        public static readonly Color GrayNormal = Color.FromArgb(205, 205, 205);
        /// <summary>
        /// GrayPressed
        /// </summary>
        public static readonly Color GrayPressed = Color.FromArgb(178, 178, 178);
        /// <summary>
        /// Gray1
        /// </summary>
        public static readonly Color Gray1 = Color.FromArgb(250, 250, 250);
        /// <summary>
        /// Gray2
        /// </summary>
        public static readonly Color Gray2 = Color.FromArgb(244, 244, 244);
        /// <summary>
        /// Gray3
        /// </summary>
        public static readonly Color Gray3 = Color.FromArgb(230, 230, 230);
        /// <summary>
        /// Gray4
        /// </summary>
        public static readonly Color Gray4 = Color.FromArgb(205, 205, 205);
        /// <summary>
        /// Gray5
        /// </summary>
        public static readonly Color Gray5 = Color.FromArgb(178, 178, 178);
        /// <summary>
        /// Gray6
        /// </summary>
        public static readonly Color Gray6 = Color.FromArgb(140, 140, 140);
        /// <summary>
        /// Gray7
        /// </summary>
        public static readonly Color Gray7 = Color.FromArgb(102, 102, 102);
        /// <summary>
        /// Gray8
        /// </summary>
        public static readonly Color Gray8 = Color.FromArgb(77, 77, 77);
        /// <summary>
        /// Gray9
        /// </summary>
        public static readonly Color Gray9 = Color.FromArgb(55, 55, 55);
        /// <summary>
        /// Gray10
        /// </summary>
        public static readonly Color Gray10 = Color.FromArgb(43, 43, 43);
        /// <summary>
        /// Gray11
        /// </summary>
        public static readonly Color Gray11 = Color.FromArgb(31, 31, 31);
        /// <summary>
        /// Gray12
        /// </summary>
        public static readonly Color Gray12 = Color.FromArgb(18, 18, 18);
        /// <summary>
        /// Gray13
        /// </summary>
        public static readonly Color Gray13 = Color.FromArgb(124, 124, 124);
        /// <summary>
        /// Gray14
        /// </summary>
        public static readonly Color Gray14 = Color.FromArgb(112, 112, 112);

        /// <summary>
        /// White
        /// </summary>
        public static readonly Color White = Color.FromArgb(255, 255, 255);
        /// <summary>
        /// Black
        /// </summary>
        public static readonly Color Black = Color.FromArgb(0, 0, 0);
    }
}
