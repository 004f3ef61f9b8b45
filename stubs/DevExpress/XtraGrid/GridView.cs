// Stand-in for DevExpress.XtraGrid.Views.Grid (+ .ViewInfo), written for this project: the row/column view,
// drawn on a DataGridView that holds no data itself - every cell is painted from the view (values, display
// text, pictures, links, editor buttons), and clicks/keys are turned into the view's focus, selection,
// sorting and in-place editing.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Drawing;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.ViewInfo;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

namespace DevExpress.XtraGrid.Views.Grid
{
    public enum DrawFocusRectStyle { Default, None, CellFocus, RowFocus, RowFullFocus }

    public enum GridMultiSelectMode { RowSelect, CellSelect, CheckBoxRowSelect }

    public enum GridState { Normal, Editing, ColumnSizing, Selection, Unknown }

    public class InitNewRowEventArgs : EventArgs
    {
        public InitNewRowEventArgs(int rowHandle) { RowHandle = rowHandle; }

        public int RowHandle { get; }
    }

    public delegate void InitNewRowEventHandler(object sender, InitNewRowEventArgs e);

    public class RowStyleEventArgs : EventArgs
    {
        public RowStyleEventArgs(int rowHandle, AppearanceObject appearance)
        {
            RowHandle = rowHandle;
            Appearance = appearance;
        }

        public int RowHandle { get; }
        public AppearanceObject Appearance { get; }
        /// <summary>The colours set here win over the selected/focused row colours.</summary>
        public bool HighPriority { get; set; }
    }

    public delegate void RowStyleEventHandler(object sender, RowStyleEventArgs e);

    public class CustomRowCellEditEventArgs : EventArgs
    {
        public CustomRowCellEditEventArgs(int rowHandle, GridColumn column, RepositoryItem repositoryItem)
        {
            RowHandle = rowHandle;
            Column = column;
            RepositoryItem = repositoryItem;
        }

        public int RowHandle { get; }
        public GridColumn Column { get; }
        public RepositoryItem RepositoryItem { get; set; }
    }

    public delegate void CustomRowCellEditEventHandler(object sender, CustomRowCellEditEventArgs e);

    public class GridViewAppearances
    {
        public AppearanceObject HeaderPanel { get; } = new AppearanceObject();
        public AppearanceObject Row { get; } = new AppearanceObject();
        public AppearanceObject SelectedRow { get; } = new AppearanceObject();
        public AppearanceObject FocusedRow { get; } = new AppearanceObject();
        public AppearanceObject FocusedCell { get; } = new AppearanceObject();
        public AppearanceObject HideSelectionRow { get; } = new AppearanceObject();
        public AppearanceObject Empty { get; } = new AppearanceObject();
    }

    public class GridOptionsView : ColumnViewOptionsView
    {
        /// <summary>
        /// This stub has no group panel and no grouping, though the flag defaults to true as in the
        /// library. The library shows a panel above the column headers, and dragging a column onto
        /// it groups the rows.
        /// </summary>
        public bool ShowGroupPanel { get; set; } = true;
        public DefaultBoolean ShowVerticalLines { get; set; }
        public DefaultBoolean ShowHorizontalLines { get; set; }
        /// <summary>
        /// No row indicator is drawn in this stub, because the surface hides its row headers and
        /// this flag does not turn them back on. The library shows the indicator at the left of the
        /// rows by default.
        /// </summary>
        public bool ShowIndicator { get; set; } = true;
        public bool ColumnAutoWidth { get; set; } = true;
        public bool ShowColumnHeaders { get; set; } = true;
        public bool ShowDetailButtons { get; set; } = true;
        public bool RowAutoHeight { get; set; }
    }

    public class GridOptionsMenu
    {
        /// <summary>
        /// This stub opens no column header menu. In the library, when this is true, a right-click
        /// on a header shows a menu of sorting, grouping and column commands.
        /// </summary>
        public bool EnableColumnMenu { get; set; } = true;
    }

    public class GridOptionsDetail
    {
        /// <summary>
        /// This stub does no master-detail work: rows get no detail views or expand buttons,
        /// whatever this option or ShowDetailButtons says. The library can show detail views for
        /// rows whose data has child lists.
        /// </summary>
        public bool EnableMasterViewMode { get; set; } = true;
    }

    public class GridOptionsFind
    {
        /// <summary>
        /// This stub has no find panel. In the library, this option lets the user open a search
        /// panel above the rows, for example with Ctrl+F.
        /// </summary>
        public bool AllowFindPanel { get; set; } = true;
    }

    public class GridOptionsNavigation
    {
        /// <summary>
        /// This stub ignores the option, and Enter opens the focused cell's editor instead. In the
        /// library, setting it makes Enter move focus to the next cell.
        /// </summary>
        public bool EnterMoveNextColumn { get; set; }
    }

    /// <summary>Rows and columns; project grids (CustomGridView) derive from it.</summary>
    public class GridView : ColumnView
    {
        private GridViewSurface _surface => (GridViewSurface)Surface;
        private int _rowHeight = -1;
        private GridColumn _autoFillColumn;

