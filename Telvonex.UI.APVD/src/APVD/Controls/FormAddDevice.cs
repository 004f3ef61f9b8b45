using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using System.Net;
using System.Threading;
using System.Drawing;
using System.Drawing.Text;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraEditors;
using Ralvero.Core.Discovery;
using Ralvero.Core.CameraDevice;
using static Ralvero.Core.CameraDevice.Types;
using Ralvero.Core.Http;
using Ralvero.Core.Http.Telvonex;
using System.Net.NetworkInformation;
using DevExpress.XtraEditors.Repository;
using System.Threading.Tasks;
using DevExpress.XtraEditors.Mask;
using Telvonex.Core.Types.Settings;
using Telvonex.UI.Common.Languages;
using Telvonex.UI.Common.Images;
using DevExpress.XtraEditors.Controls;
using Ralvero.Core.Discovery.Types;
using DevExpress.XtraGrid.Views.Base;
using Telvonex.UI.Common.Controls.Helper;
using Telvonex.UI.Common.Types.Helper;
using Telvonex.UI.Common.Controls;
using Telvonex.UI.Common.Types;
using DevExpress.XtraGrid.Columns;
using Telvonex.UI.Common.Languages.Forms;
using Button = Telvonex.UI.Common.Controls.Helper.Button;

namespace Telvonex.UI.APVD.Controls
{
	/// <summary>
	/// Dialog box to detect and add new device to APVD application
	/// </summary>
	public partial class FormAddDevice : BaseForm
	{
		/// <summary>
		/// Devices the application already has. They mark rows as known, supply credentials to
		/// discovered rows, and are used to detect duplicate IDs and names.
		/// </summary>
		List<CameraDeviceBase> _knownDevices = new List<CameraDeviceBase>();
		/// <summary>
		/// The rows bound to the grid. Init replaces this list, and the Add button replaces it
		/// again so that it holds only the accepted devices returned through Output.
		/// </summary>
		BindingList<CameraDeviceProperties> _list = new BindingList<CameraDeviceProperties>();

        /// <summary>
        /// Shared by every discovery engine created in DiscoverDevice and canceled when the form
        /// closes.
        /// </summary>
        CancellationTokenSource _cancellationTokenSource = new CancellationTokenSource();

		/// <summary>
		/// The last discovery started. DiscoverDevice checks it so that a discovery still running
		/// is not started a second time.
		/// </summary>
		Task<IList<DiscoveredDevice>> _smartCamDevicesTask;

		/// <summary>
		/// Index in _list of a row just created through the grid's new item row, or -1 when no such
		/// row is waiting to be checked by GridView_RowCountChanged.
		/// </summary>
		int _newRowIndex = -1;

		TranslateMain _translate;
        APVDConfigSettings _appSettings;

        /// <summary>
        /// Holds the checked rows while a manual row is added; they are checked again and the list
        /// is cleared afterwards.
        /// </summary>
        List<int> _selectedRows = new List<int>();

        /// <summary>
        /// Flipped on each click of the header check box, so alternate clicks either keep a full
        /// selection or clear it.
        /// </summary>
        bool headerCheckboxSelected;

        /// <summary>
        /// True while the mouse is over Cancel. GridView_ValidateRow reads it to close the dialog
        /// instead of reporting errors when Cancel is clicked during an edit.
        /// </summary>
        bool _isInBtnCancel;
        private DevExpress.Utils.DefaultToolTipController defaultToolTipController;

        XtraForm _parentForm = null;

        /// <summary>
        /// Used with Invoke to rerun these methods on the UI thread when they are reached from
        /// discovery or HTTP task continuations.
        /// </summary>
        private delegate void DisableRefreshCallback();
        private delegate void OnWorkCompletedCallback(Task<IList<DiscoveredDevice>> task);
        private delegate void UpdateSerialModelCallback(CameraDeviceProperties cam, Task<string[]> parameters);

        /// <summary>
        /// Device list to add to APVD
        /// </summary>
        public BindingList<CameraDeviceProperties> Output
		{
			// Read by the caller after the dialog closes. After a successful Add this is the list
			// of accepted devices, not the list shown in the grid.
			get { return _list; }
		}


		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="knownDevices">Known device list</param>
		public FormAddDevice(List<CameraDeviceBase> knownDevices, APVDConfigSettings appSettings, XtraForm parentForm)
		{
			// The controls must exist before Init styles them, and _appSettings must be assigned
			// before Init reads the saved window size.
			InitializeComponent();
			if (_translate == null)
			{
				_translate = new TranslateMain();
			}

			this._appSettings = appSettings;
			this._knownDevices = knownDevices;
            this._parentForm = parentForm;

            if (this._parentForm != null)
            {
                // The owner stays disabled while this dialog is open; FormAddDevice_FormClosed
                // enables it again.
                _parentForm.Enabled = false;
            }

            ShowInTaskbar = true;

            Init();
			// Runs after Init, so the translated captions and tooltips replace the texts set by
			// the designer.
			Translate();
		}

