// Stand-in for the DevExpress.XtraEditors container/button controls (SimpleButton, PanelControl, LabelControl,
// XtraScrollableControl, SplitContainerControl, scroll bars), written for this project on System.Windows.Forms.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.ViewInfo;

namespace DevExpress.XtraEditors
{
    public enum ImageAlignToText { None, LeftTop, LeftCenter, LeftBottom, RightTop, RightCenter, RightBottom, TopLeft, TopCenter, TopRight, BottomLeft, BottomCenter, BottomRight }

    public enum ScrollBarType { Vertical, Horizontal }

    public enum ScrollBarDrawMode { Default, Custom }

    public class SimpleButtonImageOptions : ImageOptions
    {
        private ImageAlignToText _imageToTextAlignment;
        private int _imageToTextIndent = -1;

        public ImageAlignToText ImageToTextAlignment { get => _imageToTextAlignment; set { _imageToTextAlignment = value; OnChanged(); } }
        public int ImageToTextIndent { get => _imageToTextIndent; set { _imageToTextIndent = value; OnChanged(); } }
    }

    /// <summary>A push button with per-state appearances and an (SVG) image.</summary>
    public class SimpleButton : Button
    {
        private static readonly ToolTip SharedToolTip = new ToolTip();
        private bool _hot, _pressed, _applying;
        private string _toolTip;
        private BorderStyles _buttonStyle;
        private Image _renderedImage;

        public SimpleButton()
        {
            UseVisualStyleBackColor = false;
            foreach (var a in new[] { Appearance, AppearanceHovered, AppearancePressed, AppearanceDisabled })
                a.Changed += (s, e) => ApplyState();
            ImageOptions.Changed += (s, e) => ApplyState();
        }

        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public AppearanceObject AppearanceHovered { get; } = new AppearanceObject();
        public AppearanceObject AppearancePressed { get; } = new AppearanceObject();
        public AppearanceObject AppearanceDisabled { get; } = new AppearanceObject();
        public SimpleButtonImageOptions ImageOptions { get; } = new SimpleButtonImageOptions();
        public DefaultBoolean ShowFocusRectangle { get; set; }
        public object StyleController { get; set; }
        public BorderStyles BorderStyle { get => _buttonStyle; set { _buttonStyle = value; ApplyState(); } }
        public BorderStyles ButtonStyle { get => _buttonStyle; set { _buttonStyle = value; ApplyState(); } }

        public string ToolTip
        {
            get => _toolTip;
            set { _toolTip = value; SharedToolTip.SetToolTip(this, value); }
        }

        protected override bool ShowFocusCues => ShowFocusRectangle != DefaultBoolean.False && base.ShowFocusCues;

        private AppearanceObject StateAppearance
            => !Enabled ? AppearanceDisabled : _pressed ? AppearancePressed : _hot ? AppearanceHovered : Appearance;

        /// <summary>Pushes the appearance of the current state (normal/hot/pressed/disabled) into the Button.</summary>
        private void ApplyState()
        {
            if (_applying)
                return;
            _applying = true;
            try
            {
                AppearanceObject state = StateAppearance;
                Color back = state.BackColor.IsEmpty ? Appearance.BackColor : state.BackColor;
                Color fore = state.ForeColor.IsEmpty ? Appearance.ForeColor : state.ForeColor;
                if (_buttonStyle == BorderStyles.NoBorder || !back.IsEmpty)
                {
                    FlatStyle = FlatStyle.Flat;
                    FlatAppearance.BorderSize = _buttonStyle == BorderStyles.NoBorder ? 0 : 1;
                }
                BackColor = back.IsEmpty ? SystemColors.Control : back;
                if (FlatStyle == FlatStyle.Flat && BackColor.A == 255)
                {
                    FlatAppearance.MouseOverBackColor = BackColor;
                    FlatAppearance.MouseDownBackColor = BackColor;
                }
                ForeColor = fore.IsEmpty ? (Enabled ? SystemColors.ControlText : SystemColors.GrayText) : fore;
                if (Appearance.Font != null || Appearance.FontSizeDelta != 0 || Appearance.FontStyleDelta != FontStyle.Regular)
                    Font = Appearance.GetFont(Parent?.Font);
                if (Appearance.Options.UseTextOptions || Appearance.TextOptions.HAlignment != HorzAlignment.Default)
                {
                    HorzAlignment h = Appearance.TextOptions.HAlignment;
                    TextAlign = h == HorzAlignment.Near ? ContentAlignment.MiddleLeft : h == HorzAlignment.Far ? ContentAlignment.MiddleRight : ContentAlignment.MiddleCenter;
                }
                Image old = _renderedImage;
                _renderedImage = ImageOptions.SvgImage != null ? ImageOptions.GetImage(ForeColor) : null;
                Image = _renderedImage ?? ImageOptions.Image;
                old?.Dispose();
                if (Image != null)
                {
                    bool top = ImageOptions.ImageToTextAlignment == ImageAlignToText.TopCenter;
                    TextImageRelation = string.IsNullOrEmpty(Text) ? TextImageRelation.Overlay : top ? TextImageRelation.ImageAboveText : TextImageRelation.ImageBeforeText;
                    ImageAlign = string.IsNullOrEmpty(Text) || top ? ContentAlignment.MiddleCenter : ContentAlignment.MiddleLeft;
                }
            }
            finally
            {
                _applying = false;
            }
        }

        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            ApplyState();
        }

