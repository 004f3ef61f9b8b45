/*
 * Shows the configured camera devices in a grid with search, a device count and per-row action
 * buttons (live view, events, mask, maintenance, remove), and keeps the application settings in
 * step with that list. The constructor wraps each settings entry in a camera device object, builds
 * the controls, then Init adds the columns, binds the grid to the device list and starts every
 * device. Devices report changes through PropertyChanged; the handler marshals them to the UI
 * thread, refreshes the matching row or copies camera data back into the settings entry with the
 * same ID. Adding, removing, editing, sorting and resizing columns all rewrite the settings and
 * raise OnUpdateAppSettings so the host can persist them. In support mode, UpdateSupport replaces
 * the list with devices that are never started.
 */
using Telvonex.Core.Types;
using Telvonex.Core.Types.Settings;
using Telvonex.UI.APVD.Controls;
using Telvonex.UI.APVD.Controls.Mask;
using Telvonex.UI.Common.Controls;
using Telvonex.UI.Common.Controls.Helper;
using Telvonex.UI.Common.Images;
using Telvonex.UI.Common.Languages;
using Telvonex.UI.Common.Types;
using Telvonex.UI.Common.Types.Helper;
using Ralvero.Core.CameraDevice;
using static Ralvero.Core.CameraDevice.Types;
using Ralvero.Core.Syst;
using Ralvero.Core.TypesBase.Syst.Base;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Drawing;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.ViewInfo;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Button = Telvonex.UI.Common.Controls.Helper.Button;

namespace Telvonex.UI.Controls.FineParking
{
    public partial class Ctrl_DeviceList : UserControl
    {
        #region Attributes
        /// <summary>
        /// Grid data source and the single owner of the live device objects; each device's
        /// DeviceSettings is what DeviceSettingList collects when settings are written back.
        /// </summary>
        private List<CameraDeviceBase> _cameraDevices = new List<CameraDeviceBase>();
        APVDConfigSettings _appSettings;
        XtraForm _parentForm;
        /// <summary>
        /// These column fields are replaced in Init by the columns actually added to the view; the
        /// unbound-data, sort, filter and tooltip handlers find their columns by comparing against
        /// these references.
        /// </summary>
        GridColumn _colDeviceState = new GridColumn();
        GridColumn _colSnapshot = new GridColumn();
        GridColumn _colAppversion = new GridColumn();
        TranslateMain _translate;
        /// <summary>
        /// Field name of the action-button column; CustomDrawCell, MouseMove and the tooltip
        /// handler recognise that column by this name.
        /// </summary>
        const string _colOptionString = "Options";
        /// <summary>
        /// Tags stored on the action buttons; SetButtonState matches a button to its availability
        /// flag by comparing its tag with these same constants.
        /// </summary>
        const string _tagRemove = "Remove";
        const string _tagMaintenance = "Maintenance ";
        const string _tagLive = "Live";
        const string _tagMask = "Mask";
        const string _tagEvent = "Event";

        /// <summary>
        /// Held only while a mask dialog is open; SetMask disposes it and sets it back to null
        /// after every dialog, so each call builds a form for the device focused at that time.
        /// </summary>
        FormMaskConfig _frmMaskConfig;
        /// <summary>
        /// Row handle under the mouse, or -1 when the pointer is not over a row cell; MouseDown
        /// focuses this row before clicking a button.
        /// </summary>
        int _mouseRowHandle = -1;
        Point _mouseLoc = Point.Empty;
        const string _unboundString = "unbound";

        /// <summary>
        /// Cleared whenever the mouse leaves the row cells; MouseDown only acts while it is not
        /// null.
        /// </summary>
        EditorButton _currentButton = null;
        /// <summary>
        /// One repository item shared by every row of the options column; its buttons are created
        /// lazily by PopulateActionBtn when the tooltip handler finds the list empty, and Translate
        /// clears it so they are rebuilt with new tooltips.
        /// </summary>
        RepositoryItemButtonEdit _colActionButtons = null;
        /// <summary>
        /// Placeholder image given to newly added devices; the unbound snapshot handler compares
        /// against this exact reference and leaves the cell empty while a device still holds it.
        /// </summary>
        Bitmap _defaultThumbnail = null;

        #endregion

        #region Properties

        /// <summary>
        /// Builds a new list on every read, in the order of the device list, so writing it to
        /// _appSettings.Devices makes the settings follow additions and removals; an empty device
        /// list gives an empty list.
        /// </summary>
        public List<CameraDeviceSettings> DeviceSettingList
        {
            get
            {
                List<CameraDeviceSettings> list = new List<CameraDeviceSettings>();

                foreach (var device in _cameraDevices)
                {
                    list.Add(device.DeviceSettings);
                }

                return list;
            }
        }

        #endregion

        #region Events

        /// <summary>
        /// Raised after the user confirms a removal, before the device is stopped and its row
        /// deleted.
        /// </summary>
        public event OnRemoveDeviceHandler OnRemoveDevice;
        public delegate void OnRemoveDeviceHandler(CameraDeviceBase device);

        public event OnEventsDeviceHandler OnEventsDevice;

        public delegate void OnEventsDeviceHandler(CameraDeviceBase device);

        public event OnAccessPlainConfigHandler OnAccessPlainConfig;

        public delegate void OnAccessPlainConfigHandler(CameraDeviceBase device);

        public event OnUpdateDeviceHandler OnUpdateDevice;

        /// <summary>
        /// oldID is the device ID as it was before the maintenance form changed the device.
        /// </summary>
        public delegate void OnUpdateDeviceHandler(string oldID, CameraDeviceBase device);

        public event OnUpdateAppSettingsHandler OnUpdateAppSettings;

        public delegate void OnUpdateAppSettingsHandler();

        public event OnOpenAPVDSettingsHandler OnOpenAPVDSettings;
        /// <summary>
        /// Receives the path of the XML file chosen in the open dialog; the open buttons do nothing
        /// while no handler is attached.
        /// </summary>
        public delegate void OnOpenAPVDSettingsHandler(string path);
        #endregion

        #region Constructor