		/// <summary>
		/// Translation
		/// </summary>
		void Translate()
		{
			Text = _translate.TranslateForm.AddDevice.Title();
			btnAddSelectedDevices.Text = _translate.TranslateForm.AddDevice.Button_Add();
			btnCancel.Text = _translate.TranslateForm.Common.Button_Cancel();
			txtSearch.Properties.NullValuePrompt = _translate.TranslateForm.Common.Button_Search();
            btnSearch.ToolTip = _translate.TranslateForm.AddDevice.Button_Search();
            btnRefresh.ToolTip = _translate.TranslateForm.AddDevice.Button_Refresh();
            btnAddManualDevice.ToolTip = _translate.TranslateForm.AddDevice.Button_AddDevice();

            TranslateColumns();
		}

		/// <summary>
		/// Translate grid view columns
		/// </summary>
		void TranslateColumns()
		{
			foreach (GridColumn column in gridView.Columns)
			{
				// Each caption and tooltip is looked up from the column's bound field name, not
				// from its designer caption.
				column.Caption = DeviceProperties.TranslateProperty(column.FieldName, _translate);
                column.ToolTip = DeviceProperties.TranslateProperty(column.FieldName, _translate);
            }
		}

		/// <summary>
		/// Init controls
		/// </summary>
		void Init()
		{
            // Apply Style
            FormBorderStyle = FormBorderStyle.Sizable;
            ControlBox = false;

            // Restores the size that FormAddDevice_Resize saved last time.
            Width = _appSettings.UserPreference.AddDeviceWindowWidth;
            Height = _appSettings.UserPreference.AddDeviceWindowHeight;
            this.defaultToolTipController.DefaultController.BeforeShow += DefaultController_BeforeShow;

            TextBoxStyle.ApplyDefaultTextBox(txtSearch, "Search", 80);
            Button.ApplyMainButtonStyle(btnAddSelectedDevices);
            Button.ApplySecondaryButtonStyle(btnCancel);
            Button.ApplySecondaryButtonStyle(btnAddSimul);
            Button.ApplyImageButtonStyle(btnSearch, CommonImg.GetSvgSearch(), new Size(13,13));
            Button.ApplyImageButtonStyle(btnAddManualDevice, CommonImg.GetSvgAdd(), new Size(20, 20));
            Button.ApplyImageButtonStyle(btnRefresh, CommonImg.GetSvgUpdate(), new Size(20, 20));
            btnRefresh.AppearanceDisabled.BackColor = System.Drawing.Color.Transparent;
            btnRefresh.AppearanceDisabled.BackColor2 = System.Drawing.Color.Transparent;
            // Wired here; the designer file does not hook the refresh button's click.
            btnRefresh.Click += btnRefresh_Click;

            // A new list replaces the one from the field initializer. AllowNew lets the grid's new
            // item row create CameraDeviceProperties objects, and ListChanged tracks new rows and
            // starts the model and serial lookup.
            _list = new BindingList<CameraDeviceProperties>();
            _list.AllowNew = true;
            _list.ListChanged += _list_ListChanged;
            _list.AllowEdit = true;

            gridControl.DataSource = _list;
            gridView.RowUpdated += GridView_RowUpdated;
            gridView.RowStyle += GridView_RowStyle;

            // Appliquer le style ici
            gridView.RowHeight = 35;
            GridViewStyle.ApplyGridViewStyle(gridView);
            GridViewStyle.ApplyGridViewLines(gridView);
            gridView.OptionsView.ColumnAutoWidth = false;

            // Refresh stays disabled during the first discovery. DisableRefresh enables it when
            // results arrive or when the timer, set to 5000 ms in the designer, first ticks.
            btnRefresh.Enabled = false;

            // define custom display for password view
            // we don't want to show password in clear and password can be changed temporarily to show it
            pwdViewBtn = new EditorButton(ButtonPredefines.Glyph);
            pwdViewBtn.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            pwdViewBtn.ImageOptions.SvgImage = CommonImg.GetSvgReveal();
            Button.ApplyGridButtonStyle(pwdViewBtn);

            // start refresh timer
            timerRefreshTimeOut.Start();

            // restrict addresse colum to ip address value only
            RepositoryItemTextEdit repositoryItemTextEdit = new RepositoryItemTextEdit();
            repositoryItemTextEdit.Mask.MaskType = MaskType.RegEx;
            repositoryItemTextEdit.Mask.EditMask = @"([1-9]|[1-9][0-9]|1[0-9][0-9]|2[0-4][0-9]|25[0-5])(\.([0-9]|[1-9][0-9]|1[0-9][0-9]|2[0-4][0-9]|25[0-5])){3}";
            colAddress.ColumnEdit = repositoryItemTextEdit;

            // Autosize minimum columns
            int autoSizeMinimunColumnSizeInPX = 70;

            colName.MinWidth = autoSizeMinimunColumnSizeInPX;
            colAddress.MinWidth = autoSizeMinimunColumnSizeInPX;
            colModel.MinWidth = autoSizeMinimunColumnSizeInPX;
            colSerialNumber.MinWidth = autoSizeMinimunColumnSizeInPX;
            colUsername.MinWidth = autoSizeMinimunColumnSizeInPX;
            colPassword.MinWidth = autoSizeMinimunColumnSizeInPX;

            // The two read-only columns are skipped when tabbing through a row.
            colModel.OptionsColumn.TabStop = false;
            colSerialNumber.OptionsColumn.TabStop = false;

            // With ColumnAutoWidth off, the password column stretches to fill whatever width the
            // other columns leave.
            gridView.AutoFillColumn = colPassword;

            // detect buttonEdit clicked to show password in clear
            // cannot use repositoryItemButtonEditPassword.Appearance.BackColor = Color.LightGray;  because the button will be painted same color
            pwdButtonEditor = new RepositoryItemButtonEdit();
            // The editor carries only the reveal button. gridview_CustomRowCellEditForEditing
            // assigns it to password cells, and its ButtonPressed handler toggles masking.
            pwdButtonEditor.ButtonPressed += RepositoryItemButtonEditPassword_ButtonPressed;
            pwdButtonEditor.Buttons.Clear();
            pwdButtonEditor.Buttons.Add(pwdViewBtn);

            pwdButtonEditor.UseSystemPasswordChar = true;

            pwdButtonEditor.MaxLength = 80;

            // Saved widths and sort are applied only after the columns and minimums are set up.
            // Later width and sort changes are saved by the handlers wired below.
            AppConfigSettings.SetGridViewColumn(_appSettings.UserPreference.AddDeviceColumnDetails, gridView);
            gridView.OptionsNavigation.EnterMoveNextColumn = false;
            gridView.ColumnWidthChanged += GridView_ColumnWidthChanged;
            gridView.EndSorting += GridView_EndSorting;
            gridView.ValidateRow += GridView_ValidateRow;
            gridView.ValidatingEditor += GridView_ValidatingEditor;
            gridView.InvalidRowException += GridView_InvalidRowException;
            // The grid is still empty here, so the Add button starts disabled.
            EnableBtnAdd();
        }