        protected override void OnTextChanged(EventArgs e) { base.OnTextChanged(e); ApplyState(); }
        protected override void OnEnabledChanged(EventArgs e) { base.OnEnabledChanged(e); ApplyState(); }
        protected override void OnParentFontChanged(EventArgs e) { base.OnParentFontChanged(e); ApplyState(); }
        protected override void OnMouseEnter(EventArgs e) { _hot = true; ApplyState(); base.OnMouseEnter(e); }
        protected override void OnMouseLeave(EventArgs e) { _hot = false; _pressed = false; ApplyState(); base.OnMouseLeave(e); }

        protected override void OnMouseDown(MouseEventArgs mevent)
        {
            if (mevent.Button == MouseButtons.Left)
            {
                _pressed = true;
                ApplyState();
            }
            base.OnMouseDown(mevent);
        }

        protected override void OnMouseUp(MouseEventArgs mevent)
        {
            _pressed = false;
            ApplyState();
            base.OnMouseUp(mevent);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                _renderedImage?.Dispose();
            base.Dispose(disposing);
        }
    }

    /// <summary>A panel with a (default thin) border and an appearance.</summary>
    public class PanelControl : Panel, ISupportInitialize
    {
        private BorderStyles _borderStyle;

        public PanelControl()
        {
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer, true);
            Appearance.Changed += (s, e) => ApplyAppearance();
        }

        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();

        public new BorderStyles BorderStyle
        {
            get => _borderStyle;
            set { _borderStyle = value; Invalidate(); }
        }

        private void ApplyAppearance()
        {
            if (!Appearance.BackColor.IsEmpty)
                BackColor = Appearance.BackColor;
            if (!Appearance.ForeColor.IsEmpty)
                ForeColor = Appearance.ForeColor;
            if (Appearance.Font != null)
                Font = Appearance.Font;
        }

        public override Rectangle DisplayRectangle
        {
            get
            {
                Rectangle r = base.DisplayRectangle;
                if (_borderStyle != BorderStyles.NoBorder)
                    r.Inflate(-1, -1);
                return r;
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (_borderStyle != BorderStyles.NoBorder)
                ControlPaint.DrawBorder(e.Graphics, ClientRectangle, Color.FromArgb(200, 200, 200), ButtonBorderStyle.Solid);
        }

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }

    public class LabelControl : Label
    {
        public LabelControl()
        {
            AutoSize = true;
            Appearance.Changed += (s, e) =>
            {
                if (!Appearance.ForeColor.IsEmpty) ForeColor = Appearance.ForeColor;
                if (!Appearance.BackColor.IsEmpty) BackColor = Appearance.BackColor;
                if (Appearance.Font != null) Font = Appearance.Font;
            };
        }

        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public object StyleController { get; set; }
    }

    public class XtraScrollableControl : Panel
    {
        public XtraScrollableControl() { AutoScroll = true; }
    }

    /// <summary>Two panels with a splitter; SplitterPosition is kept and applied once the size allows it.</summary>
    public class SplitContainerControl : SplitContainer, ISupportInitialize
    {
        private int _splitterPosition = -1;

        public int SplitterPosition
        {
            get => _splitterPosition >= 0 ? _splitterPosition : SplitterDistance;
            set { _splitterPosition = value; ApplySplitterPosition(); }
        }

        private void ApplySplitterPosition()
        {
            if (_splitterPosition < 0)
                return;
            int size = Orientation == Orientation.Vertical ? Width : Height;
            int max = size - Panel2MinSize - SplitterWidth;
            if (_splitterPosition >= Panel1MinSize && _splitterPosition <= max)
            {
                try { SplitterDistance = _splitterPosition; }
                catch (Exception) { }
            }
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            ApplySplitterPosition();
        }

        public SplitContainerControl()
        {
            SplitterMoved += (s, e) => { if (_splitterPosition >= 0) _splitterPosition = SplitterDistance; };
        }

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { ApplySplitterPosition(); }
    }

    /// <summary>Vertical scroll bar; DrawMode/CreateScrollBarPainter let derived bars choose their painter.</summary>
    public class VScrollBar : System.Windows.Forms.VScrollBar
    {
        public virtual ScrollBarDrawMode DrawMode => ScrollBarDrawMode.Default;

        protected virtual ScrollBarPainterBase CreateScrollBarPainter() => null;
    }

    public class HScrollBar : System.Windows.Forms.HScrollBar
    {
        public virtual ScrollBarDrawMode DrawMode => ScrollBarDrawMode.Default;

        protected virtual ScrollBarPainterBase CreateScrollBarPainter() => null;
    }
}