        public Ctrl_DeviceList(APVDConfigSettings appSettings, XtraForm parentForm)
        {
            // Init reads captions from _translate before the host calls Translate, so a default
            // translator is created here.
            if (_translate == null)
            {
                _translate = new TranslateMain();
            }
            _appSettings = appSettings;
            _parentForm = parentForm;

            // Any device type other than TELVONEX falls back to the simulator. Devices are wrapped
            // here, before InitializeComponent, but started only in Init once the grid and
            // handlers are ready.
            foreach (var device in _appSettings.Devices)
            {
                CameraDeviceBase cameraDevice = null;

                if (device.DeviceType == EDeviceType.SIMULATOR)
                {
                    cameraDevice = new CameraDeviceSimulator(APVDConfigSettings.AppDataFolder);
                }
                else if (device.DeviceType == EDeviceType.TELVONEX)
                {
                    cameraDevice = new CameraDeviceTelvonex(APVDConfigSettings.AppDataFolder);
                }
                else
                {
                    cameraDevice = new CameraDeviceSimulator(APVDConfigSettings.AppDataFolder);
                }

                cameraDevice.DeviceSettings = device;
                cameraDevice.PropertyChanged += CameraDevice_PropertyChanged;

                _cameraDevices.Add(cameraDevice);
            }

            InitializeComponent();
            Init();
            // The scroll thumb image is replaced on the shared default look-and-feel skin, and
            // ForceDefaultLookAndFeelChanged makes controls drawn with that skin pick it up, so
            // the change is not limited to this control.
            var elem = DevExpress.Skins.SkinManager.GetSkinElement(DevExpress.Skins.SkinProductId.Common, DevExpress.LookAndFeel.UserLookAndFeel.Default, "ScrollThumbButtonVert");
            elem.Image.Image = Skin.GetScrollVertical();
            elem.Image.UseOwnImage = true;
            DevExpress.LookAndFeel.LookAndFeelHelper.ForceDefaultLookAndFeelChanged();
            // The editor-button skin element is given a 1x1 bitmap with solid colours turned off,
            // which changes how the grid's action buttons are drawn.
            var elemBtn = DevExpress.Skins.SkinManager.GetSkinElement(DevExpress.Skins.SkinProductId.Editors, DevExpress.LookAndFeel.UserLookAndFeel.Default, "EditorButton");
            Bitmap notClipedImage = new Bitmap(1, 1);
            elemBtn.SetActualImage(notClipedImage, false);
            elemBtn.ActualInfo.UseSolidColors = false;
        }

        #endregion

        #region Methods

        /// <summary>
        /// Applies the translator to button texts, tooltips, the search prompt, column captions and
        /// the device count; call it again whenever the language changes.
        /// </summary>
        public void Translate(TranslateMain translate)
        {
            _translate = translate;

            btnHeaderAddDevice.ToolTip = _translate.TranslateForm.FineParking.Button_AddDevice();
            btnAddDevice.ToolTip = _translate.TranslateForm.FineParking.Button_AddDevice();
            btnAddDevice.Text = _translate.TranslateForm.FineParking.Button_AddDevice();
            btnHeaderOpenFile.ToolTip = _translate.TranslateForm.FineParking.Button_OpenSettingsFile();
            btnOpenFile.ToolTip = _translate.TranslateForm.FineParking.Button_OpenSettingsFile();
            btnOpenFile.Text = _translate.TranslateForm.FineParking.Button_OpenSettingsFile();
            btnSearch.ToolTip = _translate.TranslateForm.FineParking.Button_Search();
            txtSearch.Properties.NullValuePrompt = _translate.TranslateForm.FineParking.Search();

            // Clearing the shared buttons makes the tooltip handler rebuild them through
            // PopulateActionBtn, which reads the new tooltips from _translate.
            if (_colActionButtons != null)
            {
                _colActionButtons.Buttons.Clear();
            }

            TranslateColumns();
            UpdateCount();
        }

        /// <summary>
        /// Replaces every device with ones built from the given settings without starting them,
        /// marking each as removed; the removed state disables live, events and remove for them,
        /// and the preset menu then enables presets by their stored mask and snapshot.
        /// </summary>
        public void UpdateSupport(APVDConfigSettings appSettings)
        {
            _appSettings = appSettings;
            foreach (var cam in _cameraDevices)
            {
                // The handler is detached before stopping so late notifications from the old
                // devices no longer refresh rows; a failure in Stop is ignored so the rest are
                // still stopped.
                cam.PropertyChanged -= CameraDevice_PropertyChanged;
                try
                {
                    cam.Stop();
                }
                catch { }
            }
            _cameraDevices.Clear();

            foreach (var device in _appSettings.Devices)
            {
                CameraDeviceBase cameraDevice = null;

                if (device.DeviceType == EDeviceType.SIMULATOR)
                {
                    cameraDevice = new CameraDeviceSimulator(APVDConfigSettings.AppDataFolder);
                }
                else if (device.DeviceType == EDeviceType.TELVONEX)
                {
                    cameraDevice = new CameraDeviceTelvonex(APVDConfigSettings.AppDataFolder);
                }
                else
                {
                    cameraDevice = new CameraDeviceSimulator(APVDConfigSettings.AppDataFolder);
                }

                cameraDevice.DeviceSettings = device;
                cameraDevice.DeviceState = EDeviceState.DEVICE_STATE_REMOVED;
                cameraDevice.PropertyChanged += CameraDevice_PropertyChanged;

                _cameraDevices.Add(cameraDevice);
            }

            // The grid is still bound to the same list object, which was cleared and refilled in
            // place, so a data-source refresh is enough.
            gridControl.RefreshDataSource();
            ShowAddDeviceButton();
        }
        /// <summary>
        /// Stops every device, ignoring failures, then writes the device settings back; an empty
        /// device list leaves _appSettings.Devices as it was.
        /// </summary>
        public void OnDispose()
        {
            if (_cameraDevices != null)
            {
                foreach (var cam in _cameraDevices)
                {
                    try
                    {
                        cam.Stop();
                    }
                    catch { }
                }

                if (DeviceSettingList.Count > 0)
                {
                    _appSettings.Devices = DeviceSettingList;
                }
            }
        }

