// Stand-in for DevExpress.XtraGrid.Views.Layout (+ .Events, .ViewInfo), written for this project: a card
// view - one card per row, stacked in a scrolling column, with a caption from CardCaptionFormat and the
// fields of the template card (caption at the left, value at the right, edited in place).
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Layout.Events;
using DevExpress.XtraGrid.Views.Layout.ViewInfo;
using DevExpress.XtraLayout;

namespace DevExpress.XtraGrid.Views.Layout
{
    public enum LayoutCardArrangeRule { ShowWholeCards, AllowPartialCards }

    public enum LayoutViewMode { SingleRecord, Row, Column, MultiRow, MultiColumn, Carousel }

    public enum FocusRectStyle { Default, None }

    /// <summary>A field of the card: the column's caption and value (placed by Location/Size).</summary>
    public class LayoutViewField : LayoutControlItem
    {
        public int EditorPreferredWidth { get; set; }
    }

    public class LayoutViewCardViewInfo
    {
        /// <summary>The fields' area, relative to the card.</summary>
        public Rectangle ClientArea { get; internal set; }
    }

    /// <summary>A card: the template of the view, and each shown card in LayoutViewInfo.VisibleCards.</summary>
    public class LayoutViewCard : LayoutControlGroup
    {
        /// <summary>
        /// Stored only; this stub draws no header buttons on a card, so the location has no effect
        /// here.
        /// </summary>
        public GroupElementLocation HeaderButtonsLocation { get; set; }
        public LayoutViewCardViewInfo ViewInfo { get; } = new LayoutViewCardViewInfo();
        /// <summary>Row shown by this card (shown cards only).</summary>
        public int RowHandle { get; internal set; } = GridControl.InvalidRowHandle;
    }

    public class LayoutViewOptionsView : ColumnViewOptionsView
    {
        /// <summary>
        /// CardArrangeRule, FocusRectStyle, PartialCardsSimpleScrolling, ShowCardLines,
        /// ShowHeaderPanel, ShowCardExpandButton and ContentAlignment are only stored in this stub;
        /// nothing here reads them, so changing them alters neither the arrangement nor the
        /// painting of cards, whereas DevExpress arranges and paints cards by them.
        /// </summary>
        public LayoutCardArrangeRule CardArrangeRule { get; set; }
        public FocusRectStyle FocusRectStyle { get; set; }
        public DefaultBoolean PartialCardsSimpleScrolling { get; set; }
        public bool ShowCardLines { get; set; } = true;
        public bool ShowHeaderPanel { get; set; } = true;
        /// <summary>
        /// ViewMode is stored but never read: this stub always stacks one card per row in a single
        /// vertical scrolling column, unlike DevExpress, which lays cards out as a single record, a
        /// row, a column, a multi-row or multi-column grid, or a carousel according to this value.
        /// </summary>
        public LayoutViewMode ViewMode { get; set; } = LayoutViewMode.Column;
        public bool ShowCardExpandButton { get; set; } = true;
        public ContentAlignment ContentAlignment { get; set; } = ContentAlignment.TopLeft;
    }

    public class LayoutViewOptionsItemText
    {
        public int TextToControlDistance { get; set; } = 5;
    }

    public class LayoutViewOptionsMultiRecordMode
    {
        public bool StretchCardToViewWidth { get; set; }
    }

    /// <summary>The card view; CustomLayoutView derives from it.</summary>
    public class LayoutView : ColumnView
    {
        internal const int CardSpacing = 6, Margin = 3;
        private LayoutViewSurface _surface => (LayoutViewSurface)Surface;
        private string _cardCaptionFormat = "{0}";
        private LayoutViewCard _templateCard;

        public event LayoutViewCustomRowCellEditEventHandler CustomRowCellEdit;
        public event RowCellCustomDrawEventHandler CustomDrawCardFieldValue;

