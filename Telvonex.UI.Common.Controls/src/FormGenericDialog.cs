using DevExpress.XtraEditors;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Telvonex.UI.Common.Controls
{
    /// <summary>
    /// Message with one to three buttons; ShowDialog returns the DialogResult given with the
    /// pressed button, or Cancel when the window is closed without one.
    /// </summary>
    public partial class FormGenericDialog : BaseForm
    {
        private const int MaxTextWidth = 520;

        public FormGenericDialog(string message, string button1, DialogResult result1)
            : this(message, button1, result1, null, DialogResult.None, null, DialogResult.None, null)
        {
        }

        public FormGenericDialog(string message, string button1, DialogResult result1, XtraForm owner)
            : this(message, button1, result1, null, DialogResult.None, null, DialogResult.None, owner)
        {
        }

        public FormGenericDialog(string message, string button1, DialogResult result1, string button2, DialogResult result2, XtraForm owner)
            : this(message, button1, result1, button2, result2, null, DialogResult.None, owner)
        {
        }

        public FormGenericDialog(string message, string button1, DialogResult result1, string button2, DialogResult result2, string button3, DialogResult result3, XtraForm owner)
        {
            InitializeComponent();

            lblMessage.Text = message;
            SetButton(btn1, button1, result1);
            SetButton(btn2, button2, result2);
            SetButton(btn3, button3, result3);

            // The first button is the main action; the others are secondary.
            Helper.Button.ApplyMainButtonStyle(btn1);
            Helper.Button.ApplySecondaryButtonStyle(btn2);
            Helper.Button.ApplySecondaryButtonStyle(btn3);

            // The window grows with the message; lines wrap at MaxTextWidth.
            Size textSize = TextRenderer.MeasureText(message, lblMessage.Font, new Size(MaxTextWidth, 0), TextFormatFlags.WordBreak);
            ClientSize = new Size(Math.Max(ClientSize.Width, textSize.Width + lblMessage.Padding.Horizontal),
                Math.Max(ClientSize.Height, textSize.Height + lblMessage.Padding.Vertical + panelButtons.Height));

            // Without an owner the dialog opens in the middle of the screen (e.g. at start-up).
            if (owner != null)
            {
                Owner = owner;
                StartPosition = FormStartPosition.CenterParent;
            }
        }

        /// <summary>
        /// A button without text stays hidden.
        /// </summary>
        private static void SetButton(SimpleButton button, string text, DialogResult result)
        {
            button.Text = text;
            button.DialogResult = result;
            button.Visible = text != null;
        }
    }
}
