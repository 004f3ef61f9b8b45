/*
 * Gives DevExpress tab controls and tab pages a shared look: gray header text, bold active and
 * hot-tracked headers, optional eased page transitions, a chosen close-button mode and SVG header
 * icons. Every method returns silently when given null.
 */
using DevExpress.XtraTab;
using DevExpress.Utils;
using Telvonex.UI.Common.Types;
using System.Drawing;

namespace Telvonex.UI.Common.Controls.Helper
{
    public class TabControlStyle
    {
        #region Methods

        public static void ApplyMainStyle(XtraTabControl tabControl)
        {
            if (tabControl == null)
            {
                return;
            }

            // Defaults to transitions off and the control's default close-button mode.
            ApplyMainStyle(tabControl, DefaultBoolean.False, ClosePageButtonShowMode.Default);
        }


        public static void ApplyMainStyle(XtraTabControl tabControl, DefaultBoolean allowTransition, ClosePageButtonShowMode closePageButtonShowMode)
        {
            if (tabControl == null)
            {
                return;
            }

            tabControl.AppearancePage.Header.ForeColor = ColorStyle.Gray8;
            // FontStyleDelta adds bold on top of the inherited font instead of replacing it, so
            // only the active and hovered headers turn bold.
            tabControl.AppearancePage.HeaderActive.FontStyleDelta = FontStyle.Bold;
            tabControl.AppearancePage.HeaderActive.ForeColor = ColorStyle.Gray8;
            tabControl.AppearancePage.HeaderHotTracked.FontStyleDelta = FontStyle.Bold;
            tabControl.AppearancePage.HeaderHotTracked.ForeColor = ColorStyle.Gray8;
            tabControl.Transition.AllowTransition = allowTransition;
            // The easing only takes effect when transitions are allowed on the line above.
            tabControl.Transition.EasingMode = DevExpress.Data.Utils.EasingMode.EaseInOut;
            tabControl.ClosePageButtonShowMode = closePageButtonShowMode;
        }


        public static void ApplyTabHeaderStyle(XtraTabPage tab, DevExpress.Utils.Svg.SvgImage img, Size size)
        {
            if (tab == null)
            {
                return;
            }

            tab.ImageOptions.SvgImage = img;
            // The icon is always drawn at 25 by 25 pixels.
            tab.ImageOptions.SvgImageSize = new Size(25, 25);
            // Glyph skinning tints the SVG to match the current skin's colors.
            tab.ImageOptions.AllowGlyphSkinning = DefaultBoolean.True;
        }

        #endregion
    }
}
