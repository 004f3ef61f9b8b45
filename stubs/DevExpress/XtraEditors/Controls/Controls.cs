// Stand-in for DevExpress.XtraEditors.Controls (editor buttons, combo items, editor event args), written for this project.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using DevExpress.Utils;

namespace DevExpress.XtraEditors.Controls
{
    public enum BorderStyles { Default, NoBorder, Simple, Flat, HotFlat, UltraFlat, Style3D, Office2003 }

    public enum ButtonPredefines { Glyph, Combo, Ellipsis, Delete, Close, Right, Left, Up, Down, OK, Plus, Minus, Search, Clear, DropDown }

    public enum CameraMenuItemVisibility { Auto, Always, Never }

    public enum PictureSizeMode { Clip, Stretch, Zoom, Squeeze, StretchHorizontal, StretchVertical }

    public enum CheckStyles { Standard, Radio, Style1, Style14, Style15, UserDefined }

    public enum TextEditStyles { Standard, DisableTextEditor, HideTextEditor }

    public enum ExceptionMode { DisplayError, ThrowException, NoAction, Ignore }

    public class EditorButtonImageOptions : ImageOptions { }

    /// <summary>A button shown at the right of a ButtonEdit; Click is raised with the button as sender.</summary>
    public class EditorButton
    {
        private bool _enabled = true, _visible = true;
        private string _caption = "";

        public EditorButton() : this(ButtonPredefines.Ellipsis) { }

        public EditorButton(ButtonPredefines kind)
        {
            Kind = kind;
            ImageOptions.Changed += (s, e) => OnChanged();
            foreach (var a in new[] { Appearance, AppearanceHovered, AppearancePressed, AppearanceDisabled })
                a.Changed += (s, e) => OnChanged();
        }

        public event EventHandler Click;
        public event EventHandler Changed;

        public ButtonPredefines Kind { get; set; }
        public EditorButtonImageOptions ImageOptions { get; } = new EditorButtonImageOptions();
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public AppearanceObject AppearanceHovered { get; } = new AppearanceObject();
        public AppearanceObject AppearancePressed { get; } = new AppearanceObject();
        public AppearanceObject AppearanceDisabled { get; } = new AppearanceObject();
        public bool Enabled { get => _enabled; set { _enabled = value; OnChanged(); } }
        public bool Visible { get => _visible; set { _visible = value; OnChanged(); } }
        public string Caption { get => _caption; set { _caption = value ?? ""; OnChanged(); } }
        public object Tag { get; set; }
        public string ToolTip { get; set; }
        public int Width { get; set; } = -1;

        /// <summary>Raises Click (if enabled).</summary>
        public void PerformClick()
        {
            if (_enabled)
                Click?.Invoke(this, EventArgs.Empty);
        }

        protected void OnChanged() => Changed?.Invoke(this, EventArgs.Empty);
    }

    public class EditorButtonCollection : CollectionBase
    {
        public event EventHandler CollectionChanged;

        public EditorButton this[int index] => (EditorButton)List[index];

        public int Add(EditorButton button) => List.Add(button);

        public void AddRange(EditorButton[] buttons)
        {
            foreach (var b in buttons)
                List.Add(b);
        }

        public int IndexOf(EditorButton button) => List.IndexOf(button);

        public IEnumerable<EditorButton> VisibleButtons
        {
            get
            {
                foreach (EditorButton b in List)
                    if (b.Visible)
                        yield return b;
            }
        }

        protected override void OnInsertComplete(int index, object value)
        {
            ((EditorButton)value).Changed += Button_Changed;
            Raise();
        }

        protected override void OnRemoveComplete(int index, object value)
        {
            ((EditorButton)value).Changed -= Button_Changed;
            Raise();
        }

        protected override void OnClearComplete() => Raise();

        private void Button_Changed(object sender, EventArgs e) => Raise();

        private void Raise() => CollectionChanged?.Invoke(this, EventArgs.Empty);
    }

    public class ImageComboBoxItem
    {
        public ImageComboBoxItem() { }

        public ImageComboBoxItem(string description, object value) : this(description, value, -1) { }

        public ImageComboBoxItem(string description, object value, int imageIndex)
        {
            Description = description;
            Value = value;
            ImageIndex = imageIndex;
        }

        public string Description { get; set; }
        public object Value { get; set; }
        public int ImageIndex { get; set; }

        public override string ToString() => Description ?? "";
    }

    public class ImageComboBoxItemCollection : CollectionBase, IEnumerable<ImageComboBoxItem>
    {
        public ImageComboBoxItem this[int index] => (ImageComboBoxItem)List[index];

        public int Add(ImageComboBoxItem item) => List.Add(item);

        public void AddRange(ImageComboBoxItem[] items)
        {
            foreach (var i in items)
                List.Add(i);
        }

        /// <summary>The item whose Value equals value (null if none).</summary>
        public ImageComboBoxItem GetItem(object value)
        {
            foreach (ImageComboBoxItem i in List)
                if (Equals(i.Value, value))
                    return i;
            return null;
        }

        IEnumerator<ImageComboBoxItem> IEnumerable<ImageComboBoxItem>.GetEnumerator()
        {
            foreach (ImageComboBoxItem i in List)
                yield return i;
        }
    }

    public class ComboBoxItemCollection : CollectionBase
    {
        public object this[int index] => List[index];

        public int Add(object item) => List.Add(item);

        public void AddRange(object[] items)
        {
            foreach (var i in items)
                List.Add(i);
        }
    }

    public class ButtonPressedEventArgs : EventArgs
    {
        public ButtonPressedEventArgs(EditorButton button) { Button = button; }

        public EditorButton Button { get; }
    }

    public delegate void ButtonPressedEventHandler(object sender, ButtonPressedEventArgs e);

    public class OpenLinkEventArgs : EventArgs
    {
        public OpenLinkEventArgs(object editValue) { EditValue = editValue; }

        /// <summary>What to open (the editor's value by default); set to change the target.</summary>
        public object EditValue { get; set; }
        public bool Handled { get; set; }
    }

    public delegate void OpenLinkEventHandler(object sender, OpenLinkEventArgs e);

    public class BaseContainerValidateEditorEventArgs : EventArgs
    {
        public BaseContainerValidateEditorEventArgs(object value)
        {
            Value = value;
        }

        public object Value { get; set; }
        public bool Valid { get; set; } = true;
        public string ErrorText { get; set; }
    }

    public delegate void BaseContainerValidateEditorEventHandler(object sender, BaseContainerValidateEditorEventArgs e);
}

namespace DevExpress.XtraEditors.Container
{
    // Imported by the project but nothing in it is used.
    internal static class NamespacePlaceholder { }
}