        public event RowCellCustomDrawEventHandler CustomDrawCell;
        public event RowStyleEventHandler RowStyle;
        public event CustomRowCellEditEventHandler CustomRowCellEditForEditing;
        public event CustomRowCellEditEventHandler CustomRowCellEdit;

        public GridViewAppearances Appearance { get; } = new GridViewAppearances();
        public new GridOptionsView OptionsView => (GridOptionsView)base.OptionsView;
        public GridOptionsMenu OptionsMenu { get; } = new GridOptionsMenu();
        public GridOptionsDetail OptionsDetail { get; } = new GridOptionsDetail();
        public GridOptionsFind OptionsFind { get; } = new GridOptionsFind();
        public GridOptionsNavigation OptionsNavigation { get; } = new GridOptionsNavigation();

        protected override ColumnViewOptionsView CreateOptionsView() => new GridOptionsView();

        /// <summary>
        /// This is stored only: the stub draws no focus rectangle around the focused cell or row.
        /// The library draws one in the style chosen here.
        /// </summary>
        public DrawFocusRectStyle FocusRectStyle { get; set; }
        public int DetailHeight { get; set; }
        public int FixedLineWidth { get; set; }
        public Rectangle CustomizationFormBounds { get; set; }

        /// <summary>Row height in pixels (-1: from the font).</summary>
        public int RowHeight
        {
            get => _rowHeight;
            set { _rowHeight = value; LayoutChanged(); }
        }

        /// <summary>Column that takes the width left over when ColumnAutoWidth is off.</summary>
        public GridColumn AutoFillColumn
        {
            get => _autoFillColumn;
            set { _autoFillColumn = value; LayoutChanged(); }
        }

        /// <summary>
        /// This stub reports only Normal or Editing. The library also reports states such as column
        /// sizing while the user is doing them.
        /// </summary>
        public GridState State => IsEditing ? GridState.Editing : GridState.Normal;

        /// <summary>The column of the selection check boxes (CheckBoxRowSelect).</summary>
        internal GridColumn CheckboxSelectorColumn { get; } = new GridColumn { FieldName = "DX$CheckboxSelectorColumn", Caption = "" };

        internal bool ShowsCheckboxColumn => OptionsSelection.MultiSelect && OptionsSelection.MultiSelectMode == GridMultiSelectMode.CheckBoxRowSelect;

        internal int EffectiveRowHeight
        {
            get
            {
                int h = _rowHeight > 0 ? _rowHeight : Math.Max(22, Appearance.Row.GetFont(GridControl?.Font).Height + 8);
                // With RowAutoHeight on, this stub only raises every row to the tallest picture
                // editor's CustomHeight, so all rows share one height. The library measures each
                // row's content and sizes each row separately.
                if (OptionsView.RowAutoHeight)
                    foreach (GridColumn c in VisibleColumns)
                        if (c.ColumnEdit is RepositoryItemPictureEdit p && p.CustomHeight > h)
                            h = p.CustomHeight;
                return h;
            }
        }

        public void Focus() => _surface?.Focus();

        /// <summary>
        /// This stub's hit test yields only RowCell, Column, EmptyRow or None. The library also
        /// reports other areas, such as the row indicator, the group panel and row edges.
        /// </summary>
        public GridHitInfo CalcHitInfo(Point point) => _surface?.CalcHitInfo(point) ?? new GridHitInfo { HitPoint = point };

        public GridHitInfo CalcHitInfo(int x, int y) => CalcHitInfo(new Point(x, y));

        public override BaseViewInfo GetViewInfo() => new GridViewInfo(this);

        internal Rectangle GetCellBounds(int rowHandle, GridColumn column) => _surface?.GetCellBounds(rowHandle, column) ?? Rectangle.Empty;

        internal override Rectangle GetCellEditorBounds(int rowHandle, GridColumn column) => GetCellBounds(rowHandle, column);

        internal override void MakeCellVisible(int rowHandle, GridColumn column) => _surface?.MakeRowVisible(IndexOfHandle(rowHandle));

        internal override RepositoryItem GetDisplayItem(int rowHandle, GridColumn column)
        {
            RepositoryItem item = column.ColumnEdit;
            if (CustomRowCellEdit != null)
            {
                var e = new CustomRowCellEditEventArgs(rowHandle, column, item);
                CustomRowCellEdit(this, e);
                item = e.RepositoryItem;
            }
            return item;
        }

        internal override RepositoryItem GetEditItem(int rowHandle, GridColumn column)
        {
            RepositoryItem item = base.GetEditItem(rowHandle, column);
            if (CustomRowCellEditForEditing != null)
            {
                var e = new CustomRowCellEditEventArgs(rowHandle, column, item);
                CustomRowCellEditForEditing(this, e);
                item = e.RepositoryItem ?? item;
            }
            return item;
        }

        internal void RaiseCustomDrawCell(RowCellCustomDrawEventArgs e) => CustomDrawCell?.Invoke(this, e);

        internal void RaiseRowStyle(RowStyleEventArgs e) => RowStyle?.Invoke(this, e);

        internal override Control CreateSurface() => new GridViewSurface(this);

        public override void LayoutChanged() => _surface?.ScheduleLayout();

        protected internal override void OnRowsChanged() => _surface?.SyncRows();