        /// <summary>
        /// Detect device based on http service SmartCam
        /// Add a device if it is not already in the grid and not in known devices
        /// </summary>
        void DiscoverDevice()
		{
			// Create device discovery
			// get device based on SmartCam http service
			if (_smartCamDevicesTask == null || _smartCamDevicesTask.Status == TaskStatus.RanToCompletion || _smartCamDevicesTask.Status == TaskStatus.Canceled)
			{
				// The engine gets the shared token source, so closing the form cancels the search.
				DiscoveryEngine engine = new DiscoveryEngine(3, 2, 500, _cancellationTokenSource);
				_smartCamDevicesTask = engine.GetSmartCamDevicesAsync();

				// The continuation runs off the UI thread, and OnWorkCompleted marshals itself
				// back.
				_smartCamDevicesTask.ContinueWith(OnWorkCompleted);
			}

		}

		/// <summary>
		/// Update grid when device discovery completed
		/// </summary>
		/// <param name="task">Discovery task</param>
		void OnWorkCompleted(Task<IList<DiscoveredDevice>> task)
		{
			try
			{
				// Calls itself again on the UI thread through Invoke, which blocks the
				// continuation until the rows are added.
				if (InvokeRequired)
				{
					OnWorkCompletedCallback d = new OnWorkCompletedCallback(OnWorkCompleted);
					this.Invoke(d, new object[] { task });
				}
				else
				{
					foreach (DiscoveredDevice item in task.Result)
					{
						// A SMARTCAM row with the same IP is skipped, so repeated refreshes add
						// only newly found devices.
						if (!_list.Any(d => d.IpAddress == item.IpAddress && d.DeviceType == EDeviceType.SMARTCAM))
						{
							CameraDeviceProperties propDevice = new CameraDeviceProperties();
							propDevice.IpAddress = item.IpAddress;
							propDevice.DeviceType = EDeviceType.SMARTCAM;
							propDevice.Name = item.Name;

							// Matched by IP rather than ID, so a known device that is found again
							// gets its stored model, serial number and credentials.
							CameraDeviceBase match = _knownDevices.FirstOrDefault(d => d.IpAddress == propDevice.IpAddress);
							if (match != null)
							{
								propDevice.Model = match.Model;
								propDevice.SerialNumber = match.SerialNumber;
								propDevice.User = match.User;
								propDevice.Pwd = match.Pwd;

							}

							_list.Add(propDevice);
						}
					}

					// Enables refresh as soon as results arrive instead of waiting for the timer.
					// If task.Result throws because discovery faulted or was canceled, the empty
					// catch ends the call and the timer tick enables refresh later.
					DisableRefresh();
				}
			}
			catch { }
		}

        /// <summary>
        /// Add simulator to list
        /// </summary>
        /// <param name="ip"></param>
        /// <param name="user"></param>
        /// <param name="pwd"></param>
        private void AddSimulator(string ip, string user, string pwd)
        {
            // Simulator rows get a generated unique name and the given credentials. No model or
            // serial lookup runs for them, because _list_ListChanged starts one only for SMARTCAM
            // rows.
            CameraDeviceProperties propDevice = new CameraDeviceProperties();

            propDevice.IpAddress = ip;
            propDevice.DeviceType = EDeviceType.SIMULATOR;
            propDevice.Name = GetSimulatorName();
            propDevice.User = user;
            propDevice.Pwd = pwd;

            _list.Add(propDevice);
        }

