/*
 * Styles DevExpress GridView instances and adds an underline look to their editable cells and
 * in-place editors. ApplyGridViewStyle and ApplyGridViewPlainStyle only set appearance and option
 * flags; the plain style is for headerless grids with a fixed row height that close their editor
 * on mouse wheel. ApplyGridViewLines subscribes two handlers: GridView_CustomDrawCell draws a gray
 * underline under editable cells, and GridView_ShownEditor attaches ActiveEditor_Paint and
 * Text_TextChanged to each opened editor, which then draws a blue or red underline and repaints on
 * every text change. All handlers are static and share the one BlankErrorImage bitmap.
 */
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraGrid.Views.Layout;
using DevExpress.XtraLayout;
using Telvonex.UI.Common.Types;

namespace Telvonex.UI.Common.Controls.Helper
{
    public class GridViewStyle
    {
        /// <summary>
        /// One 1×1 bitmap shared by every editor handled in GridView_ShownEditor and set as its
        /// error image in place of the default icon. Error state is then shown by the red underline
        /// in ActiveEditor_Paint.
        /// </summary>
        private static readonly Bitmap BlankErrorImage = new Bitmap(1, 1);

        public static void ApplyGridViewStyle(GridView gridview)
        {
            // Same as the two-argument overload with showGroupPanel true.
            ApplyGridViewStyle(gridview, true);
        }

        public static void ApplyGridViewStyle(GridView gridView, bool showGroupPanel)
        {
            if (gridView != null)
            {
                //Header style
                gridView.OptionsView.ShowGroupPanel = showGroupPanel;
                gridView.OptionsView.ShowVerticalLines = DevExpress.Utils.DefaultBoolean.False;
                gridView.Appearance.HeaderPanel.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
                gridView.Appearance.HeaderPanel.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;

                //Cell Style
                gridView.Appearance.Row.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
                gridView.Appearance.Row.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;

                // background style
                gridView.Appearance.SelectedRow.BackColor = ColorStyle.Gray3;
                gridView.Appearance.SelectedRow.ForeColor = ColorStyle.Gray8;
                gridView.Appearance.Row.BackColor = ColorStyle.White;
                gridView.Appearance.Row.ForeColor = ColorStyle.Gray8;
                gridView.Appearance.FocusedRow.BackColor = ColorStyle.Gray3;
                gridView.Appearance.FocusedRow.ForeColor = ColorStyle.Gray8;
                gridView.Appearance.HideSelectionRow.ForeColor = ColorStyle.Gray8;
                gridView.Appearance.HideSelectionRow.BackColor = ColorStyle.Gray3;
                gridView.Appearance.HideSelectionRow.BackColor2 = ColorStyle.Gray3;

                // The block below turns off filtering, column moving, grouping, column menus, the
                // row indicator, automatic column creation and master-detail. Because
                // AutoPopulateColumns is false, columns must be defined by the caller.
                gridView.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
                gridView.OptionsCustomization.AllowFilter = false;
                gridView.OptionsCustomization.AllowColumnMoving = false;
                gridView.OptionsCustomization.AllowGroup = false;
                gridView.OptionsCustomization.AllowMergedGrouping = DevExpress.Utils.DefaultBoolean.False;
                gridView.OptionsCustomization.AllowQuickHideColumns = false;
                gridView.OptionsMenu.EnableColumnMenu = false;
                gridView.OptionsView.ShowIndicator = false;
                gridView.OptionsView.ShowGroupPanel = false;
                gridView.OptionsBehavior.AutoPopulateColumns = false;
                gridView.OptionsDetail.EnableMasterViewMode = false;
                gridView.OptionsView.ColumnAutoWidth = true;
                gridView.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.False;
                gridView.OptionsSelection.EnableAppearanceFocusedCell = false;
                gridView.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.None;
            }
        }

        /// <summary>
        /// Null is ignored. Handlers are not removed first, so calling this twice on one view makes
        /// GridView_CustomDrawCell run twice per cell.
        /// </summary>
        public static void ApplyGridViewLines(GridView gridView)
        {
            if (gridView == null)
            {
                return;
            }

            gridView.CustomDrawCell += GridView_CustomDrawCell;
            gridView.ShownEditor += GridView_ShownEditor;
        }

