using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Base;
using Ralvero.Core.CameraDevice;
using Ralvero.Core.Types;
using Telvonex.UI.Common.Controls;
using Telvonex.UI.Common.Controls.Helper;
using Telvonex.UI.Common.Images;
using Telvonex.UI.Common.Languages;
using Telvonex.UI.Common.Types;
using Button = Telvonex.UI.Common.Controls.Helper.Button;

namespace Telvonex.UI.APVD.Controls
{
    /// <summary>
    /// Plain configuration of one device: its modules on the left, the parameters of the selected
    /// module on the right. Edits are made on a copy of the configuration read from the device
    /// and sent back to the device with Save.
    /// </summary>
    public partial class Ctrl_PlainConfig : XtraUserControl
    {
        private delegate void OnSendConfigResponseCallback(object identifier, CommandResponse response, object data);

        private CameraDeviceBase _device;
        private TranslateMain _translate;
        private XtraForm _parentForm;

        /// <summary>
        /// The copy being edited.
        /// </summary>
        private Tuning _config;
        private Tuning.Module _currentModule;
        private bool _unsaved;
        private bool _changingModule;

        public Ctrl_PlainConfig(CameraDeviceBase device, TranslateMain translate, XtraForm parentForm)
        {
            InitializeComponent();
            _device = device;
            _parentForm = parentForm;
            _translate = translate;

            Init();
            LoadConfig();
            Translate(translate);
        }

        public void Translate(TranslateMain translate)
        {
            _translate = translate;
            lblModules.Text = _translate.TranslateType.Equipment.Module();
            lblNoModule.Text = _translate.TranslateForm.CtrlPlainConfig.NoModuleSelected();
            colName.Caption = _translate.TranslateType.Equipment.Name();
            btnSave.Text = _translate.TranslateForm.Common.Button_Save();
            btnReload.ToolTip = _translate.TranslateForm.Common.Button_Reload();
        }

        /// <summary>
        /// Asks before unsaved edits are dropped. Returns true when there are none, or when the
        /// user lets them go (result Yes); false keeps them (result No). Unless closing, the
        /// copy is then read again from the device.
        /// </summary>
        public bool CheckUnsaved(bool closing, out DialogResult result)
        {
            result = DialogResult.OK;

            if (!_unsaved)
            {
                return true;
            }

            FormGenericDialog dlg = new FormGenericDialog(_translate.TranslateForm.CtrlPlainConfig.Warning_UnsavedChanges(),
                _translate.TranslateForm.Common.Button_Yes(), DialogResult.Yes,
                _translate.TranslateForm.Common.Button_No(), DialogResult.No,
                _parentForm);
            result = dlg.ShowDialog();

            if (result != DialogResult.Yes)
            {
                return false;
            }

            if (!closing)
            {
                LoadConfig();
            }
            return true;
        }

        private void Init()
        {
            GridViewStyle.ApplyGridViewStyle(gridView);
            GridViewStyle.ApplyGridViewLines(gridView);
            Button.ApplyMainButtonStyle(btnSave);
            Button.ApplyImageButtonStyle(btnReload, CommonImg.GetSvgUpdate(), new Size(20, 20));
            listModules.BackColor = ColorStyle.White;
            listModules.ForeColor = ColorStyle.Gray8;
            lblNoModule.ForeColor = ColorStyle.Gray6;
            btnSave.Enabled = false;
        }

        /// <summary>
        /// Takes a fresh copy of the device's configuration and shows its first module.
        /// </summary>
        private void LoadConfig()
        {
            _config = _device.PlainConfigFromCamera == null ? null : _device.PlainConfigFromCamera.GetClone();
            _unsaved = false;
            btnSave.Enabled = false;

            string selectedName = _currentModule?.ModuleName;

            _changingModule = true;
            listModules.Items.Clear();
            if (_config != null)
            {
                foreach (Tuning.Module module in _config.modules)
                {
                    listModules.Items.Add(module.ModuleName);
                }
            }

            // The module shown before stays selected when the new copy still has it.
            int index = selectedName == null ? 0 : Math.Max(0, listModules.Items.IndexOf(selectedName));
            listModules.SelectedIndex = index < listModules.Items.Count ? index : -1;
            _changingModule = false;

            ShowModule(listModules.SelectedIndex);
        }

        private void ShowModule(int index)
        {
            _currentModule = _config != null && index >= 0 && index < _config.modules.Count ? _config.modules[index] : null;

            gridControl.DataSource = _currentModule?.parameters;
            gridControl.Visible = _currentModule != null;
            lblNoModule.Visible = _currentModule == null;
        }

        private void Save()
        {
            if (_config == null)
            {
                return;
            }

            btnSave.Enabled = false;
            gridView.CloseEditor();
            _device.CommandRequest(new CameraDeviceCommand_SendPlainConfigRequest(_device, OnSendConfigResponse, _config.GetClone()));
        }

        private void OnSendConfigResponse(object identifier, CommandResponse response, object data)
        {
            // Responses arrive on a worker thread.
            if (InvokeRequired)
            {
                BeginInvoke(new OnSendConfigResponseCallback(OnSendConfigResponse), identifier, response, data);
                return;
            }

            TranslateMain.SetCurrentThreadCulture();

            if (response.HasSucceeded)
            {
                _unsaved = false;
            }
            else
            {
                // The edits are still pending, so they can be sent again.
                btnSave.Enabled = true;
            }

            FormGenericDialog dlg = new FormGenericDialog(response.HasSucceeded ? _translate.TranslateType.CameraDevice.Warning_SendCommandSuccess()
                                                                                : _translate.TranslateType.CameraDevice.Warning_SendCommandFailed(),
                _translate.TranslateForm.Common.Button_Ok(), DialogResult.OK, _parentForm);
            dlg.ShowDialog();
        }

        private void listModules_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_changingModule || _config == null)
            {
                return;
            }

            int index = listModules.SelectedIndex;
            if (_currentModule != null && index >= 0 && _config.modules[index] == _currentModule)
            {
                return;
            }

            DialogResult result;
            if (!CheckUnsaved(false, out result))
            {
                // The edits are kept, so the module being edited stays selected.
                _changingModule = true;
                listModules.SelectedIndex = _config.modules.IndexOf(_currentModule);
                _changingModule = false;
                return;
            }

            // Answering Yes has read the configuration again, which may have changed the list.
            ShowModule(Math.Min(index, listModules.Items.Count - 1));
            _changingModule = true;
            listModules.SelectedIndex = Math.Min(index, listModules.Items.Count - 1);
            _changingModule = false;
        }

        private void gridView_ShowingEditor(object sender, CancelEventArgs e)
        {
            Tuning.Module.Parameter parameter = gridView.GetFocusedRow() as Tuning.Module.Parameter;
            e.Cancel = parameter == null || parameter.ReadOnly;
        }

        private void gridView_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            _unsaved = true;
            btnSave.Enabled = true;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            Save();
        }

        private void btnReload_Click(object sender, EventArgs e)
        {
            DialogResult result;
            // Answering Yes reads the configuration again; without pending edits it is read here.
            if (!_unsaved)
            {
                LoadConfig();
            }
            else
            {
                CheckUnsaved(false, out result);
            }
        }
    }
}
