using System.Windows.Forms;
using DevExpress.XtraEditors;
using Ralvero.Core.CameraDevice;
using Telvonex.UI.Common.Controls;

namespace Telvonex.UI.APVD.Controls
{
    /// <summary>
    /// Window showing the live stream of one device. While it is open the parent form is
    /// disabled; the stream stops when the window closes.
    /// </summary>
    public partial class FormLiveView : BaseForm
    {
        private Ctrl_LiveView _ctrlLiveView;
        private XtraForm _parentForm;

        public FormLiveView(CameraDeviceBase cameraDevice, XtraForm parentForm)
        {
            InitializeComponent();
            _parentForm = parentForm;

            if (_parentForm != null)
            {
                // Enabled again in FormLiveView_FormClosed.
                _parentForm.Enabled = false;
            }

            Text = cameraDevice.Name;

            _ctrlLiveView = new Ctrl_LiveView(cameraDevice)
            {
                Parent = this,
                Dock = DockStyle.Fill
            };
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.Escape)
            {
                Close();
            }

            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void FormLiveView_FormClosing(object sender, FormClosingEventArgs e)
        {
            _ctrlLiveView.Close();
        }

        private void FormLiveView_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (_parentForm != null)
            {
                _parentForm.Enabled = true;
            }
        }
    }
}