        protected internal override void OnFocusChanged()
        {
            if (_surface == null)
                return;
            _surface.MakeRowVisible(IndexOfHandle(FocusedRowHandle));
            _surface.Invalidate();
        }

        protected internal override void InvalidateRow(int rowHandle) => _surface?.InvalidateRowAt(IndexOfHandle(rowHandle));
    }

    /// <summary>The DataGridView the grid view paints itself on (rows are placeholders, the view has the data).</summary>
    internal class GridViewSurface : DataGridView
    {
        private readonly GridView _view;
        private readonly Dictionary<int, AppearanceObject> _rowAppearances = new Dictionary<int, AppearanceObject>();
        private readonly Dictionary<string, Font> _fonts = new Dictionary<string, Font>();
        private ToolTipController _headerTips;
        private string _signature;
        private bool _layoutPosted, _layoutDirty = true;
        private int[] _widthsAtMouseDown;
        private int _hotIndex = -1;
        private GridColumn _hotColumn;
        private Point _hotPoint;

        public GridViewSurface(GridView view)
        {
            _view = view;
            ReadOnly = true;
            AllowUserToAddRows = false;
            AllowUserToDeleteRows = false;
            AllowUserToResizeRows = false;
            AllowUserToOrderColumns = false;
            RowHeadersVisible = false;
            MultiSelect = false;
            BorderStyle = BorderStyle.None;
            BackgroundColor = Color.White;
            DoubleBuffered = true;
            ShowCellToolTips = false;
            StandardTab = true;
            EnableHeadersVisualStyles = false;
            ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            ColumnHeadersHeight = 28;
            ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            ColumnHeadersDefaultCellStyle.BackColor = Color.FromArgb(248, 248, 248);
            ColumnHeadersDefaultCellStyle.ForeColor = Color.FromArgb(64, 64, 64);
            ColumnHeadersDefaultCellStyle.SelectionBackColor = Color.FromArgb(248, 248, 248);
            CellBorderStyle = DataGridViewCellBorderStyle.None;
            ScrollBars = ScrollBars.Both;
        }

        private GridControl Grid => _view.GridControl;

        #region layout

        public void ScheduleLayout()
        {
            _layoutDirty = true;
            if (IsHandleCreated && !_layoutPosted)
            {
                _layoutPosted = true;
                BeginInvoke((Action)(() => { _layoutPosted = false; if (!IsDisposed) EnsureLayout(); }));
            }
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            EnsureLayout();
        }

        /// <summary>Rebuilds the columns when the view's columns changed, then the rows.</summary>
        public void EnsureLayout()
        {
            _layoutDirty = false;
            var cols = _view.VisibleColumns.ToList();
            bool check = _view.ShowsCheckboxColumn;
            bool autoWidth = _view.OptionsView.ColumnAutoWidth;
            string sig = string.Join("|", cols.Select(c => c.GetHashCode() + ":" + c.Caption + ":" + c.OptionsColumn.ShowCaption + ":" + c.Width + ":" + c.MinWidth + ":" + (c == _view.AutoFillColumn)))
                + check + autoWidth + _view.OptionsView.ShowColumnHeaders + _view.EffectiveRowHeight;
            if (sig != _signature)
            {
                _signature = sig;
                Rows.Clear();
                Columns.Clear();
                if (check)
                    Columns.Add(new DataGridViewTextBoxColumn { Width = 30, MinimumWidth = 30, Resizable = DataGridViewTriState.False, SortMode = DataGridViewColumnSortMode.NotSortable, Tag = _view.CheckboxSelectorColumn });
                foreach (GridColumn c in cols)
                {
                    var dc = new DataGridViewTextBoxColumn
                    {
                        HeaderText = c.OptionsColumn.ShowCaption ? c.Caption : "",
                        MinimumWidth = Math.Max(2, c.MinWidth),
                        Width = Math.Max(Math.Max(2, c.MinWidth), c.Width),
                        SortMode = DataGridViewColumnSortMode.Programmatic,
                        Tag = c,
                    };
                    if (autoWidth || c == _view.AutoFillColumn)
                    {
                        dc.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                        dc.FillWeight = Math.Max(1, c.Width);
                    }
                    dc.HeaderCell.ToolTipText = c.ToolTip ?? "";
                    Columns.Add(dc);
                }
                ColumnHeadersVisible = _view.OptionsView.ShowColumnHeaders;
                ScrollBars = autoWidth ? ScrollBars.Vertical : ScrollBars.Both;
                RowTemplate.Height = _view.EffectiveRowHeight;
            }
            HorzAlignment h = _view.Appearance.HeaderPanel.TextOptions.HAlignment;
            ColumnHeadersDefaultCellStyle.Alignment = h == HorzAlignment.Center ? DataGridViewContentAlignment.MiddleCenter
                : h == HorzAlignment.Far ? DataGridViewContentAlignment.MiddleRight : DataGridViewContentAlignment.MiddleLeft;
            foreach (DataGridViewColumn dc in Columns)
                if (dc.Tag is GridColumn gc && gc != _view.CheckboxSelectorColumn)
                {
                    ColumnSortOrder order = gc.SortOrder;
                    dc.HeaderCell.SortGlyphDirection = order == ColumnSortOrder.Ascending ? SortOrder.Ascending
                        : order == ColumnSortOrder.Descending ? SortOrder.Descending : SortOrder.None;
                }
            SyncRowsCore();
        }

