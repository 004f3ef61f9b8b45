/*
 * Gives a DevExpress AccordionControl a custom flat look by hooking its drawing events.
 * ApplyAccordionStyle subscribes CustomDrawElement and Paint. CustomDrawElement paints each
 * element header itself, with an accent strip, a fill that depends on the element's state, a gray
 * border and coloured text. Paint draws a gray outline around the control. Both handlers are
 * static and take the accordion from sender, so one pair of handlers serves every styled
 * accordion.
 */
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.Utils.DPI;
using DevExpress.Utils.Drawing;
using DevExpress.XtraBars.Navigation;
using DevExpress.XtraEditors;
using Telvonex.UI.Common.Types;

namespace Telvonex.UI.Common.Controls.Helper
{
    public class Accordion
    {
        /// <summary>
        /// Null input is ignored. Each call subscribes both handlers again, so styling the same
        /// accordion twice makes them run twice per draw.
        /// </summary>
        public static void ApplyAccordionStyle(AccordionControl accordion)
        {
            if (accordion == null) return;
            accordion.AllowItemSelection = true;
            accordion.ScrollBarMode = ScrollBarMode.Auto;
            accordion.CustomDrawElement += new CustomDrawElementEventHandler(CustomDrawElement);
            accordion.PaintEx += new AccordionControlPaintEventHandler(Paint);
        }

        public static void CustomDrawElement(object sender, CustomDrawElementEventArgs e)
        {
            AccordionControl accordion = sender as AccordionControl;
            // ScaleHorizontal(3) gives the accent strip width through this helper, and the same
            // value offsets the fill beside it, so strip and fill stay adjacent.
            ScaleHelper scaleHelper = ScaleHelper.CreateScaleHelper();

            //set fonts color.
            Color clForeColorText = ColorStyle.Gray7;

            // Selected or pressed headers get an opaque Gray4 fill and white text. Hovered headers
            // get the same strip with Gray4 at alpha 120 and keep Gray7 text. Example at width 200
            // with a scaled strip of 3: the strip covers x to x+3, and the fill starts at x+3 and
            // is 197 wide.
            if (e.ObjectInfo.Element == accordion.SelectedElement || e.ObjectInfo.State == ObjectState.Pressed)
            {
                ///draw blue box in current selected object.
                e.Handled = true;
                //draw little blue box
                e.Cache.FillRectangle(ColorStyle.Blue4, new Rectangle(e.ObjectInfo.HeaderBounds.Location, new Size(scaleHelper.ScaleHorizontal(3), e.ObjectInfo.HeaderBounds.Height)));

                //draw selected highlighter
                Point point = new Point(e.ObjectInfo.HeaderBounds.Location.X + scaleHelper.ScaleHorizontal(3), e.ObjectInfo.HeaderBounds.Location.Y);
                e.Cache.FillRectangle(ColorStyle.Gray4, new Rectangle(point, new Size(e.ObjectInfo.HeaderBounds.Width - scaleHelper.ScaleHorizontal(3), e.ObjectInfo.HeaderBounds.Height)));
                clForeColorText = ColorStyle.White;
            }
            else if (e.ObjectInfo.State == ObjectState.Hot)
            {
                ///draw blue box in current selected object.
                e.Handled = true;

                //draw little blue box
                e.Cache.FillRectangle(ColorStyle.Blue4, new Rectangle(e.ObjectInfo.HeaderBounds.Location, new Size(scaleHelper.ScaleHorizontal(3), e.ObjectInfo.HeaderBounds.Height)));


                //draw selected highlighter
                Point point = new Point(e.ObjectInfo.HeaderBounds.Location.X + scaleHelper.ScaleHorizontal(3), e.ObjectInfo.HeaderBounds.Location.Y);

                e.Cache.FillRectangle(Color.FromArgb(120, ColorStyle.Gray4), new Rectangle(point, new Size(e.ObjectInfo.HeaderBounds.Width - scaleHelper.ScaleHorizontal(3), e.ObjectInfo.HeaderBounds.Height)));
            }

            //draw border box
            Rectangle rectBorder = e.ObjectInfo.HeaderBounds;
            // Every element gets this border, one pixel taller than its header, before its text is
            // drawn.
            rectBorder.Height = e.ObjectInfo.HeaderBounds.Height + 1;
            e.Cache.DrawRectangle(new Pen(ColorStyle.Gray3, 1f), rectBorder);

            //set fonts color.
            e.Appearance.ForeColor = clForeColorText;
            //Draw text
            e.DrawText();
        }

        public static void Paint(object sender, AccordionControlPaintEventArgs e)
        {
            AccordionControl accordion = sender as AccordionControl;
            // Expects Controls[0] to be the accordion's VScrollBar, since bar is used without a
            // null check.
            DevExpress.XtraEditors.VScrollBar bar = accordion.Controls[0] as DevExpress.XtraEditors.VScrollBar;
            Rectangle rect = e.ClipRectangle;
            // When the scroll bar is hidden, the outline width becomes the client width minus the
            // bar's width. Otherwise the clip rectangle is used as given.
            if (!bar.Visible)
            {
                rect.Width = accordion.ClientRectangle.Width - bar.Width;
            }
            e.Cache.DrawRectangle(new Pen(ColorStyle.Gray4, 1f), rect);
        }
    }
}
