// Stand-in for DevExpress.Utils (enums, appearance, format info, mouse args), written for this project.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.Utils
{
    public enum DefaultBoolean { Default, True, False }

    public enum HorzAlignment { Default, Near, Center, Far }

    public enum VertAlignment { Default, Top, Center, Bottom }

    public enum FormatType { None, Numeric, DateTime, Custom }

    public enum GroupElementLocation { Default, BeforeText, AfterText }

    public enum ToolTipIconType { None, Application, Asterisk, Error, Exclamation, Hand, Information, Question, Warning }

    public class AppearanceOptions
    {
        private readonly AppearanceObject _owner;
        private bool _useBackColor, _useForeColor, _useFont, _useTextOptions;

        internal AppearanceOptions(AppearanceObject owner) { _owner = owner; }

        public bool UseBackColor { get => _useBackColor; set { _useBackColor = value; _owner.OnChanged(); } }
        public bool UseForeColor { get => _useForeColor; set { _useForeColor = value; _owner.OnChanged(); } }
        public bool UseFont { get => _useFont; set { _useFont = value; _owner.OnChanged(); } }
        public bool UseTextOptions { get => _useTextOptions; set { _useTextOptions = value; _owner.OnChanged(); } }
    }

    public class TextOptions
    {
        private readonly AppearanceObject _owner;
        private HorzAlignment _h;
        private VertAlignment _v;

        internal TextOptions(AppearanceObject owner) { _owner = owner; }

        public HorzAlignment HAlignment { get => _h; set { _h = value; _owner.OnChanged(); } }
        public VertAlignment VAlignment { get => _v; set { _v = value; _owner.OnChanged(); } }

        /// <summary>The alignment as a ContentAlignment (Default counts as Near / Center).</summary>
        public ContentAlignment ToContentAlignment()
        {
            int col = _h == HorzAlignment.Center ? 1 : _h == HorzAlignment.Far ? 2 : 0;
            int row = _v == VertAlignment.Top ? 0 : _v == VertAlignment.Bottom ? 2 : 1;
            return (ContentAlignment)(1 << (row * 4 + col));
        }
    }

    /// <summary>Colours, font and text options of one visual element; owners listen to Changed.</summary>
    public class AppearanceObject
    {
        private Color _backColor = Color.Empty, _backColor2 = Color.Empty, _foreColor = Color.Empty, _borderColor = Color.Empty;
        private Font _font;
        private int _fontSizeDelta;
        private FontStyle _fontStyleDelta;

        public AppearanceObject()
        {
            Options = new AppearanceOptions(this);
            TextOptions = new TextOptions(this);
        }

        public event EventHandler Changed;

        /// <summary>
        /// Setting a colour, font or delta here leaves Options untouched. In DevExpress, assigning
        /// BackColor, ForeColor or Font also switches on the matching Use flag in Options.
        /// </summary>
        public Color BackColor { get => _backColor; set { _backColor = value; OnChanged(); } }
        public Color BackColor2 { get => _backColor2; set { _backColor2 = value; OnChanged(); } }
        public Color ForeColor { get => _foreColor; set { _foreColor = value; OnChanged(); } }
        public Color BorderColor { get => _borderColor; set { _borderColor = value; OnChanged(); } }
        public Font Font { get => _font; set { _font = value; OnChanged(); } }
        public int FontSizeDelta { get => _fontSizeDelta; set { _fontSizeDelta = value; OnChanged(); } }
        public FontStyle FontStyleDelta { get => _fontStyleDelta; set { _fontStyleDelta = value; OnChanged(); } }
        public AppearanceOptions Options { get; }
        public TextOptions TextOptions { get; }

        internal void OnChanged() => Changed?.Invoke(this, EventArgs.Empty);

        /// <summary>The font to draw with: own Font (or baseFont) with the size/style deltas applied.</summary>
        public Font GetFont(Font baseFont)
        {
            Font f = _font ?? baseFont ?? Control.DefaultFont;
            if (_fontSizeDelta == 0 && _fontStyleDelta == FontStyle.Regular)
                return f;
            return new Font(f.FontFamily, Math.Max(1f, f.Size + _fontSizeDelta), f.Style | _fontStyleDelta, f.Unit);
        }

        /// <summary>Own colour if set, else the given fallback.</summary>
        public Color GetForeColor(Color fallback) => _foreColor.IsEmpty ? fallback : _foreColor;
        public Color GetBackColor(Color fallback) => _backColor.IsEmpty ? fallback : _backColor;

        /// <summary>
        /// Only the colours, font and deltas are copied here; Options and TextOptions keep their
        /// own values. DevExpress Assign copies those option sets as well.
        /// </summary>
        public void Assign(AppearanceObject source)
        {
            _backColor = source._backColor; _backColor2 = source._backColor2; _foreColor = source._foreColor;
            _borderColor = source._borderColor; _font = source._font; _fontSizeDelta = source._fontSizeDelta;
            _fontStyleDelta = source._fontStyleDelta;
            OnChanged();
        }
    }

    /// <summary>Display format of a value: FormatString applied through string.Format when FormatType is set.</summary>
    public class FormatInfo
    {
        public FormatType FormatType { get; set; }
        public string FormatString { get; set; } = "";

        public string GetDisplayText(object value)
        {
            if (value == null || value == DBNull.Value)
                return "";
            if (FormatType == FormatType.None || string.IsNullOrEmpty(FormatString))
                return value.ToString();
            try
            {
                string fmt = FormatString.Contains("{") ? FormatString : "{0:" + FormatString + "}";
                return string.Format(fmt, value);
            }
            catch (FormatException)
            {
                return value.ToString();
            }
        }
    }

    /// <summary>Mouse arguments the views raise for clicks and double-clicks.</summary>
    public class DXMouseEventArgs : MouseEventArgs
    {
        public DXMouseEventArgs(MouseButtons buttons, int clicks, int x, int y, int delta)
            : base(buttons, clicks, x, y, delta) { }

        public bool Handled { get; set; }

        public static DXMouseEventArgs GetMouseArgs(MouseEventArgs e)
            => e as DXMouseEventArgs ?? new DXMouseEventArgs(e.Button, e.Clicks, e.X, e.Y, e.Delta);
    }

    /// <summary>A button shown over an item (only styled by the project).</summary>
    public class ContextButton
    {
        public AppearanceObject AppearanceNormal { get; } = new AppearanceObject();
        public AppearanceObject AppearanceHover { get; } = new AppearanceObject();
        public DefaultBoolean AllowGlyphSkinning { get; set; }
    }
}