        public new LayoutViewOptionsView OptionsView => (LayoutViewOptionsView)base.OptionsView;
        public LayoutViewOptionsItemText OptionsItemText { get; } = new LayoutViewOptionsItemText();
        public LayoutViewOptionsMultiRecordMode OptionsMultiRecordMode { get; } = new LayoutViewOptionsMultiRecordMode();

        protected override ColumnViewOptionsView CreateOptionsView() => new LayoutViewOptionsView();

        internal override GridColumn CreateColumn() => new LayoutViewColumn();

        /// <summary>Card caption: {0} record number, {1} record count, {2}... values of the columns in order.</summary>
        public string CardCaptionFormat
        {
            get => _cardCaptionFormat;
            set { _cardCaptionFormat = value ?? ""; Invalidate(); }
        }

        public Size CardMinSize { get; set; }

        public LayoutViewCard TemplateCard
        {
            get => _templateCard ?? (_templateCard = new LayoutViewCard());
            set { _templateCard = value; LayoutChanged(); }
        }

        /// <summary>Index of the first row shown at the top.</summary>
        public int VisibleRecordIndex
        {
            get => _surface?.FirstVisibleIndex() ?? 0;
            set => _surface?.ScrollToIndex(value);
        }

        internal string GetCardCaption(int rowHandle)
        {
            object row = GetRow(rowHandle);
            var args = new List<object> { IndexOfHandle(rowHandle) + 1, RowCount };
            foreach (GridColumn c in Columns)
                args.Add(GetCellValue(row, c));
            try { return string.Format(_cardCaptionFormat, args.ToArray()); }
            catch (FormatException) { return _cardCaptionFormat; }
        }

        /// <summary>The columns shown as fields, with the template's field of each.</summary>
        internal List<KeyValuePair<GridColumn, LayoutViewField>> GetFields()
        {
            var list = new List<KeyValuePair<GridColumn, LayoutViewField>>();
            foreach (BaseLayoutItem item in TemplateCard.Items)
                if (item is LayoutViewField f)
                {
                    GridColumn c = Columns.FirstOrDefault(x => (x as LayoutViewColumn)?.LayoutViewField == f);
                    if (c != null)
                        list.Add(new KeyValuePair<GridColumn, LayoutViewField>(c, f));
                }
            if (list.Count == 0)
            {
                int y = 0;
                foreach (GridColumn c in Columns)
                {
                    list.Add(new KeyValuePair<GridColumn, LayoutViewField>(c, new LayoutViewField { Location = new Point(0, y), Size = new Size(150, 26), TextSize = new Size(60, 13) }));
                    y += 26;
                }
            }
            return list;
        }

        public int LocateByValue(int startRowHandle, GridColumn column, object value)
        {
            for (int h = Math.Max(0, startRowHandle); h < DataRowCount; h++)
            {
                object v = GetRowCellValue(h, column);
                if (Equals(v, value) || v != null && value != null && v.ToString() == value.ToString())
                    return h;
            }
            return GridControl.InvalidRowHandle;
        }

        public bool IsCardVisible(int rowHandle) => _surface != null && _surface.IsIndexVisible(IndexOfHandle(rowHandle));

        public LayoutViewHitInfo CalcHitInfo(Point point) => _surface?.CalcHitInfo(point) ?? new LayoutViewHitInfo { HitPoint = point };

        public override BaseViewInfo GetViewInfo() => new LayoutViewInfo(this, _surface);

        internal override RepositoryItem GetDisplayItem(int rowHandle, GridColumn column)
        {
            RepositoryItem item = column.ColumnEdit;
            if (CustomRowCellEdit != null)
            {
                var e = new LayoutViewCustomRowCellEditEventArgs(rowHandle, column, item);
                CustomRowCellEdit(this, e);
                item = e.RepositoryItem;
            }
            return item;
        }

        internal void RaiseCustomDrawCardFieldValue(RowCellCustomDrawEventArgs e) => CustomDrawCardFieldValue?.Invoke(this, e);

