/*
 * Paints skinned tab headers with two additions to the skin's own drawing. Outside the blue theme,
 * a bar image is first drawn at the header's right edge, stretched to the header height. The base
 * header painting follows. Last, a 3-pixel underline goes under the selected page of each header
 * row, in blue or yellow by theme. The theme flag is set once in the constructor.
 */
using System.Drawing;
using DevExpress.XtraTab;
using DevExpress.Utils.Drawing;
using DevExpress.XtraTab.Drawing;
using Telvonex.UI.Common.Types;

namespace Telvonex.UI.Common.Images
{
    public class CustomSkinTabPainter : SkinTabPainter
    {
        private bool _isBlueTheme;
        public CustomSkinTabPainter(IXtraTab tabControl, bool isBlueTheme)
            : base(tabControl)
        {
            _isBlueTheme = isBlueTheme;
        }

        protected override void DrawHeader(TabDrawArgs e)
        {
            if (!_isBlueTheme)
            {
                var tabRightHeight = e.ViewInfo.HeaderInfo.Bounds.Height;

                var barRight = CommonImg.GetBar();
                // The bar's right edge meets the right edge of e.Bounds: with width 500 and a
                // 20-pixel bar, x is 480, and the height is the header height plus one.
                e.Graphics.DrawImage(barRight, e.Bounds.Width - barRight.Width, 0, barRight.Width, tabRightHeight + 1);
            }

            // Runs after the bar, which stays under the header buttons, and before the underline,
            // so the skin's own header painting does not cover it.
            base.DrawHeader(e);

            foreach (DevExpress.XtraTab.ViewInfo.BaseTabRowViewInfo row in e.ViewInfo.HeaderInfo.Rows)
            {
                for (var i = 0; i < row.Pages.Count; i++)
                {
                    if (row.SelectedPage == row.Pages[i])
                    {
                        var penColor = _isBlueTheme ? ColorStyle.Blue3 : ColorStyle.Yellow3;
                        var bounds = row.Pages[i].Bounds;
                        // This is the last pixel row inside the page bounds: Y 0 and height 24
                        // give y 23, so the underline sits on the tab's lower edge.
                        var y = bounds.Y + bounds.Height - 1;
                        e.Graphics.DrawLine(new Pen(penColor, 3), bounds.X, y, bounds.X + bounds.Width, y);
                    }
                }
            }
        }
    }
}
