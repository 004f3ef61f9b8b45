/*
 * Supplies a named skin tab view whose painter is a CustomSkinTabPainter carrying the theme flag
 * given here.
 */
using DevExpress.XtraTab.Drawing;
using DevExpress.XtraTab.Registrator;
using DevExpress.XtraTab;

namespace Telvonex.UI.Common.Images
{
    public class CustomSkinTabRegistrator : SkinViewInfoRegistrator
    {
        private bool _isBlueTheme;
        public CustomSkinTabRegistrator(bool isBlueTheme)
        {
            _isBlueTheme = isBlueTheme;
        }

        /// <summary>
        /// The view is identified by this class's name as a string.
        /// </summary>
        public override string ViewName => nameof(CustomSkinTabRegistrator);
        public override BaseTabPainter CreatePainter(IXtraTab tabControl)
        {
            return new CustomSkinTabPainter(tabControl, _isBlueTheme);
        }
    }
}
