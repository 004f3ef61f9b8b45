// Stand-in for DevExpress.XtraTab.ViewInfo / .Drawing / .Registrator / .Buttons, written for this
// project: header layout (pages left to right, custom header buttons at the right), hit testing,
// the header painter and the registry of named paint styles.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraTab.Buttons;
using DevExpress.XtraTab.Drawing;
using DevExpress.XtraTab.ViewInfo;

namespace DevExpress.XtraTab.Buttons
{
    /// <summary>A button drawn at the right end of the tab header row.</summary>
    public class CustomHeaderButton : EditorButton
    {
        public CustomHeaderButton() : base(ButtonPredefines.Glyph) { }

        public CustomHeaderButton(ButtonPredefines kind) : base(kind) { }
    }

    /// <summary>Layout of one header button.</summary>
    public class TabButtonInfo
    {
        public TabButtonInfo(EditorButton button, Rectangle bounds)
        {
            Button = button;
            Bounds = bounds;
        }

        public EditorButton Button { get; }
        public Rectangle Bounds { get; internal set; }
    }

    /// <summary>The header buttons and the one under the mouse.</summary>
    public class TabButtonsPanel
    {
        public List<TabButtonInfo> ButtonInfos { get; } = new List<TabButtonInfo>();
        public TabButtonInfo HotTrackedButton { get; internal set; }
    }
}

namespace DevExpress.XtraTab.ViewInfo
{
    public enum XtraTabHitTest { None, PageHeader, PageClient, PageHeaderButtons }

    public class XtraTabHitInfo
    {
        public XtraTabHitTest HitTest { get; internal set; }
        public XtraTabPage Page { get; internal set; }
        public Point HitPoint { get; internal set; }
    }

    public class CustomHeaderButtonEventArgs : EventArgs
    {
        public CustomHeaderButtonEventArgs(CustomHeaderButton button, IXtraTabPage activePage)
        {
            Button = button;
            ActivePage = activePage;
        }

        public CustomHeaderButton Button { get; }
        public IXtraTabPage ActivePage { get; }
    }

    public delegate void CustomHeaderButtonEventHandler(object sender, CustomHeaderButtonEventArgs e);

    /// <summary>Where one page header is drawn.</summary>
    public class BaseTabPageViewInfo
    {
        internal BaseTabPageViewInfo(IXtraTabPage page) { Page = page; }

        public IXtraTabPage Page { get; }
        public Rectangle Bounds { get; internal set; }
        public Rectangle ImageBounds { get; internal set; }
        public Rectangle TextBounds { get; internal set; }
        /// <summary>Empty when the page shows no close button.</summary>
        public Rectangle CloseButtonBounds { get; internal set; }
    }

    public class BaseTabRowViewInfo
    {
        public List<BaseTabPageViewInfo> Pages { get; } = new List<BaseTabPageViewInfo>();
        public BaseTabPageViewInfo SelectedPage { get; internal set; }
    }

    public class BaseTabHeaderViewInfo
    {
        public Rectangle Bounds { get; internal set; }
        /// <summary>Area of the custom header buttons (X is the header's right end when there are none).</summary>
        public Rectangle ButtonsBounds { get; internal set; }
        public TabButtonsPanel Buttons { get; } = new TabButtonsPanel();
        public List<BaseTabRowViewInfo> Rows { get; } = new List<BaseTabRowViewInfo>();
    }

    public abstract class BaseTabControlViewInfo
    {
        protected BaseTabControlViewInfo(XtraTabControl owner) { Owner = owner; }

        public XtraTabControl Owner { get; }
        public BaseTabHeaderViewInfo HeaderInfo { get; } = new BaseTabHeaderViewInfo();
        public bool IsReady { get; internal set; }

        internal const int ClosePad = 6, CloseSize = 10, HeaderPad = 8, Gap = 4;