        internal override Rectangle GetCellEditorBounds(int rowHandle, GridColumn column) => _surface?.GetFieldValueBounds(rowHandle, column) ?? Rectangle.Empty;

        internal override void MakeCellVisible(int rowHandle, GridColumn column) => _surface?.MakeIndexVisible(IndexOfHandle(rowHandle));

        internal override Control CreateSurface() => new LayoutViewSurface(this);

        public override void LayoutChanged() => _surface?.UpdateScroll();

        protected internal override void OnRowsChanged() => _surface?.UpdateScroll();

        protected internal override void OnFocusChanged() => _surface?.Invalidate();

        protected internal override void InvalidateRow(int rowHandle) => _surface?.Invalidate();
    }

    /// <summary>Draws the cards of a LayoutView and turns clicks into focus, selection and editing.</summary>
    internal class LayoutViewSurface : ScrollableControl
    {
        private readonly LayoutView _view;

        public LayoutViewSurface(LayoutView view)
        {
            _view = view;
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint
                | ControlStyles.ResizeRedraw | ControlStyles.Selectable, true);
            BackColor = Color.White;
            AutoScroll = true;
        }

        private int CaptionHeight => Font.Height + 8;

        private int ScrollY => -AutoScrollPosition.Y;

        /// <summary>Width of a card for a view this wide.</summary>
        private int CardWidth(int viewWidth)
        {
            int w = viewWidth - 2 * LayoutView.Margin;
            if (!_view.OptionsMultiRecordMode.StretchCardToViewWidth)
                w = Math.Min(w, Math.Max(_view.CardMinSize.Width, FieldsSize().Width + PadWidth));
            return Math.Max(w, 20);
        }

        private int PadWidth => _view.TemplateCard.Padding.Left + _view.TemplateCard.Padding.Right + 2;

        private Size FieldsSize()
        {
            int w = 0, h = 0;
            foreach (var f in _view.GetFields())
            {
                w = Math.Max(w, f.Value.Bounds.Right);
                h = Math.Max(h, f.Value.Bounds.Bottom);
            }
            return new Size(w, h);
        }

        public int CardHeight
        {
            get
            {
                var pad = _view.TemplateCard.Padding;
                return Math.Max(_view.CardMinSize.Height, CaptionHeight + pad.Top + FieldsSize().Height + pad.Bottom + 2);
            }
        }

        /// <summary>Height of all cards laid out for this width.</summary>
        public int TotalHeight => _view.RowCount == 0 ? 0 : LayoutView.Margin + _view.RowCount * (CardHeight + LayoutView.CardSpacing);

        /// <summary>Bounds of the card at a display index, in surface (GridControl) coordinates.</summary>
        public Rectangle CardBounds(int index)
            => new Rectangle(LayoutView.Margin, LayoutView.Margin + index * (CardHeight + LayoutView.CardSpacing) - ScrollY, CardWidth(ClientSize.Width), CardHeight);

        /// <summary>Mono's scroll bars throw when a surface smaller than a scroll bar must scroll, so it scrolls nothing then.</summary>
        private int ScrollHeight => ClientSize.Width > SystemInformation.VerticalScrollBarWidth && ClientSize.Height > SystemInformation.HorizontalScrollBarHeight ? TotalHeight : 0;

        protected override void OnSizeChanged(EventArgs e)
        {
            AutoScrollMinSize = new Size(0, ScrollHeight);
            base.OnSizeChanged(e);
        }

        public void UpdateScroll()
        {
            AutoScrollMinSize = new Size(0, ScrollHeight);
            Invalidate();
        }

        public int FirstVisibleIndex() => Math.Max(0, (ScrollY - LayoutView.Margin) / (CardHeight + LayoutView.CardSpacing));

        public bool IsIndexVisible(int index)
        {
            if (index < 0)
                return false;
            Rectangle r = CardBounds(index);
            return r.Top >= 0 && r.Bottom <= ClientSize.Height;
        }