namespace DevExpress.Utils.DPI
{
    /// <summary>Scales design-time pixel values by the screen DPI.</summary>
    public class ScaleHelper
    {
        private readonly float _scale;

        private ScaleHelper(float scale) { _scale = scale; }

        public static ScaleHelper CreateScaleHelper()
        {
            float dpi = 96f;
            try
            {
                using (Graphics g = Graphics.FromHwnd(IntPtr.Zero))
                    dpi = g.DpiX;
            }
            catch (Exception) { }
            return new ScaleHelper(dpi / 96f);
        }

        public int ScaleHorizontal(int value) => (int)Math.Round(value * _scale);
    }
}

namespace DevExpress.Utils.Animation
{
    public enum WaitingAnimatorType { Default, Ring, Line, Bar }
}

namespace DevExpress.Utils.Drawing
{
    public enum ObjectState { Normal, Hot, Pressed, Disabled, Selected }

    /// <summary>Thin drawing wrapper over a Graphics.</summary>
    public class GraphicsCache : IDisposable
    {
        public GraphicsCache(Graphics graphics) { Graphics = graphics; }

        public GraphicsCache(PaintEventArgs e) : this(e.Graphics) { }

        public Graphics Graphics { get; }

        public void DrawLine(PointF p1, PointF p2, Color color, int width)
        {
            using (Pen pen = new Pen(color, width))
                Graphics.DrawLine(pen, p1, p2);
        }

        public void DrawLine(int x1, int y1, int x2, int y2, Color color, int width)
        {
            using (Pen pen = new Pen(color, width))
                Graphics.DrawLine(pen, x1, y1, x2, y2);
        }

        public void FillRectangle(Color color, Rectangle rect)
        {
            using (SolidBrush brush = new SolidBrush(color))
                Graphics.FillRectangle(brush, rect);
        }

        public void FillRectangle(Brush brush, Rectangle rect) => Graphics.FillRectangle(brush, rect);

        public void DrawRectangle(Pen pen, Rectangle rect) => Graphics.DrawRectangle(pen, rect);

        public void DrawString(string text, Font font, Brush brush, Rectangle rect, StringFormat format)
            => Graphics.DrawString(text, font, brush, rect, format);

        /// <summary>
        /// This is empty in this stub because every pen and brush is created and disposed inside
        /// its own call. The DevExpress GraphicsCache keeps pens and brushes cached, and Dispose
        /// releases them.
        /// </summary>
        public void Dispose() { }
    }
}

namespace DevExpress.Utils
{
    /// <summary>Image of a button/page: a bitmap or an SVG rendered at SvgImageSize (tinted when glyph skinning).</summary>
    public class ImageOptions
    {
        private Image _image;
        private Svg.SvgImage _svgImage;
        private Size _svgImageSize;
        private DefaultBoolean _allowGlyphSkinning;

        public event EventHandler Changed;

        public Image Image { get => _image; set { _image = value; OnChanged(); } }
        public Svg.SvgImage SvgImage { get => _svgImage; set { _svgImage = value; OnChanged(); } }
        public Size SvgImageSize { get => _svgImageSize; set { _svgImageSize = value; OnChanged(); } }
        public DefaultBoolean AllowGlyphSkinning { get => _allowGlyphSkinning; set { _allowGlyphSkinning = value; OnChanged(); } }

        protected void OnChanged() => Changed?.Invoke(this, EventArgs.Empty);

        /// <summary>Size the image is shown at: SvgImageSize, else the SVG's or bitmap's own size.</summary>
        public Size ImageSize
            => _svgImage != null ? (_svgImageSize.IsEmpty ? new Size((int)Math.Ceiling(_svgImage.Width), (int)Math.Ceiling(_svgImage.Height)) : _svgImageSize)
                : _image?.Size ?? Size.Empty;

        /// <summary>The picture to show (null if none); SVG is rendered at ImageSize.</summary>
        public Image GetImage(Color glyphColor)
        {
            if (_svgImage != null)
            {
                Size size = ImageSize;
                bool tint = _allowGlyphSkinning == DefaultBoolean.True && !glyphColor.IsEmpty;
                return _svgImage.Render(size, tint ? glyphColor : (Color?)null);
            }
            return _image;
        }

        public bool HasImage => _svgImage != null || _image != null;
    }
}