        /// <summary>Lays out the header from the control's pages, size and fonts.</summary>
        public virtual void Calc()
        {
            XtraTabControl tab = Owner;
            int h = tab.HeaderHeight;
            var header = HeaderInfo;
            header.Bounds = new Rectangle(0, 0, tab.Width, h);
            header.Rows.Clear();
            var row = new BaseTabRowViewInfo();
            header.Rows.Add(row);

            // Custom header buttons, right to left from the right end.
            EditorButton hot = header.Buttons.HotTrackedButton?.Button;
            header.Buttons.ButtonInfos.Clear();
            header.Buttons.HotTrackedButton = null;
            int right = tab.Width;
            for (int i = tab.CustomHeaderButtons.Count - 1; i >= 0; i--)
            {
                var b = tab.CustomHeaderButtons[i];
                if (!b.Visible)
                    continue;
                Size img = b.ImageOptions.SvgImageSize.IsEmpty ? new Size(16, 16) : b.ImageOptions.SvgImageSize;
                int w = img.Width + 12;
                right -= w;
                var info = new TabButtonInfo(b, new Rectangle(right, 0, w, h));
                header.Buttons.ButtonInfos.Insert(0, info);
                if (b == hot)
                    header.Buttons.HotTrackedButton = info;
            }
            header.ButtonsBounds = new Rectangle(right, 0, tab.Width - right, h);

            int x = 0;
            foreach (XtraTabPage page in tab.TabPages)
            {
                var pi = new BaseTabPageViewInfo(page);
                int px = x + HeaderPad;
                if (page.ImageOptions.HasImage)
                {
                    Size img = page.ImageOptions.SvgImageSize.IsEmpty ? new Size(16, 16) : page.ImageOptions.SvgImageSize;
                    img = new Size(Math.Min(img.Width, h - 4), Math.Min(img.Height, h - 4));
                    pi.ImageBounds = new Rectangle(px, (h - img.Height) / 2, img.Width, img.Height);
                    px += img.Width + Gap;
                }
                Font font = tab.AppearancePage.HeaderActive.GetFont(tab.Font);
                int textWidth = TextRenderer.MeasureText(page.Text ?? "", font).Width;
                pi.TextBounds = new Rectangle(px, 0, textWidth, h);
                px += textWidth;
                bool closable = page.ShowCloseButton != DefaultBoolean.False && tab.ClosePageButtonShowMode != ClosePageButtonShowMode.Default
                    || page.ShowCloseButton == DefaultBoolean.True;
                if (closable)
                {
                    px += ClosePad;
                    if (tab.ShowsCloseButton(page))
                        pi.CloseButtonBounds = new Rectangle(px, (h - CloseSize) / 2, CloseSize, CloseSize);
                    px += CloseSize;
                }
                px += HeaderPad;
                pi.Bounds = new Rectangle(x, 0, px - x, h);
                row.Pages.Add(pi);
                if (page == tab.SelectedTabPage)
                    row.SelectedPage = pi;
                x = px;
            }
            IsReady = true;
        }

        internal BaseTabPageViewInfo PageAt(Point p)
        {
            foreach (var row in HeaderInfo.Rows)
                foreach (var pi in row.Pages)
                    if (pi.Bounds.Contains(p) && !HeaderInfo.ButtonsBounds.Contains(p))
                        return pi;
            return null;
        }

        internal TabButtonInfo HeaderButtonAt(Point p)
        {
            foreach (var bi in HeaderInfo.Buttons.ButtonInfos)
                if (bi.Bounds.Contains(p))
                    return bi;
            return null;
        }
    }

    public class SkinTabControlViewInfo : BaseTabControlViewInfo
    {
        public SkinTabControlViewInfo(XtraTabControl owner) : base(owner) { }
    }
}

namespace DevExpress.XtraTab.Drawing
{
    public class TabDrawArgs
    {
        public TabDrawArgs(Graphics graphics, Rectangle bounds, BaseTabControlViewInfo viewInfo)
        {
            Graphics = graphics;
            Bounds = bounds;
            ViewInfo = viewInfo;
        }

        public Graphics Graphics { get; }
        /// <summary>The control's client bounds.</summary>
        public Rectangle Bounds { get; }
        public BaseTabControlViewInfo ViewInfo { get; }
    }

    /// <summary>Draws the header row: page icons, captions, close buttons and custom header buttons.</summary>
    public abstract class BaseTabPainter
    {
        private readonly Dictionary<EditorButton, KeyValuePair<object, Image>> _buttonImages = new Dictionary<EditorButton, KeyValuePair<object, Image>>();

        protected BaseTabPainter(IXtraTab tabControl) { TabControl = tabControl; }