        public static void ApplyGridViewPlainStyle(GridView gridView, int rowHeight, int fontSizeDelta)
        {
            if (gridView != null)
            {
                //Header style
                gridView.OptionsView.ShowGroupPanel = false;
                gridView.OptionsView.ShowVerticalLines = DevExpress.Utils.DefaultBoolean.False;

                // background style
                gridView.Appearance.SelectedRow.BackColor = ColorStyle.Gray3;
                gridView.Appearance.SelectedRow.ForeColor = ColorStyle.Gray8;
                gridView.Appearance.Row.BackColor = ColorStyle.White;
                gridView.Appearance.Row.ForeColor = ColorStyle.Gray8;
                gridView.Appearance.FocusedRow.BackColor = ColorStyle.Gray3;
                gridView.Appearance.FocusedRow.ForeColor = ColorStyle.Gray8;
                gridView.Appearance.HideSelectionRow.ForeColor = ColorStyle.Gray8;
                gridView.Appearance.HideSelectionRow.BackColor = ColorStyle.Gray3;
                gridView.Appearance.HideSelectionRow.BackColor2 = ColorStyle.Gray3;

                gridView.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
                gridView.OptionsCustomization.AllowFilter = false;
                // With headers hidden and RowAutoHeight off, every row uses rowHeight, and the row
                // font is adjusted by fontSizeDelta.
                gridView.OptionsView.ShowColumnHeaders = false;
                gridView.OptionsView.ColumnAutoWidth = false;
                gridView.OptionsView.ShowDetailButtons = false;
                gridView.OptionsView.ShowIndicator = false;
                gridView.OptionsView.RowAutoHeight = false;
                gridView.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;

                gridView.OptionsSelection.EnableAppearanceFocusedCell = false;
                gridView.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.None;
                gridView.RowHeight = rowHeight;
                gridView.Appearance.Row.FontSizeDelta = fontSizeDelta;
                // Subscribed on every call without removal.
                gridView.MouseWheel += GridView_MouseWheel;
            }
        }

        /// <summary>
        /// Runs each time an editor opens, and the handlers are added to the editor shown at that
        /// moment. Any earlier copies are removed first, so a reused editor instance holds one of each.
        /// </summary>
        private static void GridView_ShownEditor(object sender, System.EventArgs e)
        {
            GridView selectedGridView = sender as GridView;

            // A view with no open editor, or with a read-only one, leaves the editor unstyled. The
            // type test is an exact match, so subclasses of these five editors are not styled. All
            // five derive from TextEdit, so the cast below succeeds.
            if (selectedGridView.ActiveEditor != null)
            {
                if (selectedGridView.ActiveEditor.ReadOnly)
                {
                    return;
                }

                if (selectedGridView.ActiveEditor.GetType() == typeof(TextEdit) ||
                    selectedGridView.ActiveEditor.GetType() == typeof(ImageComboBoxEdit) ||
                    selectedGridView.ActiveEditor.GetType() == typeof(ComboBoxEdit) ||
                    selectedGridView.ActiveEditor.GetType() == typeof(ButtonEdit) ||
                    selectedGridView.ActiveEditor.GetType() == typeof(SpinEdit))
                {
                    var editor = (selectedGridView.ActiveEditor) as TextEdit;
                    editor.ErrorImageOptions.Image = BlankErrorImage;
                    editor.Paint -= new PaintEventHandler(ActiveEditor_Paint);
                    editor.Paint += new PaintEventHandler(ActiveEditor_Paint);
                    editor.TextChanged -= new System.EventHandler(Text_TextChanged);
                    editor.TextChanged += new System.EventHandler(Text_TextChanged);
                }
            }
        }

        /// <summary>
        /// Invalidating on each text change makes ActiveEditor_Paint redraw the underline with the
        /// current colour.
        /// </summary>
        private static void Text_TextChanged(object sender, System.EventArgs e) => (sender as TextEdit).Invalidate();