        public void SyncRows()
        {
            if (_layoutDirty)
                EnsureLayout();
            else
                SyncRowsCore();
        }

        private void SyncRowsCore()
        {
            int n = ColumnCount == 0 ? 0 : _view.RowCount;
            if (RowCount != n)
            {
                if (n < RowCount && n == 0)
                    Rows.Clear();
                else
                    RowCount = n;
            }
            int h = _view.EffectiveRowHeight;
            foreach (DataGridViewRow r in Rows)
                if (r.Height != h)
                    r.Height = h;
            foreach (DataGridViewColumn dc in Columns)
                if (dc.Tag is GridColumn gc && gc != _view.CheckboxSelectorColumn)
                    dc.HeaderCell.SortGlyphDirection = gc.SortOrder == ColumnSortOrder.Ascending ? SortOrder.Ascending
                        : gc.SortOrder == ColumnSortOrder.Descending ? SortOrder.Descending : SortOrder.None;
            Invalidate();
        }

        public void MakeRowVisible(int index)
        {
            if (index < 0 || index >= RowCount)
                return;
            try
            {
                int first = FirstDisplayedScrollingRowIndex;
                int shown = Math.Max(1, DisplayedRowCount(false));
                if (index < first)
                    FirstDisplayedScrollingRowIndex = index;
                else if (index >= first + shown)
                    FirstDisplayedScrollingRowIndex = Math.Max(0, index - shown + 1);
            }
            catch (Exception) { }
        }

        public void InvalidateRowAt(int index)
        {
            if (index >= 0 && index < RowCount)
                InvalidateRow(index);
        }

        internal GridColumn ColumnAt(int columnIndex)
            => columnIndex >= 0 && columnIndex < ColumnCount ? Columns[columnIndex].Tag as GridColumn : null;

        private int IndexOfColumn(GridColumn column)
        {
            for (int i = 0; i < ColumnCount; i++)
                if (Columns[i].Tag == column)
                    return i;
            return -1;
        }

        public Rectangle GetCellBounds(int rowHandle, GridColumn column)
        {
            int row = _view.IndexOfHandle(rowHandle), col = IndexOfColumn(column);
            if (row < 0 || col < 0 || row >= RowCount)
                return Rectangle.Empty;
            Rectangle r = GetCellDisplayRectangle(col, row, false);
            return r.Width > 0 && r.Height > 0 ? r : Rectangle.Empty;
        }

        public GridHitInfo CalcHitInfo(Point p)
        {
            var hi = new GridHitInfo { HitPoint = p };
            HitTestInfo ht = HitTest(p.X, p.Y);
            if (ht.Type == DataGridViewHitTestType.Cell && ht.RowIndex >= 0)
            {
                hi.RowHandle = _view.HandleAt(ht.RowIndex);
                hi.Column = ColumnAt(ht.ColumnIndex);
                hi.HitTest = GridHitTest.RowCell;
            }
            else if (ht.Type == DataGridViewHitTestType.ColumnHeader)
            {
                hi.Column = ColumnAt(ht.ColumnIndex);
                hi.HitTest = GridHitTest.Column;
            }
            else if (ht.Type == DataGridViewHitTestType.None && p.Y > ColumnHeadersHeight)
                hi.HitTest = GridHitTest.EmptyRow;
            return hi;
        }

        #endregion

        #region painting

        protected override void OnPaint(PaintEventArgs e)
        {
            _rowAppearances.Clear();
            base.OnPaint(e);
            Grid?.RaisePaintEx(e.Graphics, e.ClipRectangle);
        }

        private Font GetFont(Font baseFont, int sizeDelta, FontStyle style)
        {
            if (sizeDelta == 0 && style == baseFont.Style)
                return baseFont;
            string key = baseFont.Name + baseFont.Size + ":" + sizeDelta + ":" + style;
            if (!_fonts.TryGetValue(key, out Font f))
                _fonts[key] = f = new Font(baseFont.FontFamily, Math.Max(1f, baseFont.Size + sizeDelta), style, baseFont.Unit);
            return f;
        }