        /// <summary>
        /// Filter device list on every column but the password
        /// </summary>
        void FilterGrid()
		{
            // Single quotes are doubled so they stay inside the filter's string literals. For
            // O'Brien the pattern becomes '%O''Brien%'.
            string searchTxt = (txtSearch.Text ?? string.Empty).Replace("'", "''");
            StringBuilder filterBuilder = new StringBuilder();

            // Each column except the password gets a Like condition, so a match in any one of them
            // keeps the row.
            foreach (GridColumn column in gridView.Columns.Where(c => c.FieldName != colPassword.FieldName).ToList())
            {
                string condition = "[" + column.FieldName + "] Like '%" + searchTxt + "%'";
                filterBuilder.Append(condition).Append(" OR ");
            }

            // Strips the trailing " OR ". The last condition ends with a quote, which stops the
            // trim. With two columns the result is [Name] Like '%x%' OR [IpAddress] Like '%x%'.
            string filter = filterBuilder.ToString().TrimEnd(new char[] { 'O', 'R', ' ' });

            // Replaces any earlier filter, so each search runs over all rows rather than narrowing
            // the previous result.
            gridView.ActiveFilterString = filter;
        }

		/// <summary>
		/// Enable or disable add button based on selected devices in grid
		/// </summary>
		void EnableBtnAdd()
		{
			// Follows the checked rows. It is called on selection changes, on row updates and at
			// the end of Init.
			btnAddSelectedDevices.Enabled = gridView.GetSelectedRows().Count() > 0;
		}

		/// <summary>
		/// Check if row is device camera already known  in database
		/// </summary>
		/// <param name="view"></param>
		/// <param name="rowHandle"></param>
		/// <returns></returns>
		bool IsKnownDeviceRow(GridView view, int rowHandle)
		{
			CameraDeviceProperties device = view.GetRow(rowHandle) as CameraDeviceProperties;
			// A row counts as known when a device in _knownDevices has the same ID.
			return _knownDevices.Find(a => a.ID == device.ID) != null;
		}

        /// <summary>
        /// Check if device is already known i.e. device exists in our list or in known device database
        /// </summary>
        /// <param name="device"></param>
        /// <returns></returns>
        bool IsKnownDeviceRow(CameraDeviceProperties device, out string knownName)
        {
            // The device itself is excluded by reference, so a row is not its own duplicate. A
            // matching grid row's name is reported in preference to a known device's name.
            CameraDeviceProperties listMatch = _list.FirstOrDefault(x => x != device && x.ID == device.ID);
            CameraDeviceBase knowMatch = _knownDevices.Find(a => a.ID == device.ID);
            knownName = listMatch != null ? listMatch.Name : knowMatch?.Name;
            return listMatch != null || knowMatch != null;
        }

        /// <summary>
        /// Check if device name exists
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        bool HasNameDuplicate(string name)
        {
            // The edited row is itself in _list, so one match there is expected. A second row
            // named Cam raises the count to 2 and counts as a duplicate, while a single known
            // device with that name is enough on its own.
            return (_list.Count(x => x.Name.Equals(name)) > 1 ||
                  _knownDevices.Count(x => x.Name.Equals(name)) > 0);
        }
   
		/// <summary>
		/// Binding list change event list
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void _list_ListChanged(object sender, ListChangedEventArgs e)
		{
            // check if item has been added by clicking on AddNewRow
            if (e.ListChangedType== ListChangedType.ItemAdded && gridView.IsNewItemRow(gridView.GetRowHandle(e.NewIndex)))
            {
                // Remembered so that GridView_RowCountChanged can check the new row once the grid
                // has counted it.
                _newRowIndex = e.NewIndex;
            }

            // when list item changed
            if (_list.Count == 0 || e.NewIndex >= _list.Count) return;

			// The guard above stops index positions past the end, such as deleting the last of
			// three rows, where NewIndex 2 no longer exists in a list of two.
			CameraDeviceProperties device = _list[e.NewIndex];
			// Only SMARTCAM rows with both a user and a password start an HTTP query for model and
			// serial number. The call returns before the query finishes.
			if (device.DeviceType == EDeviceType.SMARTCAM && !string.IsNullOrEmpty(device.User) && !string.IsNullOrEmpty(device.Pwd))
			{
				UpdateProperties(_list[e.NewIndex]);
			}
		}

		/// <summary>
		/// Update properties of new camera device
		/// </summary>
		/// <param name="cam">Camera device</param>
		/// <returns></returns>
		private async Task<CameraDeviceProperties> UpdateProperties(CameraDeviceProperties cam)
		{
			string error = string.Empty;

            // GetParams runs on the thread pool. The continuation passes its result to
            // UpdateSerialModel, which moves to the UI thread before writing to the bound object.
            return await Task.Run(() => VideoServer.GetParams(cam.IpAddress, cam.HttpPort, cam.User, cam.Pwd, out error))
                 .ContinueWith<CameraDeviceProperties>(
                 (Task<string[]> parameters) =>
                     {
                         UpdateSerialModel(cam, parameters);

						return cam;
                     });
        }