        /// <summary>
        /// Order matters: columns are created before the data source is set and user column
        /// preferences are applied, and devices are started only after all grid handlers are
        /// attached so their first notifications find the rows.
        /// </summary>
        private void Init()
        {
            TextBoxStyle.ApplyDefaultTextBox(txtSearch, _translate.TranslateForm.Common.Button_Search(), 80);
            GridViewStyle.ApplyGridViewStyle(gridView);
            Button.ApplyImageButtonStyle(btnSearch, CommonImg.GetSvgSearch(), new Size(13, 13));
            Button.ApplyImageButtonStyle(btnAddDevice, CommonImg.GetSvgAdd(), new Size(100, 100));
            Button.ApplyImageButtonStyle(btnHeaderAddDevice, CommonImg.GetSvgAdd(), new Size(20, 20));
            Button.ApplyImageButtonStyle(btnHeaderOpenFile, CommonImg.GetSvgOpenFolder(), new Size(20, 20));
            Button.ApplyImageButtonStyle(btnOpenFile, CommonImg.GetSvgOpenFolder(), new Size(100, 100));

            // Support mode hides the add-device buttons and shows the open-settings-file buttons;
            // normal mode does the opposite.
            if (Software.SupportMode)
            {
                btnHeaderAddDevice.Visible = false;
                btnAddDevice.Visible = false;
            }
            else
            {
                btnHeaderOpenFile.Visible = false;
                btnOpenFile.Visible = false;
            }

            // Action buttons appear only on the focused row, which is why CustomDrawCell only
            // updates the buttons for that row.
            gridView.OptionsView.ShowButtonMode = ShowButtonModeEnum.ShowForFocusedRow;
            gridView.MouseWheel += GridView_MouseWheel;
            // unbound column need this
            _colSnapshot = gridView.Columns.AddField("unboundSnapshot");
            _colSnapshot.UnboundType = DevExpress.Data.UnboundColumnType.Object;
            _colSnapshot.Visible = true;

            // Picture editor for the snapshot column: images are squeezed to fit, the row is 70
            // pixels high with RowAutoHeight, and an empty cell shows a blank space.
            RepositoryItemPictureEdit snapshotEdit = new RepositoryItemPictureEdit();
            snapshotEdit.PictureAlignment = ContentAlignment.MiddleCenter;
            snapshotEdit.SizeMode = PictureSizeMode.Squeeze;
            snapshotEdit.NullText = " ";
            snapshotEdit.Padding = new Padding(5);
            snapshotEdit.AllowFocused = false;
            snapshotEdit.CustomHeight = 70;
            _colSnapshot.ColumnEdit = snapshotEdit;
            _colSnapshot.MinWidth = 50;
            _colSnapshot.OptionsColumn.AllowEdit = false;
            _colSnapshot.Width = 90;

            const int defaultMinColumn = 100;

            GridColumn c = gridView.Columns.AddField("Name");
            c.Visible = true;
            c.MinWidth = defaultMinColumn;
            c.OptionsColumn.AllowEdit = false;
            c.Width = 150;
            c = gridView.Columns.AddField("IpAddress");
            c.MinWidth = defaultMinColumn;
            c.Visible = true;
            c.OptionsColumn.AllowEdit = true;

            // The IP column is editable only so its hyperlink can be clicked; hyperLink_OpenLink
            // replaces the link target with the device's web address.
            RepositoryItemHyperLinkEdit rep = new RepositoryItemHyperLinkEdit();
            TextBoxStyle.ApplyDefaultRepoHyperlinkEdit(rep);
            rep.OpenLink += hyperLink_OpenLink;
            c.ColumnEdit = rep;
            c.Width = 140;

            c = gridView.Columns.AddField("Model");
            c.Visible = true;
            c.MinWidth = defaultMinColumn;
            c.OptionsColumn.AllowEdit = false;
            c.Width = 130;
            c = gridView.Columns.AddField("DeviceType");
            c.Visible = false;
            c.MinWidth = defaultMinColumn;
            c.OptionsColumn.AllowEdit = false;
            c.Width = defaultMinColumn;

            // App version is an unbound object column with custom sort mode, so
            // GridView_CustomColumnSort orders it by comparing versions, and it is filtered by its
            // display text.
            _colAppversion = gridView.Columns.AddField("unboundAppVersion");
            _colAppversion.Visible = true;
            _colAppversion.MinWidth = defaultMinColumn;
            _colAppversion.OptionsColumn.AllowEdit = false;
            _colAppversion.OptionsColumn.AllowSort = DefaultBoolean.True;
            _colAppversion.UnboundType = DevExpress.Data.UnboundColumnType.Object;
            _colAppversion.SortMode = DevExpress.XtraGrid.ColumnSortMode.Custom;
            _colAppversion.FilterMode = DevExpress.XtraGrid.ColumnFilterMode.DisplayText;
            _colAppversion.Width = 120;

            // The firmware column exists only in support mode.
            if (Software.SupportMode)
            {
                c = gridView.Columns.AddField("Firmware");
                c.Visible = true;
                c.MinWidth = defaultMinColumn;
                c.OptionsColumn.AllowEdit = false;
                c.Width = 120;
            }

            // Filled by gridView_CustomUnboundColumnData with the translated device state.
            _colDeviceState = gridView.Columns.AddField("unboundDeviceState");
            _colDeviceState.UnboundType = DevExpress.Data.UnboundColumnType.String;
            _colDeviceState.OptionsColumn.AllowEdit = false;
            _colDeviceState.Visible = true;
            _colDeviceState.MinWidth = defaultMinColumn;
            _colDeviceState.Width = 130;

            // options column
            c = gridView.Columns.AddField(_colOptionString);
            c.Visible = true;
            c.OptionsColumn.ShowCaption = false;

            // The text editor is hidden so the options cell shows only buttons; the buttons
            // themselves are added later by PopulateActionBtn.
            _colActionButtons = new RepositoryItemButtonEdit();
            _colActionButtons.Buttons.Clear();
            _colActionButtons.AllowGlyphSkinning = DefaultBoolean.True;
            _colActionButtons.TextEditStyle = TextEditStyles.HideTextEditor;
            _colActionButtons.MouseWheel += ColEdit_MouseWheel;
            c.ColumnEdit = _colActionButtons;
            c.MinWidth = 140;
            // The options column takes whatever width is left after the other columns.
            gridView.AutoFillColumn = c;
            ShowAddDeviceButton();
            gridView.CustomDrawCell += GridView_CustomDrawCell;

            gridControl.DataSource = _cameraDevices;
            gridControl.RefreshDataSource();
            gridView.EndSorting += GridView_EndSorting;
            gridView.CustomColumnSort += GridView_CustomColumnSort;
            // Saved column preferences are applied after the columns exist; the width-change
            // handler is attached only afterwards, so widths restored here are not saved back.
            AppConfigSettings.SetGridViewColumn(_appSettings.UserPreference.DeviceListColumnDetails, gridView);
            gridView.MouseMove += GridView_MouseMove;
            gridView.MouseDown += GridView_MouseDown;
            gridView.ColumnWidthChanged += GridView_ColumnWidthChanged;

            _defaultThumbnail = CommonImg.GetSvgDefault(2d, ColorStyle.Gray5);

            // Devices built in the constructor are started here, once the grid and handlers are
            // ready.
            foreach (var cam in _cameraDevices)
            {
                cam.Start();
            }

            btnAddDevice.ImageOptions.ImageToTextAlignment = ImageAlignToText.TopCenter;
            btnAddDevice.ImageOptions.ImageToTextIndent = 5;

            btnOpenFile.ImageOptions.ImageToTextAlignment = ImageAlignToText.TopCenter;
            btnOpenFile.ImageOptions.ImageToTextIndent = 5;

            popupMenuPtz.MenuAppearance.Menu.BackColor = ColorStyle.White;
            toolTipControllerGrid.GetActiveObjectInfo += ToolTipControllerGrid_GetActiveObjectInfo;
        }

        /// <summary>
        /// Forwards to the host, which persists _appSettings; callers first copy the device list
        /// into the settings when it changed.
        /// </summary>
        private void UpdateAppSettings()
        {
            if (OnUpdateAppSettings != null)
            {
                OnUpdateAppSettings();
            }
        }

        /// <summary>
        /// The caption key is the field name with the "unbound" prefix removed, so
        /// "unboundDeviceState" is translated as "DeviceState".
        /// </summary>
        private void TranslateColumns()
        {
            foreach (GridColumn c in gridView.Columns)
            {
                c.Caption = DeviceProperties.TranslateProperty(c.FieldName.Replace(_unboundString, ""), _translate);
            }
        }

        /// <summary>
        /// The large centred add or open-file button is shown only while the list is empty,
        /// choosing one by support mode; with any device both are hidden.
        /// </summary>
        private void ShowAddDeviceButton()
        {
            if (_cameraDevices.Count == 0)
            {
                btnAddDevice.Visible = !Software.SupportMode;
                btnOpenFile.Visible = Software.SupportMode;
            }
            else
            {
                btnAddDevice.Visible = false;
                btnOpenFile.Visible = false;
            }
        }