        /// <summary>Colours and font of a row: row, selected/focused and RowStyle appearances combined.</summary>
        private AppearanceObject GetRowAppearance(int rowHandle)
        {
            if (_rowAppearances.TryGetValue(rowHandle, out var cached))
                return cached;
            GridViewAppearances ap = _view.Appearance;
            // Unset colours fall back to fixed values here: white and black for rows, and a light
            // blue for focused or selected rows below. The library takes these defaults from its
            // current skin.
            Color back = ap.Row.BackColor.IsEmpty ? Color.White : ap.Row.BackColor;
            Color fore = ap.Row.ForeColor.IsEmpty ? Color.Black : ap.Row.ForeColor;
            bool focused = rowHandle == _view.FocusedRowHandle;
            bool selected = _view.IsRowSelected(rowHandle);
            bool hasFocus = Grid != null && Grid.ContainsFocus;
            AppearanceObject state = null;
            if (focused && _view.OptionsSelection.EnableAppearanceFocusedRow)
                state = hasFocus ? ap.FocusedRow : ap.HideSelectionRow;
            else if (selected)
                state = hasFocus ? ap.SelectedRow : ap.HideSelectionRow;
            if (state != null)
            {
                back = state.BackColor.IsEmpty ? Color.FromArgb(220, 232, 248) : state.BackColor;
                if (!state.ForeColor.IsEmpty)
                    fore = state.ForeColor;
            }
            FontStyle style = ap.Row.Font?.Style ?? Font.Style;
            style |= ap.Row.FontStyleDelta;
            var rs = new RowStyleEventArgs(rowHandle, new AppearanceObject());
            _view.RaiseRowStyle(rs);
            if (state == null || rs.HighPriority)
            {
                if (!rs.Appearance.BackColor.IsEmpty)
                    back = rs.Appearance.BackColor;
                if (!rs.Appearance.ForeColor.IsEmpty)
                    fore = rs.Appearance.ForeColor;
            }
            style |= rs.Appearance.FontStyleDelta;
            var app = new AppearanceObject
            {
                BackColor = back,
                ForeColor = fore,
                Font = GetFont(ap.Row.Font ?? Font, ap.Row.FontSizeDelta, style),
            };
            app.TextOptions.HAlignment = ap.Row.TextOptions.HAlignment;
            app.TextOptions.VAlignment = ap.Row.TextOptions.VAlignment;
            _rowAppearances[rowHandle] = app;
            return app;
        }

        private bool ButtonsShown(int rowHandle, GridColumn column)
        {
            ShowButtonModeEnum mode = column.ShowButtonMode != ShowButtonModeEnum.Default ? column.ShowButtonMode : _view.OptionsView.ShowButtonMode;
            bool focusedRow = rowHandle == _view.FocusedRowHandle;
            switch (mode)
            {
                case ShowButtonModeEnum.ShowAlways: return true;
                case ShowButtonModeEnum.ShowForFocusedRow: return focusedRow;
                case ShowButtonModeEnum.ShowOnlyInEditor: return false;
                default: return focusedRow && column == _view.FocusedColumn;
            }
        }

        protected override void OnCellPainting(DataGridViewCellPaintingEventArgs e)
        {
            base.OnCellPainting(e);
            GridColumn column = ColumnAt(e.ColumnIndex);
            Graphics g = e.Graphics;
            Rectangle b = e.CellBounds;
            if (e.RowIndex < 0)
            {
                if (column == _view.CheckboxSelectorColumn && e.ColumnIndex >= 0)
                {
                    e.PaintBackground(b, false);
                    var rows = _view.Rows;
                    bool all = rows.Count > 0 && _view.SelectedRowsCount >= rows.Count;
                    DrawCheck(g, b, all);
                    e.Handled = true;
                }
                return;
            }
            int handle = _view.HandleAt(e.RowIndex);
            object row = _view.GetRow(handle);
            AppearanceObject app = GetRowAppearance(handle);
            using (var brush = new SolidBrush(app.BackColor))
                g.FillRectangle(brush, b);
            if (column == _view.CheckboxSelectorColumn)
                DrawCheck(g, b, _view.IsRowSelected(handle));
            else if (column != null && row != null)
                PaintCell(g, b, handle, row, column, app);
            using (var pen = new Pen(Color.FromArgb(230, 230, 230)))
            {
                if (_view.OptionsView.ShowHorizontalLines != DefaultBoolean.False)
                    g.DrawLine(pen, b.Left, b.Bottom - 1, b.Right, b.Bottom - 1);
                if (_view.OptionsView.ShowVerticalLines != DefaultBoolean.False)
                    g.DrawLine(pen, b.Right - 1, b.Top, b.Right - 1, b.Bottom);
            }
            e.Handled = true;
        }

        private static void DrawCheck(Graphics g, Rectangle b, bool isChecked)
        {
            var box = new Rectangle(b.X + (b.Width - 13) / 2, b.Y + (b.Height - 13) / 2, 13, 13);
            ControlPaint.DrawCheckBox(g, box, (isChecked ? ButtonState.Checked : ButtonState.Normal) | ButtonState.Flat);
        }

        private void PaintCell(Graphics g, Rectangle b, int handle, object row, GridColumn column, AppearanceObject rowApp)
        {
            object value = _view.GetCellValue(row, column);
            string text = _view.GetDisplayText(handle, column, value);
            RepositoryItem item = _view.GetDisplayItem(handle, column) ?? _view.DefaultItem;
            var cell = new GridCellInfo(handle, column, b, value, item);
            var cellApp = new AppearanceObject { BackColor = rowApp.BackColor, ForeColor = rowApp.ForeColor, Font = rowApp.Font };
            HorzAlignment ha = column.AppearanceCell.TextOptions.HAlignment;
            cellApp.TextOptions.HAlignment = ha != HorzAlignment.Default ? ha : rowApp.TextOptions.HAlignment;
            cellApp.TextOptions.VAlignment = rowApp.TextOptions.VAlignment;
            using (var cache = new GraphicsCache(g))
            {
                var args = new RowCellCustomDrawEventArgs(cache, handle, column, value, text, b, cellApp, cell);
                _view.RaiseCustomDrawCell(args);
                if (!args.Handled)
                    DrawCellContent(cache, b, handle, column, item, value, args.DisplayText, cellApp, cell);
            }
        }

