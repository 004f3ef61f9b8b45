/*
 * Base window form that sets its icon when it loads and changes how the caption is laid out. On
 * load it picks a support or regular application icon from the support-mode flag and forces the
 * icon and taskbar entry on. It swaps the skin border painter for CustomFormPainter, which moves
 * the caption text left into the slot the icon would use. Subclasses can override
 * UpdateAppSettings to react to settings changes, and should call base so subscribers of
 * OnUpdateAppSettings are still notified.
 */
using Telvonex.UI.Common.Images;
using DevExpress.Skins;
using DevExpress.Skins.XtraForm;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using Microsoft.Win32;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Telvonex.UI.Common.Controls
{
    public class BaseForm : XtraForm
    {
        #region Declare Delegate, Event
        /// <summary>
        /// Hàm cập nhật thông tin cài đặt
        /// </summary>
        public delegate void OnUpdateAppSettingsHandler();

        /// <summary>
        /// Sự kiện - cập nhật thông tin cài đặt
        /// </summary>
        public event OnUpdateAppSettingsHandler OnUpdateAppSettings;

        #endregion

        #region Method
        /// <summary>
        /// Cập nhật thông tin cài đặt
        /// </summary>
        public virtual void UpdateAppSettings()
        {
            // With no subscribers the event is null, so the call is skipped.
            if (OnUpdateAppSettings != null)
                OnUpdateAppSettings.Invoke();
        }

        /// <summary>
        /// Load
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // The icon is set after base.OnLoad has run, so it takes the place of any icon set in
            // the designer.
            if (Core.Types.Software.SupportMode)
                this.Icon = CommonImg.GetAPVDSupportIcon();
            else this.Icon = CommonImg.GetAPVDIcon();
            // Both flags are set to true on every load, whatever the designer chose.
            this.ShowIcon = true;
            this.ShowInTaskbar = true;
        }
        #endregion

        #region CustomFormPainter
        public class CustomFormPainter : FormPainter
        {
            /// <summary>
            /// Constructor
            /// </summary>
            public CustomFormPainter(Control owner, ISkinProvider provider)
                : base(owner, provider)
            {
            }

            /// <summary>
            /// Check Ready
            /// </summary>
            protected override void CheckReady()
            {
                base.CheckReady();
                // The new text rectangle starts one icon width further left: with TextBounds.X 30
                // and IconBounds.Width 16 the text starts at 14, with the same Y and size. It must
                // be built before IconBounds is cleared, because after that its width is zero.
                Rectangle bound = new Rectangle(new Point(TextBounds.X - IconBounds.Width, TextBounds.Y), TextBounds.Size);
                IconBounds = Rectangle.Empty;
                TextBounds = bound;
            }
        }
        #endregion

        #region Abstaract
        /// <summary>
        /// The skin calls this to get the form's border painter, which is how CustomFormPainter is
        /// put in use.
        /// </summary>
        protected override FormPainter CreateFormBorderPainter()
        {
            return new CustomFormPainter(this, LookAndFeel);
        }
        #endregion
    }
}
