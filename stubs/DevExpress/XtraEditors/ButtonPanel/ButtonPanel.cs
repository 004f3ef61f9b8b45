// Stand-in for DevExpress.XtraEditors.ButtonPanel, written for this project: the button/panel model that
// the project's (unused) CustomTabPane derives from. Buttons are laid out in a row; nothing else.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using DevExpress.Utils.Drawing;

namespace DevExpress.XtraEditors.ButtonPanel
{
    public interface IBaseButton
    {
        bool Enabled { get; set; }
        bool Visible { get; set; }
        int VisibleIndex { get; set; }
        object Tag { get; set; }
    }

    public interface IButton : IBaseButton
    {
        string Caption { get; set; }
        bool UseCaption { get; set; }
    }

    public interface IButtonsPanel
    {
        bool RightToLeft { get; }
        BaseButtonCollection Buttons { get; }
    }

    public interface IButtonsPanelOwner { }

    public interface IButtonsPanelViewInfo
    {
        Rectangle Bounds { get; }
    }

    public class BaseButton : IButton, IDisposable
    {
        public bool Enabled { get; set; } = true;
        public bool Visible { get; set; } = true;
        public int VisibleIndex { get; set; }
        public object Tag { get; set; }
        public string Caption { get; set; } = "";
        public bool UseCaption { get; set; } = true;

        public void Dispose() { }
    }

    public class BaseButtonCollection : IEnumerable<IBaseButton>
    {
        private readonly List<IBaseButton> _buttons = new List<IBaseButton>();

        public int Count => _buttons.Count;
        public IBaseButton this[int index] => _buttons[index];

        public void Add(IBaseButton button) => _buttons.Add(button);

        public IEnumerator<IBaseButton> GetEnumerator() => _buttons.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => _buttons.GetEnumerator();
    }

    public class BaseButtonPainter
    {
        public virtual Size CalcObjectMinSize(IBaseButton button) => new Size(24, 24);
    }

    public class BaseButtonInfo
    {
        public BaseButtonInfo(IBaseButton button) { Button = button; }

        public IBaseButton Button { get; }
        public Rectangle Bounds { get; private set; }

        /// <summary>Places the button at offset inside content.</summary>
        public void Calc(GraphicsCache cache, BaseButtonPainter painter, Point offset, Rectangle content, bool horz, bool calcIsLeft)
        {
            Size size = (painter ?? new BaseButtonPainter()).CalcObjectMinSize(Button);
            Bounds = horz ? new Rectangle(offset.X, content.Y + (content.Height - size.Height) / 2, size.Width, size.Height)
                : new Rectangle(content.X + (content.Width - size.Width) / 2, offset.Y, size.Width, size.Height);
        }
    }

    public class ButtonsPanel : IButtonsPanel
    {
        private IButtonsPanelViewInfo _viewInfo;

        public ButtonsPanel(IButtonsPanelOwner owner) { Owner = owner; }

        public IButtonsPanelOwner Owner { get; }
        public BaseButtonCollection Buttons { get; } = new BaseButtonCollection();
        public bool RightToLeft { get; set; }
        public IButtonsPanelViewInfo ViewInfo => _viewInfo ?? (_viewInfo = CreateViewInfo());

        protected virtual IButtonsPanelViewInfo CreateViewInfo() => null;
    }
}
