// Stand-in for DevExpress.XtraEditors.Repository, written for this project: editor settings ("properties")
// shared by a stand-alone editor or a grid column, which creates editors from them with CreateEditor().
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraEditors.ViewInfo;

namespace DevExpress.XtraEditors.Repository
{
    /// <summary>
    /// Editor settings live in RepositoryItem classes, and most setters, along with MaskProperties
    /// and the Appearance and Buttons change events, call OnPropertiesChanged. That call raises
    /// PropertiesChanged only outside BeginInit/EndInit, and the EndInit that brings the nesting
    /// count back to zero raises it once. CreateEditor gets the control from the subclass's
    /// CreateEditorInstance and attaches a memberwise copy of the item; the copy's
    /// PropertiesChanged subscribers are cleared, but its other event handlers are kept. The
    /// GetDisplayText overrides turn a value into display text: null or DBNull gives NullText, and
    /// each subclass adds its own rule (password characters, numeric mask, display format, spin
    /// format, image-combo description, on/off text).
    /// </summary>
    public abstract class RepositoryItem : Component, ISupportInitialize
    {
        private bool _autoHeight = true, _readOnly;
        private BorderStyles _borderStyle;
        private int _initCount;

        protected RepositoryItem()
        {
            Appearance.Changed += (s, e) => OnPropertiesChanged();
        }

        /// <summary>Raised when a setting changes, so the editors showing this item update.</summary>
        public event EventHandler PropertiesChanged;
        public event EventHandler MouseEnter;
        public event EventHandler MouseLeave;
        public event MouseEventHandler MouseWheel;
        public event EventHandler EditValueChanged;

        public string Name { get; set; }
        public object Tag { get; set; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public bool AutoHeight { get => _autoHeight; set { _autoHeight = value; OnPropertiesChanged(); } }
        public bool ReadOnly { get => _readOnly; set { _readOnly = value; OnPropertiesChanged(); } }
        public BorderStyles BorderStyle { get => _borderStyle; set { _borderStyle = value; OnPropertiesChanged(); } }
        public string NullText { get; set; } = "";

        /// <summary>The editor control this item creates (used by CreateEditor).</summary>
        protected abstract BaseEdit CreateEditorInstance();

        /// <summary>
        /// A new (in-place) editor whose Properties are a copy of this item: settings changed on the
        /// editor stay on it, while the handlers subscribed to this item's events still fire.
        /// </summary>
        public virtual BaseEdit CreateEditor()
        {
            BaseEdit edit = CreateEditorInstance();
            var copy = (RepositoryItem)MemberwiseClone();
            copy.PropertiesChanged = null;
            copy.SourceItem = this;
            edit.AttachProperties(copy);
            return edit;
        }

        /// <summary>The item this one was copied from by CreateEditor (null for an original).</summary>
        public RepositoryItem SourceItem { get; private set; }

        public virtual BaseEditViewInfo CreateViewInfo() => new BaseEditViewInfo(this);

        /// <summary>Text shown for a value (cells, read-only display).</summary>
        public virtual string GetDisplayText(object value)
        {
            if (value == null || value == DBNull.Value)
                return NullText ?? "";
            return value.ToString();
        }

        public virtual void BeginInit() { _initCount++; }

        public virtual void EndInit()
        {
            if (--_initCount <= 0)
            {
                _initCount = 0;
                OnPropertiesChanged();
            }
        }

        protected internal void OnPropertiesChanged()
        {
            if (_initCount == 0)
                PropertiesChanged?.Invoke(this, EventArgs.Empty);
        }

        protected internal void RaiseMouseEnter(object sender, EventArgs e) => MouseEnter?.Invoke(sender, e);
        protected internal void RaiseMouseLeave(object sender, EventArgs e) => MouseLeave?.Invoke(sender, e);
        protected internal void RaiseMouseWheel(object sender, MouseEventArgs e) => MouseWheel?.Invoke(sender, e);
        protected internal void RaiseEditValueChanged(object sender, EventArgs e) => EditValueChanged?.Invoke(sender, e);
    }

    public class MaskProperties
    {
        private readonly RepositoryItem _owner;
        private MaskType _maskType;
        private string _editMask = "";
        private bool _useMaskAsDisplayFormat;

