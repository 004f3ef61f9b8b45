/*
 * Configures DevExpress LayoutView card views and gives their editable fields the same underline
 * look as the grid helper. DefaultLayoutView sets option flags and subscribes two handlers.
 * LayoutView_CustomDrawCardFieldValue draws a gray underline under editable non-boolean fields
 * through PaintCellUnderline. LayoutView_ShownEditor attaches ActiveEditor_Paint and
 * Text_TextChanged to each opened editor. The public PaintCellUnderline overload that takes
 * isValid lets other code draw the same underline in red.
 */
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Layout;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Layout;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Customization;
using Telvonex.UI.Common.Types;

namespace Telvonex.UI.Common.Controls.Helper
{
    public class LayoutViewStyle
    {
        /// <summary>
        /// Null is ignored. Handlers are added without removal, so calling this twice on one view
        /// makes each field underline draw twice.
        /// </summary>
        public static void DefaultLayoutView(LayoutView layoutView)
        {
            if (layoutView==null)
            {
                return;
            }
            layoutView.OptionsCustomization.AllowFilter = false;
            layoutView.OptionsCustomization.AllowSort = false;
            // Several cards can be selected, partial cards are allowed, and buttons show only
            // inside an open editor.
            layoutView.OptionsSelection.MultiSelect = true;
            layoutView.OptionsView.ShowButtonMode = DevExpress.XtraGrid.Views.Base.ShowButtonModeEnum.ShowOnlyInEditor;
            layoutView.OptionsBehavior.AllowExpandCollapse = true;
            layoutView.OptionsView.ShowCardExpandButton = false;
            layoutView.OptionsView.PartialCardsSimpleScrolling = DevExpress.Utils.DefaultBoolean.False;
            layoutView.OptionsView.CardArrangeRule = DevExpress.XtraGrid.Views.Layout.LayoutCardArrangeRule.AllowPartialCards;
            layoutView.OptionsView.ContentAlignment = ContentAlignment.TopCenter;

            layoutView.CustomDrawCardFieldValue += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(LayoutView_CustomDrawCardFieldValue);
            layoutView.ShownEditor += new System.EventHandler(LayoutView_ShownEditor);
        }

        /// <summary>
        /// Unlike the grid version, this leaves out ComboBoxEdit and does not replace the error
        /// icon. Any earlier copies of the handlers are removed before they are added again.
        /// </summary>
        private static void LayoutView_ShownEditor(object sender, System.EventArgs e)
        {
            LayoutView selectedLayoutView = sender as LayoutView;

            if (selectedLayoutView.ActiveEditor != null)
            {
                if (selectedLayoutView.ActiveEditor.ReadOnly)
                {
                    return;
                }

                if (selectedLayoutView.ActiveEditor.GetType() == typeof(TextEdit) ||
                    selectedLayoutView.ActiveEditor.GetType() == typeof(ImageComboBoxEdit) ||
                    selectedLayoutView.ActiveEditor.GetType() == typeof(ButtonEdit) ||
                    selectedLayoutView.ActiveEditor.GetType() == typeof(SpinEdit))
                {
                    // Typed as Control because only the Paint and TextChanged events are used.
                    // Every accepted type derives from TextEdit, so the cast succeeds.
                    Control editor = (selectedLayoutView.ActiveEditor) as TextEdit;
                    editor.Paint -= new PaintEventHandler(ActiveEditor_Paint);
                    editor.TextChanged -= new System.EventHandler(Text_TextChanged);
                    editor.Paint += new PaintEventHandler(ActiveEditor_Paint);
                    editor.TextChanged += new System.EventHandler(Text_TextChanged);
                }
            }
        }
         
        private static void Text_TextChanged(object sender, System.EventArgs e) => (sender as TextEdit).Invalidate();

        private static void ActiveEditor_Paint(object sender, PaintEventArgs e)
        {
            var editor = sender as TextEdit;
            Rectangle realBox = e.ClipRectangle;
            SizeF strSize = e.Graphics.MeasureString(" ", editor.Font);
            // The offset is (space height - 8), one pixel higher than the grid editor line.
            // Example: clip Y 0, Bottom 21 and space height 14 give 21/2 = 10, so y = 16.
            float y = (e.ClipRectangle.Y + e.ClipRectangle.Bottom) / 2 + (strSize.Height - 8);
            int panDelta = 3;

            PointF start = new PointF(realBox.X + panDelta, y);
            PointF end = new PointF(realBox.X + realBox.Width - panDelta, y);
            bool isValid = true;

            // Only spin editors are shortened by 12 pixels and range-checked. The check is skipped
            // when both MinValue and MaxValue are zero or below.
            if (sender is SpinEdit)
            {
                var spinEditor = sender as SpinEdit;
                end.X -= 12;
                if (spinEditor.Properties.MinValue > 0 || spinEditor.Properties.MaxValue > 0)
                {
                    if (spinEditor.Value < spinEditor.Properties.MinValue || spinEditor.Value > spinEditor.Properties.MaxValue)
                    {
                        isValid = false;
                    }
                }
            }

            // ErrorText is not consulted here, so a non-spin editor is always underlined in Blue4.
            if (isValid)
            {
                e.Graphics.DrawLine(new Pen(ColorStyle.Blue4, 2f), start, end);
            }
            else
            {
                e.Graphics.DrawLine(new Pen(ColorStyle.Red2, 2f), start, end);
            }
        }

        /// <summary>
        /// paint layoutView editor cell bl
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private static void LayoutView_CustomDrawCardFieldValue(object sender, DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventArgs e)
        {
            // Boolean, non-editable and read-only columns get no underline. Unlike the grid
            // handler, there is no check-editor test.
            if (e.Column.ColumnType == typeof(bool) || e.Column.OptionsColumn.AllowEdit == false || e.Column.OptionsColumn.ReadOnly)
            {
                return;
            }

            // draw cell bottom width
            PaintCellUnderline(e);
        }

        /// <summary>
        /// paint layout view cell botton with
        /// </summary>
        /// <param name="e"></param>
        private static void PaintCellUnderline(DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventArgs e)
        {
            // Passing true means card fields drawn through this path are always underlined in
            // Gray4.
            PaintCellUnderline(e, true);
        }

        /// <summary>
        /// paint layout view cell botton with
        /// </summary>
        /// <param name="e"></param>
        /// <param name="isValid">is correct or not</param>
        public static void PaintCellUnderline(DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventArgs e,bool isValid)
        {
            SizeF strSize = e.Graphics.MeasureString(" ", e.Appearance.Font);

            int panDelta = 3;
            // Example: bounds Y 0, Bottom 20 and space height 13 give 10 + 3 + 2 = 15, one pixel
            // above the grid cell line for the same inputs.
            float y = (e.Bounds.Location.Y + e.Bounds.Bottom) / 2 + (strSize.Height - 10) + 2;
            PointF start = new PointF(e.Bounds.X + panDelta, y);
            PointF end = new PointF(e.Bounds.X + e.Bounds.Width - panDelta, y);

            if (isValid)
            {
                e.Cache.DrawLine(start, end, ColorStyle.Gray4, 2);
            }
            else
            {
                e.Cache.DrawLine(start, end, ColorStyle.Red2, 2);
            }

        }
    }
}