        /// <summary>
        /// Shows the add-device form; on OK, each returned settings entry becomes a started device
        /// with the placeholder thumbnail, and the settings and host are updated once for the whole
        /// batch.
        /// </summary>
        private void AddDevice()
        {
            FormAddDevice frm = new FormAddDevice(_cameraDevices, _appSettings, _parentForm);
            frm.OnUpdateAppSettings += AddDevice_OnUpdateAppSettings;
            if (frm.ShowDialog() == DialogResult.OK)
            {
                foreach (var device in frm.Output)
                {
                    CameraDeviceBase cam = null;

                    if (device.DeviceType == EDeviceType.TELVONEX)
                    {
                        cam = new CameraDeviceTelvonex(APVDConfigSettings.AppDataFolder, device);
                    }
                    else if (device.DeviceType == EDeviceType.SIMULATOR)
                    {
                        cam = new CameraDeviceSimulator(APVDConfigSettings.AppDataFolder, device);
                    }

                    // Setting the placeholder makes the snapshot column show an empty cell until
                    // the device supplies its own image.
                    cam.Snapshot = _defaultThumbnail;
                    cam.PropertyChanged += CameraDevice_PropertyChanged;
                    cam.Start();
                    _cameraDevices.Add(cam);
                    CLog.LogEx(APVDConfigSettings.AppDataFolder, CLog.CT_MOD_NAMES.GET.ToString(), CLog.CT_EVT_TYPE.CET_INF, "Update device", CLog.CT_FUNCTION.CF_FUNCTION_13, sactor: System.Security.Principal.WindowsIdentity.GetCurrent().Name, freeText: "Add camera Ip=" + cam.IpAddress);
                }
                gridControl.DataSource = _cameraDevices;
                gridControl.RefreshDataSource();
                _appSettings.Devices = DeviceSettingList;
                UpdateAppSettings();
            }
            ShowAddDeviceButton();
        }

        /// <summary>
        /// Creates the five action buttons and adds them in display order live, events, mask,
        /// settings, remove; each tag decides which availability flag SetButtonState applies to it.
        /// </summary>
        private void PopulateActionBtn(RepositoryItemButtonEdit btnRepo)
        {
            if (btnRepo != null)
            {
                EditorButton btnLive = new EditorButton(ButtonPredefines.Glyph);
                btnLive.ImageOptions.SvgImage = CommonImg.GetSvgReveal();
                btnLive.Click += Live_Click;
                btnLive.Tag = _tagLive;
                Button.ApplyGridButtonStyle(btnLive);


                EditorButton btnEvt = new EditorButton(ButtonPredefines.Glyph);
                btnEvt.ImageOptions.SvgImage = CommonImg.GetSvgEvent();
                btnEvt.Click += Events_Click;
                btnEvt.Tag = _tagEvent;
                Button.ApplyGridButtonStyle(btnEvt);

                EditorButton btnSet = new EditorButton(ButtonPredefines.Glyph);
                btnSet.ImageOptions.SvgImage = CommonImg.GetSvgSetting();
                btnSet.Click += Setting_Click;
                btnSet.Tag = _tagMaintenance;
                Button.ApplyGridButtonStyle(btnSet);

                EditorButton btnDel = new EditorButton(ButtonPredefines.Glyph);
                btnDel.ImageOptions.SvgImage = CommonImg.GetSvgDelete();
                btnDel.Click += Remove_Click;
                btnDel.Tag = _tagRemove;
                Button.ApplyGridButtonStyle(btnDel);

                EditorButton btnMask = new EditorButton(ButtonPredefines.Glyph);
                btnMask.ImageOptions.SvgImage = CommonImg.GetSvgLane();
                btnMask.Click += Mask_Click;
                btnMask.Tag = _tagMask;
                Button.ApplyGridButtonStyle(btnMask);


                btnDel.ToolTip = _translate.TranslateForm.FineParking.Button_Remove();
                btnLive.ToolTip = _translate.TranslateForm.FineParking.Button_Live();
                btnSet.ToolTip = _translate.TranslateForm.FineParking.Button_Settings();
                btnEvt.ToolTip = _translate.TranslateForm.FineParking.Button_Events();
                btnMask.ToolTip = _translate.TranslateForm.FineParking.Button_Mask();

                btnRepo.Buttons.Add(btnLive);
                btnRepo.Buttons.Add(btnEvt);
                btnRepo.Buttons.Add(btnMask);
                btnRepo.Buttons.Add(btnSet);
                btnRepo.Buttons.Add(btnDel);
            }
        }

        /// <summary>
        /// Opens the maintenance form; device updates made there arrive through Frm_OnUpdateDevice,
        /// and on OK the host may be asked to open the device's plain configuration.
        /// </summary>
        private void Maintenance(CameraDeviceBase device)
        {
            FormMaintenance frm = new FormMaintenance(device, _cameraDevices, _translate, _parentForm);
            frm.OnUpdateDevice += Frm_OnUpdateDevice;
            var idBefore = device.ID;

            if (frm.ShowDialog() == DialogResult.OK)
            {
                if (frm.AccessPlainConfig && OnAccessPlainConfig != null)
                {
                    OnAccessPlainConfig(device);
                }
            }
            ShowAddDeviceButton();
        }

        /// <summary>
        /// Builds one OR'ed Like clause per searchable column, e.g. "abc" gives "[Name] Like
        /// '%abc%' OR [IpAddress] Like '%abc%' ...", and applies it as the view filter.
        /// </summary>
        private void FilterGrid()
        {
            // Single quotes are doubled so the typed text stays inside the quoted criteria
            // literal, e.g. o'k becomes o''k.
            String textVal = txtSearch.Text.Replace("'", "''");
            StringBuilder sb = new StringBuilder();

            foreach (var col in gridView.Columns.ToList())
            {
                Console.WriteLine("{0}-{1}", col.FieldName, col.ColumnType.Name);


                // Visible columns are searched unless their type is Image or object, which
                // excludes the snapshot column; the app-version column is searched even though its
                // type is object.
                if (col.ColumnType != typeof(Image) && col.ColumnType != typeof(object) && col.Visible || col == _colAppversion)
                {
                    string stringMatch = "[" + col.FieldName + "] Like '%" + textVal + "%'";
                    sb.Append(stringMatch)
                        .Append(" OR ");
                }
            }

            string clauses = sb.ToString();
            // Removes the trailing " OR " left after the last clause.
            char[] separatorOr = new char[] { 'O', 'R', ' ' };
            string filter = clauses.TrimEnd(separatorOr);

            gridView.ActiveFilterString = filter;
        }

        /// <summary>
        /// presetId is -1 when the device has no PTZ presets, otherwise the ID taken from the
        /// chosen preset menu item.
        /// </summary>
        private void SetMask(int presetId)
        {
            CameraDeviceBase device = gridView.GetFocusedRow() as CameraDeviceBase;

            if (_frmMaskConfig == null)
            {
                _frmMaskConfig = new FormMaskConfig(device, _appSettings, _translate, presetId, _parentForm);
                _frmMaskConfig.OnUpdateAppSettings += _frmMaskConfig_OnUpdateAppSettings;
            }

            // The dialog is modal; the form is disposed and the field cleared right after it
            // closes.
            _frmMaskConfig.ShowDialog();
            _frmMaskConfig.Dispose();
            _frmMaskConfig = null;
        }

        private void StartLive(CameraDeviceBase cam)
        {
            FormLiveView frm = new FormLiveView(cam, _parentForm);
            frm.ShowDialog();
        }