        public MaskProperties(RepositoryItem owner) { _owner = owner; }

        public MaskType MaskType { get => _maskType; set { _maskType = value; _owner?.OnPropertiesChanged(); } }
        public string EditMask { get => _editMask; set { _editMask = value ?? ""; _owner?.OnPropertiesChanged(); } }
        public bool UseMaskAsDisplayFormat { get => _useMaskAsDisplayFormat; set { _useMaskAsDisplayFormat = value; _owner?.OnPropertiesChanged(); } }

        /// <summary>True if text is acceptable for the mask (RegEx masks must match the whole text).</summary>
        public bool IsMatch(string text)
        {
            // Only RegEx masks are checked in this stub, and every other MaskType accepts any
            // text; DevExpress editors also enforce Numeric, DateTime and Simple masks while the
            // user types.
            if (_maskType != MaskType.RegEx || string.IsNullOrEmpty(_editMask))
                return true;
            return System.Text.RegularExpressions.Regex.IsMatch(text ?? "", "^(?:" + _editMask + ")$");
        }
    }

    public class RepositoryItemTextEdit : RepositoryItem
    {
        private bool _useSystemPasswordChar;
        private int _maxLength;
        private string _nullValuePrompt = "";
        private bool _nullValuePromptShowForEmptyValue;
        private char _passwordChar;

        public RepositoryItemTextEdit() { Mask = new MaskProperties(this); }

        public MaskProperties Mask { get; }
        public bool UseSystemPasswordChar { get => _useSystemPasswordChar; set { _useSystemPasswordChar = value; OnPropertiesChanged(); } }
        public char PasswordChar { get => _passwordChar; set { _passwordChar = value; OnPropertiesChanged(); } }
        public int MaxLength { get => _maxLength; set { _maxLength = value; OnPropertiesChanged(); } }
        public string NullValuePrompt { get => _nullValuePrompt; set { _nullValuePrompt = value ?? ""; OnPropertiesChanged(); } }
        public bool NullValuePromptShowForEmptyValue { get => _nullValuePromptShowForEmptyValue; set { _nullValuePromptShowForEmptyValue = value; OnPropertiesChanged(); } }
        public FormatInfo DisplayFormat { get; } = new FormatInfo();

        /// <summary>"f1"-like mask used as display format.</summary>
        public string EditMask { get => Mask.EditMask; set => Mask.EditMask = value; }

        protected override BaseEdit CreateEditorInstance() => new TextEdit();

        public override string GetDisplayText(object value)
        {
            if (value == null || value == DBNull.Value)
                return NullText ?? "";
            if (_useSystemPasswordChar || _passwordChar != '\0')
                return new string(_passwordChar != '\0' ? _passwordChar : '•', value.ToString().Length);
            // Only Numeric masks are used as the display format in this stub; DevExpress also
            // formats DateTime masks this way when UseMaskAsDisplayFormat is set.
            if (Mask.UseMaskAsDisplayFormat && Mask.MaskType == MaskType.Numeric && value is IFormattable f && !string.IsNullOrEmpty(Mask.EditMask))
            {
                try { return f.ToString(Mask.EditMask, null); }
                catch (FormatException) { }
            }
            return DisplayFormat.GetDisplayText(value);
        }
    }

    public class RepositoryItemButtonEdit : RepositoryItemTextEdit
    {
        private DefaultBoolean _allowGlyphSkinning;
        private TextEditStyles _textEditStyle;

        public RepositoryItemButtonEdit()
        {
            Buttons.CollectionChanged += (s, e) => OnPropertiesChanged();
        }

        public event ButtonPressedEventHandler ButtonPressed;
        public event ButtonPressedEventHandler ButtonClick;

        public EditorButtonCollection Buttons { get; } = new EditorButtonCollection();
        public DefaultBoolean AllowGlyphSkinning { get => _allowGlyphSkinning; set { _allowGlyphSkinning = value; OnPropertiesChanged(); } }
        public TextEditStyles TextEditStyle { get => _textEditStyle; set { _textEditStyle = value; OnPropertiesChanged(); } }

        protected override BaseEdit CreateEditorInstance() => new ButtonEdit();

