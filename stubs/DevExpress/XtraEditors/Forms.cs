// Stand-in for the DevExpress.XtraEditors forms, user control, dialog arguments and the Xtra file/folder
// dialogs, written for this project (the dialogs wrap the sealed WinForms dialogs).
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Skins.XtraForm;
using DevExpress.Utils;

namespace DevExpress.XtraEditors
{
    /// <summary>
    /// Enums, look-and-feel holders and dialog wrappers are defined here. XtraForm applies none of
    /// its LookAndFeel, Appearance or border settings, while XtraUserControl copies a non-empty
    /// Appearance color and a non-null font onto itself each time Appearance changes. Each
    /// ShowDialog builds a new WinForms dialog, passes null strings as empty ones, and disposes the
    /// dialog afterwards. The chosen path, file name and filter index are copied back only when the
    /// result is OK.
    /// </summary>
    public enum FormBorderEffect { Default, None, Shadow, Glow }

    public enum MessageBeepSound { None, Default, Information, Warning, Error, Question }

    public class XtraForm : Form
    {
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
        /// <summary>
        /// Stored only in this stub; in DevExpress this property draws a shadow or glow around the
        /// form.
        /// </summary>
        public FormBorderEffect FormBorderEffect { get; set; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();

        /// <summary>Painter of a skinned title bar; the stand-in keeps the system frame and never calls it.</summary>
        protected virtual FormPainter CreateFormBorderPainter() => null;
    }

    public class XtraUserControl : UserControl
    {
        public XtraUserControl()
        {
            Appearance.Changed += (s, e) =>
            {
                if (!Appearance.BackColor.IsEmpty) BackColor = Appearance.BackColor;
                if (!Appearance.ForeColor.IsEmpty) ForeColor = Appearance.ForeColor;
                if (Appearance.Font != null) Font = Appearance.Font;
            };
        }

        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
    }

    /// <summary>Arguments of a message box (text, caption, buttons, default button).</summary>
    public class XtraDialogArgs
    {
        public XtraDialogArgs(UserLookAndFeel lookAndFeel, IWin32Window owner, Control content, string caption,
            DialogResult[] buttons, int defaultButtonIndex, DefaultBoolean allowHtmlText, MessageBeepSound beepSound)
        {
            LookAndFeel = lookAndFeel;
            Owner = owner;
            Content = content;
            Caption = caption;
            Buttons = buttons;
            DefaultButtonIndex = defaultButtonIndex;
            AllowHtmlText = allowHtmlText;
            BeepSound = beepSound;
        }

        public UserLookAndFeel LookAndFeel { get; set; }
        public IWin32Window Owner { get; set; }
        public Control Content { get; set; }
        public string Caption { get; set; }
        public DialogResult[] Buttons { get; set; }
        public int DefaultButtonIndex { get; set; }
        public DefaultBoolean AllowHtmlText { get; set; }
        public MessageBeepSound BeepSound { get; set; }
    }

    public class XtraFolderBrowserDialog : Component
    {
        public XtraFolderBrowserDialog() { }

        public XtraFolderBrowserDialog(IContainer container) : this() { container?.Add(this); }

        public string SelectedPath { get; set; } = "";
        public string Description { get; set; } = "";
        public bool ShowNewFolderButton { get; set; } = true;

        public DialogResult ShowDialog() => ShowDialog(null);

        public DialogResult ShowDialog(IWin32Window owner)
        {
            using (var dlg = new FolderBrowserDialog { SelectedPath = SelectedPath ?? "", Description = Description ?? "", ShowNewFolderButton = ShowNewFolderButton })
            {
                DialogResult r = dlg.ShowDialog(owner);
                if (r == DialogResult.OK)
                    SelectedPath = dlg.SelectedPath;
                return r;
            }
        }
    }

    public abstract class XtraFileDialogBase : Component
    {
        public string Filter { get; set; } = "";
        public int FilterIndex { get; set; } = 1;
        public string FileName { get; set; } = "";
        public string InitialDirectory { get; set; } = "";
        public string Title { get; set; } = "";
        public string DefaultExt { get; set; } = "";
        public bool AddExtension { get; set; } = true;

        protected abstract FileDialog CreateDialog();

        public DialogResult ShowDialog() => ShowDialog(null);

        public DialogResult ShowDialog(IWin32Window owner)
        {
            using (FileDialog dlg = CreateDialog())
            {
                dlg.Filter = Filter ?? "";
                dlg.FilterIndex = FilterIndex;
                dlg.FileName = FileName ?? "";
                dlg.InitialDirectory = InitialDirectory ?? "";
                dlg.Title = Title ?? "";
                dlg.DefaultExt = DefaultExt ?? "";
                dlg.AddExtension = AddExtension;
                DialogResult r = dlg.ShowDialog(owner);
                if (r == DialogResult.OK)
                {
                    FileName = dlg.FileName;
                    FilterIndex = dlg.FilterIndex;
                }
                return r;
            }
        }
    }

    public class XtraOpenFileDialog : XtraFileDialogBase
    {
        public XtraOpenFileDialog() { }

        public XtraOpenFileDialog(IContainer container) : this() { container?.Add(this); }

        protected override FileDialog CreateDialog() => new OpenFileDialog();
    }

    public class XtraSaveFileDialog : XtraFileDialogBase
    {
        public XtraSaveFileDialog() { }

        public XtraSaveFileDialog(IContainer container) : this() { container?.Add(this); }

        protected override FileDialog CreateDialog() => new SaveFileDialog();
    }
}

namespace DevExpress.XtraDialogs
{
    // Imported by the project but nothing in it is used.
    internal static class NamespacePlaceholder { }
}