        /// <summary>
        /// Remove is offered for every state except removed.
        /// </summary>
        private bool IsRemoveAvailable(CameraDeviceProperties cam)
        {
            if (cam.DeviceState == EDeviceState.DEVICE_STATE_REMOVED)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Mask editing is blocked while the device is busy with configuration, settings or image
        /// updates, not responding or not configured; unlike events, it stays available for removed
        /// devices.
        /// </summary>
        private bool IsMaskAvailable(CameraDeviceProperties cam)
        {
            switch (cam.DeviceState)
            {
                case EDeviceState.DEVICE_STATE_VALIDATING_CONFIG:
                case EDeviceState.DEVICE_STATE_SETTING_CONFIG:
                case EDeviceState.DEVICE_STATE_UPDATING_SETTINGS:
                case EDeviceState.DEVICE_STATE_UPDATING_IMAGE:
                case EDeviceState.DEVICE_STATE_NOT_RESPONDING:
                case EDeviceState.DEVICE_STATE_NOT_CONFIGURED:
                    {
                        return false;
                    }
            }
            return true;
        }

        /// <summary>
        /// Same busy and failure states as the mask check, plus the removed state.
        /// </summary>
        private bool IsEventAvailable(CameraDeviceProperties cam)
        {
            switch (cam.DeviceState)
            {
                case EDeviceState.DEVICE_STATE_VALIDATING_CONFIG:
                case EDeviceState.DEVICE_STATE_SETTING_CONFIG:
                case EDeviceState.DEVICE_STATE_UPDATING_SETTINGS:
                case EDeviceState.DEVICE_STATE_UPDATING_IMAGE:
                case EDeviceState.DEVICE_STATE_NOT_RESPONDING:
                case EDeviceState.DEVICE_STATE_REMOVED:
                case EDeviceState.DEVICE_STATE_NOT_CONFIGURED:
                    {
                        return false;
                    }
            }
            return true;
        }

        /// <summary>
        /// Maintenance is offered in every state.
        /// </summary>
        private bool IsMaintenanceAvailable(CameraDeviceProperties cam)
        {
            return true;
        }

        /// <summary>
        /// Live view needs an image and a reachable, configured device, so it is blocked during
        /// image updates and when not responding, not configured or removed.
        /// </summary>
        private bool IsLiveAvailable(CameraDeviceProperties cam)
        {
            switch (cam.DeviceState)
            {
                case EDeviceState.DEVICE_STATE_UPDATING_IMAGE:
                case EDeviceState.DEVICE_STATE_NOT_RESPONDING:
                case EDeviceState.DEVICE_STATE_NOT_CONFIGURED:
                case EDeviceState.DEVICE_STATE_REMOVED:
                    {
                        return false;
                    }
            }
            return true;
        }



        /// <summary>
        /// Enables one action button from the flag that matches its tag; a button whose tag matches
        /// none of the constants keeps its current state.
        /// </summary>
        private void SetButtonState(bool liveEnabled, bool eventEnabled, bool maskEnabled, bool maintenanceEnabled, bool removedEnabled, EditorButton btn, string tag)
        {
            if (tag == _tagRemove)
            {
                btn.Enabled = removedEnabled;
            }
            else if (tag == _tagEvent)
            {
                btn.Enabled = eventEnabled;
            }
            else if (tag == _tagLive)
            {
                btn.Enabled = liveEnabled;
            }
            else if (tag == _tagMaintenance)
            {
                btn.Enabled = maintenanceEnabled;
            }
            else if (tag == _tagMask)
            {
                btn.Enabled = maskEnabled;
            }

        }

        /// <summary>
        /// The label text is a format string from the translator with the view's row count put in
        /// place of {0}.
        /// </summary>
        private void UpdateCount()
        {
            this.lblNbDevices.Text = string.Format(_translate.TranslateForm.FineParking.NbDevices(), gridView.RowCount);

        }

        /// <summary>
        /// Stores the shown snapshot as a JPEG base64 string on the settings entry with the same
        /// ID, so the image can be saved with the settings; nothing is stored without a matching
        /// entry or image.
        /// </summary>
        private void SetSnapshot(string id, object snapshot)
        {
            CameraDeviceSettings deviceSetting = _appSettings.Devices.FirstOrDefault(x => x.ID == id);
            if (deviceSetting != null && snapshot != null)
            {
                deviceSetting.SnapshotBase64 = Imaging.ImageToJpegBase64String(snapshot as Bitmap);
            }
        }

        #endregion

        #region Events control

        /// <summary>
        /// Acts on the first selected row and does nothing when no handler is attached or no row is
        /// selected.
        /// </summary>
        private void Events_Click(object sender, EventArgs e)
        {
            if (OnEventsDevice == null)
            {
                return;
            }

            int[] rowHandles = gridView.GetSelectedRows();

            if (rowHandles.Length == 0)
            {
                return;
            }

            CameraDeviceBase device = gridView.GetRow(rowHandles[0]) as CameraDeviceBase;

            OnEventsDevice(device);
        }

        /// <summary>
        /// Only a Yes answer removes the device: the host is told first, the device is stopped on a
        /// thread-pool task so the UI does not wait, then the row is deleted and the settings are
        /// rebuilt from the remaining devices.
        /// </summary>
        private void Remove_Click(object sender, EventArgs e)
        {
            FormGenericDialog frm = new FormGenericDialog(_translate.TranslateForm.FineParking.Confirmation_DeleteDevice(),
                _translate.TranslateForm.Common.Button_Delete(),
                DialogResult.Yes,
                _translate.TranslateForm.Common.Button_Cancel(),
                DialogResult.Cancel,
                _parentForm);

            if (frm.ShowDialog() == DialogResult.Yes)
            {
                int[] rowHandles = gridView.GetSelectedRows();

                CameraDeviceBase device = gridView.GetRow(rowHandles[0]) as CameraDeviceBase;
                CLog.LogEx(APVDConfigSettings.AppDataFolder, CLog.CT_MOD_NAMES.GET.ToString(), CLog.CT_EVT_TYPE.CET_INF, "Update device", CLog.CT_FUNCTION.CF_FUNCTION_13, sactor: System.Security.Principal.WindowsIdentity.GetCurrent().Name, freeText: "Remove camera Ip=" + device.IpAddress);
                if (OnRemoveDevice != null)
                {
                    OnRemoveDevice(device);
                }

                Task.Run(() =>
                {
                    device.Stop();
                });

                gridView.DeleteRow(rowHandles[0]);
                _appSettings.Devices = DeviceSettingList;
                UpdateAppSettings();
                ShowAddDeviceButton();
            }
        }

        /// <summary>
        /// Uses the focused row, which GridView_MouseDown sets to the hovered row before a button
        /// click is performed.
        /// </summary>
        private void Setting_Click(object sender, EventArgs e)
        {
            CameraDeviceBase device = gridView.GetFocusedRow() as CameraDeviceBase;
            Maintenance(device);
        }

        private void Mask_Click(object sender, EventArgs e)
        {
            try
            {
                CameraDeviceBase device = gridView.GetFocusedRow() as CameraDeviceBase;
                popupMenuPtz.ClearLinks();
                // Without presets the mask dialog opens directly with preset -1; otherwise a
                // preset menu lets the user pick one first, and Preset_ItemClick then opens the
                // dialog.
                if (device.PtzPresetListFromCamera.Count == 0)
                {
                    SetMask(-1);
                }
                else
                {
                    PopulatePresetDropdown(device);
                }
            }
            catch { }

        }

        /// <summary>
        /// Builds one menu item per PTZ preset, tagged with the preset ID, and shows the menu next
        /// to the active button editor of the focused row.
        /// </summary>
        private void PopulatePresetDropdown(CameraDeviceBase cam)
        {
            popupMenuPtz.ClearLinks();

            ButtonEdit cell = gridView.ActiveEditor as ButtonEdit;

            foreach (var preset in cam.PtzPresetListFromCamera)
            {
                BarButtonItem link = new BarButtonItem(barManager, preset.Name);

                link.Tag = preset.ID;

                // For a running device a preset is selectable only while it is in use; for a
                // removed device it is selectable when it is the device's preset in use, or when a
                // mask and a snapshot are already stored for it.
                if (cam.DeviceState != EDeviceState.DEVICE_STATE_REMOVED)
                {
                    link.Enabled = preset.InUse;
                }
                else
                {
                    // enable if in use or already configured
                    link.Enabled = cam.PtzPresetInUse != null &&
                        cam.PtzPresetInUse.ID == preset.ID
                        || (!string.IsNullOrEmpty(preset.MaskBase64) && !string.IsNullOrEmpty(preset.SnapshotBase64));
                }

                link.ItemClick += Preset_ItemClick;
                popupMenuPtz.AddItem(link);
            }

            // style
            DropDownStyle.ApplyDefaultPopupStyle(popupMenuPtz, 118);

            // Screen position starts at the cell's bottom-left, moves up 30 pixels and right by
            // the cell width minus the menu's minimum width minus 90, e.g. cell left 500, width
            // 300, MinWidth 118 gives X = 592.
            Point p = cell.PointToScreen(new Point(0, cell.Bounds.Height));
            p.Y = p.Y - 30;
            p.X = p.X + cell.Width - popupMenuPtz.MinWidth - 90;
            popupMenuPtz.ShowPopup(barManager, p);
        }

        /// <summary>
        /// The item's tag holds the preset ID set when the menu was built.
        /// </summary>
        private void Preset_ItemClick(object sender, ItemClickEventArgs e)
        {
            int preset = -1;
            Int32.TryParse(e.Item.Tag.ToString(), out preset);
            SetMask(preset);
        }

        /// <summary>
        /// Opens the live view for the first selected row; nothing happens when no row is selected.
        /// </summary>
        private void Live_Click(object sender, EventArgs e)
        {
            int[] rowHandles = gridView.GetSelectedRows();

            if (rowHandles.Length == 0)
            {
                return;
            }

            CameraDeviceBase device = gridView.GetRow(rowHandles[0]) as CameraDeviceBase;
            StartLive(device);
        }

        private void btnAddDevice_Click(object sender, EventArgs e)
        {
            AddDevice();
        }
        /// <summary>
        /// The dialog lists XML files only, and the chosen path is passed to the host unchanged.
        /// </summary>
        private void btnOpenFolder_Click(object sender, EventArgs e)
        {
            if (OnOpenAPVDSettings == null)
            {
                return;
            }

            openFileDialog.Filter = "XML | *.xml";

            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                OnOpenAPVDSettings(openFileDialog.FileName);
            }
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            FilterGrid();
        }

