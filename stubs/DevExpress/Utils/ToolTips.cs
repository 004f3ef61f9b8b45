// Stand-in for the DevExpress.Utils tooltip controllers, written for this project (shows through a WinForms ToolTip).
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.Utils
{
    public class ToolTipControlInfo
    {
        public ToolTipControlInfo() { }

        public ToolTipControlInfo(object @object, string text)
        {
            Object = @object;
            Text = text;
        }

        public ToolTipControlInfo(object @object, string text, bool immediateToolTip, ToolTipIconType iconType)
            : this(@object, text)
        {
            ImmediateToolTip = immediateToolTip;
            IconType = iconType;
        }

        public ToolTipControlInfo(object @object, string text, string title) : this(@object, text) { Title = title; }

        public object Object { get; set; }
        public string Text { get; set; }
        public string Title { get; set; }
        public bool ImmediateToolTip { get; set; }
        public ToolTipIconType IconType { get; set; }
    }

    public class ToolTipControllerGetActiveObjectInfoEventArgs : EventArgs
    {
        public ToolTipControllerGetActiveObjectInfoEventArgs(Control control, object selectedObject, ToolTipControlInfo info, Point controlMousePosition)
        {
            SelectedControl = control;
            SelectedObject = selectedObject;
            Info = info;
            ControlMousePosition = controlMousePosition;
        }

        public Control SelectedControl { get; }
        public object SelectedObject { get; set; }
        public ToolTipControlInfo Info { get; set; }
        public Point ControlMousePosition { get; }
    }

    public delegate void ToolTipControllerGetActiveObjectInfoEventHandler(object sender, ToolTipControllerGetActiveObjectInfoEventArgs e);

    public class ToolTipControllerShowEventArgs : EventArgs
    {
        public ToolTipControllerShowEventArgs() { }

        public ToolTipControllerShowEventArgs(Control selectedControl, object selectedObject, string toolTip)
        {
            SelectedControl = selectedControl;
            SelectedObject = selectedObject;
            ToolTip = toolTip;
        }

        public Control SelectedControl { get; }
        public object SelectedObject { get; set; }
        public string ToolTip { get; set; }
        public string Title { get; set; }
    }

    public delegate void ToolTipControllerShowEventHandler(object sender, ToolTipControllerShowEventArgs e);

    /// <summary>
    /// Asks its owner (GetActiveObjectInfo) what is under the mouse of each attached control and
    /// shows the answer in a WinForms ToolTip. Controls call Attach(control) when the controller is
    /// assigned to them.
    /// </summary>
    public class ToolTipController : Component
    {
        private readonly ToolTip _toolTip = new ToolTip { ShowAlways = true };
        private readonly System.Collections.Generic.HashSet<Control> _attached = new System.Collections.Generic.HashSet<Control>();
        private Control _shownControl;
        private string _shownText;

        public ToolTipController() { }

        public ToolTipController(IContainer container) : this() { container?.Add(this); }

        public event ToolTipControllerGetActiveObjectInfoEventHandler GetActiveObjectInfo;
        public event ToolTipControllerShowEventHandler BeforeShow;

        public int InitialDelay { get => _toolTip.InitialDelay; set => _toolTip.InitialDelay = value; }

        /// <summary>Follows the mouse over owner and its child controls (positions are in owner's client coordinates).</summary>
        public void Attach(Control owner)
        {
            if (!_attached.Add(owner))
                return;
            Hook(owner, owner);
            owner.ControlAdded += (s, e) => Hook(owner, e.Control);
        }

        private void Hook(Control owner, Control c)
        {
            c.MouseMove += (s, e) => OnMouseMove(owner, owner.PointToClient(((Control)s).PointToScreen(e.Location)));
            c.MouseLeave += (s, e) => Hide(owner);
            foreach (Control child in c.Controls)
                Hook(owner, child);
        }

        /// <summary>Raises GetActiveObjectInfo for the point and shows or hides the tooltip accordingly.</summary>
        public void OnMouseMove(Control control, Point clientPoint)
        {
            var args = new ToolTipControllerGetActiveObjectInfoEventArgs(control, null, null, clientPoint);
            GetActiveObjectInfo?.Invoke(this, args);
            ShowInfo(control, args.Info, args.SelectedObject ?? args.Info?.Object, clientPoint);
        }

        /// <summary>Shows a plain tooltip text for an object (after BeforeShow may change it).</summary>
        public void ShowHint(Control control, object selectedObject, string text, Point clientPoint)
            => ShowInfo(control, text == null ? null : new ToolTipControlInfo(selectedObject, text), selectedObject, clientPoint);

        private void ShowInfo(Control control, ToolTipControlInfo info, object selectedObject, Point clientPoint)
        {
            string text = info?.Text;
            if (info != null)
            {
                var show = new ToolTipControllerShowEventArgs(control, selectedObject, text) { Title = info.Title };
                BeforeShow?.Invoke(this, show);
                text = show.ToolTip;
                _toolTip.ToolTipTitle = show.Title ?? "";
                _toolTip.ToolTipIcon = ToIcon(info.IconType);
            }
            if (string.IsNullOrEmpty(text))
            {
                Hide(control);
                return;
            }
            if (control == _shownControl && text == _shownText)
                return;
            _shownControl = control;
            _shownText = text;
            // The tooltip always closes after 5000 ms in this stub, whereas the DevExpress
            // ToolTipController takes that time from its AutoPopDelay property.
            _toolTip.Show(text, control, clientPoint.X + 12, clientPoint.Y + 18, 5000);
        }

        public void Hide(Control control)
        {
            if (_shownText == null)
                return;
            _shownText = null;
            _shownControl = null;
            _toolTip.Hide(control);
        }

        private static ToolTipIcon ToIcon(ToolTipIconType type)
        {
            // The WinForms ToolTipIcon offers only None, Info, Warning and Error. So here
            // Application, Asterisk, Information, Question and any other type all fall to Info,
            // while DevExpress draws its own icon for each ToolTipIconType.
            switch (type)
            {
                case ToolTipIconType.Error:
                case ToolTipIconType.Hand: return ToolTipIcon.Error;
                case ToolTipIconType.Warning:
                case ToolTipIconType.Exclamation: return ToolTipIcon.Warning;
                case ToolTipIconType.None: return ToolTipIcon.None;
                default: return ToolTipIcon.Info;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                _toolTip.Dispose();
            base.Dispose(disposing);
        }
    }

    /// <summary>Form-wide tooltip settings; DefaultController is the controller controls fall back to.</summary>
    public class DefaultToolTipController : Component
    {
        private static ToolTipController _current;

        public DefaultToolTipController() { DefaultController = new ToolTipController(); _current = DefaultController; }

        public DefaultToolTipController(IContainer container) : this() { container?.Add(this); }

        public ToolTipController DefaultController { get; }

        /// <summary>The controller of the last DefaultToolTipController created (null if none).</summary>
        public static ToolTipController Current => _current;

        /// <summary>
        /// This has an empty body in this stub, so the value is ignored and tooltip text always
        /// shows as plain text. In DevExpress, this setting turns HTML formatting of that control's
        /// tooltips on or off.
        /// </summary>
        public void SetAllowHtmlText(Control control, DefaultBoolean value) { }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (_current == DefaultController)
                    _current = null;
                DefaultController.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
