// Stand-in for DevExpress.XtraTab (tab control and pages), written for this project: a self-drawn
// header row (icon, caption, close button per page, custom header buttons at the right) over page panels.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraTab.Buttons;
using DevExpress.XtraTab.Drawing;
using DevExpress.XtraTab.Registrator;
using DevExpress.XtraTab.ViewInfo;

namespace DevExpress.XtraTab
{
    public enum ClosePageButtonShowMode { Default, InActiveTabPageHeader, InAllTabPageHeaders, InActiveTabPageHeaderAndOnMouseHover, InAllTabPagesAndTabControlHeader }

    public enum TabMiddleClickFiringMode { Default, MouseDown, MouseUp, None }

    public interface IXtraTab
    {
        BaseTabControlViewInfo ViewInfo { get; }
    }

    public interface IXtraTabPage
    {
        string Text { get; }
    }

    public class PageEventArgs : EventArgs
    {
        public PageEventArgs(IXtraTabPage page) { Page = page; }

        public IXtraTabPage Page { get; }
    }

    public delegate void PageEventHandler(object sender, PageEventArgs e);

    /// <summary>Passed (as EventArgs) to CloseButtonClick.</summary>
    public class ClosedPageEventArgs : PageEventArgs
    {
        public ClosedPageEventArgs(IXtraTabPage page) : base(page) { }
    }

    public class PageAppearance
    {
        public AppearanceObject Header { get; } = new AppearanceObject();
        public AppearanceObject HeaderActive { get; } = new AppearanceObject();
        public AppearanceObject HeaderHotTracked { get; } = new AppearanceObject();
    }

    /// <summary>Page-switch animation settings (switching is immediate here).</summary>
    public class TabTransitionOptions
    {
        public DefaultBoolean AllowTransition { get; set; }
        public DevExpress.Data.Utils.EasingMode EasingMode { get; set; }
    }

    public class XtraTabPageImageOptions : ImageOptions { }

    /// <summary>One page: a panel shown in the client area while its header is selected.</summary>
    public class XtraTabPage : Panel, IXtraTabPage
    {
        private DefaultBoolean _showCloseButton = DefaultBoolean.Default;
        private Image _glyph;

        public XtraTabPage()
        {
            Visible = false;
            ImageOptions.Changed += (s, e) => { _glyph = null; OwnerChanged(); };
        }

        public XtraTabPageImageOptions ImageOptions { get; } = new XtraTabPageImageOptions();

        public DefaultBoolean ShowCloseButton { get => _showCloseButton; set { _showCloseButton = value; OwnerChanged(); } }

        public XtraTabControl TabControl { get; internal set; }

        internal Image GetGlyph(Color color)
        {
            if (_glyph == null && ImageOptions.HasImage)
                _glyph = ImageOptions.GetImage(color);
            return _glyph;
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            OwnerChanged();
        }

        private void OwnerChanged() => TabControl?.LayoutChanged();
    }

    public class XtraTabPageCollection : IEnumerable<XtraTabPage>
    {
        private readonly XtraTabControl _owner;
        private readonly List<XtraTabPage> _pages = new List<XtraTabPage>();

        internal XtraTabPageCollection(XtraTabControl owner) { _owner = owner; }

        public int Count => _pages.Count;

        public XtraTabPage this[int index] => _pages[index];

        /// <summary>Creates a page with this caption, adds it and returns it.</summary>
        public XtraTabPage Add(string text)
        {
            var page = new XtraTabPage { Text = text };
            Add(page);
            return page;
        }

        public void Add(XtraTabPage page)
        {
            if (_pages.Contains(page))
                return;
            _pages.Add(page);
            _owner.PageAdded(page);
        }

        public void AddRange(XtraTabPage[] pages)
        {
            foreach (var p in pages)
                Add(p);
        }

        public void Remove(XtraTabPage page)
        {
            int index = _pages.IndexOf(page);
            if (index < 0)
                return;
            _pages.RemoveAt(index);
            _owner.PageRemoved(page, index);
        }

        public int IndexOf(XtraTabPage page) => _pages.IndexOf(page);