		/// <summary>
		/// Update model name and serial number
		/// </summary>
		/// <param name="cam"></param>
		/// <param name="parameters"></param>
		private void UpdateSerialModel(CameraDeviceProperties cam, Task<string[]> parameters)
		{
			if (InvokeRequired)
			{
				UpdateSerialModelCallback d = new UpdateSerialModelCallback(UpdateSerialModel);
				this.Invoke(d, new object[] { cam, parameters });
			}
			else
			{
				// A null parameter array leaves the model and serial number as they were.
				if (parameters.Result == null)
				{
					return;
				}

				cam.Model = VideoServer.GetModelName(parameters.Result);
				cam.SerialNumber = VideoServer.GetSerialNumber(parameters.Result);
			}
		}

		/// <summary>
		/// Set device count labels
		/// </summary>
		private void UpdateCount()
		{
			// The translated format receives the number of rows the view currently shows as {0}
			// and the checked count as {1}, matching the designer's placeholder text.
			lblNbDevicesNbSelected.Text = string.Format(_translate.TranslateForm.AddDevice.NbDevicesSelected(), gridView.RowCount, gridView.SelectedRowsCount);
		}



		/// <summary>
		/// Mark the row as invalid, record the error and return the column in error
		/// </summary>
		/// <param name="e"></param>
		/// <param name="errorTexts"></param>
		/// <param name="error"></param>
		/// <param name="column"></param>
		/// <returns></returns>
		private GridColumn AddErrorText(ValidateRowEventArgs e, List<string> errorTexts, string error, string column)
		{
			// Every call marks the row invalid. The last call sets e.ErrorText and decides which
			// column gets focus, while errorTexts keeps every message.
			e.Valid = false;
			e.ErrorText = error;
			errorTexts.Add(error);
			// Looked up by field name, so callers pass IpAddress or Name.
			return gridView.Columns[column];
		}


		/// <summary>
		/// Cancel event
		/// </summary> 
		private void btnCancel_Click(object sender, EventArgs e)
		{
			// The caller receives No, not the Cancel result set on this button in the designer,
			// and Output is left as the grid's list.
			this.DialogResult = DialogResult.No;
            timerRefreshTimeOut.Stop();
			Close();
		}

