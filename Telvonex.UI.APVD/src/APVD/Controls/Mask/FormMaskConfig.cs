/*
 * Edits a camera's detection mask in a window with two tabs, a perspective editor and a lane
 * editor, which both work on one shared DrawingMask built from the mask and a camera picture. On
 * load the form either builds the picture and mask at once from stored preset data (support mode)
 * or asks the camera on a worker task. In that second case the first successful image response
 * runs Init, and later images only refresh the two editors. Save checks the mask's errors, commits
 * both editors, then writes XML to a file or sends the mask to the camera, whose reply is
 * marshalled back to the UI thread as a result dialog. While open, the form keeps its parent
 * disabled and watches the camera's preset so that a preset change blocks further saving.
 */
#region Using directives

using Telvonex.Core.Types;
using Telvonex.Core.Types.Settings;
using Telvonex.UI.Common.Controls;
using Telvonex.UI.Common.Controls.Helper;
using Telvonex.UI.Common.Languages;
using Telvonex.UI.Common.Types;
using Ralvero.Core.CameraDevice;
using Ralvero.Core.Http;
using Ralvero.Core.Http.XCam;
using static Ralvero.Core.Http.XCam.HttpXCamV21;
using Ralvero.Core.Syst;
using Ralvero.Core.Types;
using static Ralvero.Core.Types.Aid;
using Ralvero.Core.Types.Mask;
using DevExpress.Skins;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraDialogs;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraTab;
using DevExpress.XtraTab.Buttons;
using DevExpress.XtraTab.Registrator;
using DevExpress.XtraTab.ViewInfo;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Security.Principal;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Telvonex.UI.Common.Images;
using Image = System.Drawing.Image;

#endregion

namespace Telvonex.UI.APVD.Controls.Mask
{
    /// <summary>
    /// Window that owns the two mask editors and the shared DrawingMask; callers read the edited
    /// mask through Output, which only works after Init has built the DrawingMask.
    /// </summary>
    public class FormMaskConfig : BaseForm
    {
        #region Constants

        /// <summary>
        /// Hover colour for the tab header's context menu glyph; TabMain_MouseMove swaps it in and
        /// the mouse handlers restore _btnNormalColor when the pointer moves off the button or
        /// leaves the control.
        /// </summary>
        private readonly Color _btnHoveredColor = ColorStyle.Gray10;
        private readonly Color _btnNormalColor = ColorStyle.Gray8;

        #endregion

        #region Delegates

        /// <summary>
        /// Signature for a save notification that carries the camera and its mask.
        /// </summary>
        public delegate void OnSaveClickHandler(CameraDeviceBase cameraDevice, CT_Mask mask);

        /// <summary>
        /// Delegate types used to re-post a method onto the UI thread through BeginInvoke or Invoke
        /// when it is called from another thread.
        /// </summary>
        private delegate void HandlePtzPresetWarningCallback(string newPtzPresetName);
        private delegate void InitCallback();
        private delegate void OnImageResponseCallBack(object identifier, CommandResponse response, object data);

        private delegate void SendMaskResponseCallback(object identifier, CommandResponse response, object data);
        private delegate void ShowMaskResponseCallback(bool success);
        #endregion

        #region Private Members

        private TranslateMain _translate;
        /// <summary>
        /// Mask the editors start from. RequestDeviceImage, SupportMode and barLoadFile_ItemClick
        /// replace it with a clone or a freshly parsed mask, while barClearMask_ItemClick resets it
        /// in place.
        /// </summary>
        private CT_Mask _mask;
        /// <summary>
        /// Configuration built from _mask and handed to _drawingMask; it is rebuilt whenever _mask
        /// is replaced or cleared.
        /// </summary>
        private Chaussee.Config _config;
        /// <summary>
        /// Shared model given to both editor controls; its Mask is what Output returns and what
        /// Save sends or writes.
        /// </summary>
        private DrawingMask _drawingMask;
        /// <summary>
        /// Latest camera or preset picture; each path that sets it ends by storing a new Bitmap
        /// copy that is also put on _cameraDevice.Snapshot.
        /// </summary>
        private Image _image;

        /// <summary>
        /// Created once in Init and null until then, which is why MaskChanged and UpdateImage check
        /// both controls.
        /// </summary>
        private Ctrl_Perspective _ctrlPerspective;
        private Ctrl_Lane _ctrlLane;

        private CameraDeviceBase _cameraDevice;
        /// <summary>
        /// Set once a preset change is detected; from then on OnMaskChanged keeps Save disabled and
        /// closing with unsaved edits asks a different question.
        /// </summary>
        private bool _isPtzWarningShown;

        /// <summary>
        /// The preset change dialog is built at most once, because HandlePtzPresetWarning returns
        /// early after the first change.
        /// </summary>
        private FormGenericDialog _frmPtzPreset;

        private readonly APVDConfigSettings _appSettings;

        /// <summary>
        /// Single tutorial window; _formTutorial_FormClosed clears it so that ShowTutorial can
        /// create a new one.
        /// </summary>
        private FormTutorial _formTutorial;

        /// <summary>
        /// Disabled in the constructor and re-enabled in FormMaskConfig_FormClosed; it may be null.
        /// </summary>
        private XtraForm _parentForm;

        /// <summary>
        /// Preset name that PresetInUse changes are compared against; null when no preset was in
        /// use at construction.
        /// </summary>
        private string _initialPtzPresetName;

        /// <summary>
        /// Header button currently drawn in the hover colour, or null.
        /// </summary>
        private EditorButton _hotTrackedButton;

        /// <summary>
        /// Set at the end of Init so that later image responses only refresh the editors instead of
        /// rebuilding them.
        /// </summary>
        private bool IsInitProcessed;

        /// <summary>
        /// Keys handed to both editors after each successful save. Editors remove entries through
        /// OnRemoveSentCommand, and the show error item clears them all.
        /// </summary>
        private List<int> _sentCommandKeys = new List<int>();

        /// <summary>
        /// Preset identifier that SupportMode looks up in PtzPresetListFromCamera; -1 by default.
        /// </summary>
        private int _presetId = -1;

        #endregion

        #region Properties

        /// <summary>
        /// True only when both editors exist and at least one reports a change. Setting it writes
        /// the same flag to each existing editor and then re-evaluates the Save button through
        /// OnMaskChanged, so setting false still enables Save unless a preset warning or support
        /// mode blocks it.
        /// </summary>
        public bool MaskChanged
        {
            get => _ctrlLane != null && _ctrlPerspective != null && (_ctrlLane.MaskChanged || _ctrlPerspective.MaskChanged);
            set
            {
                if (_ctrlLane != null) _ctrlLane.MaskChanged = value;
                if (_ctrlPerspective != null) _ctrlPerspective.MaskChanged = value;

                OnMaskChanged();
            }
        }