        public IEnumerator<XtraTabPage> GetEnumerator() => _pages.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public class CustomHeaderButtonCollection : IEnumerable<CustomHeaderButton>
    {
        private readonly XtraTabControl _owner;
        private readonly List<CustomHeaderButton> _buttons = new List<CustomHeaderButton>();

        internal CustomHeaderButtonCollection(XtraTabControl owner) { _owner = owner; }

        public int Count => _buttons.Count;

        public CustomHeaderButton this[int index] => _buttons[index];

        public void Add(CustomHeaderButton button)
        {
            _buttons.Add(button);
            button.Changed += (s, e) => _owner.LayoutChanged();
            _owner.LayoutChanged();
        }

        public void AddRange(CustomHeaderButton[] buttons)
        {
            foreach (var b in buttons)
                Add(b);
        }

        public IEnumerator<CustomHeaderButton> GetEnumerator() => _buttons.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    /// <summary>
    /// Tab control: pages are child panels, the header row is drawn by the painter registered under
    /// PaintStyleName in PaintStyleCollection.DefaultPaintStyles (SkinTabPainter if none).
    /// </summary>
    public class XtraTabControl : Control, ISupportInitialize, IXtraTab
    {
        private XtraTabPage _selected;
        private readonly SkinTabControlViewInfo _viewInfo;
        private string _paintStyleName = "";
        private BaseTabPainter _painter;
        private XtraTabPage _hotPage, _pressedClosePage, _middlePressedPage;
        private CustomHeaderButton _pressedHeaderButton;
        private ClosePageButtonShowMode _closeMode;

        public XtraTabControl()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint | ControlStyles.ResizeRedraw, true);
            TabPages = new XtraTabPageCollection(this);
            CustomHeaderButtons = new CustomHeaderButtonCollection(this);
            _viewInfo = new SkinTabControlViewInfo(this);
            BackColor = Color.White;
            foreach (var a in new[] { AppearancePage.Header, AppearancePage.HeaderActive, AppearancePage.HeaderHotTracked })
                a.Changed += (s, e) => LayoutChanged();
        }

        public event EventHandler CloseButtonClick;
        public event CustomHeaderButtonEventHandler CustomHeaderButtonClick;
        public event PageEventHandler TabMiddleClick;

        public XtraTabPageCollection TabPages { get; }
        public CustomHeaderButtonCollection CustomHeaderButtons { get; }
        public PageAppearance AppearancePage { get; } = new PageAppearance();
        public TabTransitionOptions Transition { get; } = new TabTransitionOptions();
        public TabMiddleClickFiringMode TabMiddleClickFiringMode { get; set; }
        public ClosePageButtonShowMode ClosePageButtonShowMode { get => _closeMode; set { _closeMode = value; LayoutChanged(); } }

        public string PaintStyleName
        {
            get => _paintStyleName;
            set
            {
                // The painter is taken when the name is set, so a later registration under the
                // same name affects only controls that select it afterwards.
                _paintStyleName = value ?? "";
                var reg = PaintStyleCollection.DefaultPaintStyles[_paintStyleName];
                _painter = reg != null ? reg.CreatePainter(this) : null;
                Invalidate();
            }
        }

        public BaseTabControlViewInfo ViewInfo => _viewInfo;

        BaseTabControlViewInfo IXtraTab.ViewInfo => _viewInfo;

        public XtraTabPage SelectedTabPage
        {
            get => _selected;
            set
            {
                if (_selected == value)
                    return;
                _selected = value;
                UpdatePages();
            }
        }

        /// <summary>Height of the header row.</summary>
        public int HeaderHeight => Math.Max(30, Font.Height + 14);

        public Rectangle PageClientBounds => new Rectangle(0, HeaderHeight, Width, Math.Max(0, Height - HeaderHeight));

        public XtraTabHitInfo CalcHitInfo(Point point)
        {
            EnsureViewInfo();
            var hi = new XtraTabHitInfo { HitPoint = point };
            if (_viewInfo.HeaderInfo.ButtonsBounds.Contains(point))
            {
                hi.HitTest = XtraTabHitTest.PageHeaderButtons;
                return hi;
            }
            var page = _viewInfo.PageAt(point);
            if (page != null)
            {
                hi.Page = page.Page as XtraTabPage;
                hi.HitTest = XtraTabHitTest.PageHeader;
                return hi;
            }
            if (_viewInfo.HeaderInfo.Bounds.Contains(point))
                hi.HitTest = XtraTabHitTest.PageHeader;
            else if (PageClientBounds.Contains(point))
            {
                hi.HitTest = XtraTabHitTest.PageClient;
                hi.Page = _selected;
            }
            return hi;
        }

        void ISupportInitialize.BeginInit() { }

        void ISupportInitialize.EndInit() => LayoutChanged();

        internal bool ShowsCloseButton(XtraTabPage page)
        {
            if (page.ShowCloseButton == DefaultBoolean.False)
                return false;
            switch (_closeMode)
            {
                case ClosePageButtonShowMode.InActiveTabPageHeader:
                    return page == _selected;
                case ClosePageButtonShowMode.InAllTabPageHeaders:
                case ClosePageButtonShowMode.InAllTabPagesAndTabControlHeader:
                    return true;
                case ClosePageButtonShowMode.InActiveTabPageHeaderAndOnMouseHover:
                    return page == _selected || page == _hotPage;
                default:
                    return page.ShowCloseButton == DefaultBoolean.True;
            }
        }

        internal AppearanceObject GetHeaderAppearance(XtraTabPage page)
            => page == _selected ? AppearancePage.HeaderActive : page == _hotPage ? AppearancePage.HeaderHotTracked : AppearancePage.Header;

        internal void PageAdded(XtraTabPage page)
        {
            page.TabControl = this;
            page.Visible = false;
            Controls.Add(page);
            if (_selected == null)
                _selected = page;
            UpdatePages();
        }

