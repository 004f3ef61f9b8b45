// Stand-in for DevExpress.XtraLayout, written for this project: a LayoutControl that places each item's
// control (and paints its caption) at the item's designer coordinates; hidden items let the items below them move up.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraLayout.Utils;

namespace DevExpress.XtraLayout.Utils
{
    public enum LayoutVisibility { Always, Never, OnlyInCustomization, OnlyInRuntime }

    public struct Padding
    {
        public Padding(int all) : this(all, all, all, all) { }

        public Padding(int left, int right, int top, int bottom)
        {
            Left = left; Right = right; Top = top; Bottom = bottom;
        }

        public int Left { get; set; }
        public int Right { get; set; }
        public int Top { get; set; }
        public int Bottom { get; set; }
        public int Width => Left + Right;
        public int Height => Top + Bottom;
    }
}

namespace DevExpress.XtraLayout.Customization
{
    // Imported by the project but nothing in it is used.
    internal static class NamespacePlaceholder { }
}

namespace DevExpress.XtraLayout
{
    public enum TextAlignModeItem { UseParentOptions, AutoSize, CustomSize, UseDefaultSettings }

    public enum SizeConstraintsType { Default, SupportHorzAlignment, Custom }

    public abstract class BaseLayoutItem : Component, ISupportInitialize
    {
        private Point _location;
        private Size _size;
        private string _text = "";
        private bool _textVisible = true, _enabled = true;
        private Size _textSize;
        private LayoutVisibility _visibility;
        private Utils.Padding _padding = new Utils.Padding(2);

        public LayoutGroup Parent { get; internal set; }

        /// <summary>The layout control showing this item (through its group chain).</summary>
        public virtual LayoutControl Owner => Parent?.Owner;

        public string Name { get; set; }
        public string CustomizationFormText { get; set; }
        public bool AllowHotTrack { get; set; } = true;
        public Point Location { get => _location; set { _location = value; OnChanged(); } }
        public Size Size { get => _size; set { _size = value; OnChanged(); } }
        public int Width { get => _size.Width; set => Size = new Size(value, _size.Height); }
        public int Height { get => _size.Height; set => Size = new Size(_size.Width, value); }

        /// <summary>Bounds in the parent group's coordinates.</summary>
        public virtual Rectangle Bounds => new Rectangle(_location, _size);

        public string Text { get => _text; set { _text = value ?? ""; OnChanged(); } }
        public bool TextVisible { get => _textVisible; set { _textVisible = value; OnChanged(); } }
        public Size TextSize { get => _textSize; set { _textSize = value; OnChanged(); } }
        // The control follows the item when the item's Enabled is set; a layout pass leaves the control's own Enabled alone.
        public bool Enabled { get => _enabled; set { _enabled = value; if ((this as LayoutControlItem)?.Control != null) ((LayoutControlItem)this).Control.Enabled = value; OnChanged(); } }
        public Utils.Padding Padding { get => _padding; set { _padding = value; OnChanged(); } }
        public Utils.Padding Spacing { get; set; }
        public LayoutVisibility Visibility { get => _visibility; set { _visibility = value; OnChanged(); } }
        public AppearanceObject AppearanceItemCaption { get; } = new AppearanceObject();

        public bool IsHidden => _visibility == LayoutVisibility.Never || _visibility == LayoutVisibility.OnlyInCustomization;

        protected void OnChanged() => Owner?.UpdateLayout();

        public virtual void BeginInit() { }
        public virtual void EndInit() { }
    }

    public class LayoutControlItem : BaseLayoutItem
    {
        private Control _control;
        private bool _contentVisible = true;

        public Control Control
        {
            get => _control;
            set { _control = value; OnChanged(); }
        }

        public TextAlignModeItem TextAlignMode { get; set; }
        public int TextToControlDistance { get; set; } = 5;
        public int BestFitWeight { get; set; } = 100;
        /// <summary>
        /// MinSize, MaxSize and SizeConstraintsType are only stored in this stub and never limit an
        /// item's bounds, unlike DevExpress, where custom size constraints hold an item between its
        /// minimum and maximum size.
        /// </summary>
        public Size MaxSize { get; set; }
        public Size MinSize { get; set; }
        public SizeConstraintsType SizeConstraintsType { get; set; }

        /// <summary>Whether the control is shown (the caption stays).</summary>
        public bool ContentVisible { get => _contentVisible; set { _contentVisible = value; OnChanged(); } }
    }

    public class EmptySpaceItem : LayoutControlItem
    {
        public EmptySpaceItem() { TextVisible = false; }
    }

    public class SimpleLabelItem : EmptySpaceItem
    {
        public SimpleLabelItem() { TextVisible = true; }
    }

    public class SimpleSeparator : BaseLayoutItem
    {
        public SimpleSeparator() { TextVisible = false; }
    }