        public override BaseEditViewInfo CreateViewInfo() => new ButtonEditViewInfo(this);

        /// <summary>Raises ButtonPressed and ButtonClick (sender: the editor) and the button's own Click.</summary>
        public void RaiseButtonPressed(object editor, EditorButton button)
        {
            if (!button.Enabled)
                return;
            var args = new ButtonPressedEventArgs(button);
            ButtonPressed?.Invoke(editor, args);
            ButtonClick?.Invoke(editor, args);
            button.PerformClick();
        }
    }

    public class RepositoryItemSpinEdit : RepositoryItemButtonEdit
    {
        private decimal _minValue, _maxValue;
        private bool _isFloatValue = true;

        public decimal MinValue { get => _minValue; set { _minValue = value; OnPropertiesChanged(); } }
        public decimal MaxValue { get => _maxValue; set { _maxValue = value; OnPropertiesChanged(); } }
        public bool IsFloatValue { get => _isFloatValue; set { _isFloatValue = value; OnPropertiesChanged(); } }
        public decimal Increment { get; set; } = 1m;

        protected override BaseEdit CreateEditorInstance() => new SpinEdit();

        public override BaseEditViewInfo CreateViewInfo() => new BaseSpinEditViewInfo(this);

        /// <summary>value limited to [MinValue, MaxValue] (no limit when both are 0).</summary>
        public decimal Clamp(decimal value)
        {
            if (_minValue == 0 && _maxValue == 0)
                return value;
            return Math.Max(_minValue, Math.Min(_maxValue, value));
        }

        public string FormatValue(decimal value)
        {
            string mask = EditMask;
            if (!string.IsNullOrEmpty(mask))
            {
                try { return value.ToString(mask); }
                catch (FormatException) { }
            }
            return _isFloatValue ? value.ToString() : decimal.Truncate(value).ToString();
        }

        public override string GetDisplayText(object value)
        {
            if (value == null || value == DBNull.Value)
                return NullText ?? "";
            try { return FormatValue(Convert.ToDecimal(value)); }
            catch (Exception) { return value.ToString(); }
        }
    }

    public class RepositoryItemComboBox : RepositoryItemButtonEdit
    {
        public RepositoryItemComboBox() { Buttons.Add(new EditorButton(ButtonPredefines.Combo)); }

        public ComboBoxItemCollection Items { get; } = new ComboBoxItemCollection();

        protected override BaseEdit CreateEditorInstance() => new ComboBoxEdit();
    }

    public class RepositoryItemImageComboBox : RepositoryItemComboBox
    {
        public new ImageComboBoxItemCollection Items { get; } = new ImageComboBoxItemCollection();
        public AppearanceObject AppearanceDropDown { get; } = new AppearanceObject();

        protected override BaseEdit CreateEditorInstance() => new ImageComboBoxEdit();

        public override string GetDisplayText(object value)
        {
            ImageComboBoxItem item = Items.GetItem(value);
            return item != null ? item.Description : base.GetDisplayText(value);
        }
    }

    public class RepositoryItemHyperLinkEdit : RepositoryItemButtonEdit
    {
        public event OpenLinkEventHandler OpenLink;

        public bool SingleClick { get; set; }
        public bool StartLinkOnClickingEmptySpace { get; set; } = true;
        public string Caption { get; set; }

        protected override BaseEdit CreateEditorInstance() => new HyperLinkEdit();

        /// <summary>Raises OpenLink (sender: the editor) and, unless handled, opens e.EditValue.</summary>
        public void RaiseOpenLink(object editor, object value)
        {
            var args = new OpenLinkEventArgs(value);
            OpenLink?.Invoke(editor, args);
            string target = args.EditValue?.ToString();
            if (!args.Handled && !string.IsNullOrEmpty(target))
            {
                try { System.Diagnostics.Process.Start(target); }
                catch (Exception) { }
            }
        }

        public override string GetDisplayText(object value) => string.IsNullOrEmpty(Caption) ? base.GetDisplayText(value) : Caption;
    }

    public class CheckEditImageOptions
    {
        public Image ImageChecked { get; set; }
        public Image ImageUnchecked { get; set; }
    }

    public class RepositoryItemCheckEdit : RepositoryItem
    {
        private string _caption = "";