        public void ScrollToIndex(int index)
        {
            AutoScrollMinSize = new Size(0, ScrollHeight);
            AutoScrollPosition = new Point(0, Math.Max(0, index) * (CardHeight + LayoutView.CardSpacing));
            Invalidate();
        }

        public void MakeIndexVisible(int index)
        {
            if (index >= 0 && !IsIndexVisible(index))
            {
                Rectangle r = CardBounds(index);
                if (r.Top < 0)
                    ScrollToIndex(index);
                else
                    AutoScrollPosition = new Point(0, ScrollY + r.Bottom - ClientSize.Height + LayoutView.Margin);
            }
        }

        /// <summary>The fields of a card: (column, field bounds relative to the card's client area).</summary>
        private List<KeyValuePair<GridColumn, Rectangle>> FieldLayout(int cardWidth)
        {
            var pad = _view.TemplateCard.Padding;
            int clientWidth = cardWidth - pad.Left - pad.Right - 2;
            var list = new List<KeyValuePair<GridColumn, Rectangle>>();
            foreach (var f in _view.GetFields())
            {
                Rectangle b = f.Value.Bounds;
                int w = _view.OptionsMultiRecordMode.StretchCardToViewWidth ? clientWidth - b.X : b.Width;
                list.Add(new KeyValuePair<GridColumn, Rectangle>(f.Key, new Rectangle(b.X, b.Y, Math.Max(10, w), b.Height)));
            }
            return list;
        }

        private Rectangle ClientArea(Rectangle card)
        {
            var pad = _view.TemplateCard.Padding;
            return new Rectangle(1 + pad.Left, CaptionHeight + pad.Top, card.Width - pad.Left - pad.Right - 2, card.Height - CaptionHeight - pad.Top - pad.Bottom - 1);
        }

        private int TextWidth(GridColumn column)
        {
            var f = (column as LayoutViewColumn)?.LayoutViewField;
            int text = f != null && f.TextSize.Width > 0 ? f.TextSize.Width : 60;
            return text + _view.OptionsItemText.TextToControlDistance;
        }

        /// <summary>Where the value of a field is drawn/edited, in surface coordinates.</summary>
        public Rectangle GetFieldValueBounds(int rowHandle, GridColumn column)
        {
            int index = _view.IndexOfHandle(rowHandle);
            if (index < 0)
                return Rectangle.Empty;
            Rectangle card = CardBounds(index);
            Rectangle client = ClientArea(card);
            foreach (var f in FieldLayout(card.Width))
                if (f.Key == column)
                {
                    var sp = (column as LayoutViewColumn)?.LayoutViewField?.Spacing ?? default(DevExpress.XtraLayout.Utils.Padding);
                    Rectangle r = f.Value;
                    int tw = TextWidth(column);
                    return new Rectangle(card.X + client.X + r.X + tw, card.Y + client.Y + r.Y + sp.Top, Math.Max(10, r.Width - tw - sp.Right), Math.Max(10, r.Height - sp.Top - sp.Bottom));
                }
            return Rectangle.Empty;
        }

        public LayoutViewHitInfo CalcHitInfo(Point p)
        {
            var hi = new LayoutViewHitInfo { HitPoint = p };
            int count = _view.RowCount;
            for (int i = FirstVisibleIndex(); i < count; i++)
            {
                Rectangle card = CardBounds(i);
                if (card.Top > ClientSize.Height)
                    break;
                if (!card.Contains(p))
                    continue;
                hi.RowHandle = _view.HandleAt(i);
                hi.InCard = true;
                hi.InCardCaption = p.Y < card.Y + CaptionHeight;
                Rectangle client = ClientArea(card);
                foreach (var f in FieldLayout(card.Width))
                {
                    Rectangle r = f.Value;
                    r.Offset(card.X + client.X, card.Y + client.Y);
                    if (r.Contains(p))
                    {
                        hi.Column = f.Key;
                        hi.InField = true;
                        hi.InFieldValue = GetFieldValueBounds(hi.RowHandle, f.Key).Contains(p);
                    }
                }
                break;
            }
            return hi;
        }

