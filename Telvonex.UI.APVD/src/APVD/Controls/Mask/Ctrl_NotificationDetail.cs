using System;
using System.Drawing;
using System.Windows.Forms;
using Ralvero.Core.Types;
using Telvonex.UI.Common.Images;
using Telvonex.UI.Common.Languages;
using Telvonex.UI.Common.Types;

namespace Telvonex.UI.APVD.Controls.Mask
{
    /// <summary>
    /// One notice in the mask editors' notification panel: a mask error, or the notice that a
    /// mask was sent. The close button raises OnCloseClick with this control as sender; the
    /// owner decides what closing means.
    /// </summary>
    public partial class Ctrl_NotificationDetail : DevExpress.XtraEditors.XtraUserControl
    {
        public event EventHandler OnCloseClick;

        /// <summary>
        /// The error shown, or null for a sent-command notice.
        /// </summary>
        public CT_Mask.Error Error { get; private set; }

        /// <summary>
        /// A geometry error (perspective tab).
        /// </summary>
        public Ctrl_NotificationDetail(CT_Mask.Error error, TranslateMain translate)
            : this(error, MaskLane.TranslateErrorCode(error.ErrorCode, translate), error.IsBlocking ? ColorStyle.Red1 : ColorStyle.Yellow4)
        {
        }

        /// <summary>
        /// A lane error; errors about one lane are prefixed with that lane's id, errors about the
        /// whole lane set are not.
        /// </summary>
        public Ctrl_NotificationDetail(CT_Mask.Error error, int laneId, TranslateMain translate)
            : this(error, (error.Category == CT_Mask.Error.ECategory.Lane ? translate.TranslateForm.FormDeviceConfig.Lane() + " " + laneId + " : " : "")
                  + MaskLane.TranslateErrorCode(error.ErrorCode, translate), error.IsBlocking ? ColorStyle.Red1 : ColorStyle.Yellow4)
        {
        }

        /// <summary>
        /// The notice that a mask command was sent.
        /// </summary>
        public Ctrl_NotificationDetail(TranslateMain translate)
            : this(null, translate.TranslateType.MaskLane.MaskCommandSent(), ColorStyle.Green1)
        {
        }

        private Ctrl_NotificationDetail(CT_Mask.Error error, string text, Color iconColor)
        {
            InitializeComponent();
            Error = error;

            BackColor = Color.Transparent;
            lblText.ForeColor = ColorStyle.White;
            lblText.Text = text;
            picIcon.Image = CommonImg.GetSvgInfo(iconColor);
            Telvonex.UI.Common.Controls.Helper.Button.ApplyImageButtonStyle(btnClose, CommonImg.GetSvgClose(), new Size(10, 10));
            btnClose.Appearance.ForeColor = ColorStyle.Gray4;

            // The width is fixed, so a long message wraps and the notice grows in height.
            int textHeight = TextRenderer.MeasureText(text ?? "", lblText.Font, new Size(lblText.Width, 0), TextFormatFlags.WordBreak).Height;
            Height = Math.Max(MinimumSize.Height, textHeight + Padding.Vertical + 8);
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            OnCloseClick?.Invoke(this, EventArgs.Empty);
        }
    }
}