        /// <summary>
        /// Reads through _drawingMask, which exists only once Init has run.
        /// </summary>
        public CT_Mask Output => _drawingMask.Mask;

        #endregion
        #region Constructor

        /// <summary>
        /// The title is the camera name, followed by a dash and the preset name when a preset is in
        /// use. The starting preset name is captured here for later change detection, and the
        /// parent stays disabled until this form closes. No camera traffic starts here; that waits
        /// for Load.
        /// </summary>
        public FormMaskConfig(CameraDeviceBase cameraDevice, APVDConfigSettings appSettings, TranslateMain translate, int presetId, XtraForm parentForm)
        {
            InitializeComponent();

            Text = cameraDevice.PtzPresetInUse != null ? $"{cameraDevice.Name} - {cameraDevice.PtzPresetInUse.Name}" : $"{cameraDevice.Name}";

            _appSettings = appSettings;
            _cameraDevice = cameraDevice;
            _parentForm = parentForm;
            _initialPtzPresetName = _cameraDevice.PtzPresetInUse?.Name;
            _presetId = presetId;

            if (_parentForm != null)
            {
                _parentForm.Enabled = false;
            }

            _translate = translate;
            // The editors do not exist yet, so only the form's own captions are set here; Init
            // translates the editors later.
            Translate();
        }

        #endregion

        #region Overrides