        /// <summary>
        /// Add event
        /// </summary>
        private void btnAddSelectedDevices_Click(object sender, EventArgs e)
        {
            string error = string.Empty;
            List<CameraDeviceProperties> cameras = new List<CameraDeviceProperties>();

            // Checks the checked rows in order and stops at the first problem, so only that row's
            // message is shown and nothing is returned.
            foreach (var rowHandle in gridView.GetSelectedRows())
            {
                CameraDeviceProperties cam = (CameraDeviceProperties)gridView.GetRow(rowHandle);

                if (cam != null)
                {
                    IPAddress ip = null;

                    if (!IPAddress.TryParse(cam.IpAddress, out ip) || cam.IpAddress.Equals("0.0.0.0"))
                    {
                        error = _translate.TranslateForm.AddDevice.Warning_IPInvalid();
                    }
                    else if (IsKnownDeviceRow(cam, out string knownName))
                    {
                        error = string.Format(_translate.TranslateForm.AddDevice.Warning_DuplicateCamera(), knownName);
                    }
                    else if (string.IsNullOrEmpty(cam.Name.Trim()))
                    {
                        error = _translate.TranslateForm.AddDevice.Warning_DeviceNameEmpty();
                    }

                    if (!string.IsNullOrEmpty(error))
                    {
                        break;
                    }

                    cameras.Add(cam);
                }
            }

            
            if (!string.IsNullOrEmpty(error))
            {
                // show errors
                var customDialog = new FormGenericDialog(error, _translate.TranslateForm.Common.Button_Ok(), DialogResult.OK, this);
                customDialog.ShowDialog();
                return;
            }

            // From here Output returns only the checked devices that passed; the grid stays bound
            // to the old list.
            _list = new BindingList<CameraDeviceProperties>();

            foreach (CameraDeviceProperties cam in cameras)
            {
                _list.Add(cam);
            }

            this.DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// Refresh event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnRefresh_Click(object sender, EventArgs e)
		{
			// A discovery still running is reused. The button is disabled and the timer restarted,
			// so it comes back when discovery ends or after five seconds.
			DiscoverDevice();
			btnRefresh.Enabled = false;
            timerRefreshTimeOut.Start();
        }

        /// <summary>
        /// Search event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSearch_Click(object sender, EventArgs e)
		{
			FilterGrid();
		}

		/// <summary>
		/// Form load event
		/// </summary>
		/// <param name="sender">Instance</param>
		/// <param name="e">Arguments</param>
		private void FormAddDevice_Load(object sender, EventArgs e)
		{
			// Discovery starts at load. The resize handler is attached only now, so the sizing
			// done in Init does not write preferences.
			DiscoverDevice();

            this.Resize += FormAddDevice_Resize;
        }

        /// <summary>
        /// Save width and height windows
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FormAddDevice_Resize(object sender, EventArgs e)
        {
            // Every resize step stores the size and calls UpdateAppSettings.
            _appSettings.UserPreference.AddDeviceWindowHeight = this.Height;
            _appSettings.UserPreference.AddDeviceWindowWidth = this.Width;

            UpdateAppSettings();
        }
	
		/// <summary>
		/// Timer event to detect when the refreshing is timeout
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void timerRefreshTimeOut_Tick(object sender, EventArgs e)
		{
			// Makes refresh available again after the timeout, even if discovery is still running.
			DisableRefresh();
		}

		/// <summary>
		/// Disable refresh button and stop timer
		/// </summary>
		void DisableRefresh()
		{
			if (InvokeRequired)
			{
				DisableRefreshCallback d = new DisableRefreshCallback(DisableRefresh);
				this.Invoke(d);
			}
			else
			{
				// Acts only while the button is disabled, so whichever of the timer or discovery
				// comes second does nothing.
				if (btnRefresh.Enabled == false)
				{
                    timerRefreshTimeOut.Stop();
                    btnRefresh.Enabled = true;
				}				
			}
		}

		/// <summary>
		/// Key down event for search
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void txtSearch_KeyDown(object sender, KeyEventArgs e)
		{
			// Enter applies the same filter as the search button.
			if (e.KeyCode == Keys.Return)
			{
				FilterGrid();
			}
		}


		private void FormAddDevice_MouseDown(object sender, MouseEventArgs e)
		{
			// A right click on the form with Ctrl and Shift held toggles the hidden simulator
			// button.
			if (e.Button == MouseButtons.Right && (Control.ModifierKeys & Keys.Shift) == Keys.Shift && (Control.ModifierKeys & Keys.Control) == Keys.Control)
			{
				btnAddSimul.Visible = !btnAddSimul.Visible;
			}
		}

		private void btnAddSimul_Click(object sender, EventArgs e)
		{
            // Adds a simulator row at the loopback address with fixed credentials.
            AddSimulator("127.0.0.1", "root", "root");
		}

		private void btnAddManualDevice_Click(object sender, EventArgs e)
		{
            // Ignored while a cell editor is open.
            if (gridView.State == GridState.Editing)
            {
                return;
            }

            _selectedRows = gridView.GetSelectedRows().ToList();
            gridView.InitNewRow += GridView_InitNewRow;
            gridView.AddNewRow();
            gridView.FocusedColumn = gridView.Columns[0];
            gridView.ShowEditor();
            gridView.InitNewRow -= GridView_InitNewRow;

            foreach (var row in _selectedRows)
            {
                gridView.SelectRow(row);
            }

            _selectedRows.Clear();
        }
       
        private void btnCancel_MouseEnter(object sender, EventArgs e)
        {
            _isInBtnCancel = true;
        }

        private void btnCancel_MouseLeave(object sender, EventArgs e)
        {
            _isInBtnCancel = false;
        }

		private void FormAddDevice_FormClosed(object sender, FormClosedEventArgs e)
		{
			if (_smartCamDevicesTask != null && _cancellationTokenSource != null)
			{
				// Stops a discovery that is still running. The token source is shared with every
				// engine DiscoverDevice started.
				_cancellationTokenSource.Cancel();
			}

            if (this._parentForm != null)
            {
                _parentForm.Enabled = true;
            }
        }

        private void DefaultController_BeforeShow(object sender, DevExpress.Utils.ToolTipControllerShowEventArgs e)
        {
            // when selectionCheckbox, give the toottip saying that it selects all items within the current sort order
            if (e.SelectedObject is GridToolTipInfo)
            {
                GridColumn gridColumn = ((GridToolTipInfo)e.SelectedObject).Object as GridColumn;

                // Matched by the field name DevExpress gives the check-box selector column; other
                // columns keep their normal tooltips.
                if (gridColumn != null && gridColumn.FieldName == "DX$CheckboxSelectorColumn")
                {
                    e.ToolTip = _translate.TranslateForm.AddDevice.CheckSelection();
                }
            }
        }

        /// <summary>
        /// Check if simulator name exists and propose a unique new one
        /// </summary>
        /// <returns></returns>
        private string GetSimulatorName()
        {
            int counter = 0;
            string name = string.Empty;

            // get actual device name list
            List<CameraDeviceProperties> lDevices = new List<CameraDeviceProperties>();
            lDevices.AddRange(_knownDevices.Where(x => x.DeviceType == EDeviceType.SIMULATOR));
            lDevices.AddRange(_list.Where(x => x.DeviceType == EDeviceType.SIMULATOR));

            // Counts up from 1 until a name is free among simulators in both lists. With
            // Simulator1 and Simulator2 taken, counter reaches 3 and the result is Simulator3.
            while (string.IsNullOrEmpty(name))
            {
                counter++;

                string newSimulName = "Simulator" + counter;

                if (!lDevices.Exists(x => x.Name == newSimulName))
                {
                    name = newSimulName;
                }
            }

            return name;
        }
        
        private void GridView_CustomColumnDisplayText(object sender, CustomColumnDisplayTextEventArgs e)
        {
            // Null or empty passwords are shown as they are. Any other value shows six asterisks
            // whatever its length, so the length is hidden too.
            if (e.Column.FieldName != "Pwd" || e.Value == null || e.Value.ToString() == "")
            {
                return;
            }

            // Display asterisks instead of actual value in text box
            e.DisplayText = "******";
        }

        private void GridView_EndSorting(object sender, EventArgs e)
        {
            // Only the first sort column is saved, with its sort order stored as an int.
            if (gridView.SortInfo != null && gridView.SortInfo.Count > 0)
            {
                GridColumnSortInfo sortInfo = gridView.SortInfo[0];
                AppConfigSettings.SetSettingColumnSort(_appSettings.UserPreference.AddDeviceColumnDetails, sortInfo.Column.FieldName, (int)sortInfo.SortOrder);
                UpdateAppSettings();
            }
        }

        private void GridView_ColumnWidthChanged(object sender, ColumnEventArgs e)
        {
            // All visible widths are saved, because the auto-fill password column changes width
            // whenever another column does.
            foreach (GridColumn sortingColumn in gridView.VisibleColumns)
            {
                AppConfigSettings.SetSettingColumnWidth(_appSettings.UserPreference.AddDeviceColumnDetails, sortingColumn.FieldName, sortingColumn.Width);
            }

            UpdateAppSettings();
        }

        private void GridView_SelectionChanged(object sender, DevExpress.Data.SelectionChangedEventArgs e)
        {
            EnableBtnAdd();
            CameraDeviceProperties selectedrow = null;

            int[] rows = gridView.GetSelectedRows();

            // A negative ControllerRow means the header check box. Each click flips
            // headerCheckboxSelected: after a select click, known devices are unchecked again, and
            // after the next click every row still checked is unchecked.
            if (e.ControllerRow < 0)
            {
                headerCheckboxSelected = !headerCheckboxSelected;

                foreach (int rowhandle in rows)
                {
                    selectedrow = (CameraDeviceProperties)gridView.GetRow(rowhandle);

                    if (_knownDevices.Find(a => a.ID == selectedrow.ID) != null || !headerCheckboxSelected)
                    {
                        gridView.UnselectRow(rowhandle);
                    }
                }
            }
            else if (e.ControllerRow >= 0)
            {
                // A single checked row that belongs to a known device is unchecked at once.
                selectedrow = (CameraDeviceProperties)gridView.GetRow(e.ControllerRow);

                if (selectedrow == null)
                {
                    return;
                }

                if (_knownDevices.Find(a => a.ID == selectedrow.ID) != null)
                {
                    gridView.UnselectRow(e.ControllerRow);
                }
            }

            UpdateCount();
        }

        private void gridview_CustomRowCellEditForEditing(object sender, CustomRowCellEditEventArgs e)
        {
            if (e.Column.FieldName == colPassword.FieldName)
            {
                // Password cells get the reveal-button editor with its 80 character limit; other
                // text cells below get the same limit.
                e.RepositoryItem = pwdButtonEditor;
                return;
            }

            if (e.RepositoryItem != null && e.RepositoryItem is RepositoryItemTextEdit)
            {
                (e.RepositoryItem as RepositoryItemTextEdit).MaxLength = 80;
            }
        }
       
        private void GridView_InitNewRow(object sender, InitNewRowEventArgs e)
        {
            CameraDeviceProperties ccd = gridView.GetRow(e.RowHandle) as CameraDeviceProperties;
            ccd.IpAddress = "0.0.0.0";
            ccd.DeviceType = EDeviceType.SMARTCAM;
        }

        private void GridView_RowCountChanged(object sender, EventArgs e)
        {
            UpdateCount();

            // A row created through the new item row is checked once the grid counts it. The
            // selection handler is detached meanwhile, so its header and known-device logic does
            // not run for this programmatic check.
            if (_newRowIndex > -1)
            {
                gridView.SelectionChanged -= GridView_SelectionChanged;
                gridView.SelectRow(gridView.GetRowHandle(_newRowIndex));
                _newRowIndex = -1;
                gridView.SelectionChanged += GridView_SelectionChanged;
            }
        }

        void GridView_RowUpdated(object sender, RowObjectEventArgs e)
        {
            CameraDeviceProperties row = gridView.GetRow(e.RowHandle) as CameraDeviceProperties;
            // A row whose IP matches a known device is redrawn after its update is committed.
            if (row != null && _knownDevices.Find(a => a.IpAddress == row.IpAddress) != null )
            {
                gridView.RefreshRow(e.RowHandle);
            }

            EnableBtnAdd();
        }

        private void GridView_RowStyle(object sender, DevExpress.XtraGrid.Views.Grid.RowStyleEventArgs e)
        {
            // Don't style new row
            if (gridView.IsNewItemRow(e.RowHandle) || e.RowHandle < 0)
            {
                return;
            }

            DevExpress.XtraGrid.Views.Grid.GridView view = (DevExpress.XtraGrid.Views.Grid.GridView)sender;
            // HighPriority makes these appearance settings take precedence over the grid's other
            // row appearances.
            e.HighPriority = true;
            CameraDeviceProperties ccd = view.GetRow(e.RowHandle) as CameraDeviceProperties;
            if (ccd != null)
            {
                CameraDeviceBase ccdRef = _knownDevices.Find(a => a.ID == ccd.ID);
                e.Appearance.BackColor = Color.Empty;

                // For known device
                if (ccdRef != null)
                {
                    // Known devices are drawn gray and italic; other rows use the regular style on
                    // the default background.
                    e.Appearance.ForeColor = ColorStyle.Gray3;
                    e.Appearance.FontStyleDelta = FontStyle.Italic;
                }

                // For new device
                else
                {
                    e.Appearance.FontStyleDelta = FontStyle.Regular;
                }
            }
        }

        /// <summary>
        /// Prevent user from editing a known device
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void GridView_ShowingEditor(object sender, CancelEventArgs e)
        {
            GridView view = sender as GridView;

            // don't check if we are in new row edition
            if (view.IsNewItemRow(view.FocusedRowHandle))
            {
                return;
            }

            // Known devices are read-only; the new item row returns before this check.
            if (IsKnownDeviceRow(view, view.FocusedRowHandle))
            {
                e.Cancel = true;
            }
        }

        private void GridView_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            if (e.Column == colName)
            {
                // The new name is compared with every row, the edited one included, and with all
                // known devices.
                var val = e.Value.ToString();
                var hasDupeStatus = HasNameDuplicate(val);
                if (hasDupeStatus)
                {
                    var customDialog = new FormGenericDialog(_translate.TranslateForm.AddDevice.Warning_DeviceNameExist(), _translate.TranslateForm.Common.Button_Yes(), DialogResult.OK, _translate.TranslateForm.Common.Button_No(), DialogResult.Cancel, this);

                    // Yes keeps the name, and No reopens the Name editor. Posting delays the
                    // refocus until the current value change has finished.
                    if (customDialog.ShowDialog() != DialogResult.OK)
                    {
                        SynchronizationContext.Current.Post(state => {
                            gridView.FocusedColumn = gridView.Columns["Name"];
                            gridView.Focus();
                            gridView.ShowEditor();
                        }, null);
                    }
                    
                }
            }
        }