        private void DrawCellContent(GraphicsCache cache, Rectangle b, int handle, GridColumn column, RepositoryItem item, object value,
            string text, AppearanceObject app, GridCellInfo cell)
        {
            Graphics g = cache.Graphics;
            if (value is Image img)
            {
                try
                {
                    Rectangle r = item is RepositoryItemPictureEdit pe ? pe.CalcImageBounds(b, img.Size) : FitImage(b, img.Size);
                    if (!r.IsEmpty)
                        g.DrawImage(img, r);
                }
                catch (Exception) { }
                return;
            }
            if (item is RepositoryItemCheckEdit || value is bool)
            {
                DrawCheck(g, b, value is bool v && v);
                return;
            }
            Rectangle textBounds = b;
            Color fore = app.ForeColor;
            if (item is RepositoryItemHyperLinkEdit)
                fore = item.Appearance.ForeColor.IsEmpty ? Color.FromArgb(0, 102, 204) : item.Appearance.ForeColor;
            else if (item is RepositoryItemButtonEdit bi && cell.ViewInfo is ButtonEditViewInfo vi)
            {
                if (bi.TextEditStyle == DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor)
                    text = "";
                if (ButtonsShown(handle, column))
                {
                    textBounds = vi.MaskBoxRect;
                    foreach (EditorButtonObjectInfoArgs bt in vi.ButtonInfos)
                    {
                        bt.Cache = cache;
                        bt.State = _hotIndex == _view.IndexOfHandle(handle) && _hotColumn == column && bt.Bounds.Contains(_hotPoint)
                            ? ObjectState.Hot : ObjectState.Normal;
                        vi.EditorButtonPainter.DrawObject(bt);
                    }
                }
            }
            if (string.IsNullOrEmpty(text))
                return;
            // In this stub, cell text is always drawn on a single line and cut with an ellipsis.
            // The library can wrap cell text when word wrapping is turned on in the cell's
            // appearance.
            TextFormatFlags flags = TextFormatFlags.SingleLine | TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix;
            HorzAlignment h = app.TextOptions.HAlignment;
            flags |= h == HorzAlignment.Center ? TextFormatFlags.HorizontalCenter : h == HorzAlignment.Far ? TextFormatFlags.Right : TextFormatFlags.Left;
            VertAlignment va = app.TextOptions.VAlignment;
            flags |= va == VertAlignment.Top ? TextFormatFlags.Top : va == VertAlignment.Bottom ? TextFormatFlags.Bottom : TextFormatFlags.VerticalCenter;
            TextRenderer.DrawText(g, text, app.Font, Rectangle.Inflate(textBounds, -3, 0), fore, flags);
        }

        private static Rectangle FitImage(Rectangle b, Size size)
        {
            if (size.Width <= 0 || size.Height <= 0)
                return Rectangle.Empty;
            double k = Math.Min(1.0, Math.Min((double)(b.Width - 4) / size.Width, (double)(b.Height - 4) / size.Height));
            int w = (int)(size.Width * k), h = (int)(size.Height * k);
            return new Rectangle(b.X + (b.Width - w) / 2, b.Y + (b.Height - h) / 2, w, h);
        }

        #endregion

        #region mouse and keys

        protected override void OnMouseDown(MouseEventArgs e)
        {
            HitTestInfo ht = HitTest(e.X, e.Y);
            int handle = ht.RowIndex >= 0 ? _view.HandleAt(ht.RowIndex) : GridControl.InvalidRowHandle;
            GridColumn column = ColumnAt(ht.ColumnIndex);
            // Editor buttons react only where they were already shown before this click.
            bool buttonsShown = column != null && ht.Type == DataGridViewHitTestType.Cell && ButtonsShown(handle, column);
            DXMouseEventArgs args = _view.RaiseMouseDown(e);
            if (e.Clicks >= 2)
            {
                _view.RaiseDoubleClick(e);
                return;
            }
            if (args.Handled)
                return;
            if (ht.Type == DataGridViewHitTestType.Cell && ht.RowIndex >= 0)
            {
                Focus();
                object row = _view.GetRow(handle);
                if (column == _view.CheckboxSelectorColumn)
                {
                    if (_view.SetFocusedRow(row))
                        _view.ToggleRowSelection(handle);
                    return;
                }
                _view.SetFocusedCell(row, column);
                if (!ReferenceEquals(_view.GetFocusedRow(), row))
                    return;
                if (!_view.ShowsCheckboxColumn)
                    _view.SelectByClick(handle, (ModifierKeys & Keys.Control) == Keys.Control);
                if (e.Button == MouseButtons.Left && column != null)
                    CellClicked(handle, row, column, e.Location, GetCellDisplayRectangle(ht.ColumnIndex, ht.RowIndex, false), buttonsShown);
                return;
            }
            if (ht.Type == DataGridViewHitTestType.ColumnHeader && ColumnAt(ht.ColumnIndex) == _view.CheckboxSelectorColumn)
            {
                _view.ToggleSelectAll();
                return;
            }
            _widthsAtMouseDown = Columns.Cast<DataGridViewColumn>().Select(c => c.Width).ToArray();
            base.OnMouseDown(e);
        }

