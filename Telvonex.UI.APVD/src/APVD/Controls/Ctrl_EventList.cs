/*
 * Shows a camera device's events in a DevExpress grid and lets the user refresh, search and
 * simulate events. Event lists are requested through the device command interface and bound when
 * the response callback runs on the UI thread. Init builds the columns in code, and two of them
 * are unbound, with values computed per row in gridView_CustomUnboundColumnData. A simulation
 * sends a parking-violation request for one lane, then timers refresh the list and re-enable the
 * button. Column width and sort changes are written into the user preferences, and
 * OnUpdateAppSettings is raised.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Ralvero.Core.CameraDevice;
using static Ralvero.Core.CameraDevice.Types;
using Ralvero.Core.Types;
using static Ralvero.Core.Types.Aid;
using Telvonex.Core.Types.Settings;
using Telvonex.UI.Common.Controls;
using Telvonex.UI.Common.Controls.Helper;
using Telvonex.UI.Common.Images;
using Telvonex.UI.Common.Languages;
using Telvonex.UI.Common.Types;
using Telvonex.UI.Common.Types.Helper;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;

namespace Telvonex.UI.APVD.Controls
{
    /// <summary>Panel allowing to view the list of events.</summary>
    public partial class Ctrl_EventList : XtraUserControl
    {
        /// <summary>
        /// Same signature as OnEventListResponse, so that method can be posted back to the UI
        /// thread through BeginInvoke.
        /// </summary>
        public delegate void OnEventListResponseCallback(object identifier, CommandResponse response, object data);

        public delegate void OnUpdateAppSettingsHandler();

        /// <summary>
        /// Same signature as OnSimulEventResponse, used to marshal that callback onto the UI
        /// thread.
        /// </summary>
        private delegate void OnSimulEventResponseCallBack(object identifier, CommandResponse response, object data);

        /// <summary>
        /// Every command request goes through this device, and Init and SimulateEvent also read its
        /// PTZ preset list and mask.
        /// </summary>
        private CameraDeviceBase _cameraDeviceBase;

        private TranslateMain _translate;

        private const string _unboundString = "unbound";

        /// <summary>
        /// Kept so gridView_CustomUnboundColumnData can tell which unbound column is asking for a
        /// value.
        /// </summary>
        private GridColumn _colEventState;

        private GridColumn _colCounterSec;

        private XtraForm _parentForm;

        /// <summary>
        /// Supplies the selected language and the event-list column preferences, which the width
        /// and sort handlers change in place.
        /// </summary>
        private APVDConfigSettings _appSettings;

        /// <summary>
        /// Raised by UpdateAppSettings after a column preference has changed, so the owner can
        /// react to the new settings.
        /// </summary>
        public event OnUpdateAppSettingsHandler OnUpdateAppSettings;

        /// <summary>
        /// Constructor for the EventListPanel user control.
        /// </summary>
        /// <param name="cameraDeviceBase">Access to APVD command.</param>
        /// <param name="appSettings">Application settings.</param>
        public Ctrl_EventList(CameraDeviceBase cameraDeviceBase, APVDConfigSettings appSettings, XtraForm parentForm)
        {
            // Must run first: Init and Translate use gridView, the buttons and the timers it
            // creates.
            InitializeComponent();
            _appSettings = appSettings;
            _cameraDeviceBase = cameraDeviceBase;
            _parentForm = parentForm;
            // On a new instance the field is still null here, so a default translator is created
            // before Init reads it.
            if (_translate == null)
            {
                _translate = new TranslateMain();
            }
            Init();
            TranslateColumns();
            // Initial load. The response may arrive on another thread and is handled by
            // OnEventListResponse. Unlike UpdateEventList, this does not disable the refresh
            // button.
            CameraDeviceCommand_EventListRequest cameraDeviceCommand = new CameraDeviceCommand_EventListRequest(this, OnEventListResponse);
            _cameraDeviceBase.CommandRequest(cameraDeviceCommand);
        }

        /// <summary>
        /// Translate controls.
        /// </summary>
        /// <param name="translate">translation data</param>
        public void Translate(TranslateMain translate)
        {
            // The stored translator is also used later for unbound state text and the count label.
            _translate = translate;
            btnSimulateEvent.ToolTip = _translate.TranslateForm.DeviceEvent.Button_SimulateEvent();
            btnRefresh.ToolTip = _translate.TranslateForm.DeviceEvent.Button_Refresh();
            btnSearch.ToolTip = _translate.TranslateForm.FineParking.Button_Search();
            txtSearch.Properties.NullValuePrompt = _translate.TranslateForm.FineParking.Search();
            TranslateColumns();
            UpdateCount();
        }

        /// <summary>
        /// The response from simulEvent command
        /// </summary>
        private void OnSimulEventResponse(object identifier, CommandResponse response, object data)
        {
            // Off the UI thread, Invoke blocks until the same method runs again on the UI thread.
            if (base.InvokeRequired)
            {
                OnSimulEventResponseCallBack callback = OnSimulEventResponse;
                Invoke(callback, identifier, response, data);
            }
            else
            {
                _ = response.HasSucceeded;
            }
        }

        /// <summary>
        /// The response from the eventList request command.
        /// </summary>
        /// <param name="identifier">Indentifier for the response.</param>
        /// <param name="response">The response.</param>
        /// <param name="data">The data corresponding to the eventList response.</param>
        public void OnEventListResponse(object identifier, CommandResponse response, object data)
        {
            // BeginInvoke queues the call and returns at once, so the binding below only ever runs
            // on the UI thread.
            if (base.InvokeRequired)
            {
                OnEventListResponseCallback callback = OnEventListResponse;
                BeginInvoke(callback, identifier, response, data);
                return;
            }
            // Sets the UI thread's UI culture from the selected language each time a list arrives,
            // before the grid is rebound.
            System.Threading.Thread.CurrentThread.CurrentUICulture = new CultureInfo(_appSettings.SelectedLanguage);
            if (response.HasSucceeded)
            {
                // On failure the grid keeps its previous rows. If the data is not a
                // List<DeviceEvent>, the `as` cast yields null and the grid is emptied.
                gridControl.DataSource = (data as List<DeviceEvent>);
            }
        }

        /// <summary>
        /// Init the text box search
        /// grid view attributes 
        /// columns
        /// </summary>
        private void Init()
        {
            TextBoxStyle.ApplyDefaultTextBox(txtSearch, _translate.TranslateForm.Common.Button_Search(), 80);
            GridViewStyle.ApplyGridViewStyle(gridView);
            Telvonex.UI.Common.Controls.Helper.Button.ApplyImageButtonStyle(btnSimulateEvent, CommonImg.GetSvgEventsAdd(), new Size(20, 20));
            Telvonex.UI.Common.Controls.Helper.Button.ApplyImageButtonStyle(btnRefresh, CommonImg.GetSvgUpdate(), new Size(20, 20));
            Telvonex.UI.Common.Controls.Helper.Button.ApplyImageButtonStyle(btnSearch, CommonImg.GetSvgSearch(), new Size(13, 13));
            // The simulate button stays disabled for 61 s after a request. Then
            // timerSimulateTimeOut refreshes the list and re-enables it.
            timerSimulateTimeOut.Interval = 61000;
            int minWidth = 100;
            GridColumn colSnapshot = gridView.Columns.AddField("Snapshot");
            colSnapshot.Visible = true;

            //Change Repository Image
            RepositoryItemPictureEdit snapshotEdit = new RepositoryItemPictureEdit();
            snapshotEdit.PictureAlignment = (System.Drawing.ContentAlignment.MiddleCenter);
            snapshotEdit.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Squeeze;
            snapshotEdit.NullText = " ";
            snapshotEdit.Padding = new System.Windows.Forms.Padding(5);
            snapshotEdit.AllowFocused = false;
            // Together with RowAutoHeight, set in the designer, this gives rows room for the
            // snapshot image.
            snapshotEdit.CustomHeight = 70;

            colSnapshot.ColumnEdit = snapshotEdit;
            colSnapshot.Width = 130;
            colSnapshot.MinWidth = 80;
            colSnapshot.OptionsColumn.AllowEdit = false;
            GridColumn colStartTimeLocal = gridView.Columns.AddField("StartTimeLocal");
            colStartTimeLocal.Visible = true;
            colStartTimeLocal.Width = 150;
            colStartTimeLocal.MinWidth = minWidth;
            colStartTimeLocal.OptionsColumn.AllowEdit = false;
            colStartTimeLocal.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            // Built once from the culture current during Init. For en-US this gives "M/d/yyyy
            // h:mm:ss tt", and later language changes do not rebuild it.
            colStartTimeLocal.DisplayFormat.FormatString = (CultureInfo.CurrentUICulture.DateTimeFormat.ShortDatePattern + " " + CultureInfo.CurrentUICulture.DateTimeFormat.LongTimePattern);
            // Filtering on display text lets the Like search in FilterGrid match the formatted
            // date.
            colStartTimeLocal.FilterMode = DevExpress.XtraGrid.ColumnFilterMode.DisplayText;
            GridColumn colLaneId = gridView.Columns.AddField("LaneId");
            colLaneId.Width = 120;
            colLaneId.MinWidth = minWidth;
            colLaneId.Visible = true;
            colLaneId.OptionsColumn.AllowEdit = false;

            GridColumn colPresetName = gridView.Columns.AddField("PresetName");
            colPresetName.Width = 120;
            colPresetName.MinWidth = minWidth;
            // Shown only when the camera reported at least one PTZ preset. A null or empty list
            // hides the column.
            colPresetName.Visible = _cameraDeviceBase.PtzPresetListFromCamera != null && _cameraDeviceBase.PtzPresetListFromCamera.Count > 0;
            colPresetName.OptionsColumn.AllowEdit = false;

            // The field name is then replaced with "unboundCounterSec", which is not a DeviceEvent
            // property, so the grid asks gridView_CustomUnboundColumnData for the value.
            // TranslateColumns strips the "unbound" prefix to find the caption.
            _colCounterSec = gridView.Columns.AddField("CounterSec");
            _colCounterSec.UnboundType = DevExpress.Data.UnboundColumnType.String;
            _colCounterSec.OptionsColumn.AllowEdit = false;
            _colCounterSec.FieldName = "unboundCounterSec";
            _colCounterSec.Visible = true;
            _colCounterSec.Width = 100;
            _colCounterSec.MinWidth = minWidth;

            // Unbound in the same way as the counter column: values come from the translated
            // EventState of each row.
            _colEventState = gridView.Columns.AddField("EventState");
            _colEventState.UnboundType = DevExpress.Data.UnboundColumnType.String;
            _colEventState.OptionsColumn.AllowEdit = false;
            _colEventState.FieldName = "unboundEventState";
            _colEventState.Visible = true;
            _colEventState.MinWidth = minWidth;
            _colCounterSec.Width = 130;
            // An empty list gives the grid a data source before the first response arrives.
            gridControl.DataSource = new List<DeviceEvent>();
            Telvonex.UI.Common.Types.Helper.AppConfigSettings.SetGridViewColumn(_appSettings.UserPreference.EventListColumnDetails, gridView);
            // Subscribed only after the saved column details are applied, so width or sort changes
            // made while applying them do not trigger a save.
            gridView.ColumnWidthChanged += GridView_ColumnWidthChanged;
            gridView.EndSorting += GridView_EndSorting;
            Translate(_translate);
        }

        /// <summary>
        /// Translate columns of the grid view.
        /// </summary>
        private void TranslateColumns()
        {
            foreach (GridColumn column in gridView.Columns)
            {
                // Removing "unbound" maps "unboundEventState" back to the "EventState" key used
                // for the caption and tooltip.
                column.Caption = DeviceEventProperties.TranslateProperty(column.FieldName.Replace("unbound", ""));
                column.ToolTip = DeviceEventProperties.TranslateProperty(column.FieldName.Replace("unbound", ""));
            }
        }

        /// <summary>
        /// GetEventList
        /// </summary>
        private void UpdateEventList()
        {
            // The refresh button is disabled and re-enabled by timerRefreshTimeOut after its
            // designer interval of 3000 ms, whether or not a response has arrived. The timer ticks
            // also call this method.
            CameraDeviceCommand_EventListRequest cameraDeviceCommand = new CameraDeviceCommand_EventListRequest(this, OnEventListResponse);
            _cameraDeviceBase.CommandRequest(cameraDeviceCommand);
            btnRefresh.Enabled = false;
            timerRefreshTimeOut.Start();
        }

        /// <summary>
        /// simulates an event
        /// </summary>
        private void SimulateEvent()
        {
            //Retrieve a laneId to simulate an event (first one retreived from the mask)
            int laneId = GetNonSystemLaneId(_cameraDeviceBase.MaskFromCamera);
            // -1 means there is no mask or only lane 100 exists. In that case nothing is sent and
            // an error dialog is shown.
            if (laneId != -1)
            {
                // Intervals are set again on each simulation. The list refreshes 2 s after
                // sending, at 61 s through the timeout timer, and at 62 s.
                timerRefreshAutoAfterSimulStart.Interval = 2000;
                timerRefreshAutoAfterSimulStop.Interval = 62000;
                CameraDeviceCommand_SimulateEventRequest cameraDeviceCommand = new CameraDeviceCommand_SimulateEventRequest(_cameraDeviceBase, OnSimulEventResponse,
                IncType.PARKING_VIOLATION(), laneId, APVDConfigSettings.SimulEventDurationSec);
                _cameraDeviceBase.CommandRequest(cameraDeviceCommand);
                // The response handler does not re-enable this button. Only
                // timerSimulateTimeOut_Tick does.
                btnSimulateEvent.Enabled = false;
                timerSimulateTimeOut.Start();
                timerRefreshAutoAfterSimulStart.Start();
                timerRefreshAutoAfterSimulStop.Start();
            }
            else
            {
                // Modal dialog owned by the parent form, so the user must close it before going
                // on.
                FormGenericDialog dialogMessage = new FormGenericDialog(_translate.TranslateForm.DeviceEvent.Error_MaskNotSet(), _translate.TranslateForm.Common.Button_Yes(), System.Windows.Forms.DialogResult.OK, _parentForm);
                dialogMessage.ShowDialog();
            }
        }

        /// <summary>
        /// Filter Grid By search value from txtBox in each column
        /// </summary>
        private void FilterGrid()
        {

            // Single quotes are doubled so the text stays inside the quoted Like literal, e.g.
            // O'Neil becomes 'O''Neil'. Null text becomes empty, which gives Like '%%' on every
            // column.
            string searchValue = (txtSearch.Text ?? string.Empty).Replace("'", "''");
            StringBuilder sb = new StringBuilder();
            foreach (GridColumn gridColumn in gridView.Columns)
            {
                // Columns typed Image or object are left out of the text search.
                if (gridColumn.ColumnType != typeof(Image) && gridColumn.ColumnType != typeof(object))
                {
                    // For the search "3" this gives "[LaneId] Like '%3%'". Each condition is
                    // followed by " OR ".
                    string columnCondition = "[" + gridColumn.FieldName + "]" + " Like '%" + searchValue + "%'";
                    sb.Append(columnCondition).Append(" OR ");
                }
            }
            string str = sb.ToString();
            // TrimEnd removes any trailing run of 'O', 'R' and space, which drops the final " OR
            // ". It stops at the closing quote of the last condition. With no eligible columns the
            // result is empty and the filter is cleared.
            char[] trimEnd = new char[]
            {
                'O',
                'R',
                ' ',
            };
            string text = str.TrimEnd(trimEnd);
            gridView.ActiveFilterString = text;
        }

        /// <summary>
        /// Retrieve a LaneId which is not the mask laneId. For parking event simulation in the mask.
        /// </summary>
        /// <param name="mask">Mask</param>
        /// <returns>LaneId which not the mask LaneId. -1 if not found</returns>
        private int GetNonSystemLaneId(CT_Mask mask)
        {
            int laneId = -1;
            if (mask != null)
            {
                // Takes the first lane, in mask order, whose id is not 100.
                CT_Mask.CT_Lanes.CT_Lane laneNotsystem = mask.lanes.Lanes.FirstOrDefault(l => l.laneId != 100);
                if (laneNotsystem != null)
                {
                    laneId = laneNotsystem.laneId;
                }
            }
            return laneId;
        }

        /// <summary>
        /// Update the total count of events.
        /// </summary>
        private void UpdateCount()
        {
            // RowCount follows the active filter, so the label shows the number of rows currently
            // visible, not the full list size.
            lblNbDevices.Text = string.Format(_translate.TranslateForm.DeviceEvent.NbEvents(), gridView.RowCount);
        }

        /// <summary>
        /// Call when app settings is updated in the grid view.
        /// </summary>
        public void UpdateAppSettings()
        {
            // With no subscribers, nothing happens.
            if (OnUpdateAppSettings != null)
            {
                OnUpdateAppSettings();
            }
        }
        #region events

        private void btnRefresh_Click(object sender, EventArgs e)
        {
            UpdateEventList();
        }

        private void btnSimulateEvent_Click(object sender, EventArgs e)
        {
            SimulateEvent();
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            FilterGrid();
        }
        private void txtSearch_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter in the search box applies the filter, just like the search button.
            if (e.KeyCode == Keys.Return)
            {
                FilterGrid();
            }
        }

        /// <summary>
        /// Fires 61 s after a simulation. It refreshes the list, re-enables the button and stops,
        /// so it runs once per simulation.
        /// </summary>
        private void timerSimulateTimeOut_Tick(object sender, EventArgs e)
        {
            UpdateEventList();
            btnSimulateEvent.Enabled = true;
            timerSimulateTimeOut.Stop();
        }

        /// <summary>
        /// Fires once, 3 s after a refresh, to re-enable the refresh button.
        /// </summary>
        private void timerRefreshTimeOut_Tick(object sender, EventArgs e)
        {
            btnRefresh.Enabled = true;
            timerRefreshTimeOut.Stop();
        }

        /// <summary>
        /// One-shot: stops after its first tick, which is 2 s after the simulation.
        /// </summary>
        private void timerRefreshAutoAfterSimulStart_Tick(object sender, EventArgs e)
        {
            UpdateEventList();
            timerRefreshAutoAfterSimulStart.Stop();
        }

        /// <summary>
        /// One-shot final refresh, 62 s after the simulation.
        /// </summary>
        private void timerRefreshAutoAfterSimulStop_Tick(object sender, EventArgs e)
        {
            UpdateEventList();
            timerRefreshAutoAfterSimulStop.Stop();
        }

        /// <summary>
        /// Unbound Column data to compute special filter
        /// </summary>
        private void gridView_CustomUnboundColumnData(object sender, DevExpress.XtraGrid.Views.Base.CustomColumnDataEventArgs e)
        {
            DeviceEvent deviceEvent = e.Row as DeviceEvent;
            if (e.Column == _colEventState)
            {
                // Uses the translator current at the time of the call, so state text follows the
                // latest Translate.
                e.Value = DeviceEventProperties.TranslateStatus(deviceEvent.EventState, _translate);
            }
            else if (e.Column == _colCounterSec)
            {
                // CounterSec is in seconds, and "c" gives the invariant TimeSpan format: 125
                // becomes "00:02:05", and 90061 becomes "1.01:01:01".
                TimeSpan t = TimeSpan.FromSeconds(deviceEvent.CounterSec);
                e.Value = string.Format("{0:c}", t);
            }
        }
        /// <summary>
        /// gridview rowcount has changed, update count number
        /// </summary>

        private void gridView_RowCountChanged(object sender, EventArgs e)
        {
            // Also fires when a filter or a new data source changes the visible row count, which
            // keeps the label in step with FilterGrid.
            UpdateCount();
        }
        /// <summary>
        /// Active Ctl_EventPanel:
        /// Record sort actions. Save it in app settings
        /// </summary>
        private void GridView_EndSorting(object sender, System.EventArgs e)
        {
            // Only the first sort column is stored, with its sort order saved as an int.
            if (gridView.SortInfo != null && gridView.SortInfo.Count > 0)
            {
                GridColumnSortInfo sortInfo = gridView.SortInfo[0];
                Telvonex.UI.Common.Types.Helper.AppConfigSettings.SetSettingColumnSort(_appSettings.UserPreference.EventListColumnDetails, sortInfo.Column.FieldName, (int)sortInfo.SortOrder);
                UpdateAppSettings();
            }
        }
        /// <summary>
        /// Active Ctl_EventPanel:
        /// Save All visible column width
        /// </summary>
        private void GridView_ColumnWidthChanged(object sender, ColumnEventArgs e)
        {
            // The width of every visible column is written on each change, not only the column
            // that was resized.
            foreach (GridColumn gridColumn in gridView.VisibleColumns)
            {
                Telvonex.UI.Common.Types.Helper.AppConfigSettings.SetSettingColumnWidth(_appSettings.UserPreference.EventListColumnDetails, gridColumn.FieldName, gridColumn.Width);
            }
            UpdateAppSettings();
        }
        #endregion
    }


}