        /// <summary>
        /// Let the row validation handle invalid rows itself
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void GridView_InvalidRowException(object sender, InvalidRowExceptionEventArgs e)
        {
            // GridView_ValidateRow shows its own dialog, so the grid shows no built-in message for
            // an invalid row.
            e.ExceptionMode = ExceptionMode.NoAction;
        }

        private void GridView_ValidateRow(object sender, ValidateRowEventArgs e)
        {
            // restore prior state if buttoncancel from mouseleftdown instead of mouse right down to escape the "are you sure you wish to escape" box
            if (Control.MouseButtons == MouseButtons.Left && _isInBtnCancel)
            {
                // While the left button is down over Cancel, the row is accepted and the dialog
                // closes instead of showing validation errors.
                e.Valid = true;
                gridView.HideEditor();
                this.btnCancel.PerformClick();
                return;
            }

            List<string> errorTexts = new List<string>();
            GridColumn errorColumn = null;

            // validate row
            CameraDeviceProperties ipRow = e.Row as CameraDeviceProperties;
            if (ipRow == null)
            {
                e.Valid = false;
                return;
            }

            // check for valid column value 
            IPAddress ipAddr;
            if (!IPAddress.TryParse(ipRow.IpAddress, out ipAddr) || ipRow.IpAddress.Equals("0.0.0.0"))
            {
                errorColumn = AddErrorText(e, errorTexts, _translate.TranslateForm.AddDevice.Warning_IPInvalid(), "IpAddress");
            }
            // check duplicate naming
            else if (IsKnownDeviceRow(ipRow, out string knownName))
            {
                errorColumn = AddErrorText(e, errorTexts, string.Format(_translate.TranslateForm.AddDevice.Warning_DuplicateCamera(), knownName), "IpAddress");
            }
          
            if (string.IsNullOrEmpty(ipRow.Name.Trim()))
            {
                errorColumn = AddErrorText(e, errorTexts, _translate.TranslateForm.AddDevice.Warning_DeviceNameEmpty(), "Name");
            }

            if (!e.Valid)
            {
                // The messages are joined one per line, and then the failing column's editor is
                // reopened for correction.
                FormGenericDialog customDialog = new FormGenericDialog(string.Join("\n", errorTexts.ToArray()), _translate.TranslateForm.Common.Button_Ok(), DialogResult.OK, this);
                customDialog.ShowDialog();

                gridView.FocusedColumn = errorColumn;

                gridView.ShowEditor();
                if (gridView.ActiveEditor != null)
                {
                    gridView.ActiveEditor.Focus();
                }
            }
        }

        private void GridView_ValidatingEditor(object sender, BaseContainerValidateEditorEventArgs e)
        {
            // Replaces the mask's default message with the translated invalid-address text.
            if (gridView.FocusedColumn.FieldName == "IpAddress" && !e.Valid)
            {
                e.ErrorText = _translate.TranslateForm.AddDevice.Warning_IPInvalid();
            }
        }
      
        /// <summary>
        /// ButtonEdit click event. Used to show (or hide) text edit value in clear (or encrypted)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void RepositoryItemButtonEditPassword_ButtonPressed(object sender, ButtonPressedEventArgs e)
        {
            // show password in clear or hide password
            // cannot use repositoryItemButtonEditPassword.Appearance.BackColor = Color.LightGray;  because the button will be painted same color
            ButtonEdit b = sender as ButtonEdit;
            // Toggling the open editor's properties switches between masked and plain text for
            // that editor only; GridView_CustomColumnDisplayText keeps the grid's display masked.
            b.Properties.UseSystemPasswordChar = !b.Properties.UseSystemPasswordChar;
        }
    }
}