        public IXtraTab TabControl { get; }

        internal void Draw(TabDrawArgs e) => DrawHeader(e);

        protected virtual void DrawHeader(TabDrawArgs e)
        {
            var owner = e.ViewInfo.Owner;
            Graphics g = e.Graphics;
            foreach (var row in e.ViewInfo.HeaderInfo.Rows)
            {
                foreach (var pi in row.Pages)
                {
                    var page = (XtraTabPage)pi.Page;
                    AppearanceObject app = owner.GetHeaderAppearance(page);
                    Color fore = app.GetForeColor(owner.ForeColor);
                    if (!pi.ImageBounds.IsEmpty)
                    {
                        Image img = page.GetGlyph(fore);
                        if (img != null)
                            g.DrawImage(img, pi.ImageBounds);
                    }
                    Font font = app.GetFont(owner.Font);
                    TextRenderer.DrawText(g, page.Text ?? "", font, pi.TextBounds, fore,
                        TextFormatFlags.VerticalCenter | TextFormatFlags.Left | TextFormatFlags.NoPrefix | TextFormatFlags.NoPadding);
                    if (font != owner.Font && font != app.Font)
                        font.Dispose();
                    if (!pi.CloseButtonBounds.IsEmpty)
                        DrawCloseButton(g, pi.CloseButtonBounds, fore);
                }
            }
            foreach (var bi in e.ViewInfo.HeaderInfo.Buttons.ButtonInfos)
            {
                Image img = GetButtonImage(bi.Button, owner.ForeColor);
                if (img != null)
                    g.DrawImage(img, bi.Bounds.X + (bi.Bounds.Width - img.Width) / 2, bi.Bounds.Y + (bi.Bounds.Height - img.Height) / 2, img.Width, img.Height);
            }
        }

        private static void DrawCloseButton(Graphics g, Rectangle r, Color color)
        {
            using (var pen = new Pen(color, 1.5f))
            {
                g.DrawLine(pen, r.Left + 1, r.Top + 1, r.Right - 1, r.Bottom - 1);
                g.DrawLine(pen, r.Right - 1, r.Top + 1, r.Left + 1, r.Bottom - 1);
            }
        }

        private Image GetButtonImage(EditorButton button, Color color)
        {
            object key = (object)button.ImageOptions.SvgImage ?? button.ImageOptions.Image;
            if (key == null)
                return null;
            if (_buttonImages.TryGetValue(button, out var cached) && cached.Key == key)
                return cached.Value;
            Image img = button.ImageOptions.GetImage(color);
            _buttonImages[button] = new KeyValuePair<object, Image>(key, img);
            return img;
        }
    }

    /// <summary>The default header painter; project painters derive from it.</summary>
    public class SkinTabPainter : BaseTabPainter
    {
        public SkinTabPainter(IXtraTab tabControl) : base(tabControl) { }
    }
}

namespace DevExpress.XtraTab.Registrator
{
    /// <summary>A named paint style: creates the painter for a tab control.</summary>
    public abstract class BaseViewInfoRegistrator
    {
        public virtual string ViewName => "";

        public abstract BaseTabPainter CreatePainter(IXtraTab tabControl);
    }

    public class SkinViewInfoRegistrator : BaseViewInfoRegistrator
    {
        public override string ViewName => "Skin";

        public override BaseTabPainter CreatePainter(IXtraTab tabControl) => new SkinTabPainter(tabControl);
    }

    /// <summary>Paint styles by name; a control uses the one named by its PaintStyleName.</summary>
    public class PaintStyleCollection
    {
        private readonly Dictionary<string, BaseViewInfoRegistrator> _styles = new Dictionary<string, BaseViewInfoRegistrator>();

        public static PaintStyleCollection DefaultPaintStyles { get; } = new PaintStyleCollection();

        /// <summary>The style registered under name (null if none).</summary>
        public BaseViewInfoRegistrator this[string name]
            => name != null && _styles.TryGetValue(name, out var reg) ? reg : null;

        /// <summary>Registers a style; a later one with the same ViewName replaces the earlier.</summary>
        public void Add(BaseViewInfoRegistrator registrator) => _styles[registrator.ViewName] = registrator;
    }
}