        /// <summary>A left click on a cell: editor buttons and links act, editable cells open their editor.</summary>
        private void CellClicked(int handle, object row, GridColumn column, Point pt, Rectangle bounds, bool buttonsShown)
        {
            RepositoryItem item = _view.GetDisplayItem(handle, column);
            if (item is RepositoryItemHyperLinkEdit link)
            {
                object value = _view.GetCellValue(row, column);
                string text = _view.GetDisplayText(handle, column, value);
                int w = TextRenderer.MeasureText(text, GetRowAppearance(handle).Font).Width;
                if (!string.IsNullOrEmpty(text) && (link.StartLinkOnClickingEmptySpace || pt.X < bounds.X + w + 6) && link.SingleClick)
                    link.RaiseOpenLink(null, value);
                return;
            }
            if (item is RepositoryItemButtonEdit bi && buttonsShown)
            {
                var vi = (ButtonEditViewInfo)bi.CreateViewInfo();
                vi.CalcViewInfo(bounds);
                EditorButton button = vi.HitTestButton(pt);
                if (button != null)
                {
                    _view.ShowEditor();
                    if (_view.ActiveEditor is ButtonEdit editor)
                        editor.PerformClick(button);
                    else
                        bi.RaiseButtonPressed(null, button);
                    return;
                }
            }
            BeginInvoke((Action)(() =>
            {
                if (!IsDisposed && ReferenceEquals(_view.GetFocusedRow(), row) && _view.FocusedColumn == column)
                    _view.ShowEditor();
            }));
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            _view.RaiseMouseUp(e);
            base.OnMouseUp(e);
            int[] before = _widthsAtMouseDown;
            _widthsAtMouseDown = null;
            if (before == null || before.Length != ColumnCount)
                return;
            GridColumn changed = null;
            for (int i = 0; i < ColumnCount; i++)
                if (Columns[i].Width != before[i] && Columns[i].Tag is GridColumn gc && gc != _view.CheckboxSelectorColumn)
                {
                    changed = changed ?? gc;
                    gc.SetWidthFromUser(Columns[i].Width);
                }
            if (changed != null)
            {
                _layoutDirty = true;
                _view.RaiseColumnWidthChanged(changed);
            }
        }

        protected override void OnColumnHeaderMouseClick(DataGridViewCellMouseEventArgs e)
        {
            base.OnColumnHeaderMouseClick(e);
            GridColumn column = ColumnAt(e.ColumnIndex);
            if (e.Button != MouseButtons.Left || column == null || column == _view.CheckboxSelectorColumn
                || !_view.OptionsCustomization.AllowSort || column.OptionsColumn.AllowSort == DefaultBoolean.False)
                return;
            int[] before = _widthsAtMouseDown;
            if (before != null && before.Length == ColumnCount && Enumerable.Range(0, ColumnCount).Any(i => Columns[i].Width != before[i]))
                return;
            if (!_view.CloseEditorCore())
                return;
            // A header click here only flips the column between ascending and descending. In the
            // library, Ctrl+click on a header also clears that column's sorting.
            ColumnSortOrder order = column.SortOrder == ColumnSortOrder.Ascending ? ColumnSortOrder.Descending : ColumnSortOrder.Ascending;
            _view.SetColumnSortOrder(column, order, true);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            _view.RaiseMouseMove(e);
            base.OnMouseMove(e);
            HitTestInfo ht = HitTest(e.X, e.Y);
            int hotIndex = ht.Type == DataGridViewHitTestType.Cell ? ht.RowIndex : -1;
            GridColumn hotColumn = hotIndex >= 0 ? ColumnAt(ht.ColumnIndex) : null;
            if (hotIndex >= 0 && hotColumn?.ColumnEdit is RepositoryItemButtonEdit || _hotIndex >= 0 && _hotColumn?.ColumnEdit is RepositoryItemButtonEdit)
            {
                InvalidateRowAt(_hotIndex);
                InvalidateRowAt(hotIndex);
            }
            _hotIndex = hotIndex;
            _hotColumn = hotColumn;
            _hotPoint = e.Location;
            if (Grid != null && Grid.ToolTipController == null)
            {
                GridColumn column = ht.Type == DataGridViewHitTestType.ColumnHeader ? ColumnAt(ht.ColumnIndex) : null;
                ToolTipController tips = DefaultToolTipController.Current ?? (_headerTips ?? (_headerTips = new ToolTipController()));
                if (column != null)
                    tips.ShowHint(Grid, new GridToolTipInfo(column), column.ToolTip ?? "", e.Location);
                else
                    tips.Hide(Grid);
            }
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            InvalidateRowAt(_hotIndex);
            _hotIndex = -1;
            _hotColumn = null;
            if (Grid != null)
                (DefaultToolTipController.Current ?? _headerTips)?.Hide(Grid);
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            _view.RaiseMouseWheel(e);
            base.OnMouseWheel(e);
        }