    public class LayoutGroupItemCollection : IEnumerable<BaseLayoutItem>, IEnumerable
    {
        private readonly LayoutGroup _group;
        private readonly List<BaseLayoutItem> _items = new List<BaseLayoutItem>();

        internal LayoutGroupItemCollection(LayoutGroup group) { _group = group; }

        public int Count => _items.Count;
        public BaseLayoutItem this[int index] => _items[index];

        public void Add(BaseLayoutItem item)
        {
            item.Parent = _group;
            _items.Add(item);
            _group.Owner?.UpdateLayout();
        }

        public void AddRange(BaseLayoutItem[] items)
        {
            foreach (var i in items)
            {
                i.Parent = _group;
                _items.Add(i);
            }
            _group.Owner?.UpdateLayout();
        }

        public void Remove(BaseLayoutItem item)
        {
            if (_items.Remove(item))
                item.Parent = null;
            _group.Owner?.UpdateLayout();
        }

        public IEnumerator<BaseLayoutItem> GetEnumerator() => _items.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => _items.GetEnumerator();
    }

    public class OptionsItemText
    {
        public int TextToControlDistance { get; set; } = 5;
    }

    public class LayoutGroup : BaseLayoutItem
    {
        private LayoutControl _ownerControl;

        public LayoutGroup()
        {
            Items = new LayoutGroupItemCollection(this);
            Padding = new Utils.Padding(0);
        }

        public LayoutGroupItemCollection Items { get; }
        public OptionsItemText OptionsItemText { get; } = new OptionsItemText();
        public DefaultBoolean EnableIndentsWithoutBorders { get; set; }
        /// <summary>
        /// Here GroupBordersVisible only decides, on the root group, whether UpdateLayout adds its
        /// 10-pixel indent; the paint code draws no borders or captions for any group, unlike
        /// DevExpress, which draws a visible group's frame and caption.
        /// </summary>
        public bool GroupBordersVisible { get; set; } = true;
        /// <summary>
        /// Expanded is stored but never read in this stub, so a collapsed group still shows all its
        /// items, unlike DevExpress, where collapsing a group hides its content.
        /// </summary>
        public bool Expanded { get; set; } = true;

        public override LayoutControl Owner => _ownerControl ?? base.Owner;

        internal void SetOwner(LayoutControl owner) { _ownerControl = owner; }
    }

    public class LayoutControlGroup : LayoutGroup { }

    public class OptionsCustomizationForm
    {
        public Rectangle DesignTimeCustomizationFormPositionAndSize { get; set; }
    }

    public class LayoutControl : ContainerControl, ISupportInitialize
    {
        private LayoutControlGroup _root;
        private int _initCount;
        private readonly List<KeyValuePair<BaseLayoutItem, Rectangle>> _placed = new List<KeyValuePair<BaseLayoutItem, Rectangle>>();

        public LayoutControl()
        {
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint, true);
            AutoScroll = true;
            Root = new LayoutControlGroup { Name = "Root" };
        }

        public LayoutControlGroup Root
        {
            get => _root;
            set
            {
                _root?.SetOwner(null);
                _root = value;
                _root?.SetOwner(this);
                UpdateLayout();
            }
        }

        /// <summary>
        /// AllowCustomization is only stored here, and this stub offers no run-time customization
        /// menu or form, unlike the DevExpress LayoutControl, which lets users customize the layout
        /// at run time when this is true.
        /// </summary>
        public bool AllowCustomization { get; set; } = true;
        public OptionsCustomizationForm OptionsCustomizationForm { get; } = new OptionsCustomizationForm();

        public void BeginUpdate() => _initCount++;

        public void EndUpdate()
        {
            if (--_initCount <= 0)
            {
                _initCount = 0;
                UpdateLayout();
            }
        }

        void ISupportInitialize.BeginInit() => BeginUpdate();
        void ISupportInitialize.EndInit() => EndUpdate();

        /// <summary>Places the controls of all items again.</summary>
        public void UpdateLayout()
        {
            if (_initCount > 0 || _root == null)
                return;
            _placed.Clear();
            int indent = _root.GroupBordersVisible || _root.EnableIndentsWithoutBorders != DefaultBoolean.False ? 10 : 0;
            var leaves = new List<KeyValuePair<BaseLayoutItem, Rectangle>>();
            Collect(_root, new Point(indent, indent), leaves, false);

            // Items hidden at run time give their rows to the items below them.
            var hidden = leaves.Where(kv => kv.Key.IsHidden).Select(kv => kv.Value).ToList();
            Point scroll = AutoScrollPosition;
            foreach (var kv in leaves)
            {
                BaseLayoutItem item = kv.Key;
                Rectangle r = kv.Value;
                if (!item.IsHidden)
                {
                    int shift = 0;
                    foreach (Rectangle h in hidden)
                        if (h.Bottom <= r.Top && h.Left < r.Right && r.Left < h.Right && !leaves.Any(o => !o.Key.IsHidden && o.Key != item
                                && o.Value.Left < h.Right && h.Left < o.Value.Right && o.Value.Top < h.Bottom && h.Top < o.Value.Bottom))
                            shift += h.Height;
                    r.Offset(0, -shift);
                    _placed.Add(new KeyValuePair<BaseLayoutItem, Rectangle>(item, r));
                }
                var lci = item as LayoutControlItem;
                if (lci?.Control != null)
                {
                    bool visible = !item.IsHidden && lci.ContentVisible;
                    if (visible)
                    {
                        Rectangle c = ControlBounds(lci, r);
                        c.Offset(scroll);
                        lci.Control.Bounds = c;
                    }
                    lci.Control.Visible = visible;
                }
            }
            AutoScrollMinSize = new Size(_root.Size.Width + indent * 2, _root.Size.Height + indent * 2);
            Invalidate();
        }

