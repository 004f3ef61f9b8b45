// Stand-in for DevExpress.XtraEditors.ViewInfo, written for this project: layout of an editor drawn in a
// cell (text area, buttons) and the scroll bar painter bases the project derives from.
using System;
using System.Collections.Generic;
using System.Drawing;
using DevExpress.Skins;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Drawing;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors.ViewInfo
{
    public class BaseEditViewInfo
    {
        public BaseEditViewInfo(RepositoryItem item) { Item = item; }

        public RepositoryItem Item { get; }
        public Rectangle Bounds { get; set; }
        public object EditValue { get; set; }
        public string DisplayText => Item.GetDisplayText(EditValue);

        /// <summary>Lays the editor out in bounds.</summary>
        public virtual void CalcViewInfo(Rectangle bounds) { Bounds = bounds; }

        public virtual Size CalcBestFit(Graphics g)
        {
            Size text = System.Windows.Forms.TextRenderer.MeasureText(g, DisplayText, Item.Appearance.GetFont(null));
            return new Size(text.Width + 6, text.Height + 6);
        }
    }

    public class BaseCheckEditViewInfo : BaseEditViewInfo
    {
        public BaseCheckEditViewInfo(RepositoryItem item) : base(item) { }

        /// <summary>
        /// The best fit is a fixed 18 by 18 box in this stub, with no text or glyph measured;
        /// DevExpress sizes a check editor from its check mark and any caption.
        /// </summary>
        public override Size CalcBestFit(Graphics g) => new Size(18, 18);
    }

    public class CheckEditViewInfo : BaseCheckEditViewInfo
    {
        public CheckEditViewInfo(RepositoryItem item) : base(item) { }
    }

    public class ButtonEditViewInfo : BaseEditViewInfo
    {
        public ButtonEditViewInfo(RepositoryItem item) : base(item) { }

        public new RepositoryItemButtonEdit Item => (RepositoryItemButtonEdit)base.Item;
        public EditorButtonPainter EditorButtonPainter { get; } = new EditorButtonPainter();

        /// <summary>Text area left of the buttons (after CalcViewInfo).</summary>
        public Rectangle MaskBoxRect { get; private set; }

        /// <summary>The visible buttons and their bounds, right-aligned (after CalcViewInfo).</summary>
        public List<EditorButtonObjectInfoArgs> ButtonInfos { get; } = new List<EditorButtonObjectInfoArgs>();

        public override void CalcViewInfo(Rectangle bounds)
        {
            base.CalcViewInfo(bounds);
            ButtonInfos.Clear();
            int right = bounds.Right;
            var list = new List<EditorButton>(Item.Buttons.VisibleButtons);
            // Every visible button is stacked against the right edge here, whatever its side;
            // DevExpress also places buttons flagged IsLeft at the left of the text area.
            for (int i = list.Count - 1; i >= 0; i--)
            {
                var args = new EditorButtonObjectInfoArgs(null, list[i], null);
                Rectangle min = EditorButtonPainter.CalcObjectMinBounds(args);
                right -= min.Width;
                args.Bounds = new Rectangle(right, bounds.Y, min.Width, bounds.Height);
                ButtonInfos.Insert(0, args);
            }
            MaskBoxRect = Item.TextEditStyle == TextEditStyles.HideTextEditor
                ? new Rectangle(bounds.X, bounds.Y, 0, bounds.Height)
                : new Rectangle(bounds.X, bounds.Y, Math.Max(0, right - bounds.X), bounds.Height);
        }

        public EditorButton HitTestButton(Point pt)
        {
            foreach (var b in ButtonInfos)
                if (b.Bounds.Contains(pt))
                    return b.Button;
            return null;
        }

        public override Size CalcBestFit(Graphics g)
        {
            Size s = base.CalcBestFit(g);
            foreach (EditorButton b in Item.Buttons.VisibleButtons)
                s.Width += EditorButtonPainter.CalcObjectMinBounds(new EditorButtonObjectInfoArgs(null, b, null)).Width;
            return s;
        }
    }

    public class BaseSpinEditViewInfo : ButtonEditViewInfo
    {
        public BaseSpinEditViewInfo(RepositoryItem item) : base(item) { }
    }

    public class ScrollBarViewInfo
    {
        public ScrollBarViewInfo(ScrollBarType type) { ScrollBarType = type; }

        public ScrollBarType ScrollBarType { get; }
    }

    public class ScrollBarInfoArgs
    {
        public ScrollBarInfoArgs(Graphics graphics, Rectangle bounds, Rectangle thumbButtonBounds, ScrollBarViewInfo viewInfo)
        {
            Graphics = graphics;
            Bounds = bounds;
            ThumbButtonBounds = thumbButtonBounds;
            ViewInfo = viewInfo;
        }

        public Graphics Graphics { get; }
        public Rectangle Bounds { get; }
        public Rectangle ThumbButtonBounds { get; }
        public ScrollBarViewInfo ViewInfo { get; }
    }

    /// <summary>Draws a scroll bar: track areas before/after the thumb, then the thumb.</summary>
    public abstract class ScrollBarPainterBase
    {
        public virtual void DrawObject(ScrollBarInfoArgs e)
        {
            Rectangle b = e.Bounds, t = e.ThumbButtonBounds;
            bool vertical = e.ViewInfo.ScrollBarType == ScrollBarType.Vertical;
            Rectangle dec = vertical ? Rectangle.FromLTRB(b.X, b.Y, b.Right, t.Y) : Rectangle.FromLTRB(b.X, b.Y, t.X, b.Bottom);
            Rectangle inc = vertical ? Rectangle.FromLTRB(b.X, t.Bottom, b.Right, b.Bottom) : Rectangle.FromLTRB(t.Right, b.Y, b.Right, b.Bottom);
            DrawNormalScrollArea(e, dec, false);
            DrawNormalScrollArea(e, inc, true);
            using (var brush = new SolidBrush(Color.FromArgb(190, 190, 190)))
                e.Graphics.FillRectangle(brush, t);
        }

        protected virtual void DrawNormalScrollArea(ScrollBarInfoArgs e, Rectangle bounds, bool isInc)
        {
            using (var brush = new SolidBrush(Color.FromArgb(240, 240, 240)))
                e.Graphics.FillRectangle(brush, bounds);
        }

        protected virtual void DrawPressedScrollArea(ScrollBarInfoArgs e, Rectangle bounds, bool isInc)
        {
            using (var brush = new SolidBrush(Color.FromArgb(220, 220, 220)))
                e.Graphics.FillRectangle(brush, bounds);
        }
    }

    /// <summary>
    /// The provider is only stored and nothing is overridden, so drawing falls to the flat gray
    /// fills of the base class; DevExpress paints skin elements here.
    /// </summary>
    public class SkinScrollBarPainter : ScrollBarPainterBase
    {
        public SkinScrollBarPainter(ISkinProvider provider) { Provider = provider; }

        public ISkinProvider Provider { get; }
    }
}