        protected override void OnScroll(ScrollEventArgs e)
        {
            base.OnScroll(e);
            _view.CloseEditorCore();
        }

        /// <summary>Row keys move the view's focus (the placeholder rows keep no current cell of their own).</summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            int count = _view.RowCount;
            int index = _view.IndexOfHandle(_view.FocusedRowHandle);
            int target = -2;
            switch (keyData)
            {
                case Keys.Up: target = Math.Max(0, index - 1); break;
                case Keys.Down: target = Math.Min(count - 1, index + 1); break;
                case Keys.PageUp: target = Math.Max(0, index - Math.Max(1, DisplayedRowCount(false))); break;
                case Keys.PageDown: target = Math.Min(count - 1, index + Math.Max(1, DisplayedRowCount(false))); break;
                case Keys.Home: target = 0; break;
                case Keys.End: target = count - 1; break;
                case Keys.F2:
                case Keys.Enter:
                    if (!_view.IsEditing && Focused)
                    {
                        _view.ShowEditor();
                        return true;
                    }
                    break;
                case Keys.Escape:
                    if (!_view.IsEditing && _view.NewRow != null && ReferenceEquals(_view.GetFocusedRow(), _view.NewRow))
                    {
                        _view.CancelNewRow();
                        return true;
                    }
                    break;
            }
            if (target > -2 && Focused)
            {
                if (count > 0 && target >= 0)
                    _view.SetFocusedRow(_view.GetRow(_view.HandleAt(target)));
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        protected override void OnEnter(EventArgs e)
        {
            base.OnEnter(e);
            Invalidate();
        }

        protected override void OnLeave(EventArgs e)
        {
            base.OnLeave(e);
            Invalidate();
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                foreach (Font f in _fonts.Values)
                    f.Dispose();
                _fonts.Clear();
                _headerTips?.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}

namespace DevExpress.XtraGrid.Views.Grid.ViewInfo
{
    public enum GridHitTest { None, RowCell, Row, Column, ColumnPanel, EmptyRow }

    public class GridHitInfo
    {
        public GridHitTest HitTest { get; internal set; }
        public Point HitPoint { get; internal set; }
        public int RowHandle { get; internal set; } = GridControl.InvalidRowHandle;
        public GridColumn Column { get; internal set; }
        public bool InRowCell => HitTest == GridHitTest.RowCell;
        public bool InRow => HitTest == GridHitTest.RowCell || HitTest == GridHitTest.Row;
        public bool InColumn => HitTest == GridHitTest.Column;
    }

    /// <summary>A cell as drawn: bounds, value and the editor layout (ViewInfo) for it.</summary>
    public class GridCellInfo
    {
        internal GridCellInfo(int rowHandle, GridColumn column, Rectangle bounds, object cellValue, RepositoryItem item)
        {
            RowHandle = rowHandle;
            Column = column;
            Bounds = bounds;
            CellValue = cellValue;
            ViewInfo = item.CreateViewInfo();
            ViewInfo.EditValue = cellValue;
            ViewInfo.CalcViewInfo(bounds);
        }

        public int RowHandle { get; }
        public GridColumn Column { get; }
        public Rectangle Bounds { get; }
        public object CellValue { get; }
        public BaseEditViewInfo ViewInfo { get; }
    }

    public class GridCellInfoCollection
    {
        private readonly Dictionary<GridColumn, GridCellInfo> _cells = new Dictionary<GridColumn, GridCellInfo>();

        internal void Add(GridCellInfo cell) => _cells[cell.Column] = cell;

        public int Count => _cells.Count;

        public GridCellInfo this[GridColumn column] => column != null && _cells.TryGetValue(column, out var c) ? c : null;
    }

    public class GridRowInfo
    {
        internal GridRowInfo(int rowHandle, Rectangle bounds)
        {
            RowHandle = rowHandle;
            Bounds = bounds;
        }

        public int RowHandle { get; }
        public Rectangle Bounds { get; }
    }

    public class GridDataRowInfo : GridRowInfo
    {
        internal GridDataRowInfo(int rowHandle, Rectangle bounds) : base(rowHandle, bounds) { }

        public GridCellInfoCollection Cells { get; } = new GridCellInfoCollection();
    }

    /// <summary>What the grid view shows now.</summary>
    public class GridViewInfo : BaseViewInfo
    {
        internal GridViewInfo(GridView view) : base(view) { }

        public new GridView View => (GridView)base.View;

        /// <summary>The shown row with its cells (null if the row is not on screen).</summary>
        public GridRowInfo GetGridRowInfo(int rowHandle)
        {
            GridView view = View;
            object row = view.GetRow(rowHandle);
            if (row == null)
                return null;
            GridDataRowInfo info = null;
            foreach (GridColumn column in view.VisibleColumns)
            {
                Rectangle b = view.GetCellBounds(rowHandle, column);
                if (b.IsEmpty)
                    continue;
                if (info == null)
                    info = new GridDataRowInfo(rowHandle, b);
                RepositoryItem item = view.GetDisplayItem(rowHandle, column) ?? view.DefaultItem;
                info.Cells.Add(new GridCellInfo(rowHandle, column, b, view.GetCellValue(row, column), item));
            }
            return info;
        }
    }
}