        /// <summary>The shown cards (bounds in surface coordinates, fields relative to the client area).</summary>
        public List<LayoutViewCard> GetVisibleCards()
        {
            var cards = new List<LayoutViewCard>();
            int count = _view.RowCount;
            for (int i = FirstVisibleIndex(); i < count; i++)
            {
                Rectangle b = CardBounds(i);
                if (b.Top > ClientSize.Height)
                    break;
                var card = new LayoutViewCard { Location = b.Location, Size = b.Size, RowHandle = _view.HandleAt(i), Text = _view.GetCardCaption(_view.HandleAt(i)) };
                card.ViewInfo.ClientArea = ClientArea(b);
                foreach (var f in FieldLayout(b.Width))
                    card.Items.Add(new LayoutViewField { Location = f.Value.Location, Size = f.Value.Size, Name = f.Key.Name, Text = f.Key.Caption });
                cards.Add(card);
            }
            return cards;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            g.Clear(BackColor);
            int count = _view.RowCount;
            int focused = _view.FocusedRowHandle;
            for (int i = FirstVisibleIndex(); i < count; i++)
            {
                Rectangle card = CardBounds(i);
                if (card.Top > ClientSize.Height)
                    break;
                int handle = _view.HandleAt(i);
                DrawCard(g, card, handle, handle == focused, _view.IsRowSelected(handle));
            }
            base.OnPaint(e);
            _view.GridControl?.RaisePaintEx(g, e.ClipRectangle);
        }

        private void DrawCard(Graphics g, Rectangle card, int handle, bool focused, bool selected)
        {
            // Caption and border colors are fixed values in this stub, while DevExpress takes a
            // card's caption and border look from the active skin and the view's appearance
            // settings.
            Color captionBack = selected ? Color.FromArgb(205, 226, 250) : focused ? Color.FromArgb(225, 236, 250) : Color.FromArgb(240, 240, 240);
            using (var brush = new SolidBrush(captionBack))
                g.FillRectangle(brush, card.X, card.Y, card.Width, CaptionHeight);
            using (var pen = new Pen(selected || focused ? Color.FromArgb(120, 160, 210) : Color.FromArgb(210, 210, 210)))
                g.DrawRectangle(pen, card.X, card.Y, card.Width - 1, card.Height - 1);
            Font bold = new Font(Font, FontStyle.Bold);
            TextRenderer.DrawText(g, _view.GetCardCaption(handle), bold, new Rectangle(card.X + 6, card.Y, card.Width - 12, CaptionHeight), ForeColor,
                TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix);
            bold.Dispose();
            object row = _view.GetRow(handle);
            Rectangle client = ClientArea(card);
            using (var cache = new GraphicsCache(g))
                foreach (var f in FieldLayout(card.Width))
                {
                    GridColumn column = f.Key;
                    Rectangle fb = f.Value;
                    fb.Offset(card.X + client.X, card.Y + client.Y);
                    int tw = TextWidth(column);
                    TextRenderer.DrawText(g, column.Caption, Font, new Rectangle(fb.X, fb.Y, tw, fb.Height), Color.FromArgb(90, 90, 90),
                        TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix);
                    Rectangle vb = GetFieldValueBounds(handle, column);
                    object value = _view.GetCellValue(row, column);
                    RepositoryItem item = _view.GetDisplayItem(handle, column);
                    string text = item != null ? item.GetDisplayText(value) : _view.GetDisplayText(handle, column, value);
                    var app = new AppearanceObject { Font = Font, ForeColor = ForeColor, BackColor = BackColor };
                    var args = new RowCellCustomDrawEventArgs(cache, handle, column, value, text, vb, app, null);
                    _view.RaiseCustomDrawCardFieldValue(args);
                    if (args.Handled)
                        continue;
                    HorzAlignment h = column.AppearanceCell.TextOptions.HAlignment;
                    TextFormatFlags flags = TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix
                        | (h == HorzAlignment.Far ? TextFormatFlags.Right : h == HorzAlignment.Center ? TextFormatFlags.HorizontalCenter : TextFormatFlags.Left);
                    TextRenderer.DrawText(g, args.DisplayText ?? "", Font, Rectangle.Inflate(vb, -3, 0), ForeColor, flags);
                }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            DXMouseEventArgs args = _view.RaiseMouseDown(e);
            base.OnMouseDown(e);
            if (e.Clicks >= 2)
                _view.RaiseDoubleClick(e);
            if (args.Handled || e.Clicks >= 2)
                return;
            Focus();
            LayoutViewHitInfo hi = CalcHitInfo(e.Location);
            if (!hi.InCard)
                return;
            object row = _view.GetRow(hi.RowHandle);
            _view.SetFocusedCell(row, hi.Column);
            if (!ReferenceEquals(_view.GetFocusedRow(), row))
                return;
            _view.SelectByClick(hi.RowHandle, (ModifierKeys & Keys.Control) == Keys.Control);
            if (e.Button == MouseButtons.Left && hi.InFieldValue)
                BeginInvoke((Action)(() =>
                {
                    if (!IsDisposed && ReferenceEquals(_view.GetFocusedRow(), row) && _view.FocusedColumn == hi.Column)
                        _view.ShowEditor();
                }));
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            _view.RaiseMouseUp(e);
            base.OnMouseUp(e);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            _view.RaiseMouseMove(e);
            base.OnMouseMove(e);
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            _view.RaiseMouseWheel(e);
            _view.CloseEditorCore();
            base.OnMouseWheel(e);
            Invalidate();
        }