        internal void PageRemoved(XtraTabPage page, int index)
        {
            Controls.Remove(page);
            page.TabControl = null;
            if (_hotPage == page)
                _hotPage = null;
            if (_selected == page)
            {
                _selected = null;
                SelectedTabPage = TabPages.Count == 0 ? null : TabPages[Math.Min(index, TabPages.Count - 1)];
            }
            UpdatePages();
        }

        internal void LayoutChanged()
        {
            _viewInfo.IsReady = false;
            Invalidate();
        }

        private void UpdatePages()
        {
            Rectangle client = PageClientBounds;
            foreach (XtraTabPage p in TabPages)
            {
                p.Bounds = client;
                p.Visible = p == _selected;
            }
            _selected?.BringToFront();
            LayoutChanged();
        }

        internal void EnsureViewInfo()
        {
            if (!_viewInfo.IsReady)
                _viewInfo.Calc();
        }

        protected override void OnLayout(LayoutEventArgs levent)
        {
            base.OnLayout(levent);
            Rectangle client = PageClientBounds;
            foreach (XtraTabPage p in TabPages)
                p.Bounds = client;
            LayoutChanged();
        }

        protected override void OnFontChanged(EventArgs e)
        {
            base.OnFontChanged(e);
            PerformLayout();
        }

        private BaseTabPainter Painter => _painter ?? (_painter = new SkinTabPainter(this));

        protected override void OnPaint(PaintEventArgs e)
        {
            EnsureViewInfo();
            Rectangle header = _viewInfo.HeaderInfo.Bounds;
            using (var brush = new SolidBrush(BackColor))
                e.Graphics.FillRectangle(brush, header);
            using (var pen = new Pen(Color.FromArgb(220, 220, 220)))
                e.Graphics.DrawLine(pen, header.Left, header.Bottom - 1, header.Right, header.Bottom - 1);
            Painter.Draw(new TabDrawArgs(e.Graphics, ClientRectangle, _viewInfo));
            base.OnPaint(e);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            EnsureViewInfo();
            var page = _viewInfo.PageAt(e.Location)?.Page as XtraTabPage;
            var hotButton = _viewInfo.HeaderButtonAt(e.Location);
            bool changed = page != _hotPage || hotButton != _viewInfo.HeaderInfo.Buttons.HotTrackedButton;
            _hotPage = page;
            _viewInfo.HeaderInfo.Buttons.HotTrackedButton = hotButton;
            if (changed)
                LayoutChanged();
            EnsureViewInfo();
            base.OnMouseMove(e);
            if (_viewInfo.HeaderInfo.Bounds.Contains(e.Location))
                Invalidate(_viewInfo.HeaderInfo.Bounds);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            _hotPage = null;
            _viewInfo.HeaderInfo.Buttons.HotTrackedButton = null;
            LayoutChanged();
            base.OnMouseLeave(e);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            EnsureViewInfo();
            var pageInfo = _viewInfo.PageAt(e.Location);
            _pressedClosePage = null;
            _pressedHeaderButton = null;
            if (e.Button == MouseButtons.Left)
            {
                if (pageInfo != null && pageInfo.CloseButtonBounds.Contains(e.Location))
                    _pressedClosePage = pageInfo.Page as XtraTabPage;
                else if (pageInfo != null)
                    SelectedTabPage = pageInfo.Page as XtraTabPage;
                else
                    _pressedHeaderButton = _viewInfo.HeaderButtonAt(e.Location)?.Button as CustomHeaderButton;
            }
            else if (e.Button == MouseButtons.Middle && pageInfo != null)
            {
                _middlePressedPage = pageInfo.Page as XtraTabPage;
                if (TabMiddleClickFiringMode == TabMiddleClickFiringMode.MouseDown)
                    TabMiddleClick?.Invoke(this, new PageEventArgs(_middlePressedPage));
            }
            base.OnMouseDown(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            EnsureViewInfo();
            var pageInfo = _viewInfo.PageAt(e.Location);
            base.OnMouseUp(e);
            if (e.Button == MouseButtons.Left)
            {
                var closePage = _pressedClosePage;
                var headerButton = _pressedHeaderButton;
                _pressedClosePage = null;
                _pressedHeaderButton = null;
                if (closePage != null && pageInfo != null && pageInfo.Page == closePage && pageInfo.CloseButtonBounds.Contains(e.Location))
                    CloseButtonClick?.Invoke(this, new ClosedPageEventArgs(closePage));
                else if (headerButton != null && _viewInfo.HeaderButtonAt(e.Location)?.Button == headerButton)
                {
                    CustomHeaderButtonClick?.Invoke(this, new CustomHeaderButtonEventArgs(headerButton, _selected));
                    headerButton.PerformClick();
                }
            }
            else if (e.Button == MouseButtons.Middle)
            {
                var page = _middlePressedPage;
                _middlePressedPage = null;
                if (page != null && pageInfo != null && pageInfo.Page == page
                    && (TabMiddleClickFiringMode == TabMiddleClickFiringMode.MouseUp || TabMiddleClickFiringMode == TabMiddleClickFiringMode.Default))
                    TabMiddleClick?.Invoke(this, new PageEventArgs(page));
            }
        }
    }
}