        private static void ActiveEditor_Paint(object sender, PaintEventArgs e)
        {
            var editor = sender as TextEdit;
            Rectangle realBox = e.ClipRectangle;
            SizeF strSize = e.Graphics.MeasureString(" ", editor.Font);
            // The sum is an integer, so the midpoint is truncated before the float offset is
            // added. Example: clip Y 0, Bottom 21 and space height 14 give 21/2 = 10, then y = 10
            // + 7 = 17.
            float y = (e.ClipRectangle.Y + e.ClipRectangle.Bottom) / 2 + (strSize.Height - 7);
            int panDelta = 3;

            PointF start = new PointF(realBox.X + panDelta, y);
            PointF end = new PointF(realBox.X + realBox.Width - panDelta, y);

            bool isValid = true;

            // Spin and combo box editors stop the underline 12 pixels earlier on the right.
            if (sender is SpinEdit || sender is ComboBoxEdit || sender is ImageComboBoxEdit)
            {
                end.X -= 12;
            }
            if (sender is SpinEdit)
            {
                var spinEditor = sender as SpinEdit;
                // The range check only runs when MinValue or MaxValue is above zero, so a 0..0
                // range never marks the value invalid. Example: Min 1, Max 10 and Value 0 give
                // isValid false and a red line.
                if (spinEditor.Properties.MinValue > 0 || spinEditor.Properties.MaxValue > 0)
                {
                    if (spinEditor.Value < spinEditor.Properties.MinValue || spinEditor.Value > spinEditor.Properties.MaxValue)
                    {
                        isValid = false;
                    }
                }
            }

            // The line is red when ErrorText is non-empty or the spin value is out of range.
            // Otherwise the open editor is underlined in Blue4.
            if (!(string.IsNullOrEmpty(editor.ErrorText)) || isValid == false)
            {
                e.Graphics.DrawLine(new Pen(ColorStyle.Red2, 2f), start, end);
            }
            else
            {
                e.Graphics.DrawLine(new Pen(ColorStyle.Blue4, 2f), start, end);
            }
        }

        private static void GridView_CustomDrawCell(object sender, DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventArgs e)
        {
            // Boolean, non-editable and read-only columns, and cells whose editor is a check
            // editor, get no underline.
            if (e.Column.ColumnType == typeof(bool) || e.Column.OptionsColumn.AllowEdit == false || e.Column.OptionsColumn.ReadOnly)
            {
                return;
            }
            GridCellInfo cellInfo = e.Cell as GridCellInfo;

            if (cellInfo.ViewInfo is DevExpress.XtraEditors.ViewInfo.BaseCheckEditViewInfo)
            {
                return;
            }

            SizeF strSize = e.Graphics.MeasureString(" ", e.Appearance.Font);

            int panDelta = 3;
            // Same integer midpoint as the editor line, with an offset of (space height - 10) + 3.
            // Example: bounds Y 40, Bottom 60 and space height 14 give 50 + 4 + 3 = 57.
            float y = (e.Bounds.Location.Y + e.Bounds.Bottom) / 2 + (strSize.Height - 10) + 3;
            PointF start = new PointF(e.Bounds.X + panDelta, y);
            PointF end = new PointF(e.Bounds.X + e.Bounds.Width - panDelta, y);

            // Only spin editor cells are shortened by 12 here; combo box cells keep the full
            // width.
            if (cellInfo.ViewInfo is DevExpress.XtraEditors.ViewInfo.BaseSpinEditViewInfo)
            {
                end.X -= 12;
            }

            // e.Handled is left unset, and the cell underline is always Gray4 whatever the value.
            e.Cache.DrawLine(start, end, ColorStyle.Gray4, 2);
        }

        /// <summary>
        /// Closes the active in-place editor whenever the mouse wheel turns over the view.
        /// </summary>
        private static void GridView_MouseWheel(object sender, MouseEventArgs e)
        {
            (sender as GridView).CloseEditor();
        }
    }
}
