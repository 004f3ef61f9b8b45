/*
 * Vertical and horizontal grid scroll bars that report a custom draw mode and paint through
 * CustomScrollBarPainter, which is built on the application's default look and feel. The painter
 * first lets the skin draw the track area, then fills the track on both sides of the thumb with
 * ColorStyle.Gray3. It does the same in the pressed and normal states, so the track has one flat
 * color whether or not the user is clicking it. Only the thumb is left as the skin drew it.
 */
using DevExpress.LookAndFeel;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.ViewInfo;
using DevExpress.XtraGrid.Scrolling;
using Telvonex.UI.Common.Types;
using System.Drawing;

namespace Telvonex.UI.Common.Controls
{
    class CustomVScrollBar : VCrkScrollBar
    {
        #region Constructors
        public CustomVScrollBar(ScrollInfo scrollInfo) : base(scrollInfo) { }
        #endregion

        #region Properties
        public override ScrollBarDrawMode DrawMode => ScrollBarDrawMode.Custom;
        #endregion

        #region Methods
        protected override ScrollBarPainterBase CreateScrollBarPainter()
        {
            // The painter uses UserLookAndFeel.Default rather than the owning view's look and
            // feel, so it follows the application-wide skin.
            return new CustomScrollBarPainter(UserLookAndFeel.Default);
        }
        #endregion
    }

    class CustomHScrollBar : HCrkScrollBar
    {
        #region Constructors
        public CustomHScrollBar(ScrollInfo scrollInfo) : base(scrollInfo) { }
        #endregion

        #region Properties
        public override ScrollBarDrawMode DrawMode => ScrollBarDrawMode.Custom;
        #endregion

        #region Methods
        protected override ScrollBarPainterBase CreateScrollBarPainter()
        {
            return new CustomScrollBarPainter(UserLookAndFeel.Default);
        }
        #endregion
    }

    class CustomScrollBarPainter : SkinScrollBarPainter
    {
        #region Constructors
        public CustomScrollBarPainter(DevExpress.Skins.ISkinProvider provider) : base(provider) { }
        #endregion

        #region Methods
        protected override void DrawPressedScrollArea(ScrollBarInfoArgs e, Rectangle bounds, bool isInc)
        {
            base.DrawPressedScrollArea(e, bounds, isInc);
            // Both fills below use e.Bounds and e.ThumbButtonBounds rather than the bounds
            // parameter, so each call repaints the whole track apart from the thumb.
            SolidBrush brush = new SolidBrush(ColorStyle.Gray3);
            if (e.ViewInfo.ScrollBarType == ScrollBarType.Horizontal)
            {
                // This fills the area left of the thumb: with Bounds.X 0 and a thumb X of 40 the
                // rectangle is 40 wide. Its height is the thumb's height.
                Rectangle leftRect = new Rectangle(e.Bounds.X, e.Bounds.Y, e.ThumbButtonBounds.X - e.Bounds.X, e.ThumbButtonBounds.Height);
                e.Graphics.FillRectangle(brush, leftRect);

                // This fills the area right of the thumb: with a thumb Right of 60 and a
                // Bounds.Right of 200 the rectangle is 140 wide.
                Rectangle rightRect = new Rectangle(e.ThumbButtonBounds.Right, e.ThumbButtonBounds.Y, e.Bounds.Right - e.ThumbButtonBounds.Right, e.ThumbButtonBounds.Height);
                e.Graphics.FillRectangle(brush, rightRect);
            }
            else
            {
                // This fills the area above the thumb: with Bounds.Y 0 and a thumb Y of 30 the
                // rectangle is 30 tall and as wide as the thumb.
                Rectangle downRect = new Rectangle(e.Bounds.X, e.Bounds.Y, e.ThumbButtonBounds.Width, e.ThumbButtonBounds.Y - e.Bounds.Y);
                e.Graphics.FillRectangle(brush, downRect);

                // This fills the area from the thumb's bottom down to the bottom of the track.
                Rectangle upRect = new Rectangle(e.Bounds.X, e.ThumbButtonBounds.Bottom, e.ThumbButtonBounds.Width, e.Bounds.Bottom - e.ThumbButtonBounds.Bottom);
                e.Graphics.FillRectangle(brush, upRect);
            }
            brush.Dispose();
        }

        /// <summary>
        /// The fill here matches the pressed state exactly, so pressing the track does not change
        /// its color.
        /// </summary>
        protected override void DrawNormalScrollArea(ScrollBarInfoArgs e, Rectangle bounds, bool isInc)
        {
            base.DrawNormalScrollArea(e, bounds, isInc);
            SolidBrush brush = new SolidBrush(ColorStyle.Gray3);
            if (e.ViewInfo.ScrollBarType == ScrollBarType.Horizontal)
            {
                Rectangle leftRect = new Rectangle(e.Bounds.X, e.Bounds.Y, e.ThumbButtonBounds.X - e.Bounds.X, e.ThumbButtonBounds.Height);
                e.Graphics.FillRectangle(brush, leftRect);

                Rectangle rightRect = new Rectangle(e.ThumbButtonBounds.Right, e.ThumbButtonBounds.Y, e.Bounds.Right - e.ThumbButtonBounds.Right, e.ThumbButtonBounds.Height);
                e.Graphics.FillRectangle(brush, rightRect);
            }
            else
            {
                Rectangle downRect = new Rectangle(e.Bounds.X, e.Bounds.Y, e.ThumbButtonBounds.Width, e.ThumbButtonBounds.Y - e.Bounds.Y);
                e.Graphics.FillRectangle(brush, downRect);

                Rectangle upRect = new Rectangle(e.Bounds.X, e.ThumbButtonBounds.Bottom, e.ThumbButtonBounds.Width, e.Bounds.Bottom - e.ThumbButtonBounds.Bottom);
                e.Graphics.FillRectangle(brush, upRect);
            }
            brush.Dispose();
        }
        #endregion
    }
}