        protected override void OnScroll(ScrollEventArgs se)
        {
            base.OnScroll(se);
            _view.CloseEditorCore();
            Invalidate();
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            UpdateScroll();
        }
    }
}

namespace DevExpress.XtraGrid.Views.Layout.Events
{
    public class LayoutViewCustomRowCellEditEventArgs : EventArgs
    {
        public LayoutViewCustomRowCellEditEventArgs(int rowHandle, GridColumn column, RepositoryItem repositoryItem)
        {
            RowHandle = rowHandle;
            Column = column;
            RepositoryItem = repositoryItem;
        }

        public int RowHandle { get; }
        public GridColumn Column { get; }
        public RepositoryItem RepositoryItem { get; set; }
    }

    public delegate void LayoutViewCustomRowCellEditEventHandler(object sender, LayoutViewCustomRowCellEditEventArgs e);
}

namespace DevExpress.XtraGrid.Views.Layout.ViewInfo
{
    public class LayoutViewHitInfo
    {
        public Point HitPoint { get; internal set; }
        public int RowHandle { get; internal set; } = GridControl.InvalidRowHandle;
        public GridColumn Column { get; internal set; }
        public bool InCard { get; internal set; }
        public bool InCardCaption { get; internal set; }
        public bool InField { get; internal set; }
        public bool InFieldValue { get; internal set; }
    }

    /// <summary>The cards shown now and the height all cards need.</summary>
    public class LayoutViewInfo : BaseViewInfo
    {
        private readonly LayoutViewSurface _surface;
        private List<LayoutViewCard> _cards;

        internal LayoutViewInfo(LayoutView view, LayoutViewSurface surface) : base(view) { _surface = surface; }

        public List<LayoutViewCard> VisibleCards => _cards ?? (_cards = _surface?.GetVisibleCards() ?? new List<LayoutViewCard>());

        /// <summary>Height needed to show every card (bounds and the flag are not needed by this layout).</summary>
        public int CalcRealViewHeight(Rectangle viewRect, bool includeScrollBars) => (_surface?.TotalHeight ?? 0) + LayoutView.Margin;
    }
}