        public CheckStyles CheckStyle { get; set; }
        public CheckEditImageOptions ImageOptions { get; } = new CheckEditImageOptions();
        public HorzAlignment GlyphAlignment { get; set; }
        public string Caption { get => _caption; set { _caption = value ?? ""; OnPropertiesChanged(); } }
        public bool AutoWidth { get; set; }

        protected override BaseEdit CreateEditorInstance() => new CheckEdit();

        public override BaseEditViewInfo CreateViewInfo() => new CheckEditViewInfo(this);

        public override string GetDisplayText(object value) => IsChecked(value) ? "True" : "False";

        public static bool IsChecked(object value) => value is bool b && b;
    }

    public class RepositoryItemPictureEdit : RepositoryItem
    {
        private PictureSizeMode _sizeMode;

        public PictureSizeMode SizeMode { get => _sizeMode; set { _sizeMode = value; OnPropertiesChanged(); } }
        public ContentAlignment PictureAlignment { get; set; } = ContentAlignment.MiddleCenter;
        public Padding Padding { get; set; }
        public bool AllowFocused { get; set; } = true;
        public int CustomHeight { get; set; }
        public CameraMenuItemVisibility ShowCameraMenuItem { get; set; }
        public ContextMenuStrip ContextMenuStrip { get; set; }

        protected override BaseEdit CreateEditorInstance() => new PictureEdit();

        public override string GetDisplayText(object value) => value == null ? NullText ?? "" : "";

        /// <summary>Where an image of imageSize goes inside bounds under SizeMode/PictureAlignment/Padding.</summary>
        public Rectangle CalcImageBounds(Rectangle bounds, Size imageSize)
        {
            bounds = new Rectangle(bounds.X + Padding.Left, bounds.Y + Padding.Top,
                Math.Max(0, bounds.Width - Padding.Horizontal), Math.Max(0, bounds.Height - Padding.Vertical));
            if (imageSize.Width <= 0 || imageSize.Height <= 0)
                return Rectangle.Empty;
            Size size = imageSize;
            switch (_sizeMode)
            {
                case PictureSizeMode.Stretch:
                    return bounds;
                case PictureSizeMode.Zoom:
                case PictureSizeMode.Squeeze:
                    double k = Math.Min((double)bounds.Width / imageSize.Width, (double)bounds.Height / imageSize.Height);
                    if (_sizeMode == PictureSizeMode.Zoom || k < 1)
                        size = new Size((int)(imageSize.Width * k), (int)(imageSize.Height * k));
                    break;
            }
            int x = bounds.X, y = bounds.Y;
            int a = (int)PictureAlignment;
            if ((a & 0x222) != 0) x += (bounds.Width - size.Width) / 2;
            else if ((a & 0x444) != 0) x += bounds.Width - size.Width;
            if ((a & 0x070) != 0) y += (bounds.Height - size.Height) / 2;
            else if ((a & 0x700) != 0) y += bounds.Height - size.Height;
            return new Rectangle(x, y, size.Width, size.Height);
        }
    }

    public class RepositoryItemToggleSwitch : RepositoryItem
    {
        private string _onText = "On", _offText = "Off";
        private bool _showText = true;
        private HorzAlignment _glyphAlignment;

        public string OnText { get => _onText; set { _onText = value; OnPropertiesChanged(); } }
        public string OffText { get => _offText; set { _offText = value; OnPropertiesChanged(); } }
        public bool ShowText { get => _showText; set { _showText = value; OnPropertiesChanged(); } }
        public HorzAlignment GlyphAlignment { get => _glyphAlignment; set { _glyphAlignment = value; OnPropertiesChanged(); } }

        protected override BaseEdit CreateEditorInstance() => new ToggleSwitch();

        public override string GetDisplayText(object value) => RepositoryItemCheckEdit.IsChecked(value) ? OnText : OffText;
    }

    public class RepositoryItemCollection : CollectionBase
    {
        public RepositoryItem this[int index] => (RepositoryItem)List[index];

        public int Add(RepositoryItem item) => List.Add(item);

        public void AddRange(RepositoryItem[] items)
        {
            foreach (var i in items)
                List.Add(i);
        }
    }
}
