/*
 * Edits one camera device's connection settings and offers its maintenance actions: server report
 * download, log download, factory reset and a request to open the plain configuration. The
 * constructor loads the device's values into the fields, then attaches change handlers, so only
 * later user edits enable Save. Save builds a CameraDeviceSettings from the device and the fields,
 * refuses an ID already used by another known device, applies the settings and raises
 * OnUpdateDevice. Maintenance actions are sent through CommandRequest with a callback that
 * re-posts itself to the UI thread before showing dialogs or writing files. Closing asks about
 * unsaved edits, and the parent form stays disabled from Init until FormClosed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Telvonex.UI.Common.Controls;
using Telvonex.UI.Common.Controls.Helper;
using Telvonex.UI.Common.Images;
using Telvonex.UI.Common.Languages;
using Telvonex.UI.Common.Types;
using System.Drawing;
using Ralvero.Core.CameraDevice;
using static Ralvero.Core.CameraDevice.Types;
using Ralvero.Core.Http.HttpConnector;
using Syst = Ralvero.Core.Syst;
using DevExpress.XtraEditors;

namespace Telvonex.UI.APVD.Controls
{
    public partial class FormMaintenance : BaseForm
    {
        /// <summary>
        /// Delegate types with the same signature as the response handlers, so each handler can
        /// pass itself to BeginInvoke when it is called off the UI thread.
        /// </summary>
        private delegate void OnDbgReportResponseCallback(object identifier, CommandResponse response, object data);
        private delegate void OnLogResponseCallback(object identifier, CommandResponse response, object data);
        private delegate void OnResetFactoryResponseCallback(object identifier, CommandResponse response, object data);
        /// <summary>
        /// Raised only after a successful Save, with the device's ID read before the new settings
        /// were applied, so a listener can still find the entry stored under the old ID if the ID
        /// changed.
        /// </summary>
        public event OnUpdateDeviceHandler OnUpdateDevice;
        public delegate void OnUpdateDeviceHandler(string oldID, CameraDeviceBase device);

        private CameraDeviceBase _cameraDevice;
        private TranslateMain _translate;
        /// <summary>
        /// Checked by DuplicateID; Save also reads the Name of the clashing device from this list
        /// for its error message.
        /// </summary>
        private List<CameraDeviceBase> _knownDevices;
        /// <summary>
        /// Becomes true only when the user confirms the plain-config prompt, which also closes the
        /// form with DialogResult.OK; callers read it through AccessPlainConfig after the form
        /// closes.
        /// </summary>
        private bool _accessPlainConfig = false;

        /// <summary>
        /// Disabled in Init and enabled again in FormMaintenance_FormClosed, so the user cannot
        /// work in it while this form is open; null skips both steps.
        /// </summary>
        private DevExpress.XtraEditors.XtraForm _parentForm;
        public bool AccessPlainConfig => _accessPlainConfig;

        /// <summary>
        /// InitializeComponent must run first because Init and Translate set properties on the
        /// designer-created controls; Translate stores _translate, which Save, the closing prompt
        /// and all response handlers need.
        /// </summary>
        public FormMaintenance(CameraDeviceBase cameraDevice, List<CameraDeviceBase> knownDevices, TranslateMain translate, DevExpress.XtraEditors.XtraForm parentForm)
        {
            InitializeComponent();
            _cameraDevice = cameraDevice;
            _parentForm = parentForm;
            _knownDevices = knownDevices;
            Init();
            Translate(translate);
        }

        private void Init()
        {
            if (_parentForm != null)
            {
                _parentForm.Enabled = false;
            }
            
            BackColor = ColorStyle.White;

            // Save starts disabled and only userAction_SettingsChanged enables it;
            // FormEditDevice_FormClosing treats an enabled Save button as the sign of unsaved
            // edits.
            btnSave.Enabled = false;

            // Removing the layout control as style controller lets each button keep the appearance
            // applied by the Button helper calls below.
            btnSave.StyleController = null;
            btnServerReport.StyleController = null;
            btnAccessPlainConfig.StyleController = null;
            btnResetFactory.StyleController = null;
            btnCurrentLogs.StyleController = null;

            txtIpAddress.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            txtIpAddress.Properties.Mask.EditMask = @"([1-9]|[1-9][0-9]|1[0-9][0-9]|2[0-4][0-9]|25[0-5])(\.([0-9]|[1-9][0-9]|1[0-9][0-9]|2[0-4][0-9]|25[0-5])){3}";

            // Values are loaded before the change handlers are attached further down, so filling
            // the fields does not enable Save.
            txtName.Text = _cameraDevice.Name;
            txtIpAddress.Text = _cameraDevice.IpAddress;
            txtUsername.Text = _cameraDevice.User;
            txtPassword.Text = _cameraDevice.Pwd;
            txtPassword.Properties.UseSystemPasswordChar = true;
            spinAcapPort.Value = _cameraDevice.AcapHttpPort;
            spinHttpPort.Value = _cameraDevice.HttpPort;
            spinHttpsPort.Value = _cameraDevice.HttpsPort;
            checkEditEnableSecure.IsOn = _cameraDevice.EnableSecureConnection;

            TextBoxStyle.ApplyDefaultTextBox(txtName, "", maxLength: 80);
            TextBoxStyle.ApplyDefaultTextBox(txtIpAddress, "", maxLength: 20);
            TextBoxStyle.ApplyDefaultTextBox(txtUsername, "", maxLength: 50);
            TextBoxStyle.ApplyDefaultTextBox(txtPassword, "", maxLength: 50);
            TextBoxStyle.ApplyDefaultSpinEdit(spinAcapPort);
            TextBoxStyle.ApplyDefaultSpinEdit(spinHttpPort);
            TextBoxStyle.ApplyDefaultSpinEdit(spinHttpsPort);
            
            Telvonex.UI.Common.Controls.Helper.Button.ApplyMainButtonStyle(btnSave);
            Telvonex.UI.Common.Controls.Helper.Button.ApplyLinkButtonStyle(btnServerReport, CommonImg.GetSvgServerReport(), new Size(20, 20));
            // Each maintenance button and its description label share one availability check based
            // on the device's current state.
            btnServerReport.Enabled = IsServerReportAvailable(_cameraDevice);
            lblServerReport.Enabled = IsServerReportAvailable(_cameraDevice);
            Telvonex.UI.Common.Controls.Helper.Button.ApplyLinkButtonStyle(btnResetFactory, CommonImg.GetSvgResetFactory(), new Size(20, 20));
            btnResetFactory.Enabled = IsResetToFactoryAvailable(_cameraDevice);
            lblResetFactory.Enabled = IsResetToFactoryAvailable(_cameraDevice);
            Telvonex.UI.Common.Controls.Helper.Button.ApplyLinkButtonStyle(btnAccessPlainConfig, CommonImg.GetSvgPlainConfig(), new Size(20, 20));
            btnAccessPlainConfig.Enabled = IsPlainConfigAvailable(_cameraDevice);
            lblAccessPlainConfig.Enabled = IsPlainConfigAvailable(_cameraDevice);
            // The log button gets no image and its layout item starts with ContentVisible false in
            // the designer; it is only shown by the Ctrl+Shift right-click in
            // layoutControl_MouseUp.
            Telvonex.UI.Common.Controls.Helper.Button.ApplyLinkButtonStyle(btnCurrentLogs, null, new Size(1, 1));
            btnCurrentLogs.Enabled = IsLogAvailable(_cameraDevice);

            txtName.TextChanged += userAction_SettingsChanged;
            txtIpAddress.TextChanged += userAction_SettingsChanged;
            txtUsername.TextChanged += userAction_SettingsChanged;
            txtPassword.TextChanged += userAction_SettingsChanged;
            spinAcapPort.ValueChanged += userAction_SettingsChanged;
            spinHttpPort.ValueChanged += userAction_SettingsChanged;
            spinHttpsPort.ValueChanged += userAction_SettingsChanged;
            // The secure toggle has two handlers: one marks the form as changed, the other swaps
            // which port row is shown.
            checkEditEnableSecure.EditValueChanged += userAction_SettingsChanged;
            checkEditEnableSecure.EditValueChanged += CheckEditEnableSecure_EditValueChanged;

            // For an unreachable device Save is hidden, and FormEditDevice_FormClosing also skips
            // the unsaved-changes prompt in that state.
            btnSave.Visible = _cameraDevice.DeviceState != EDeviceState.Unreachable;
            layoutControlSaveButton.ContentVisible = _cameraDevice.DeviceState != EDeviceState.Unreachable;

            // The ACAP port row is hidden only when the app version is known and at least
            // HttpsRequiredVersion; a null or older version shows it.
            if (_cameraDevice.AppVersion != null && _cameraDevice.AppVersion >= HttpConnector.HttpsRequiredVersion)
            {
                layoutControlAcapPort.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                emptySpaceAcapPort.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            }
            else
            {
                layoutControlAcapPort.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                emptySpaceAcapPort.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
            }

            // Brings the port rows in line with the toggle value loaded above.
            SetHttpPortField();
        }

        /// <summary>
        /// Shows exactly one of the HTTP and HTTPS port rows, matching the secure toggle;
        /// GetDeviceSettings still reads both spin values whichever row is hidden.
        /// </summary>
        private void SetHttpPortField()
        {
            if (checkEditEnableSecure.IsOn)
            {
                layoutControlHttpPort.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                layoutControlHttpsPort.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
            }
            else
            {
                layoutControlHttpPort.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                layoutControlHttpsPort.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            }
        }

        /// <summary>
        /// Stores the translator and sets every caption; the field labels use nameof of the device
        /// property as the lookup key, so lblAddress is looked up with "IpAddress".
        /// </summary>
        private void Translate(TranslateMain translate)
        {
            _translate = translate;
            Text= _translate.TranslateForm.FormMaintenance.Title();
            btnSave.Text = translate.TranslateForm.Common.Button_Save();
            
            lblName.Text = DeviceProperties.TranslateProperty(nameof(_cameraDevice.Name), _translate);
            lblAddress.Text = DeviceProperties.TranslateProperty(nameof(_cameraDevice.IpAddress), _translate);
            lblUsername.Text = DeviceProperties.TranslateProperty(nameof(_cameraDevice.User), _translate);
            lblPassword.Text = DeviceProperties.TranslateProperty(nameof(_cameraDevice.Pwd), _translate);
            layoutControlAcapPort.Text = DeviceProperties.TranslateProperty(nameof(_cameraDevice.AcapHttpPort), _translate);
            layoutControlHttpPort.Text = DeviceProperties.TranslateProperty(nameof(_cameraDevice.HttpPort), _translate);
            layoutControlHttpsPort.Text = DeviceProperties.TranslateProperty(nameof(_cameraDevice.HttpsPort), _translate);
            containerSecureConnection.Text = translate.TranslateForm.FormMaintenance.EnableSecureConnection();
            btnServerReport.Text = translate.TranslateForm.FormMaintenance.ServerReport();
            btnAccessPlainConfig.Text = translate.TranslateForm.FormMaintenance.AccessPlainConfig();
            btnResetFactory.Text = translate.TranslateForm.FormMaintenance.ResetFactory();
            btnCurrentLogs.Text = translate.TranslateForm.FormMaintenance.DownloadCurrentLogs();
            lblServerReport.Text = translate.TranslateForm.FormMaintenance.ServerReportDesc();
            lblAccessPlainConfig.Text = translate.TranslateForm.FormMaintenance.AccessPlainConfigDesc();
            lblResetFactory.Text = translate.TranslateForm.FormMaintenance.ResetFactoryDesc();
        }

        /// <summary>
        /// Returns false for each listed busy, unauthorized or unreachable state and true for every
        /// other state.
        /// </summary>
        private bool IsServerReportAvailable(CameraDeviceProperties cam)
        {
            switch (cam.DeviceState)
            {
                case EDeviceState.Unauthorized:
                case EDeviceState.Unreachable:
                case EDeviceState.AppUpgrade:
                case EDeviceState.FirmwareUpgrade:
                case EDeviceState.BackupConfigLoad:
                case EDeviceState.BackupConfigSave:
                case EDeviceState.ResetToDefault:
                    return false;
                default:
                    return true;
            }
        }

        /// <summary>
        /// Same list as IsServerReportAvailable except that Unreachable is not excluded, so plain
        /// config stays available for an unreachable device.
        /// </summary>
        private bool IsPlainConfigAvailable(CameraDeviceProperties cam)
        {
            switch (cam.DeviceState)
            {
                case EDeviceState.Unauthorized:
                case EDeviceState.AppUpgrade:
                case EDeviceState.FirmwareUpgrade:
                case EDeviceState.BackupConfigLoad:
                case EDeviceState.BackupConfigSave:
                case EDeviceState.ResetToDefault:
                    return false;
                default:
                    return true;
            }
        }

        /// <summary>
        /// Same exclusions as IsServerReportAvailable.
        /// </summary>
        private bool IsResetToFactoryAvailable(CameraDeviceProperties cam)
        {
            switch (cam.DeviceState)
            {
                case EDeviceState.Unauthorized:
                case EDeviceState.Unreachable:
                case EDeviceState.AppUpgrade:
                case EDeviceState.FirmwareUpgrade:
                case EDeviceState.BackupConfigLoad:
                case EDeviceState.BackupConfigSave:
                case EDeviceState.ResetToDefault:
                    return false;
                default:
                    return true;
            }
        }

        /// <summary>
        /// Same exclusions as IsServerReportAvailable; the result only enables the hidden log
        /// button.
        /// </summary>
        private bool IsLogAvailable(CameraDeviceProperties cam)
        {
            switch (cam.DeviceState)
            {
                case EDeviceState.Unauthorized:
                case EDeviceState.Unreachable:
                case EDeviceState.AppUpgrade:
                case EDeviceState.FirmwareUpgrade:
                case EDeviceState.BackupConfigLoad:
                case EDeviceState.BackupConfigSave:
                case EDeviceState.ResetToDefault:
                    return false;
                default:
                    return true;
            }
        }

        /// <summary>
        /// Combines values the form cannot edit, copied from the device (camera info, app version,
        /// data read from the camera, VapixHttpPort), with the edited field values; the decimal
        /// spin values are cast to int.
        /// </summary>
        private CameraDeviceSettings GetDeviceSettings()
        {
            return new CameraDeviceSettings()
            {
                CameraInfo = _cameraDevice.CameraInfo,
                AppVersion = _cameraDevice.AppVersion,
                DeviceType = _cameraDevice.DeviceType,
                PtzPresetListFromCamera = _cameraDevice.PtzPresetListFromCamera,
                PlainConfigFromCamera = _cameraDevice.PlainConfigFromCamera,
                MaskFromCamera = _cameraDevice.MaskFromCamera,
                VapixHttpPort = _cameraDevice.DeviceSettings.VapixHttpPort,

                Name = txtName.Text,
                IpAddress = txtIpAddress.Text,
                User = txtUsername.Text,
                Pwd = txtPassword.Text,
                AcapHttpPort = (int)spinAcapPort.Value,
                HttpPort = (int)spinHttpPort.Value,
                HttpsPort = (int)spinHttpsPort.Value,
                EnableSecureConnection = checkEditEnableSecure.IsOn,
                SnapshotBase64 = Syst.Imaging.ImageToJpegBase64String((Bitmap)_cameraDevice?.Snapshot, 100)
            };
        }

        /// <summary>
        /// The chosen file name travels inside the command; the result comes back through
        /// OnLogResponse.
        /// </summary>
        private void DownloadLogs(string filename)
        {
            _cameraDevice.CommandRequest(new CameraDeviceCommand_LogRequest(_cameraDevice, OnLogResponse, filename));
        }
        /// <summary>
        /// The result, including the file data, comes back through OnDbgReportResponse.
        /// </summary>
        private void DownloadServerReport()
        {
            _cameraDevice.CommandRequest(new CameraDeviceCommand_DbgReportRequest(_cameraDevice, OnDbgReportResponse));
        }

        /// <summary>
        /// Returns false without changing the device when the new ID clashes, after showing the
        /// clashing device and moving focus to the IP field; otherwise it applies the settings,
        /// raises OnUpdateDevice and returns true.
        /// </summary>
        private bool Save()
        {
            var oldID = _cameraDevice.ID;
            var settings = GetDeviceSettings();

            if (DuplicateID(oldID, settings)==true)
            {
                // First always finds a device here because DuplicateID has just matched one with
                // this ID.
                var form = new FormGenericDialog(string.Format(_translate.TranslateForm.FormMaintenance.Error_DuplicateCamera(), settings.ID, _knownDevices.First(x => x.ID == settings.ID).Name), _translate.TranslateForm.Common.Button_Ok(), DialogResult.OK, this);
                form.ShowDialog();
                txtIpAddress.Focus();
                return false;
            }

            _cameraDevice.ApplySettings(settings);
            OnUpdateDevice?.Invoke(oldID, _cameraDevice);
            return true;
        }

        /// <summary>
        /// The device whose ID equals oldId is skipped, so keeping the same ID is not a clash: old
        /// "A" and new "A" gives false, while new "B" with a known "B" gives true.
        /// </summary>
        private bool DuplicateID(string oldId, CameraDeviceSettings settings)
        {
            return (_knownDevices.FirstOrDefault(x => x.ID != oldId && x.ID == settings.ID) != null);
        }

        /// <summary>
        /// The outcome is reported to the user by OnResetFactoryResponse.
        /// </summary>
        private void ResetToFactory()
        {
            _cameraDevice.CommandRequest(new CameraDeviceCommand_ResetToDefautRequest(_cameraDevice, OnResetFactoryResponse));
        }

        /// <summary>
        /// Escape closes the form, which still runs the unsaved-changes prompt in
        /// FormEditDevice_FormClosing; the key is also passed on to the base handler.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.Escape)
            {
                this.Close();
            }

            return base.ProcessCmdKey(ref msg, keyData);
        }
        

        private void OnResetFactoryResponse(object identifier, CommandResponse response, object data)
        {
            // When called from another thread, the same method is queued on the UI thread with the
            // same arguments and this call returns at once.
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new OnResetFactoryResponseCallback(this.OnResetFactoryResponse), identifier, response, data);
                return;
            }

            // Sets the thread culture before any translated text is built for the dialog.
            TranslateMain.SetCurrentThreadCulture();

            // Only the success flag is used; the identifier and data are ignored.
            var form = new FormGenericDialog(response.HasSucceeded ? _translate.TranslateType.CameraDevice.Warning_SendCommandSuccess()
                                                                   : _translate.TranslateType.CameraDevice.Warning_SendCommandFailed()
                                                                , _translate.TranslateForm.Common.Button_Ok(), DialogResult.OK, this);
            form.ShowDialog();
        }

        private void OnLogResponse(object identifier, CommandResponse response, object data)
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new OnLogResponseCallback(this.OnLogResponse), identifier, response, data);
                return;
            }

            TranslateMain.SetCurrentThreadCulture();

            // A failed response, or a successful one with null data, ends silently with no message
            // to the user.
            if (response.HasSucceeded)
            {
                if (data != null)
                {
                    var logData = data as CameraDeviceCommand_LogRequest.LogData;
                    // The file name and content come from the returned LogData, which carries the
                    // name chosen in btnCurrentLogs_Click.
                    Telvonex.UI.Common.Controls.Helper.SaveFile.WriteToFile(logData.LogFileName, logData.LogContent, _translate, this);
                }
            }
        }        

        private void OnDbgReportResponse(object identifier, CommandResponse response, object data)
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new OnDbgReportResponseCallback(this.OnDbgReportResponse), identifier, response, data);
                return;
            }

            TranslateMain.SetCurrentThreadCulture();

            // A failed response ends silently; only a successful one opens the save dialog.
            if (response.HasSucceeded)
            {
                try
                {
                    // The data is expected to be a pair of suggested file name and stream; any
                    // other type makes content null, so reading Item1 throws and the catch below
                    // shows the error dialog.
                    var content = data as Tuple<string, System.IO.Stream>;

                    var saveFileDialog = new DevExpress.XtraEditors.XtraSaveFileDialog();
                    saveFileDialog.Filter = ".tar.gz files (*.tar.gz)|*.tar.gz";
                    saveFileDialog.FilterIndex = 0;
                    saveFileDialog.AddExtension = true;
                    saveFileDialog.DefaultExt = ".tar.gz";
                    saveFileDialog.FileName = content.Item1;
                    if (saveFileDialog.ShowDialog() == DialogResult.OK)
                    {
                        // The whole pair, not only the stream, is handed to WriteToFile under the
                        // path the user chose.
                        Telvonex.UI.Common.Controls.Helper.SaveFile.WriteToFile(saveFileDialog.FileName, content, _translate, this);
                    }
                }
                catch
                {
                    var form = new FormGenericDialog(_translate.TranslateForm.FormMaintenance.Error_NullBugReport(), _translate.TranslateForm.Common.Button_Yes(), DialogResult.OK, this);
                    form.ShowDialog();
                    return;
                }
            }
        }

        private void layoutControl_MouseUp(object sender, MouseEventArgs e)
        {
            // Needs exactly Ctrl and Shift held with a right click; holding Alt as well fails the
            // equality check. Each such click toggles the log button row on or off.
            if (Control.ModifierKeys == (Keys.Shift | Keys.Control) && e.Button == MouseButtons.Right)
            {
                containerCurrentLogs.ContentVisible = !containerCurrentLogs.ContentVisible;
            }
        }

        /// <summary>
        /// Any edit enables Save, even one that restores the original value.
        /// </summary>
        private void userAction_SettingsChanged(object sender, EventArgs e)
        {
            btnSave.Enabled = true;
        }

        private void CheckEditEnableSecure_EditValueChanged(object sender, EventArgs e)
        {
            // Layout is suspended while one port row is hidden and the other shown, then resumed
            // once.
            SuspendLayout();
            SetHttpPortField();
            ResumeLayout();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // On a duplicate ID Save returns false and the button stays enabled, so the edits
            // still count as unsaved.
            if (Save() == true)
            {
                btnSave.Enabled = false;
            }
        }

        private void btnServerReport_Click(object sender, EventArgs e)
        {
            // The report is requested only after the user answers Yes.
            var form = new FormGenericDialog(_translate.TranslateForm.FormMaintenance.Warning_BugReport(), _translate.TranslateForm.Common.Button_Yes(), DialogResult.Yes, _translate.TranslateForm.Common.Button_No(), DialogResult.No, this);
            if (form.ShowDialog() == DialogResult.Yes)
            {
                DownloadServerReport();
            }
        }

        private void btnCurrentLogs_Click(object sender, EventArgs e)
        {
            var saveFileDialog = new DevExpress.XtraEditors.XtraSaveFileDialog();
            saveFileDialog.Filter = "csv files (*.csv)|*.csv|All files (*.*)|*.*";
            saveFileDialog.FilterIndex = 0;
            saveFileDialog.AddExtension = true;
            saveFileDialog.DefaultExt = ".csv";
            // The name is the serial number, "_" and the current time in the "u" pattern
            // (yyyy-MM-dd HH:mm:ssZ) with each ':' replaced by '-', because Windows file names
            // cannot contain a colon.
            saveFileDialog.FileName = _cameraDevice.SerialNumber + "_" + DateTime.Now.ToString("u").Replace(":", "-");

            if (saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                DownloadLogs(saveFileDialog.FileName);
            }
        }

        private void btnAccessPlainConfig_Click(object sender, EventArgs e)
        {
            var form = new FormGenericDialog(_translate.TranslateForm.FormMaintenance.Warning_AccessPlainConfig(), _translate.TranslateForm.Common.Button_Yes(), DialogResult.Yes, _translate.TranslateForm.Common.Button_No(), DialogResult.No, this);
            if (form.ShowDialog() == DialogResult.Yes)
            {
                // Setting DialogResult to OK before Close makes FormEditDevice_FormClosing skip
                // the unsaved-changes prompt, so pending edits are dropped.
                _accessPlainConfig = true;
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
        }

        private void btnResetFactory_Click(object sender, EventArgs e)
        {
            // The reset request is sent only after the user answers Yes.
            var form = new FormGenericDialog(_translate.TranslateForm.FormMaintenance.Warning_FactoryReset(), _translate.TranslateForm.Common.Button_Yes(), DialogResult.Yes, _translate.TranslateForm.Common.Button_No(), DialogResult.No, this);
            if (form.ShowDialog() == DialogResult.Yes)
            {
                ResetToFactory();
            }
        }

        private void FormEditDevice_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            // An unreachable device never gets the prompt, matching its hidden Save button.
            if (_cameraDevice.DeviceState == EDeviceState.Unreachable)
            {
                return;
            }

            // Prompts only when the form is not closing with OK and Save is enabled. Yes saves and
            // closes, or cancels the close if Save fails; No closes and drops the edits; Cancel
            // keeps the form open.
            if (this.DialogResult != DialogResult.OK && btnSave.Enabled==true)
            {
                var form = new FormGenericDialog(_translate.TranslateForm.FormMaintenance.Warning_UnsavedChanges(), _translate.TranslateForm.Common.Button_Save(), DialogResult.Yes, _translate.TranslateForm.Common.Button_No(), DialogResult.No, _translate.TranslateForm.Common.Button_Cancel(), DialogResult.Cancel, this);
                var result = form.ShowDialog();

                if (result == DialogResult.Yes)
                {
                    if (Save() == true)
                    {
                        this.DialogResult = DialogResult.OK;
                    }
                    else
                    {
                        e.Cancel = true;
                    }
                }

                if (result == DialogResult.Cancel)
                {
                    e.Cancel = true;
                }
            }
        }

        /// <summary>
        /// Runs only when the close was not cancelled, so the parent form is re-enabled exactly
        /// once, when this form is really gone.
        /// </summary>
        private void FormMaintenance_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (_parentForm != null)
            {
                _parentForm.Enabled = true;
            }
        }
    }
}