        /// <summary>
        /// Ctrl+Z and Ctrl+Y pass true (undo) and false (redo) to the perspective editor when its
        /// tab is selected, and to the lane editor otherwise. Delete and Backspace remove the
        /// selected lane only on the lane tab and only while its layout view is not editing. F5
        /// asks for a new image. Every key still falls through to the base class, so these
        /// shortcuts do not consume the keystroke.
        /// </summary>
        protected override bool ProcessCmdKey(ref System.Windows.Forms.Message msg, Keys keyData)
        {
            if (keyData == (Keys.Control | Keys.Z))
            {
                // Ctrl + Z
                if (tabMain.SelectedTabPage == tabPerspective) _ctrlPerspective?.UndoRedo(true);
                else _ctrlLane?.UndoRedo(true);
            }
            else if (keyData == (Keys.Control | Keys.Y))
            {
                // Ctrl + Y 
                if (tabMain.SelectedTabPage == tabPerspective) _ctrlPerspective?.UndoRedo(false);
                else _ctrlLane?.UndoRedo(false);
            }
            else if (keyData == Keys.Delete || keyData == Keys.Back)
            {
                // Supp or backspace
                if (tabMain.SelectedTabPage == tabLane && _ctrlLane != null && !_ctrlLane.IsLayoutViewEditing)
                    _ctrlLane.DeleteSelectedLane(true);
            }
            else if (keyData == Keys.F5)
            {
                // F5
                RequestDeviceImage(true);
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        #endregion
        #region Public methods

        /// <summary>
        /// Can be called from any thread: off the UI thread it reposts itself with BeginInvoke and
        /// returns at once, and on the UI thread it shows a modal success or failure dialog.
        /// </summary>
        public void ShowMaskResponse(bool success)
        {
            if (InvokeRequired)
            {
                ShowMaskResponseCallback d = ShowMaskResponse;
                BeginInvoke(d, success);
            }
            else
            {
                TranslateMain.SetCurrentThreadCulture();

                if (!success)
                {
                    FormGenericDialog dlg = new FormGenericDialog(_translate.TranslateType.CameraDevice.Warning_SendCommandFailed(), _translate.TranslateForm.Common.Button_Yes(), DialogResult.OK, this);
                    dlg.ShowDialog();
                    return;
                }

                FormGenericDialog dialogMaskSucess = new FormGenericDialog(_translate.TranslateType.CameraDevice.Warning_SendCommandSuccess(), _translate.TranslateForm.Common.Button_Yes(), DialogResult.OK, this);
                dialogMaskSucess.ShowDialog();
            }
        }

        #endregion

        #region Private methods

        /// <summary>
        /// Builds the shared DrawingMask and both editors from _mask and _image, styles the tabs
        /// and buttons, and marks the form initialised. It runs directly from SupportMode or from
        /// the first successful image response, and marshals itself to the UI thread if needed. The
        /// editors are created only when null, but _config and _drawingMask are rebuilt on every
        /// call.
        /// </summary>
        private void Init()
        {
            if (InvokeRequired)
            {
                InitCallback d = Init;
                BeginInvoke(d);
            }
            else
            {
                TranslateMain.SetCurrentThreadCulture();

                // Restores the size stored by FormMaskConfig_Resize; when the Resize handler is
                // already attached, this raises Resize, which stores the same values and calls
                // UpdateAppSettings.
                Width = _appSettings.UserPreference.MaskConfigWindowWidth;
                Height = _appSettings.UserPreference.MaskConfigWindowHeight;

                // Registers the custom tab painter in the global paint style list and selects it
                // by name, then clears the skin's selected header grow settings.
                PaintStyleCollection.DefaultPaintStyles.Add(new CustomSkinTabRegistrator(true, Software.SupportMode));
                tabMain.PaintStyleName = nameof(CustomSkinTabRegistrator);
                TabSkinProperties.SelectedHeaderUpGrow = String.Empty;
                TabSkinProperties.SelectedHeaderDownGrow = String.Empty;

                Telvonex.UI.Common.Controls.Helper.Button.ApplyMainButtonStyle(btnSave);
                Telvonex.UI.Common.Controls.Helper.Button.ApplySecondaryButtonStyle(btnRedo);
                Telvonex.UI.Common.Controls.Helper.Button.ApplySecondaryButtonStyle(btnUndo);

                DropDownStyle.ApplyDefaultPopupStyle(popupMenu, 118);

                // A new Config and DrawingMask are built from the current _mask, and both editors
                // below receive this same DrawingMask.
                _config = new Chaussee.Config(_mask, null);
                _drawingMask = new DrawingMask(_mask, _config, _appSettings.SelectedUnit, _translate);
                _drawingMask.OnRefreshButton += _drawingMask_OnRefreshButton;
                _drawingMask.SetNewConfig(_config, false);

                // A mask with no stored image size takes the picture's size, for example a 0 x 0
                // mask with a 1920 x 1080 picture becomes 1920 x 1080. The size is written both to
                // _mask and to the drawing mask's own mask.
                if (_image != null)
                {
                    if (_drawingMask.Mask.global.imgWidth <= 0 || _drawingMask.Mask.global.imgHeight <= 0)
                    {
                        _mask.global.imgWidth = _image.Width;
                        _mask.global.imgHeight = _image.Height;

                        _drawingMask.Mask.global.imgWidth = _image.Width;
                        _drawingMask.Mask.global.imgHeight = _image.Height;
                    }
                }

                if (_ctrlPerspective == null)
                {
                    // Both editors subscribe to the same two handlers: an edit re-evaluates the
                    // Save button, and a removed sent command is passed on to both editors.
                    _ctrlPerspective = new Ctrl_Perspective(_drawingMask, _image, _translate);
                    _ctrlPerspective.OnMaskChanged += OnMaskChanged;
                    _ctrlPerspective.OnRemoveSentCommand += OnRemoveSentCommand;
                    _ctrlPerspective.Parent = tabPerspective;
                    _ctrlPerspective.Dock = DockStyle.Fill;
                    _ctrlPerspective.Translate(_translate);
                    _ctrlPerspective.PopulateErrorCodes();
                }

                if (_ctrlLane == null)
                {
                    _ctrlLane = new Ctrl_Lane(_drawingMask, _image, this);
                    _ctrlLane.OnMaskChanged += OnMaskChanged;
                    _ctrlLane.OnRemoveSentCommand += OnRemoveSentCommand;
                    _ctrlLane.Parent = tabLane;
                    _ctrlLane.Dock = DockStyle.Fill;
                    _ctrlLane.Translate(_translate);
                    _ctrlLane.PopulateErrorCodes();
                }

                TabControlStyle.ApplyMainStyle(tabMain);

                // The first custom header button is the glyph button added in InitializeComponent;
                // it gets the normal-colour context menu icon and opens the popup menu when
                // clicked.
                var contextButtonImageOptions = tabMain.CustomHeaderButtons[0].ImageOptions;
                contextButtonImageOptions.SvgImage = CommonImg.GetSvgContextMenu(ColorStyle.Gray8);
                tabMain.CustomHeaderButtonClick += TabMain_CustomHeaderButtonClick;
                tabMain.MouseMove += TabMain_MouseMove;
                tabMain.MouseLeave += TabMain_MouseLeave;
                // Hides the busy indicator; OnImageResponse hides it again after each good image.
                progressPanel.Hide();

                // Second translate to take in consideration live images
                _ctrlLane?.Translate(_translate);
                _ctrlPerspective?.Translate(_translate);
                IsInitProcessed = true;

                // Support mode disables saving, undo and redo, file load and save, and image
                // refresh; clear mask, show error and help stay enabled.
                if (Software.SupportMode)
                {
                    btnRedo.Enabled = false;
                    btnUndo.Enabled = false;
                    btnSave.Enabled = false;
                    barLoadFile.Enabled = false;
                    barSaveFile.Enabled = false;
                    barRefreshImage.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Sets every caption from the translation object; the editor calls are skipped while the
        /// editors are still null, as they are when the constructor runs.
        /// </summary>
        private void Translate()
        {
            barLoadFile.Caption = _translate.TranslateForm.FormDeviceConfig.Button_LoadFromFile();
            barSaveFile.Caption = _translate.TranslateForm.FormDeviceConfig.Button_SaveToFile();
            barClearMask.Caption = _translate.TranslateForm.FormDeviceConfig.Button_ClearMask();
            barRefreshImage.Caption = _translate.TranslateForm.FormDeviceConfig.Button_RefreshImage();
            barShowError.Caption = _translate.TranslateForm.FormDeviceConfig.Button_ShowError();
            barHelp.Caption = _translate.TranslateForm.FormDeviceConfig.Button_Help();
            btnSave.Text = _translate.TranslateForm.Common.Button_Save();
            btnRedo.Text = _translate.TranslateForm.FormDeviceConfig.Button_Redo();
            btnUndo.Text = _translate.TranslateForm.FormDeviceConfig.Button_Undo();
            tabLane.Text = _translate.TranslateForm.FormDeviceConfig.Lane();
            tabPerspective.Text = _translate.TranslateForm.FormDeviceConfig.Perspective();

            _ctrlLane?.Translate(_translate);
            _ctrlPerspective?.Translate(_translate);
        }

        /// <summary>
        /// Builds four tutorial pages on each call but opens a window only when none is open;
        /// otherwise the open window is brought forward and the new pages are dropped.
        /// </summary>
        private void ShowTutorial()
        {
            List<TutorialPage> pages = new List<TutorialPage>();
            // Falls back to a default translator when none was supplied.
            if (_translate == null)
            {
                _translate = new TranslateMain();
            }
            // Page1
            pages.Add(new TutorialPage(_translate.TranslateTutorial.FormTutorial.MaskConfig_Step1_Title(),
                CommonImg.GetTuto_MaskConfig_Step1(),
                _translate.TranslateTutorial.FormTutorial.MaskConfig_Step1(),
                _translate.TranslateTutorial.FormTutorial.MaskConfig_Step1_Note()));

            pages.Add(new TutorialPage(_translate.TranslateTutorial.FormTutorial.MaskConfig_Step2_Title(),
                CommonImg.GetTuto_MaskConfig_Step2(),
                _translate.TranslateTutorial.FormTutorial.MaskConfig_Step2(),
                _translate.TranslateTutorial.FormTutorial.MaskConfig_Step2_Note()));

            pages.Add(new TutorialPage(_translate.TranslateTutorial.FormTutorial.MaskConfig_Step3_Title(),
                CommonImg.GetTuto_MaskConfig_Step3(),
                _translate.TranslateTutorial.FormTutorial.MaskConfig_Step3(),
                _translate.TranslateTutorial.FormTutorial.MaskConfig_Step3_Note()));

            pages.Add(new TutorialPage(_translate.TranslateTutorial.FormTutorial.MaskConfig_Step4_Title(),
                CommonImg.GetTuto_MaskConfig_Step4(),
                _translate.TranslateTutorial.FormTutorial.MaskConfig_Step4(),
                _translate.TranslateTutorial.FormTutorial.MaskConfig_Step4_Note()));

            if (_formTutorial == null)
            {
                _formTutorial = new FormTutorial(_appSettings, pages);
                _formTutorial.OnUpdateAppSettings += _formTutorial_OnUpdateAppSettings;
                _formTutorial.FormClosed += _formTutorial_FormClosed;
                _formTutorial.Show();
                _formTutorial.BringToFront();
            }
            else
            {
                _formTutorial.BringToFront();
            }
        }
        /// <summary>
        /// Runs on a thread-pool task: it refreshes the camera's current mask, replaces _mask with
        /// a clone of MaskFromCamera, then queues an image request whose reply arrives in
        /// OnImageResponse. _mask is replaced before the request is queued, so an Init triggered by
        /// the reply sees the camera's mask. updateImage is passed through to the request command.
        /// </summary>
        private void RequestDeviceImage(bool updateImage)
        {
            Task.Run(() =>
            {
                _cameraDevice.CurrentMaskRequest();
                _mask = _cameraDevice.MaskFromCamera.GetClone();
                _cameraDevice.CommandRequest(new CameraDeviceCommand_ImgRequest(updateImage, OnImageResponse));
            });
        }

        /// <summary>
        /// Pushes the current _image to both editors; does nothing before Init has created them.
        /// </summary>
        private void UpdateImage()
        {
            if (_ctrlLane == null || _ctrlPerspective == null) return;

            _ctrlPerspective.RefreshImage(_image);
            _ctrlLane.RefreshImage(_image);
        }

        /// <summary>
        /// Enables Save after any edit unless a preset change was detected or the app is in support
        /// mode; the mask's content is not checked here.
        /// </summary>
        private void OnMaskChanged()
        {
            if (_isPtzWarningShown || Software.SupportMode)
            {
                btnSave.Enabled = false;
            }
            else
            {
                btnSave.Enabled = true;
            }
        }

        /// <summary>
        /// Returns true once the error checks let saving go ahead. Non-blocking errors ask for
        /// confirmation, and any blocking error shows a refusal and returns false. When saving,
        /// both editors first commit into the shared mask; then saveToFile writes the mask's XML
        /// through the save dialog, or else the mask is sent to the camera and the reply comes back
        /// through SendMaskResponse.
        /// </summary>
        private bool Save(bool saveToFile = false)
        {
            bool result = false;
            bool save = true;
            // For example, errors made only of non-blocking entries lead to the confirm dialog,
            // while a list with any blocking entry leads to the refusal.
            if (Output.Errors.Count > 0)
            {
                if (!Output.Errors.Exists(e => e.IsBlocking))
                {
                    save = true;

                    FormGenericDialog dlg = new FormGenericDialog(_translate.TranslateForm.FormDeviceConfig.Confirmation_SaveNonConformMask(), _translate.TranslateForm.Common.Button_Save(), DialogResult.OK, _translate.TranslateForm.Common.Button_Cancel(),DialogResult.Cancel, this);
                    if (dlg.ShowDialog() != DialogResult.OK)
                    {
                        save = false;
                    }
                }
                else
                {
                    save = false;

                    FormGenericDialog dlg = new FormGenericDialog(_translate.TranslateForm.FormDeviceConfig.Warning_NoSaveWithBlockingError(), _translate.TranslateForm.Common.Button_Ok(), DialogResult.OK, this);
                    dlg.ShowDialog();
                }
            }

            if (save)
            {
                result = true;

                // Save data on controls
                _ctrlLane.SaveConfig();
                _ctrlPerspective.SaveConfig();

                // Send command (mask)
                if (saveToFile)
                {
                    // The filter and default name are reset on each save to file; a false result
                    // from ToFile shows an error, and cancelling the dialog writes nothing.
                    saveFileDialog.Filter = "XML files | *.xml";
                    saveFileDialog.FileName = "mask";
                    if (saveFileDialog.ShowDialog() == DialogResult.OK && !_drawingMask.Mask.ToFile(saveFileDialog.FileName))
                    {
                        FormGenericDialog dlg = new FormGenericDialog(_translate.TranslateForm.Common.Error_SaveFileFailed(), _translate.TranslateForm.Common.Button_Ok(), DialogResult.OK, this);
                        dlg.ShowDialog();
                    }

                }
                else
                {
                    // Clearing MaskChanged re-enables Save through OnMaskChanged, so the button is
                    // disabled again on the next line until a new edit.
                    MaskChanged = false;
                    btnSave.Enabled = false;

                    // The command carries Output; when the camera already has a mask, its CameraId
                    // is copied onto the mask being sent so that the camera identifier is kept.
                    CameraDeviceCommand_SendMaskRequest command = new CameraDeviceCommand_SendMaskRequest(_cameraDevice, SendMaskResponse, Output);

                    if (_cameraDevice.MaskFromCamera != null)
                        command.MaskToSend.CameraId = _cameraDevice.MaskFromCamera.CameraId;

                    _cameraDevice.CommandRequest(command);
                }
            }

            return result;
        }


        /// <summary>
        /// Starts valid, and either rule below can clear the flag; a null mask or one with no lanes
        /// object stays valid. barLoadFile_ItemClick rejects files that fail these rules.
        /// </summary>
        private bool IsValidApvdMask(CT_Mask maskToCheck)
        {
            bool valid = true;
            if (maskToCheck != null && maskToCheck.lanes != null)
            {
                // Only Parking violation incidents accepted for APVD
                if (maskToCheck.lanes.incTypes.Exists(i => !i.IsIncidentParkingViolation()))
                {
                    valid = false;
                }

                // Only types lane and system authorized
                if (maskToCheck.lanes.Lanes.Exists(l => l.laneType != LaneType.LANE() && l.laneType != LaneType.SYSTEM()))
                {
                    valid = false;
                }

            }
            return valid;
        }
        /// <summary>
        /// Called from the camera's PropertyChanged, possibly off the UI thread, so it reposts
        /// itself. It acts only on the first preset name that differs from the one captured at
        /// construction: it logs, shows a one-time warning, and disables saving, loading, image
        /// refresh and clearing, and later calls return early. For example, a form opened on preset
        /// A reacts when the camera moves to B, and a move back to A afterwards changes nothing.
        /// </summary>
        private void HandlePtzPresetWarning(string newPtzPresetName)
        {

            if (InvokeRequired)
            {
                HandlePtzPresetWarningCallback d = HandlePtzPresetWarning;
                BeginInvoke(d, newPtzPresetName);
            }
            else
            {
                if (_isPtzWarningShown) return;

                // check if different
                if (newPtzPresetName != _initialPtzPresetName)
                {
                    TranslateMain.SetCurrentThreadCulture();
                    // Writes an info entry to the application data folder with the current Windows
                    // user name and the new preset name.
                    CLog.LogEx(APVDConfigSettings.AppDataFolder, CLog.CT_MOD_NAMES.CT_MOD_WINFORM.ToString(), CLog.CT_EVT_TYPE.CT_TYPE_INFO,
                        "PtzPresetUpdate", CLog.CT_FUNCTION.CT_FUNC_UI_EVENT, WindowsIdentity.GetCurrent().Name, string.Format("PtzPreset update detected preset= {0}", _cameraDevice.PtzPresetInUse?.Name));
                    _isPtzWarningShown = true;
                    if (_translate == null) _translate = new TranslateMain();
                    // Warning message box to tell the user that the preset has changed
                    if (_frmPtzPreset == null)
                    {
                        _frmPtzPreset = new FormGenericDialog(_translate.TranslateForm.FormDeviceConfig.Warning_PtzPresetUpdate(), _translate.TranslateForm.Common.Button_Ok(), DialogResult.OK, this);
                        _frmPtzPreset.ShowDialog();
                    }

                    _initialPtzPresetName = newPtzPresetName;

                    // do not allow the user to save mask for this ptz preset anymore!
                    btnSave.Enabled = false;


                    barLoadFile.Enabled = false;
                    barRefreshImage.Enabled = false;
                    barClearMask.Enabled = false;
                }
            }
        }
        #endregion

        #region Events

        /// <summary>
        /// Only the PresetInUse property is handled; other property changes are ignored.
        /// </summary>
        private void _cameraDevice_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "PresetInUse")
            {
                HandlePtzPresetWarning(_cameraDevice.PtzPresetInUse?.Name);
            }
        }

        /// <summary>
        /// Loads picture and mask without contacting the camera. With a matching preset, its base64
        /// snapshot and its base64 UTF-8 mask text are used when present, and each falls back to
        /// the camera's Snapshot or a clone of MaskFromCamera when empty. With no matching preset,
        /// both fallbacks are used.
        /// </summary>
        private void SupportMode()
        {
            PtzPreset preset = _cameraDevice.PtzPresetListFromCamera.FirstOrDefault(x => x.ID == _presetId);

            if (preset == null)
            {
                _image = _cameraDevice.Snapshot;
                _mask = _cameraDevice.MaskFromCamera.GetClone();
            }
            else
            {
                if (String.IsNullOrEmpty(preset.SnapshotBase64))
                {
                    _image = _cameraDevice.Snapshot;
                }
                else
                {
                    _image = Imaging.BitmapFromBase64String(preset.SnapshotBase64);
                }

                if (String.IsNullOrEmpty(preset.MaskBase64))
                {
                    _mask = _cameraDevice.MaskFromCamera.GetClone();
                }
                else
                {
                    byte[] maskBytesArray = Convert.FromBase64String(preset.MaskBase64);
                    string maskString = Encoding.UTF8.GetString(maskBytesArray);
                    _mask = new CT_Mask(maskString, false);
                }
            }

            // This runs synchronously inside Load, so Init here runs before the Resize handler is
            // attached. The picture is copied to a 32 bpp bitmap: Mono paints a decoded JPEG as no
            // control background.
            _image = _image == null ? null : new Bitmap(_image);
            // The copied bitmap becomes the camera's Snapshot, as it does in OnImageResponse.
            _cameraDevice.Snapshot = _image;
            Init();
        }

        /// <summary>
        /// Callback for the send mask command; it marshals to the UI thread and reports only
        /// whether the command succeeded.
        /// </summary>
        private void SendMaskResponse(object identifier, CommandResponse response, object data)
        {
            if (InvokeRequired)
            {
                SendMaskResponseCallback d = SendMaskResponse;
                BeginInvoke(d, identifier, response, data);
            }
            else
            {
                ShowMaskResponse(response.HasSucceeded);
            }
        }

        /// <summary>
        /// Image command callback. Unlike the other callbacks it uses Invoke, so the calling thread
        /// waits until the UI thread has handled the image. A failed response or null data is
        /// ignored and leaves the progress panel as it was. The first good image runs Init, and
        /// later ones only refresh the editors.
        /// </summary>
        private void OnImageResponse(object identifier, CommandResponse response, object data)
        {
            if (InvokeRequired)
            {
                OnImageResponseCallBack d = OnImageResponse;
                Invoke(d, identifier, response, data);
            }
            else if (response.HasSucceeded && data != null)
            {
                // Copied as in SupportMode, so Mono paints it.
                _image = new Bitmap((Image)data);
                _cameraDevice.Snapshot = _image;

                if (!IsInitProcessed)
                {
                    Init();
                }
                else
                {
                    UpdateImage();
                }

                progressPanel.Hide();
            }
        }

        /// <summary>
        /// Re-enables the parent that the constructor disabled.
        /// </summary>
        private void FormMaskConfig_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (_parentForm != null)
            {
                _parentForm.Enabled = true;
            }
        }

        /// <summary>
        /// Save, undo and redo start disabled; OnMaskChanged and the DrawingMask refresh event
        /// enable them later. The PropertyChanged subscription is made here and removed in
        /// FormClosing. The tutorial is posted to the synchronization context, so it opens only
        /// after Load has returned.
        /// </summary>
        private void FormMaskConfig_Load(object sender, EventArgs e)
        {
            btnSave.Enabled = false;
            btnRedo.Enabled = false;
            btnUndo.Enabled = false;
            if (Software.SupportMode)
            {
                SupportMode();
            }
            else
            {
                RequestDeviceImage(false);
            }

            _cameraDevice.PropertyChanged += _cameraDevice_PropertyChanged;

            if (_appSettings.HideTutorial == false)
            {
                SynchronizationContext.Current.Post(x =>
                {
                    ShowTutorial();
                }, null);
            }

            // From here on, every resize writes the window size to the user preferences.
            Resize += FormMaskConfig_Resize;
        }

        /// <summary>
        /// Decides the DialogResult and whether closing is cancelled, and asks nothing when the
        /// editors were never created. An unchanged mask or support mode closes with No. After a
        /// preset change, edits cannot be saved, so the user may only discard them (OK) or stay
        /// (Cancel). Otherwise Save, No and Cancel are offered, and a Save whose error checks fail
        /// keeps the form open.
        /// </summary>
        private void FormMaskConfig_FormClosing(object sender, FormClosingEventArgs e)
        {
            _cameraDevice.PropertyChanged -= _cameraDevice_PropertyChanged;

            if (_formTutorial != null)
            {
                _formTutorial.Close();
            }

            if (_ctrlLane != null && _ctrlPerspective != null)
            {
                if (!MaskChanged || Software.SupportMode)
                {
                    DialogResult = DialogResult.No;
                }
                else
                {
                    if (_isPtzWarningShown)
                    {
                        DialogResult = DialogResult.No;
                        FormGenericDialog dlg = new FormGenericDialog(_translate.TranslateForm.FormDeviceConfig.Warning_PtzPresetChanged(), _translate.TranslateForm.Common.Button_Ok(), System.Windows.Forms.DialogResult.OK,_translate.TranslateForm.Common.Button_Cancel(), System.Windows.Forms.DialogResult.Cancel, this);
                        if (dlg.ShowDialog() == DialogResult.Cancel)
                        {
                            e.Cancel = true;
                        }
                    }
                    else
                    {
                        FormGenericDialog dlg = new FormGenericDialog(_translate.TranslateForm.FormDeviceConfig.Warning_UnsavedSetting(), _translate.TranslateForm.Common.Button_Save(), DialogResult.Yes, _translate.TranslateForm.Common.Button_No(), DialogResult.No, _translate.TranslateForm.Common.Button_Cancel(), System.Windows.Forms.DialogResult.Cancel, this);
                        DialogResult dialogResult = dlg.ShowDialog();
                        if (dialogResult == DialogResult.Yes)
                        {
                            // Save(false) sends the mask to the camera; its result arrives later
                            // through SendMaskResponse.
                            if (!Save(false))
                            {
                                e.Cancel = true;
                            }
                        }
                        else if (dialogResult == DialogResult.Cancel)
                        {
                            e.Cancel = true;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Stores each new size in the user preferences and calls UpdateAppSettings, and Init reads
        /// the stored size back as the next starting size.
        /// </summary>
        private void FormMaskConfig_Resize(object sender, EventArgs e)
        {
            _appSettings.UserPreference.MaskConfigWindowHeight = Height;
            _appSettings.UserPreference.MaskConfigWindowWidth = Width;

            UpdateAppSettings();
        }

        /// <summary>
        /// Settings changed by the tutorial are persisted the same way as the window size.
        /// </summary>
        private void _formTutorial_OnUpdateAppSettings()
        {
            UpdateAppSettings();
        }

        /// <summary>
        /// Clearing the reference lets ShowTutorial open a new window next time.
        /// </summary>
        private void _formTutorial_FormClosed(object sender, FormClosedEventArgs e)
        {
            _formTutorial = null;
        }
        /// <summary>
        /// The DrawingMask reports whether redo and undo are possible, and the buttons mirror that.
        /// </summary>
        private void _drawingMask_OnRefreshButton(bool enableRedo, bool enableUndo)
        {
            btnRedo.Enabled = enableRedo;
            btnUndo.Enabled = enableUndo;
        }


        /// <summary>
        /// After a successful Save, a new key is registered with both editors; the key is the
        /// current count plus one, so the first save uses key 1 and the next uses 2.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            if (Save())
            {
                var key = _sentCommandKeys.Count + 1;
                _sentCommandKeys.Add(key);
                _ctrlPerspective.NotifySendCommand(key);
                _ctrlLane.NotifySendCommand(key);
            }
        }

        /// <summary>
        /// Raised by either editor; the key is removed from both editors and from the form's list
        /// so that all three stay in step.
        /// </summary>
        private void OnRemoveSentCommand(int key)
        {
            _ctrlPerspective.RemoveSentCommand(key);
            _ctrlLane.RemoveSentCommand(key);
            _sentCommandKeys.Remove(key);
        }

        /// <summary>
        /// Checks the lane tab first, while ProcessCmdKey checks the perspective tab first; with
        /// only these two tabs both choose the same editor. false means redo, as with Ctrl+Y.
        /// </summary>
        private void btnRedo_Click(object sender, EventArgs e)
        {
            if (tabMain.SelectedTabPage == tabLane)
                _ctrlLane.UndoRedo(false);
            else _ctrlPerspective.UndoRedo(false);
        }

        /// <summary>
        /// true means undo, matching Ctrl+Z.
        /// </summary>
        private void btnUndo_Click(object sender, EventArgs e)
        {
            if (tabMain.SelectedTabPage == tabLane)
                _ctrlLane.UndoRedo(true);
            else _ctrlPerspective.UndoRedo(true);
        }

        /// <summary>
        /// Shows the popup menu below and to the left of the header buttons: the screen point is
        /// the buttons' left edge moved 20 pixels down and MinWidth (103) pixels left. Nothing
        /// opens when the view info is not the skin view info.
        /// </summary>
        private void TabMain_CustomHeaderButtonClick(object sender, CustomHeaderButtonEventArgs e)
        {
            if (e.Button == tabMain.CustomHeaderButtons[0])
            {
                if (tabMain.ViewInfo is SkinTabControlViewInfo vi)
                {
                    var headerBounds = vi.HeaderInfo.Bounds;
                    popupMenu.MinWidth = 103;
                    Point pt = tabMain.PointToScreen(new Point(vi.HeaderInfo.ButtonsBounds.X, 0));
                    pt.Y = pt.Y + 20;
                    pt.X = pt.X - popupMenu.MinWidth;

                    popupMenu.ShowPopup(pt);
                }
            }
        }

        /// <summary>
        /// Restores the normal glyph when the pointer leaves the tab control.
        /// </summary>
        private void TabMain_MouseLeave(object sender, EventArgs e)
        {
            if (_hotTrackedButton != null)
            {
                _hotTrackedButton.ImageOptions.SvgImage = CommonImg.GetSvgContextMenu(_btnNormalColor);
                _hotTrackedButton = null;
            }
        }

        /// <summary>
        /// Entering a different hot-tracked header button paints it in the hover colour and
        /// restores the previous one. Moving anywhere in the control off the header buttons
        /// restores the last one, and moving within the same button changes nothing.
        /// </summary>
        private void TabMain_MouseMove(object sender, MouseEventArgs e)
        {
            if (sender is XtraTabControl xTabControl &&
                xTabControl.CalcHitInfo(e.Location) is XtraTabHitInfo xTabHitInfo &&
                xTabControl.ViewInfo is SkinTabControlViewInfo vi)
            {
                if (xTabHitInfo.HitTest == XtraTabHitTest.PageHeaderButtons)
                {
                    if (vi.HeaderInfo.Buttons.HotTrackedButton != null &&
                        _hotTrackedButton != vi.HeaderInfo.Buttons.HotTrackedButton.Button)
                    {
                        if (_hotTrackedButton != null)
                        {
                            _hotTrackedButton.ImageOptions.SvgImage =
                                CommonImg.GetSvgContextMenu(_btnNormalColor);
                        }

                        vi.HeaderInfo.Buttons.HotTrackedButton.Button.ImageOptions.SvgImage =
                            CommonImg.GetSvgContextMenu(_btnHoveredColor);
                        _hotTrackedButton = vi.HeaderInfo.Buttons.HotTrackedButton.Button;
                        return;
                    }
                }
                else if (_hotTrackedButton != null)
                {
                    _hotTrackedButton.ImageOptions.SvgImage = CommonImg.GetSvgContextMenu(_btnNormalColor);
                    _hotTrackedButton = null;
                }
            }
        }

        /// <summary>
        /// Resets _mask in place, rebuilds the config from it, and feeds it into the existing
        /// DrawingMask. It then marks the mask changed, which enables Save, and reloads both
        /// editors; loading a file runs the same sequence after parsing.
        /// </summary>
        private void barClearMask_ItemClick(object sender, ItemClickEventArgs e)
        {
            _mask.Reset();
            _config = new Chaussee.Config(_mask, null);
            _drawingMask.UpdateConfig(_config);
            _drawingMask.AppendMaskToConfig();
            MaskChanged = true;
            _ctrlPerspective.RefreshMask(_drawingMask);
            _ctrlLane.RefreshMask(_drawingMask);
        }

        /// <summary>
        /// Rejects any extension other than .xml before reading; the check ignores case, so
        /// MASK.XML passes. Any later failure, whether an unreadable file, XML the parser flags as
        /// invalid, or a mask failing IsValidApvdMask, ends in the same invalid mask dialog,
        /// because each throw only jumps to the catch. On success the parsed mask is cloned into
        /// _mask and applied in the same way as a cleared mask.
        /// </summary>
        private void barLoadFile_ItemClick(object sender, ItemClickEventArgs e)
        {
            openFileDialog.Filter = "XML files | *.xml";
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                if (!String.Equals(Path.GetExtension(openFileDialog.FileName), ".xml", StringComparison.OrdinalIgnoreCase))
                {
                    FormGenericDialog dlg = new FormGenericDialog(_translate.TranslateForm.FormDeviceConfig.Error_InvalidXmlFile(), _translate.TranslateForm.Common.Button_Ok(), DialogResult.OK, this);
                    dlg.ShowDialog();
                    return;
                }

                try
                {
                    bool bInvalidXml = false;
                    string maskStr = File.ReadAllText(openFileDialog.FileName);
                    CT_Mask mask = CT_Mask.CreateMaskFromXml(0, maskStr, false, out bInvalidXml);
                    if (bInvalidXml)
                    {
                        throw new Exception();
                    }

                    if (!IsValidApvdMask(mask))
                    {
                        throw new Exception();
                    }

                    _mask = mask.GetClone();
                    _config = new Chaussee.Config(_mask, null);
                    _drawingMask.UpdateConfig(_config);
                    _drawingMask.AppendMaskToConfig();
                    MaskChanged = true;
                    _ctrlPerspective.RefreshMask(_drawingMask);
                    _ctrlLane.RefreshMask(_drawingMask);
                }
                catch
                {
                    FormGenericDialog dlg = new FormGenericDialog(_translate.TranslateForm.FormDeviceConfig.Error_InvalidMaskFile(), _translate.TranslateForm.Common.Button_Ok(), DialogResult.OK, this);
                    dlg.ShowDialog();
                }

            }
        }

        /// <summary>
        /// Runs Save's error checks before showing the save dialog.
        /// </summary>
        private void barSaveFile_ItemClick(object sender, ItemClickEventArgs e)
        {
            Save(true);
        }

        private void barRefreshImage_ItemClick(object sender, ItemClickEventArgs e)
        {
            RequestDeviceImage(true);
        }

        /// <summary>
        /// Repopulates both editors' error lists and forgets all sent command keys.
        /// </summary>
        private void barError_ItemClick(object sender, ItemClickEventArgs e)
        {
            _ctrlLane.PopulateErrorCodes();
            _ctrlPerspective.PopulateErrorCodes();
            _sentCommandKeys.Clear();
        }

        /// <summary>
        /// Opens the tutorial, or brings forward the one already open.
        /// </summary>
        private void barHelp_ItemClick(object sender, ItemClickEventArgs e)
        {
            ShowTutorial();
        }

        #endregion

        #region Designer

        /// <summary>
        /// Container that owns the popup menu, bar manager and file dialogs; Dispose releases it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraTab.XtraTabControl tabMain;
        private DevExpress.XtraTab.XtraTabPage tabPerspective;
        private DevExpress.XtraTab.XtraTabPage tabLane;
        private DevExpress.XtraEditors.PanelControl paneBottom;
        private DevExpress.XtraWaitForm.ProgressPanel progressPanel;
        private DevExpress.XtraEditors.SimpleButton btnSave;
        private DevExpress.XtraEditors.SimpleButton btnRedo;
        private DevExpress.XtraEditors.SimpleButton btnUndo;
        private DevExpress.XtraBars.PopupMenu popupMenu;
        private DevExpress.XtraBars.BarButtonItem barLoadFile;
        private DevExpress.XtraBars.BarButtonItem barSaveFile;
        private DevExpress.XtraBars.BarButtonItem barClearMask;
        private DevExpress.XtraBars.BarButtonItem barRefreshImage;
        private DevExpress.XtraBars.BarButtonItem barShowError;
        private DevExpress.XtraBars.BarButtonItem barHelp;
        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraEditors.XtraOpenFileDialog openFileDialog;
        private DevExpress.XtraEditors.XtraSaveFileDialog saveFileDialog;

        /// <summary>
        /// Disposes the container before the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out a 1048 x 682 client area: the tab control fills the space above a 50-pixel
        /// bottom panel that holds Undo, Redo and Save anchored to the right, and a progress panel
        /// sits near the middle. A popup menu of six items gets its click handlers wired here. The
        /// glyph button added to the tab header is the one that Init restyles and
        /// TabMain_CustomHeaderButtonClick compares against. Load, FormClosing and FormClosed are
        /// hooked here, Resize is added later in Load, and Translate replaces the captions set
        /// here.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMaskConfig));
            this.tabMain = new DevExpress.XtraTab.XtraTabControl();
            this.tabPerspective = new DevExpress.XtraTab.XtraTabPage();
            this.tabLane = new DevExpress.XtraTab.XtraTabPage();
            this.paneBottom = new DevExpress.XtraEditors.PanelControl();
            this.btnRedo = new DevExpress.XtraEditors.SimpleButton();
            this.btnUndo = new DevExpress.XtraEditors.SimpleButton();
            this.btnSave = new DevExpress.XtraEditors.SimpleButton();
            this.progressPanel = new DevExpress.XtraWaitForm.ProgressPanel();
            this.popupMenu = new DevExpress.XtraBars.PopupMenu(this.components);
            this.barLoadFile = new DevExpress.XtraBars.BarButtonItem();
            this.barSaveFile = new DevExpress.XtraBars.BarButtonItem();
            this.barClearMask = new DevExpress.XtraBars.BarButtonItem();
            this.barRefreshImage = new DevExpress.XtraBars.BarButtonItem();
            this.barShowError = new DevExpress.XtraBars.BarButtonItem();
            this.barHelp = new DevExpress.XtraBars.BarButtonItem();
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.openFileDialog = new DevExpress.XtraEditors.XtraOpenFileDialog(this.components);
            this.saveFileDialog = new DevExpress.XtraEditors.XtraSaveFileDialog(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.tabMain)).BeginInit();
            this.tabMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.paneBottom)).BeginInit();
            this.paneBottom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            this.SuspendLayout();
            // 
            // tabMain
            // 
            this.tabMain.CustomHeaderButtons.AddRange(new DevExpress.XtraTab.Buttons.CustomHeaderButton[] {
            new DevExpress.XtraTab.Buttons.CustomHeaderButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph)});
            this.tabMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabMain.Location = new System.Drawing.Point(0, 0);
            this.tabMain.Margin = new System.Windows.Forms.Padding(0);
            this.tabMain.Name = "tabMain";
            this.tabMain.SelectedTabPage = this.tabPerspective;
            this.tabMain.Size = new System.Drawing.Size(1048, 632);
            this.tabMain.TabIndex = 0;
            this.tabMain.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.tabPerspective,
            this.tabLane});
            // 
            // tabPerspective
            // 
            this.tabPerspective.Name = "tabPerspective";
            this.tabPerspective.Size = new System.Drawing.Size(1042, 604);
            this.tabPerspective.Text = "Perspective";
            // 
            // tabLane
            // 
            this.tabLane.Name = "tabLane";
            this.tabLane.Size = new System.Drawing.Size(1042, 604);
            this.tabLane.Text = "Lane";
            // 
            // paneBottom
            // 
            this.paneBottom.Controls.Add(this.btnRedo);
            this.paneBottom.Controls.Add(this.btnUndo);
            this.paneBottom.Controls.Add(this.btnSave);
            this.paneBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.paneBottom.Location = new System.Drawing.Point(0, 632);
            this.paneBottom.Name = "paneBottom";
            this.paneBottom.Size = new System.Drawing.Size(1048, 50);
            this.paneBottom.TabIndex = 1;
            // 
            // btnRedo
            // 
            this.btnRedo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnRedo.Location = new System.Drawing.Point(841, 10);
            this.btnRedo.Name = "btnRedo";
            this.btnRedo.Size = new System.Drawing.Size(115, 30);
            this.btnRedo.TabIndex = 3;
            this.btnRedo.Text = "Redo";
            this.btnRedo.Click += new System.EventHandler(this.btnRedo_Click);
            // 
            // btnUndo
            // 
            this.btnUndo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnUndo.Location = new System.Drawing.Point(721, 10);
            this.btnUndo.Name = "btnUndo";
            this.btnUndo.Size = new System.Drawing.Size(115, 30);
            this.btnUndo.TabIndex = 2;
            this.btnUndo.Text = "Undo";
            this.btnUndo.Click += new System.EventHandler(this.btnUndo_Click);
            // 
            // btnSave
            // 
            this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSave.Location = new System.Drawing.Point(961, 10);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(80, 30);
            this.btnSave.TabIndex = 1;
            this.btnSave.Text = "Save";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // progressPanel
            // 
            this.progressPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.progressPanel.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.progressPanel.Appearance.Options.UseBackColor = true;
            this.progressPanel.BarAnimationElementThickness = 2;
            this.progressPanel.Caption = "";
            this.progressPanel.Location = new System.Drawing.Point(502, 316);
            this.progressPanel.Name = "progressPanel";
            this.progressPanel.ShowDescription = false;
            this.progressPanel.Size = new System.Drawing.Size(45, 50);
            this.progressPanel.TabIndex = 0;
            this.progressPanel.WaitAnimationType = DevExpress.Utils.Animation.WaitingAnimatorType.Line;
            // 
            // popupMenu
            // 
            this.popupMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barLoadFile),
            new DevExpress.XtraBars.LinkPersistInfo(this.barSaveFile),
            new DevExpress.XtraBars.LinkPersistInfo(this.barRefreshImage),
            new DevExpress.XtraBars.LinkPersistInfo(this.barClearMask),
            new DevExpress.XtraBars.LinkPersistInfo(this.barShowError),
            new DevExpress.XtraBars.LinkPersistInfo(this.barHelp)});
            this.popupMenu.Manager = this.barManager1;
            this.popupMenu.Name = "popupMenu";
            // 
            // barLoadFile
            // 
            this.barLoadFile.Caption = "Load from file";
            this.barLoadFile.Id = 0;
            this.barLoadFile.Name = "barLoadFile";
            this.barLoadFile.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barLoadFile_ItemClick);
            // 
            // barSaveFile
            // 
            this.barSaveFile.Caption = "Save to file";
            this.barSaveFile.Id = 1;
            this.barSaveFile.Name = "barSaveFile";
            this.barSaveFile.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barSaveFile_ItemClick);
            // 
            // barClearMask
            // 
            this.barClearMask.Caption = "Clear mask";
            this.barClearMask.Id = 2;
            this.barClearMask.Name = "barClearMask";
            this.barClearMask.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barClearMask_ItemClick);
            // 
            // barRefreshImage
            // 
            this.barRefreshImage.Caption = "Refresh image";
            this.barRefreshImage.Id = 3;
            this.barRefreshImage.Name = "barRefreshImage";
            this.barRefreshImage.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barRefreshImage_ItemClick);
            // 
            // barShowError
            // 
            this.barShowError.Caption = "Show error";
            this.barShowError.Id = 4;
            this.barShowError.Name = "barShowError";
            this.barShowError.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barError_ItemClick);
            // 
            // barHelp
            // 
            this.barHelp.Caption = "Help";
            this.barHelp.Id = 5;
            this.barHelp.Name = "barHelp";
            this.barHelp.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barHelp_ItemClick);
            // 
            // barManager1
            // 
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.Form = this;
            this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.barLoadFile,
            this.barSaveFile,
            this.barClearMask,
            this.barRefreshImage,
            this.barShowError,
            this.barHelp});
            this.barManager1.MaxItemId = 6;
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Manager = this.barManager1;
            this.barDockControlTop.Size = new System.Drawing.Size(1048, 0);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 682);
            this.barDockControlBottom.Manager = this.barManager1;
            this.barDockControlBottom.Size = new System.Drawing.Size(1048, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 0);
            this.barDockControlLeft.Manager = this.barManager1;
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 682);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(1048, 0);
            this.barDockControlRight.Manager = this.barManager1;
            this.barDockControlRight.Size = new System.Drawing.Size(0, 682);
            // 
            // FormMaskConfig
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1048, 682);
            this.Controls.Add(this.progressPanel);
            this.Controls.Add(this.tabMain);
            this.Controls.Add(this.paneBottom);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(800, 600);
            this.Name = "FormMaskConfig";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "FormDeviceConfig2";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormMaskConfig_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormMaskConfig_FormClosed);
            this.Load += new System.EventHandler(this.FormMaskConfig_Load);
            ((System.ComponentModel.ISupportInitialize)(this.tabMain)).EndInit();
            this.tabMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.paneBottom)).EndInit();
            this.paneBottom.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
