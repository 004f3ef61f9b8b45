/*
 * Styles standalone DevExpress editors as borderless fields with a coloured underline, and
 * hyperlink repository items with hover colours. ApplyDefaultTextBox and ApplyDefaultSpinEdit
 * remove the border, set a 1×1 error image and subscribe Text_Paint or SpinEdit_Paint, which draw
 * a 2-pixel line at the bottom of the clip rectangle. The line is blue while the editor is active
 * or an extender asks for highlight, red when ErrorText is set or a spin value is out of range,
 * and gray otherwise.
 */
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Telvonex.UI.Common.Types;

namespace Telvonex.UI.Common.Controls.Helper
{
    public class TextBoxStyle
    {
        /// <summary>
        /// Null is ignored. NullValuePromptShowForEmptyValue makes nullTextPrompt show for an empty
        /// string as well as for null. Each call creates its own 1×1 error image and adds
        /// Text_Paint again.
        /// </summary>
        public static void ApplyDefaultTextBox(TextEdit text, string nullTextPrompt, int maxLength)
        {
            if (text == null)
            {
                return;
            }

            text.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            text.Properties.NullValuePromptShowForEmptyValue = true;
            text.Properties.NullValuePrompt = nullTextPrompt;
            text.Properties.Appearance.ForeColor = ColorStyle.Gray8;
            text.Properties.MaxLength = maxLength;
            text.ErrorImageOptions.Image = new Bitmap(1, 1);
            text.Paint += new PaintEventHandler(Text_Paint);
        }

        public static void ApplyDefaultSpinEdit(SpinEdit spinEdit, bool IsFloatValue = false)
        {
            if (spinEdit == null)
            {
                return;
            }

            spinEdit.Properties.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            spinEdit.Properties.IsFloatValue = IsFloatValue;
            spinEdit.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            spinEdit.Properties.Appearance.ForeColor = ColorStyle.Gray8;
            spinEdit.ErrorImageOptions.Image = new Bitmap(1, 1);
            spinEdit.Paint += new PaintEventHandler(SpinEdit_Paint);
        }

        public static void ApplyDefaultRepoHyperlinkEdit(DevExpress.XtraEditors.Repository.RepositoryItemHyperLinkEdit hyperLink)
        {
            if (hyperLink == null)
            {
                return;
            }

            // Both hover handlers cast sender to HyperLinkEdit, so they expect the events to be
            // raised by such an editor.
            hyperLink.SingleClick = true;
            hyperLink.StartLinkOnClickingEmptySpace = false;
            hyperLink.Appearance.ForeColor = ColorStyle.BlueNormal;
            hyperLink.MouseEnter += new System.EventHandler(HyperLink_MouseEnter);
            hyperLink.MouseLeave += new System.EventHandler(HyperLink_MouseLeave);
        }

        private static void HyperLink_MouseLeave(object sender, System.EventArgs e)
        {
            (sender as HyperLinkEdit).ForeColor = ColorStyle.BlueNormal;
        }

        private static void HyperLink_MouseEnter(object sender, System.EventArgs e)
        {
            (sender as HyperLinkEdit).ForeColor = ColorStyle.BlueHovered;
        }

        public static void ApplySpinEditMask(SpinEdit spinEdit)
        {
            if (spinEdit == null)
            {
                return;
            }

            spinEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            // The standard "f1" format keeps one decimal digit, as in 2.5, and the mask is also
            // used for display.
            spinEdit.Properties.EditMask = "f1";
            spinEdit.Properties.Mask.UseMaskAsDisplayFormat = true;
        }

        private static void SpinEdit_Paint(object sender, PaintEventArgs e)
        {
            var editor = sender as SpinEdit;
            var edit= sender as SpinEditExtender;
            int panDelta = 15;
            // The clip height is used as y, so the line lies on the bottom edge when the clip
            // starts at 0. Example: a clip of 0,0,120×24 gives a line from (3,24) to (105,24).
            Point startPt = new Point(e.ClipRectangle.X + 3, e.ClipRectangle.Height);
            Point endPt = new Point(e.ClipRectangle.Width - (panDelta), e.ClipRectangle.Height);
            bool isValid = true;

            if (editor.Properties.MinValue > 0 || editor.Properties.MaxValue > 0)
            {
                if (editor.Value < editor.Properties.MinValue || editor.Value > editor.Properties.MaxValue)
                {
                    isValid = false;
                }
            }

            // An active but out-of-range spin editor falls through to the red branch. ErrorText
            // turns the line red only when the blue condition fails.
            if ((editor.IsEditorActive || (edit != null && edit.ShouldHighlight)) && !(editor.ReadOnly) && isValid)
            {
                e.Graphics.DrawLine(new Pen(ColorStyle.Blue4, 2f), startPt, endPt);
            }
            else if (!(string.IsNullOrEmpty(editor.ErrorText)) || isValid == false)
            {
                e.Graphics.DrawLine(new Pen(ColorStyle.Red2, 2f), startPt, endPt);
            }

            else
            {
                e.Graphics.DrawLine(new Pen(ColorStyle.Gray4, 2f), startPt, endPt);
            }
        }

        private static void Text_Paint(object sender, PaintEventArgs e)
        {
            var editor = sender as TextEdit;
            var edit = sender as TextBoxEditExtender;
            Point startPt = new Point(e.ClipRectangle.X + 3, e.ClipRectangle.Height);
            Point endPt = new Point(e.ClipRectangle.Width - 3, e.ClipRectangle.Height);

            // Same order as the spin version but without the range check, and the line ends 3
            // pixels from the right instead of 15.
            if ((editor.IsEditorActive || (edit != null && edit.ShouldHighlight)) && !(editor.ReadOnly))
            {
                e.Graphics.DrawLine(new Pen(ColorStyle.Blue4, 2f), startPt, endPt);
            }

            else if (!(string.IsNullOrEmpty(editor.ErrorText)))
            {
                e.Graphics.DrawLine(new Pen(ColorStyle.Red2, 2f), startPt, endPt);
            }
            else
            {
                e.Graphics.DrawLine(new Pen(ColorStyle.Gray4, 2f), startPt, endPt);
            }
        }
    }
}