        private static void Collect(LayoutGroup group, Point origin, List<KeyValuePair<BaseLayoutItem, Rectangle>> leaves, bool hidden)
        {
            foreach (BaseLayoutItem item in group.Items)
            {
                var r = new Rectangle(origin.X + item.Location.X, origin.Y + item.Location.Y, item.Size.Width, item.Size.Height);
                // The hidden flag passed down for a hidden group is never used when leaves are
                // added, so in this stub the items of a hidden group are still placed and shown
                // unless each item is hidden itself, unlike DevExpress, which hides a group's
                // items together with the group.
                if (item is LayoutGroup g)
                    Collect(g, r.Location, leaves, hidden || item.IsHidden);
                else
                    leaves.Add(new KeyValuePair<BaseLayoutItem, Rectangle>(item, r));
            }
        }

        private int CaptionWidth(LayoutControlItem item)
        {
            if (!item.TextVisible || item is EmptySpaceItem)
                return 0;
            // Each caption is measured on its own here, so controls of neighbouring items line up
            // only when their TextSize widths match, unlike DevExpress, which by default aligns
            // the captions of its items to a common width.
            if (item.TextAlignMode == TextAlignModeItem.CustomSize || item.TextSize.Width > 0)
                return item.TextSize.Width;
            return TextRenderer.MeasureText(item.Text, CaptionFont(item)).Width;
        }

        private Font CaptionFont(BaseLayoutItem item) => item.AppearanceItemCaption.GetFont(Font);

        private Rectangle ControlBounds(LayoutControlItem item, Rectangle r)
        {
            Utils.Padding p = item.Padding;
            Rectangle inner = Rectangle.FromLTRB(r.Left + p.Left, r.Top + p.Top, r.Right - p.Right, r.Bottom - p.Bottom);
            int caption = CaptionWidth(item);
            if (caption > 0)
                inner = Rectangle.FromLTRB(inner.Left + caption + item.TextToControlDistance, inner.Top, inner.Right, inner.Bottom);
            return new Rectangle(inner.X, inner.Y, Math.Max(0, inner.Width), Math.Max(0, inner.Height));
        }

        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            if (e.AffectedControl == this && e.AffectedProperty == "Bounds")
                UpdateLayout();
        }

        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            UpdateLayout();
        }

        protected override void OnScroll(ScrollEventArgs se)
        {
            base.OnScroll(se);
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Point scroll = AutoScrollPosition;
            foreach (var kv in _placed)
            {
                BaseLayoutItem item = kv.Key;
                Rectangle r = kv.Value;
                r.Offset(scroll);
                if (item is SimpleSeparator)
                {
                    using (var pen = new Pen(Color.FromArgb(220, 220, 220)))
                    {
                        if (r.Width <= r.Height)
                            e.Graphics.DrawLine(pen, r.X + r.Width / 2, r.Top, r.X + r.Width / 2, r.Bottom);
                        else
                            e.Graphics.DrawLine(pen, r.Left, r.Y + r.Height / 2, r.Right, r.Y + r.Height / 2);
                    }
                    continue;
                }
                if (!item.TextVisible || string.IsNullOrEmpty(item.Text))
                    continue;
                Color color = !item.Enabled ? SystemColors.GrayText : item.AppearanceItemCaption.GetForeColor(ForeColor);
                Utils.Padding p = item.Padding;
                Rectangle inner = Rectangle.FromLTRB(r.Left + p.Left, r.Top + p.Top, r.Right - p.Right, r.Bottom - p.Bottom);
                if (item is SimpleLabelItem)
                {
                    TextRenderer.DrawText(e.Graphics, item.Text, CaptionFont(item), inner, color, TextFormatFlags.VerticalCenter | TextFormatFlags.WordBreak);
                    continue;
                }
                var lci = item as LayoutControlItem;
                if (lci != null && !(item is EmptySpaceItem))
                {
                    var caption = new Rectangle(inner.X, inner.Y, CaptionWidth(lci), inner.Height);
                    TextRenderer.DrawText(e.Graphics, item.Text, CaptionFont(item), caption, color, TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
                }
            }
        }
    }
}
