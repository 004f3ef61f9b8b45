/*
 * Skin tab painter that, unless the blue theme is on, draws a bar bitmap at the right edge of the
 * header, using the support variant in support mode. It then draws the base header on top and adds
 * a 3-pixel underline under the selected page of each header row. The underline is blue in the
 * blue theme and yellow otherwise. The registrator stores the two flags and passes them to every
 * painter it creates.
 */
using DevExpress.Skins;
using DevExpress.XtraTab.Drawing;
using DevExpress.XtraTab.Registrator;
using DevExpress.XtraTab.ViewInfo;
using System.Drawing;
using Telvonex.UI.Common.Images;
using Telvonex.UI.Common.Types;

namespace Telvonex.UI.Common.Controls
{
    public class CustomSkinTabPainter : SkinTabPainter
    {
        bool _isBlueTheme;

        bool _supportMode;

        public CustomSkinTabPainter(DevExpress.XtraTab.IXtraTab tabControl, bool isBlueTheme, bool supportMode) : base(tabControl)
        {
            _isBlueTheme = isBlueTheme;
            _supportMode = supportMode;
        }

        protected override void DrawHeader(TabDrawArgs e)
        {
            if (!_isBlueTheme)
            {
                var height = e.ViewInfo.HeaderInfo.Bounds.Height;
                var bitmap = _supportMode ? CommonImg.GetBarSupport() : CommonImg.GetBar();
                // The bitmap is right-aligned at x = header width − bitmap width, at y 0. It is
                // stretched one pixel taller than the header: a 24-pixel header gives a 25-pixel
                // bar.
                e.Graphics.DrawImage(bitmap, e.Bounds.Width - bitmap.Width, 0, bitmap.Width, height + 1);
            }

            // The base header is drawn over the bar, which keeps the header buttons visible, and
            // under the underline of the selected tab.
            base.DrawHeader(e);

            foreach (BaseTabRowViewInfo row in e.ViewInfo.HeaderInfo.Rows)
            {
                // Each page is checked, and only the one that is the row's selected page gets a
                // line.
                for (int num = 0; num < row.Pages.Count; num++)
                {
                    if (row.SelectedPage != row.Pages[num])
                        continue;

                    Color lineColor = _isBlueTheme ? ColorStyle.Blue3 : ColorStyle.Yellow3;
                    Rectangle pageRec = row.Pages[num].Bounds;
                    // The line sits on the page's last pixel row: with Y 0 and height 24, y is 23.
                    // A 3-pixel pen spreads it about one pixel above and below that row.
                    int y = pageRec.Y + pageRec.Height-1;
                    e.Graphics.DrawLine(new Pen(lineColor, 3), pageRec.X, y, pageRec.X + pageRec.Width, y);
                }
            }
        }
    }

    public class CustomSkinTabRegistrator : SkinViewInfoRegistrator
    {
        bool _isBlueTheme;

        bool _supportMode;

        public CustomSkinTabRegistrator(bool isBlueTheme, bool supportMode)
        {
            _isBlueTheme = isBlueTheme;
            _supportMode = supportMode;
        }

        /// <summary>
        /// The name that identifies this registered tab view.
        /// </summary>
        public override string ViewName => "CustomSkinTabRegistrator";

        public override BaseTabPainter CreatePainter(DevExpress.XtraTab.IXtraTab tabControl)
        {
            return new CustomSkinTabPainter(tabControl, _isBlueTheme, _supportMode);
        }
    }
}
