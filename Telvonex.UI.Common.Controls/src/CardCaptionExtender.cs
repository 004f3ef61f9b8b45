using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Layout;
using DevExpress.XtraGrid.Views.Layout.ViewInfo;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Telvonex.UI.Common.Types;

namespace Telvonex.UI.Common.Controls
{
    /// <summary>
    /// Draws a delete button at the right end of every card caption of a LayoutView. A click on it
    /// raises OnDelete on release, after the view's own MouseDown handlers have selected the card.
    /// </summary>
    public class CardCaptionExtender : Component
    {
        public delegate bool OnDeleteHandler();

        public event OnDeleteHandler OnDelete;

        private LayoutView _layoutView;

        /// <summary>
        /// True from a press on a caption button until the mouse is released, so the view's other
        /// MouseDown handlers can tell such a press from a plain click on the card.
        /// </summary>
        public bool CustomButtonPressed { get; private set; }

        /// <summary>
        /// Set once, after the view has been given its grid control.
        /// </summary>
        public LayoutView LayoutView
        {
            get { return _layoutView; }
            set
            {
                _layoutView = value;
                _layoutView.MouseDown += LayoutView_MouseDown;
                _layoutView.MouseUp += LayoutView_MouseUp;
                _layoutView.GridControl.PaintEx += GridControl_PaintEx;
            }
        }

        /// <summary>
        /// A square in the caption (the band above the card's client area), near its right end.
        /// </summary>
        private static Rectangle GetButtonBounds(LayoutViewCard card)
        {
            int size = card.ViewInfo.ClientArea.Y - 8;
            return new Rectangle(card.Bounds.Right - size - 6, card.Bounds.Y + 4, size, size);
        }

        private bool IsOnButton(Point point)
        {
            foreach (LayoutViewCard card in (_layoutView.GetViewInfo() as LayoutViewInfo).VisibleCards)
            {
                if (GetButtonBounds(card).Contains(point))
                    return true;
            }
            return false;
        }

        private void LayoutView_MouseDown(object sender, MouseEventArgs e)
        {
            CustomButtonPressed = e.Button == MouseButtons.Left && IsOnButton(e.Location);
        }

        private void LayoutView_MouseUp(object sender, MouseEventArgs e)
        {
            bool pressed = CustomButtonPressed;
            CustomButtonPressed = false;
            // Releasing outside the button cancels the click.
            if (pressed && IsOnButton(e.Location) && OnDelete != null)
                OnDelete();
        }

        private void GridControl_PaintEx(object sender, PaintExEventArgs e)
        {
            foreach (LayoutViewCard card in (_layoutView.GetViewInfo() as LayoutViewInfo).VisibleCards)
            {
                Rectangle r = GetButtonBounds(card);
                e.Cache.DrawLine(r.Left, r.Top, r.Right, r.Bottom, ColorStyle.Gray8, 2);
                e.Cache.DrawLine(r.Left, r.Bottom, r.Right, r.Top, ColorStyle.Gray8, 2);
            }
        }
    }
}
