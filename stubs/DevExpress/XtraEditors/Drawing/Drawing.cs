// Stand-in for DevExpress.XtraEditors.Drawing, written for this project: editor button measuring and painting.
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors.Drawing
{
    public class ObjectInfoArgs
    {
        public ObjectInfoArgs() { }

        public ObjectInfoArgs(GraphicsCache cache) { Cache = cache; }

        public GraphicsCache Cache { get; set; }
        public Graphics Graphics => Cache?.Graphics;
        public Rectangle Bounds { get; set; }
        public ObjectState State { get; set; }
    }

    public class EditorButtonObjectInfoArgs : ObjectInfoArgs
    {
        public EditorButtonObjectInfoArgs(GraphicsCache cache, EditorButton button, AppearanceObject backAppearance) : base(cache)
        {
            Button = button;
            BackAppearance = backAppearance;
        }

        public EditorButton Button { get; }
        public AppearanceObject BackAppearance { get; }
    }

    public class EditorButtonPainter
    {
        /// <summary>Size of the button (location 0,0): its Width if set, else image/caption plus margins.</summary>
        public virtual Rectangle CalcObjectMinBounds(ObjectInfoArgs e)
        {
            var button = (e as EditorButtonObjectInfoArgs)?.Button;
            int w = 20, h = 18;
            if (button != null)
            {
                if (button.ImageOptions.HasImage)
                {
                    Size s = button.ImageOptions.ImageSize;
                    w = s.Width + 6;
                    h = s.Height + 4;
                }
                else if (button.Caption.Length > 0)
                    w = TextRenderer.MeasureText(button.Caption, Control.DefaultFont).Width + 6;
                if (button.Width > 0)
                    w = button.Width;
            }
            return new Rectangle(0, 0, w, h);
        }

        /// <summary>Draws the button in e.Bounds for e.State.</summary>
        public virtual void DrawObject(EditorButtonObjectInfoArgs e)
        {
            Graphics g = e.Graphics;
            EditorButton b = e.Button;
            AppearanceObject app = !b.Enabled ? b.AppearanceDisabled
                : e.State == ObjectState.Pressed ? b.AppearancePressed
                : e.State == ObjectState.Hot ? b.AppearanceHovered : b.Appearance;
            Color back = app.BackColor.IsEmpty ? b.Appearance.BackColor : app.BackColor;
            Color fore = app.ForeColor.IsEmpty ? (b.Appearance.ForeColor.IsEmpty ? SystemColors.ControlText : b.Appearance.ForeColor) : app.ForeColor;
            if (!b.Enabled && b.AppearanceDisabled.ForeColor.IsEmpty)
                fore = SystemColors.GrayText;
            if (!back.IsEmpty)
                using (var brush = new SolidBrush(back))
                    g.FillRectangle(brush, e.Bounds);
            Image img = b.ImageOptions.GetImage(fore);
            if (img != null)
            {
                g.DrawImage(img, e.Bounds.X + (e.Bounds.Width - img.Width) / 2, e.Bounds.Y + (e.Bounds.Height - img.Height) / 2, img.Width, img.Height);
                if (b.ImageOptions.SvgImage != null)
                    img.Dispose();
                return;
            }
            if (b.Caption.Length > 0)
            {
                TextRenderer.DrawText(g, b.Caption, Control.DefaultFont, e.Bounds, fore, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
                return;
            }
            DrawGlyph(g, b.Kind, e.Bounds, fore);
        }

        internal static void DrawGlyph(Graphics g, ButtonPredefines kind, Rectangle r, Color color)
        {
            int cx = r.X + r.Width / 2, cy = r.Y + r.Height / 2;
            using (var brush = new SolidBrush(color))
            using (var pen = new Pen(color, 1.5f))
            {
                switch (kind)
                {
                    case ButtonPredefines.Combo:
                    case ButtonPredefines.DropDown:
                    case ButtonPredefines.Down:
                        g.FillPolygon(brush, new[] { new Point(cx - 4, cy - 2), new Point(cx + 4, cy - 2), new Point(cx, cy + 2) });
                        break;
                    case ButtonPredefines.Up:
                        g.FillPolygon(brush, new[] { new Point(cx - 4, cy + 2), new Point(cx + 4, cy + 2), new Point(cx, cy - 2) });
                        break;
                    case ButtonPredefines.Close:
                    case ButtonPredefines.Delete:
                    case ButtonPredefines.Clear:
                        g.DrawLine(pen, cx - 3, cy - 3, cx + 3, cy + 3);
                        g.DrawLine(pen, cx + 3, cy - 3, cx - 3, cy + 3);
                        break;
                    case ButtonPredefines.Plus:
                        g.DrawLine(pen, cx - 4, cy, cx + 4, cy);
                        g.DrawLine(pen, cx, cy - 4, cx, cy + 4);
                        break;
                    case ButtonPredefines.Minus:
                        g.DrawLine(pen, cx - 4, cy, cx + 4, cy);
                        break;
                    default:
                        for (int i = -1; i <= 1; i++)
                            g.FillRectangle(brush, cx + i * 4 - 1, cy, 2, 2);
                        break;
                }
            }
        }
    }
}