        /// <summary>
        /// Enter in the search box applies the same filter as the search button.
        /// </summary>
        private void txtSearch_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                FilterGrid();
            }
        }

        #endregion

        #region events handler

        /// <summary>
        /// Matches Frm_OnUpdateDevice's signature so the call can be re-invoked on the UI thread.
        /// </summary>
        delegate void OnUpdateDeviceCallback(string oldID, CameraDeviceBase device);

        /// <summary>
        /// The maintenance form may raise this from another thread, so the call is re-run on the UI
        /// thread before the host is told and the settings are rewritten from the device list.
        /// </summary>
        private void Frm_OnUpdateDevice(string oldId, CameraDeviceBase device)
        {
            if (InvokeRequired)
            {
                OnUpdateDeviceCallback d = new OnUpdateDeviceCallback(Frm_OnUpdateDevice);
                this.Invoke(d, new object[] { oldId, device });
                return;
            }

            if (OnUpdateDevice != null)
            {
                OnUpdateDevice(oldId, device);
            }
            _appSettings.Devices = DeviceSettingList;
            UpdateAppSettings();
        }

        /// <summary>
        /// Only forwards the request; the add form's results are put into the settings by AddDevice
        /// after the dialog closes.
        /// </summary>
        private void AddDevice_OnUpdateAppSettings()
        {
            UpdateAppSettings();
        }

        /// <summary>
        /// Mask changes live on the device objects, so the device settings are rebuilt from them
        /// before the host persists.
        /// </summary>
        private void _frmMaskConfig_OnUpdateAppSettings()
        {
            _appSettings.Devices = DeviceSettingList;
            UpdateAppSettings();
        }

        private void hyperLink_OpenLink(object sender, OpenLinkEventArgs e)
        {
            CameraDeviceBase cam = gridView.GetRow(gridView.FocusedRowHandle) as CameraDeviceBase;

            string url;

            if (cam.EnableSecureConnection)
            {
                url = $"https://{cam.IpAddress}:{cam.HttpsPort}/";
            }
            else
            {
                url = $"http://{cam.IpAddress}:{cam.HttpPort}/";
            }
            e.EditValue = url;
        }

        #endregion

        #region Device PropertyChanged

        /// <summary>
        /// Matches CameraDevice_PropertyChanged's signature so the notification can be re-invoked
        /// on the UI thread.
        /// </summary>
        delegate void CameraDevice_PropertyChangedCallback(object sender, PropertyChangedEventArgs e);

        private void CameraDevice_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // A device raises on the thread it was started on; one never started (support mode)
            // raises on the worker that ran its command.
            if (InvokeRequired)
            {
                CameraDevice_PropertyChangedCallback d = new CameraDevice_PropertyChangedCallback(CameraDevice_PropertyChanged);
                // Invoke waits for the UI thread, so the raising device thread is held until the
                // row refresh or settings copy has finished.
                this.Invoke(d, new object[] { sender, e });
                return;
            }

            // Display-only changes just redraw that device's row; redrawing the snapshot cell runs
            // the unbound-data handler again, which also stores the new image.
            if (e.PropertyName == "Snapshot" || e.PropertyName == "CameraInfo" || e.PropertyName == "DeviceState")
            {
                int rh = gridView.FindRow(sender);
                gridView.RefreshRow(rh);
                return;
            }

            // Camera-sourced data is copied into the settings entry with the same ID so it is
            // present the next time the settings are saved; these branches do not raise
            // OnUpdateAppSettings themselves.
            if (e.PropertyName == "MaskFromCamera")
            {
                CameraDeviceBase data = sender as CameraDeviceBase;
                CameraDeviceSettings deviceSettings = _appSettings.Devices.FirstOrDefault(x => x.ID == data.ID);
                if (deviceSettings != null)
                {
                    deviceSettings.MaskFromCamera = data.MaskFromCamera;
                }
            }
            else if (e.PropertyName == "PtzPresetListFromCamera")
            {
                CameraDeviceBase data = sender as CameraDeviceBase;
                CameraDeviceSettings deviceSettings = _appSettings.Devices.FirstOrDefault(x => x.ID == data.ID);
                if (deviceSettings != null)
                {
                    deviceSettings.PtzPresetListFromCamera = data.PtzPresetListFromCamera;
                }
            }
            else if (e.PropertyName == "PlainConfigFromCamera")
            {
                CameraDeviceBase data = sender as CameraDeviceBase;
                CameraDeviceSettings deviceSettings = _appSettings.Devices.FirstOrDefault(x => x.ID == data.ID);
                if (deviceSettings != null)
                {
                    deviceSettings.PlainConfigFromCamera = data.PlainConfigFromCamera;


                    // The configuration is also kept as an XML string, or an empty string once the
                    // camera has none.
                    if (data.PlainConfigFromCamera != null)
                    {
                        deviceSettings.StringPlainConfigFromCamera = data.PlainConfigFromCamera.ToXmlString();
                    }
                    else
                    {
                        deviceSettings.StringPlainConfigFromCamera = string.Empty;
                    }
                }
            }
        }
        #endregion

        #region gridview event
        /// <summary>
        /// Supplies values for the three unbound columns from the row's device; any exception is
        /// swallowed and leaves the cell without a value.
        /// </summary>
        private void gridView_CustomUnboundColumnData(object sender, CustomColumnDataEventArgs e)
        {
            try
            {
                if (e.Column == _colDeviceState)
                {
                    CameraDeviceBase cam = e.Row as CameraDeviceBase;
                    e.Value = DeviceProperties.TranslateStatus(cam.DeviceState, _translate);
                }
                else if (e.Column == _colSnapshot)
                {
                    CameraDeviceBase cam = e.Row as CameraDeviceBase;

                    // Reference check against the placeholder: a newly added device shows an empty
                    // cell, and nothing is stored, until it sets its own snapshot.
                    if ((Bitmap)cam.Snapshot == _defaultThumbnail)
                    {
                        return;
                    }

                    bool liveEnabled = IsLiveAvailable(cam);

                    // A fresh gray placeholder is shown when there is no snapshot, or when live
                    // view is blocked for a device that is not removed; removed devices keep
                    // showing their last image.
                    if (cam.Snapshot == null || (!liveEnabled && cam.DeviceState != EDeviceState.DEVICE_STATE_REMOVED))
                    {
                        e.Value = CommonImg.GetSvgDefault(2d, ColorStyle.Gray5);

                    }
                    else
                    {
                        try
                        {
                            // A clone is handed to the grid so it does not draw the device's own
                            // bitmap; a failed clone leaves the cell empty.
                            e.Value = cam.Snapshot.Clone();
                        }
                        catch { }

                    }

                    // Whatever ends up in the cell, including the gray placeholder, is written to
                    // the device's settings as base64.
                    SetSnapshot(cam.ID, e.Value);

                }
                else if (e.Column == _colAppversion)
                {
                    CameraDeviceBase cam = e.Row as CameraDeviceBase;

                    if (cam == null)
                    {
                        return;
                    }

                    // Demo builds get " Demo" appended to the version text; otherwise the version
                    // object is shown as it is.
                    if (cam.IsAcapDemoVersion())
                    {
                        e.Value = $"{cam.AppVersion} Demo";
                    }
                    else
                    {
                        e.Value = cam.AppVersion;
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// The action buttons belong to the options column's one repository item and are shown on
        /// the focused row only, so they are enabled for that row's device each time its options
        /// cell is drawn.
        /// </summary>
        private void GridView_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
        {
            // Only the focused row shows buttons, and the repository item is shared, so updating
            // its buttons for the focused row's device is enough.
            if (e.Column.FieldName != _colOptionString || e.RowHandle != gridView.FocusedRowHandle || _colActionButtons == null)
            {
                return;
            }

            CameraDeviceBase cam = gridView.GetRow(e.RowHandle) as CameraDeviceBase;
            if (cam == null)
            {
                return;
            }

            bool liveEnabled = IsLiveAvailable(cam);
            bool eventEnabled = IsEventAvailable(cam);
            bool maskEnabled = IsMaskAvailable(cam);
            bool maintenanceEnabled = IsMaintenanceAvailable(cam);
            bool removedEnabled = IsRemoveAvailable(cam);

            // Flags are computed once per draw and applied to all buttons by tag.
            for (int i = 0; i < _colActionButtons.Buttons.Count; i++)
            {
                EditorButton button = _colActionButtons.Buttons[i];
                SetButtonState(liveEnabled, eventEnabled, maskEnabled, maintenanceEnabled, removedEnabled, button, button.Tag as string);
            }
        }

        /// <summary>
        /// While a button is tracked, a left press focuses the hovered row, then opening the editor
        /// and clicking the button are posted to run after the grid has finished handling the mouse
        /// press.
        /// </summary>
        private void GridView_MouseDown(object sender, MouseEventArgs e)
        {
            if (_currentButton != null && e.Button == MouseButtons.Left)
            {
                gridView.FocusedRowHandle = _mouseRowHandle;
                SynchronizationContext.Current.Post((x) =>
                {
                    gridView.ShowEditor();
                    _currentButton.PerformClick();
                }, null);
            }
        }

        /// <summary>
        /// Tracks which row the mouse is over and invalidates the view on every move, so
        /// CustomDrawCell recomputes button states as the pointer moves.
        /// </summary>
        private void GridView_MouseMove(object sender, MouseEventArgs e)
        {
            GridView view = sender as GridView;
            GridHitInfo hi = view.CalcHitInfo(e.Location);
            _mouseLoc = e.Location;
            if (hi.InRowCell)
            {
                _mouseRowHandle = hi.RowHandle;

                // Moving the focused column off the options column while another row is hovered
                // keeps that column's buttons from staying open on the focused row.
                if (gridView.FocusedColumn.FieldName == _colOptionString && hi.RowHandle != gridView.FocusedRowHandle)
                {
                    gridView.FocusedColumn = gridView.Columns[_colAppversion.FieldName];
                }
            }
            else
            {
                _mouseRowHandle = -1;
                _currentButton = null;
            }
            view.Invalidate();
        }

        /// <summary>
        /// Orders the app-version column by version value: both missing compare equal, a missing
        /// version sorts before any present one, e.g. null against a known version gives -1.
        /// </summary>
        private void GridView_CustomColumnSort(object sender, CustomColumnSortEventArgs e)
        {
            if (e.Column != _colAppversion)
            {
                return;
            }

            CameraDeviceBase x = e.RowObject1 as CameraDeviceBase;
            CameraDeviceBase y = e.RowObject2 as CameraDeviceBase;

            Ralvero.Core.TypesBase.Syst.Base.Version xVersion = x.AppVersion;
            Ralvero.Core.TypesBase.Syst.Base.Version yVersion = y.AppVersion;

            if (x.AppVersion == null
                && y.AppVersion == null)
            {
                e.Result = 0;
                e.Handled = true;
                Console.WriteLine("{0} {1} == {2} {3}", x.AppVersion, y.AppVersion, e.Result, e.SortOrder.ToString());
                return;
            }

            if (xVersion == null)
            {
                e.Result = -1;
            }
            else if (yVersion == null)
            {
                e.Result = 1;
            }
            else
            {
                e.Result = xVersion.CompareTo(yVersion);
            }
            e.Handled = true;
        }

        /// <summary>
        /// Only the first sort column and its direction are saved to the user preferences.
        /// </summary>
        private void GridView_EndSorting(object sender, EventArgs e)
        {
            if (gridView.SortInfo != null && gridView.SortInfo.Count > 0)
            {
                GridColumnSortInfo info = gridView.SortInfo[0];
                AppConfigSettings.SetSettingColumnSort(_appSettings.UserPreference.DeviceListColumnDetails, info.Column.FieldName, (int)info.SortOrder);
                UpdateAppSettings();
            }
        }

        /// <summary>
        /// Saves the width of every visible column, not just the resized one, then persists through
        /// the host.
        /// </summary>
        private void GridView_ColumnWidthChanged(object sender, ColumnEventArgs e)
        {
            foreach (GridColumn col in gridView.VisibleColumns)
            {
                AppConfigSettings.SetSettingColumnWidth(_appSettings.UserPreference.DeviceListColumnDetails, col.FieldName, col.Width);
            }
            UpdateAppSettings();

            // After a resize the options column shows its buttons only while its editor is open,
            // overriding the view's focused-row setting for that column.
            gridView.Columns[_colOptionString].ShowButtonMode = ShowButtonModeEnum.ShowOnlyInEditor;
        }

        /// <summary>
        /// Centres both large buttons using integer division, e.g. client 714x438 with a 195x155
        /// button gives Left 259, Top 141.
        /// </summary>
        private void Ctrl_DeviceList_Resize(object sender, EventArgs e)
        {
            btnAddDevice.Left = (ClientSize.Width - btnAddDevice.Width) / 2;
            btnAddDevice.Top = (ClientSize.Height - btnAddDevice.Height) / 2;

            btnOpenFile.Left = (ClientSize.Width - btnOpenFile.Width) / 2;
            btnOpenFile.Top = (ClientSize.Height - btnOpenFile.Height) / 2;
        }

        /// <summary>
        /// Double-clicking the snapshot opens live view when available; double-clicking the state
        /// cell of a simulator runs its auto-switch status command on a thread-pool task, and the
        /// resulting change comes back through PropertyChanged.
        /// </summary>
        private void gridView_DoubleClick(object sender, EventArgs e)
        {
            DXMouseEventArgs ea = e as DXMouseEventArgs;
            GridView view = sender as GridView;
            GridHitInfo hi = view.CalcHitInfo(ea.Location);
            if (hi.InRow || hi.InRowCell)
            {
                CameraDeviceBase cameraDevice = gridView.GetRow(hi.RowHandle) as CameraDeviceBase;

                if (hi.Column.FieldName == _colSnapshot.FieldName && IsLiveAvailable(cameraDevice))
                {
                    StartLive(cameraDevice);
                }
                else if (hi.Column.FieldName.Replace(_unboundString, "") == "DeviceState" && cameraDevice.DeviceType == EDeviceType.SIMULATOR)
                {
                    Task t = Task.Run(() =>
                    {
                        cameraDevice.CommandRequest(new CameraDeviceCommand_AutoSwitchStatusRequest(cameraDevice, null));
                    });
                }
            }
        }

        /// <summary>
        /// Scrolling closes the open cell editor so the action buttons do not stay open on a row
        /// that scrolls away.
        /// </summary>
        private void GridView_MouseWheel(object sender, MouseEventArgs e)
        {
            gridView.CloseEditor();
        }

        /// <summary>
        /// The same close is needed when the wheel turns over the button editor itself, since that
        /// event goes to the editor rather than the view.
        /// </summary>
        private void ColEdit_MouseWheel(object sender, MouseEventArgs e)
        {
            gridView.CloseEditor();
        }

        /// <summary>
        /// Keeps the device-count label in step with rows added, deleted or filtered out.
        /// </summary>
        private void gridView_RowCountChanged(object sender, EventArgs e)
        {
            UpdateCount();
        }
        #endregion

        #region : Controls events extender



        /// <summary>
        /// Supplies tooltips for the state column and for each action button; any exception while
        /// reading the cell layout is swallowed and no tooltip is shown.
        /// </summary>
        private void ToolTipControllerGrid_GetActiveObjectInfo(object sender, ToolTipControllerGetActiveObjectInfoEventArgs e)
        {
            var gridView = this.gridView;
            // MousePosition is in screen coordinates and is converted to grid-control client
            // coordinates, which the hit test and the cell bounds both use.
            var mousePos = gridControl.PointToClient(MousePosition);
            var hitInfo = gridView.CalcHitInfo(mousePos);

            if (!hitInfo.InRowCell)
            {
                return;
            }

            if (hitInfo.Column == null)
            {
                return;
            }

            try
            {
                var cellInfo = (((gridView.GetViewInfo() as GridViewInfo).GetGridRowInfo(hitInfo.RowHandle) as GridDataRowInfo).Cells[hitInfo.Column]) as GridCellInfo;
                var viewInfo = cellInfo.ViewInfo as ButtonEditViewInfo;
                if (hitInfo.Column == _colDeviceState)
                {
                    // The state tooltip text is the translated recommendation for the device's
                    // current state.
                    if (cellInfo.CellValue != null)
                    {
                        CameraDeviceBase cam = gridView.GetRow(hitInfo.RowHandle) as CameraDeviceBase;
                        string title = hitInfo.RowHandle + " - " + hitInfo.Column;
                        e.Info = new ToolTipControlInfo(title, DeviceProperties.TranslateStatusRecommendation(cam.DeviceState, _translate));
                    }
                }
                else if (hitInfo.Column.FieldName == _colOptionString)
                {
                    var info = cellInfo.Bounds;
                    if (viewInfo == null)
                    {
                        return;
                    }
                    var maskBoxRect = viewInfo.MaskBoxRect;
                    maskBoxRect.Offset(info.X, info.Y);
                    // The shared button list is filled here the first time, or again after
                    // Translate cleared it.
                    if (viewInfo.Item.Buttons.Count == 0)
                        PopulateActionBtn(viewInfo.Item);
                    int count = viewInfo.Item.Buttons.Count;
                    for (int i = 0; i < count; i++)
                    {
                        var button = viewInfo.Item.Buttons[i];
                        EditorButtonObjectInfoArgs arg = new EditorButtonObjectInfoArgs(null, viewInfo.Item.Buttons[i], null);
                        var size = viewInfo.EditorButtonPainter.CalcObjectMinBounds(arg);
                        // Buttons are assumed right-aligned at their minimum width, so button i
                        // starts count - i widths left of the cell edge, e.g. 5 buttons 24 wide in
                        // a cell ending at 700 put button 0 at 580 and button 4 at 676.
                        arg.Bounds = new Rectangle(info.Right - size.Width * (count - i),
                            info.Y + (info.Height - size.Height) / 2,
                            size.Width,
                            size.Height);


                        if (arg.Bounds.Contains(mousePos))
                        {
                            // Using the button bounds as the selected object makes the tooltip
                            // change when the mouse moves from one button to the next.
                            e.SelectedObject = arg.Bounds;
                            e.Info = new ToolTipControlInfo(arg.Bounds, button.ToolTip, false, ToolTipIconType.None);
                            break;
                        }
                    }
                }
            }
            catch
            {

            }

        }
        #endregion
    }
}
