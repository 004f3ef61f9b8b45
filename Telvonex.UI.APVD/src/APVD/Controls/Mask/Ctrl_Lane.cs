/*
 * Edits the lanes of a mask. A card grid on the left shows each lane's id, threshold duration and
 * sensitivity. A picture box on the right shows the camera image, with the lanes drawn by the
 * shared DrawingMask. Grid edits, mouse work on the picture and deletes all change that one
 * DrawingMask, and MaskChanged then tells the owner. The grid rows in _source are rebuilt from the
 * mask whenever it is replaced or reverted. PopulateErrorCodes fills an overlay of lane errors and
 * starts a one-second timer. On a worker thread, the timer recomputes the errors and hands only
 * the differences to the UI thread.
 */
using Telvonex.UI.Common.Controls;
using Telvonex.UI.Common.Controls.Helper;
using Telvonex.UI.Common.Images;
using Telvonex.UI.Common.Languages;
using Telvonex.UI.Common.Types;
using Ralvero.Core.Types;
using static Ralvero.Core.Types.Aid;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors.Container;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Layout;
using DevExpress.XtraGrid.Views.Layout.Events;
using DevExpress.XtraGrid.Views.Layout.ViewInfo;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Timers;
using System.Windows.Forms;
using MaskLane = Telvonex.UI.Common.Types.MaskLane;

namespace Telvonex.UI.APVD.Controls.Mask
{
    public class Ctrl_Lane : DevExpress.XtraEditors.XtraUserControl
    {
        #region Fields
        /// <summary>
        /// Set by Translate. The threshold painter, the tooltip, the delete dialog and the
        /// notification cards read their texts from it.
        /// </summary>
        private TranslateMain _translate = null;

        /// <summary>
        /// Camera frame stretched behind the lanes. While it is null, the picture box has no
        /// background and OnResize does no centring.
        /// </summary>
        private Image _image;
        /// <summary>
        /// Lane model shared with the owner. It holds the mask, the selection and the undo/redo
        /// steps, and it does the drawing and mouse handling for the picture box.
        /// </summary>
        private DrawingMask _drawingMask;

        /// <summary>
        /// Grid rows, one per mask lane, built by MaskLane.ConvertList. The list is replaced on
        /// every refresh, so any reference to an old list goes stale.
        /// </summary>
        private List<MaskLane> _source;
        /// <summary>
        /// Backing field. Set it only through MaskChanged, so that the event fires.
        /// </summary>
        private bool _isMaskChanged;

        /// <summary>
        /// Sensitivity editor with one item per SENSITIVITY value. Translate rewrites the item
        /// descriptions.
        /// </summary>
        private RepositoryItemImageComboBox _comboSensitivity;

        /// <summary>
        /// Integer editor for the lane id. InitLayoutView bounds it by the APVD lane-id limits, the
        /// same limits CheckApvdLaneIdRange tests.
        /// </summary>
        private RepositoryItemSpinEdit _spinEditId = new RepositoryItemSpinEdit();
        /// <summary>
        /// Integer editor for the threshold duration. InitLayoutView limits it to 30..1200, and the
        /// card painter shows it with the seconds unit.
        /// </summary>
        private RepositoryItemSpinEdit _spinEditThreshold = new RepositoryItemSpinEdit();

        /// <summary>
        /// Applied in Init as a fixed splitter position. It replaces the designer's 210.
        /// </summary>
        private int _splitDistance = 255;

        /// <summary>
        /// Owner of the modal delete confirmation.
        /// </summary>
        private DevExpress.XtraEditors.XtraForm _parentForm;

        /// <summary>
        /// Overlay of notification cards in the top-right corner of panelPreview. Created on the
        /// first PopulateErrorCodes call.
        /// </summary>
        private FlowLayoutPanel _notificationPanel;
        /// <summary>
        /// Errors currently shown. It is locked because timer ticks read it on a thread-pool thread
        /// while UI code changes it.
        /// </summary>
        private List<Ralvero.Core.Types.CT_Mask.Error> _errorList = new List<Ralvero.Core.Types.CT_Mask.Error>();
        /// <summary>
        /// One card per entry of _errorList. UpdateErrorPanel finds a card through its Error to
        /// remove it.
        /// </summary>
        private List<Ctrl_NotificationDetail> _errorDetailList;
        /// <summary>
        /// Created on the first PopulateErrorCodes call. System.Timers.Timer raises Elapsed on
        /// thread-pool threads, which is why UpdateErrorPanel marshals to the UI thread.
        /// </summary>
        private System.Timers.Timer _timerErrorUpdate;

        #endregion

        #region Events

        public delegate void OnMaskChangedHandler();
        public event OnMaskChangedHandler OnMaskChanged;

        /// <summary>
        /// Raised with the key of a sent-command card when its close button is clicked. The owner
        /// is expected to answer with RemoveSentCommand(key).
        /// </summary>
        public delegate void OnRemoveSentCommandHandler(int key);
        public event OnRemoveSentCommandHandler OnRemoveSentCommand;

        #endregion

        #region Properties

        /// <summary>
        /// Every set raises OnMaskChanged, even when the value is false or unchanged.
        /// </summary>
        public bool MaskChanged
        {
            get
            {
                return _isMaskChanged;
            }
            set
            {
                _isMaskChanged = value;
                if (OnMaskChanged != null)
                {
                    OnMaskChanged();
                }
            }
        }

        /// <summary>
        /// True only while an in-place editor inside a card is both open and focused.
        /// </summary>
        public bool IsLayoutViewEditing => layoutView.IsEditorFocused && layoutView.IsEditing;

        #endregion

        #region Constructor 

        /// <summary>
        /// Init reads drawingMask.Mask for the image size and the lanes, so the mask must already
        /// be loaded when the control is built.
        /// </summary>
        public Ctrl_Lane(DrawingMask drawingMask, Image image, DevExpress.XtraEditors.XtraForm parentForm)
        {
            InitializeComponent();
            _parentForm = parentForm;
            _drawingMask = drawingMask;
            _image = image;
            Init();
        }

        #endregion

        #region Public Methods

        public void Translate(TranslateMain language)
        {
            _translate = language;

            colId.Caption = _translate.TranslateType.MaskLane.LaneId();
            colTimeThreshold.Caption = _translate.TranslateType.MaskLane.ThresholdDuration();
            colSensitivity.Caption = _translate.TranslateType.MaskLane.Sensitivity();

            // Keeps the same {2} placeholder that InitLayoutView sets, with only the translated
            // word in front of it.
            layoutView.CardCaptionFormat = _translate.TranslateForm.FormDeviceConfig.Lane() + " {2}";
            // With a lane being drawn (CurrentChaussee set), the link reads as a validate action.
            // Otherwise it reads as an add action.
            if (_drawingMask.CurrentChaussee != null)
            {
                linkAddLane.Text = _translate.TranslateForm.FormDeviceConfig.Button_ValidateLane();
            }
            else
            {
                linkAddLane.Text = "+ " + _translate.TranslateForm.FormDeviceConfig.Button_AddLane();
            }

            // Null only before InitLayoutView. The translated descriptions replace the enum names
            // the items were created with.
            if (_comboSensitivity != null)
            {
                foreach (ImageComboBoxItem item in _comboSensitivity.Items)
                {
                    item.Description = MaskLane.TranslateSensitivity((MaskLane.SENSITIVITY)item.Value, _translate);
                }
            }
        }

        /// <summary>
        /// For a replaced mask: rebuilds the rows, redraws, reruns the centring and grid sizing
        /// through OnResize(null), and drops the shown errors. The timer keeps running, so the next
        /// tick shows the new mask's errors again.
        /// </summary>
        public void RefreshMask(DrawingMask drawingMask)
        {
            _drawingMask = drawingMask;
            RefreshLayoutView();
            pictureImage.Invalidate();
            OnResize(null);
            ClearErrorPanel();
        }

        private delegate void RefreshImageCallback(Image image);
        /// <summary>
        /// Callable from any thread. Off the UI thread, it posts itself with BeginInvoke and
        /// returns before the image is applied.
        /// </summary>
        public void RefreshImage(Image image)
        {
            if (InvokeRequired)
            {
                RefreshImageCallback d = new RefreshImageCallback(RefreshImage);
                BeginInvoke(d, new object[] { image });
            }
            else
            {
                _image = image;

                // A null image leaves the previous background in place. Otherwise the picture box
                // takes the mask's image size and the frame is stretched to fit it.
                if (_image != null)
                {
                    pictureImage.Size = new Size(_drawingMask.Mask.global.imgWidth, _drawingMask.Mask.global.imgHeight);
                    pictureImage.BackgroundImageLayout = ImageLayout.Stretch;
                    pictureImage.BackgroundImage = _image;
                }
            }
        }

        /// <summary>
        /// Copies each row into the parking-violation incident of the lane with the same id.
        /// Setting 0 gets the threshold and setting 1 gets the sensitivity as an int. The incident
        /// is always marked active, and it is created when the lane has none. Lanes are matched by
        /// the row's current LaneId, so grid ids and mask ids must agree.
        /// </summary>
        public void SaveConfig()
        {
            var existingLanes = _drawingMask.Mask.lanes.Lanes;
            foreach (MaskLane row in _source)
            {
                CT_Mask.CT_Lanes.CT_Lane lane = existingLanes.Find(x => x.laneId == row.LaneId);
                CT_Mask.CT_Lanes.CT_Lane.CT_Incident incident = lane.Incidents.Find(x => x.incType == IncType.PARKING_VIOLATION());
                if (incident != null)
                {
                    incident.incActive = true;
                    incident.incSettings.SetSetting(0, row.ThresholdDuration);
                    incident.incSettings.SetSetting(1, (int)row.Sensitivity);
                }
                else
                {
                    incident = new CT_Mask.CT_Lanes.CT_Lane.CT_Incident();
                    incident.incType = IncType.PARKING_VIOLATION();
                    incident.incActive = true;
                    incident.incSettings.SetSetting(0, row.ThresholdDuration);
                    incident.incSettings.SetSetting(1, (int)row.Sensitivity);
                    lane.Incidents.Add(incident);
                }
            }
        }

        /// <summary>
        /// Both directions rebuild the rows from the reverted mask, redraw, and set MaskChanged to
        /// true. They also clear the error overlay, which the running timer refills on its next
        /// tick.
        /// </summary>
        public void UndoRedo(bool undo)
        {
            if (undo)
            {
                _drawingMask.UndoConfig();
            }
            else
            {
                _drawingMask.RedoConfig();
            }
            RefreshLayoutView();
            ResizeLayoutView();
            pictureImage.Invalidate();
            MaskChanged = true;
            ClearErrorPanel();
        }

        /// <summary>
        /// Returns true only when the user confirmed the dialog. With fromKey set, the delete acts
        /// only while the mouse is over the picture or the grid, so a key press with the pointer
        /// elsewhere does nothing. With no lane selected, nothing happens.
        /// </summary>
        public bool DeleteSelectedLane(bool fromKey)
        {
            bool deleted = false;
            if (_drawingMask.SelectedLanes.Count == 0)
            {
                return deleted;
            }
            if (fromKey)
            {
                Point pictureImageMousePosition = pictureImage.PointToClient(MousePosition);
                Point gridControlMousePosition = this.gridControl.PointToClient(MousePosition);
                if (!pictureImage.DisplayRectangle.Contains(pictureImageMousePosition) )
                {
                    if (!this.gridControl.DisplayRectangle.Contains(gridControlMousePosition))
                    {
                        return deleted;
                    }
                }
            }
            // The tick handler is detached while the modal dialog is open, so ticks firing
            // meanwhile are dropped. It is reattached afterwards, whatever the answer.
            System.Timers.Timer detachedTimer = _timerErrorUpdate;
            if (detachedTimer != null)
            {
                detachedTimer.Elapsed -= timerErrorUpdate_Tick;
            }
            // The message names only the id of the first selected lane, even when several are
            // selected.
            FormGenericDialog formDialog = new FormGenericDialog(string.Format(_translate.TranslateForm.FormDeviceConfig.Warning_DeleteLane(), _drawingMask.SelectedLanes[0].laneId),
                _translate.TranslateForm.Common.Button_Delete(), DialogResult.Yes,
                _translate.TranslateForm.Common.Button_Cancel(), DialogResult.Cancel,
                _parentForm);
            if (formDialog.ShowDialog() == DialogResult.Yes)
            {
                _drawingMask.DeleteSelectedLanes();
                RefreshLayoutView();
                ResizeLayoutView();
                MaskChanged = true;
                deleted = true;
                if (OnMaskChanged != null)
                {
                    OnMaskChanged();
                }
            }
            if (detachedTimer != null)
            {
                detachedTimer.Elapsed += timerErrorUpdate_Tick;
            }
            return deleted;
        }  

        /// <summary>
        /// Replaces the shown errors with the mask's current lane errors, rebuilds every card, and
        /// starts the timer. With a null Mask, it returns before touching the list, the panel or
        /// the timer.
        /// </summary>
        public void PopulateErrorCodes()
        {
            if (_drawingMask.Mask == null)
            {
                return;
            }
            lock (_errorList)
            {
                _errorList.Clear();
                _errorList.AddRange(MaskLane.GetLaneErrorCodes(_drawingMask.Mask, true));
            }

            // Built once. Alpha 216 over Gray10 lets the picture show through. Parenting to
            // panelPreview keeps the overlay above the picture box.
            if (_notificationPanel == null)
            {
                _notificationPanel = new FlowLayoutPanel();
                _notificationPanel.Visible = false;
                _notificationPanel.FlowDirection = FlowDirection.TopDown;
                _notificationPanel.AutoSize = true;
                _notificationPanel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
                _notificationPanel.Anchor = AnchorStyles.Top | AnchorStyles.Right;
                _notificationPanel.Parent = panelPreview;
                _notificationPanel.BackColor = Color.FromArgb(216, ColorStyle.Gray10);
                _notificationPanel.BringToFront();
            }
            _notificationPanel.SuspendLayout();
            _notificationPanel.Controls.Clear();

            _errorDetailList = new List<Ctrl_NotificationDetail>();
            foreach (Ralvero.Core.Types.CT_Mask.Error error in _errorList)
            {
                Ctrl_NotificationDetail detail = new Ctrl_NotificationDetail(error, error.Id, _translate);
                detail.Parent = _notificationPanel;
                detail.OnCloseClick += Panel_OnCloseClick;
                detail.Anchor = AnchorStyles.Left | AnchorStyles.Right;
                _errorDetailList.Add(detail);
            }

            // Right-aligns the overlay. For example, a panel 620 wide and an overlay 200 wide give
            // X = 420.
            Point newPosition = new Point(panelPreview.Width - _notificationPanel.Width, 0);
            _notificationPanel.Location = newPosition;

            _notificationPanel.Visible = true;
            _notificationPanel.ResumeLayout();

            // One timer with a 1000 ms interval, created once. Each later call only restarts it.
            if (_timerErrorUpdate == null)
            {
                _timerErrorUpdate = new System.Timers.Timer(1000);
                _timerErrorUpdate.Elapsed += new ElapsedEventHandler(timerErrorUpdate_Tick);
            }
            _timerErrorUpdate.Start();
        }

        /// <summary>
        /// Adds a card tagged with the int key. Its close button raises OnRemoveSentCommand instead
        /// of removing the card itself.
        /// </summary>
        public void NotifySendCommand(int key)
        {
            Ctrl_NotificationDetail detail = new Ctrl_NotificationDetail(_translate);
            detail.Parent = _notificationPanel;
            detail.Tag = key;
            detail.OnCloseClick += PanelCommandSent_OnCloseClick;
            detail.Anchor = AnchorStyles.Left | AnchorStyles.Right;
        }

        /// <summary>
        /// Removes the card whose Tag equals key. A boxed int only equals an int of the same value.
        /// With no such card, Remove gets null and nothing changes. If the panel was never created,
        /// the lookup throws, the catch ignores it, and the null-conditional ResumeLayout does
        /// nothing.
        /// </summary>
        public void RemoveSentCommand(int key)
        {
            try
            {
                Control controlToRemove = _notificationPanel.Controls.Cast<Control>().FirstOrDefault(x => x.Tag != null && x.Tag.Equals(key));
                _notificationPanel.SuspendLayout();
                _notificationPanel.Controls.Remove(controlToRemove);
            }
            catch
            {
            }
            finally
            {
                _notificationPanel?.ResumeLayout();
            }
        }
        #endregion

        #region Override Methods

        /// <summary>
        /// On each axis, the picture is centred while it is smaller than the panel and pinned at 0
        /// once it is larger, so the scrollable panel scrolls it. The grid is then resized to the
        /// new height.
        /// </summary>
        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            
            if (_image == null)
            {
                return;
            }
            // Centres the picture while it is smaller than the panel. For example, a panel
            // 425 high and a picture 288 high give Top = 137 / 2 = 68, with integer division.
            if (pictureImage.Height < panelPreview.Height)
            {
                int deltaHeight = panelPreview.Height - pictureImage.Height;
                pictureImage.Top = deltaHeight / 2;
            }
            else
            {
                pictureImage.Top = 0;
            }

            if (pictureImage.Width < panelPreview.Width)
            {
                int deltaWidth = panelPreview.Width - pictureImage.Width;
                pictureImage.Left = deltaWidth / 2;
            }
            else
            {
                pictureImage.Left = 0;
            }

            ResizeLayoutView();
        }

        /// <summary>
        /// Stops the timer along with the handle, because the tick's Invoke needs a live handle on
        /// this control.
        /// </summary>
        protected override void OnHandleDestroyed(EventArgs e)
        {
            if (_timerErrorUpdate != null)
            {
                _timerErrorUpdate.Stop();
            }

            base.OnHandleDestroyed(e);
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// The order matters. InitLayoutView fills _source before ResizeLayoutView reads its count.
        /// </summary>
        private void Init()
        {
            splitContainer.SplitterPosition = _splitDistance;
            splitContainer.IsSplitterFixed = true;

            if (_image != null)
            {
                pictureImage.Size = new Size(_drawingMask.Mask.global.imgWidth, _drawingMask.Mask.global.imgHeight);
                pictureImage.BackgroundImageLayout = ImageLayout.Stretch;
                pictureImage.BackgroundImage = _image;
            }

            pictureImage.MouseDown += pictureImage_MouseDown;
            pictureImage.MouseMove += pictureImage_MouseMove;
            pictureImage.MouseUp += pictureImage_MouseUp;
            _drawingMask.OnShowLaneMenu += _drawingMask_OnShowLaneMenu;
            _drawingMask.OnShowMaskMenu += _drawingMask_OnShowMaskMenu;
            _drawingMask.OnShowLaneEditMenu += _drawingMask_OnShowLaneEditMenu;
            _drawingMask.OnSelectLane += _drawingMask_OnSelectLane;

            InitLayoutView();
            ResizeLayoutView();
            layoutView.MouseDown += new MouseEventHandler(LayoutView_MouseDown);
        }

        /// <summary>
        /// Configures the editors, columns and data binding once. RefreshLayoutView later replaces
        /// only the data source.
        /// </summary>
        private void InitLayoutView()
        {
            _spinEditId.IsFloatValue = false;
            _spinEditId.MinValue = CT_Mask.CT_Lanes.CT_Lane.ApvdMinLaneId;
            _spinEditId.MaxValue = CT_Mask.CT_Lanes.CT_Lane.ApvdMaxLaneId;
            _spinEditId.EditMask = "d";

            _spinEditThreshold.IsFloatValue = false;
            _spinEditThreshold.EditMask = "d";
            // Threshold limits, in seconds as shown by the card painter: 30..1200.
            _spinEditThreshold.MinValue = 30;
            _spinEditThreshold.MaxValue = 1200;

            gridControl.RepositoryItems.Add(_spinEditId);
            gridControl.RepositoryItems.Add(_spinEditThreshold);

            LayoutViewStyle.DefaultLayoutView(layoutView);
            layoutView.CustomRowCellEdit += new LayoutViewCustomRowCellEditEventHandler(LayoutView_CustomRowCellEdit);
            layoutView.CustomDrawCardFieldValue += new RowCellCustomDrawEventHandler(LayoutView_CustomDrawCardFieldValue);
            layoutView.CardCaptionFormat = "Lane {2}";

            // FieldName binds each column to the MaskLane property of that name. Renaming a
            // property breaks the binding without a compile error.
            colId.FieldName = "LaneId";
            colId.OptionsColumn.AllowEdit = true;
            colTimeThreshold.FieldName = "ThresholdDuration";
            colSensitivity.FieldName = "Sensitivity";

            cardCaptionExtender.OnDelete += CardCaptionExtender_OnDelete;
            _comboSensitivity = new RepositoryItemImageComboBox();
            // Each item's value is the enum member itself, so it matches the SENSITIVITY values
            // the Sensitivity cells hold.
            foreach (MaskLane.SENSITIVITY sensitivity in Enum.GetValues(typeof(MaskLane.SENSITIVITY)))
            {
                _comboSensitivity.Items.Add(new ImageComboBoxItem(sensitivity.ToString(), sensitivity));
            }
            colSensitivity.ColumnEdit = _comboSensitivity;
            colSensitivity.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Far;
            _comboSensitivity.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
            _comboSensitivity.AppearanceDropDown.TextOptions.HAlignment = HorzAlignment.Far;

            // Rows are converted with the mask's image size and geometry.
            _source = MaskLane.ConvertList(_drawingMask.Mask.lanes.Lanes, _drawingMask.Mask.global.imgWidth, _drawingMask.Mask.global.imgHeight, _drawingMask.Mask.geometry);
            gridControl.PaintEx += GridControl_PaintEx;
            gridControl.DataSource = _source;
            layoutView.OptionsSelection.MultiSelect = true;

            // Starts with no focused card, so no card looks chosen before the user picks one.
            layoutView.FocusInvalidRow();
        }

        /// <summary>
        /// Setting a new DataSource discards the old rows and any OldLaneId they carried. The
        /// picture box is also resized to the mask's image size, which can change after undo or a
        /// new mask.
        /// </summary>
        private void RefreshLayoutView()
        {
            _source = MaskLane.ConvertList(_drawingMask.Mask.lanes.Lanes, _drawingMask.Mask.global.imgWidth, _drawingMask.Mask.global.imgHeight, _drawingMask.Mask.geometry);
            gridControl.DataSource = _source;
            layoutView.FocusInvalidRow();
            gridControl.Invalidate();
            pictureImage.Size = new Size(_drawingMask.Mask.global.imgWidth, _drawingMask.Mask.global.imgHeight);
            pictureImage.Invalidate();
        }

        /// <summary>
        /// Appends one row instead of rebuilding the list. It reads the last mask lane, so
        /// DrawingMask.ValidateNewLane must add the new lane at the end. The new card is then
        /// scrolled to, and its lane is selected in the drawing.
        /// </summary>
        private void ValidateNewLane()
        {
            _drawingMask.ValidateNewLane();
            _source.Add(MaskLane.ConvertLane(_drawingMask.Mask.lanes.Lanes[_drawingMask.Mask.lanes.Count - 1]));
            layoutView.RefreshData();
            layoutView.MoveLastVisible();

            CT_Mask.CT_Lanes.CT_Lane lane = _drawingMask.Mask.lanes.GetLaneById(_source[_source.Count - 1].LaneId);
            _drawingMask.SelectLane(lane, false);

            pictureImage.Invalidate();
            ResizeLayoutView();
        }

        /// <summary>
        /// Adds a lane fitted to the picture box's current size, validates it at once, and marks
        /// the mask changed.
        /// </summary>
        private void ResetAddLaneButton()
        {
            _drawingMask.AddNewLane(pictureImage.Size);
            ValidateNewLane();
            MaskChanged = true;
        }

        /// <summary>
        /// Gives the grid the smaller of the height its cards need and the space above the add
        /// link, with a 20 px margin. For example, with flowLayout 425 high and a 13 px link, the
        /// limit is 392. Cards needing 500 get 392, and cards needing 240 get 240. With no rows,
        /// the grid shrinks to 10, so the link moves up.
        /// </summary>
        private void ResizeLayoutView()
        {
            int addLaneBtnHeight = linkAddLane.Height + 20;
            int deltaLayoutHeightWithButton = flowLayout.Height - addLaneBtnHeight;

            // Bounds, as Mono reads a hidden splitter panel's Width as 0 (the tab not in front).
            gridControl.Width = splitContainer.Panel1.Bounds.Width - 25;
            // Measuring in a 10000x10000 area gives the height the cards need without any limit.
            int viewHeight = (layoutView.GetViewInfo() as LayoutViewInfo).CalcRealViewHeight(new Rectangle(0, 0, 10000, 10000), true);
            layoutView.Refresh();
            if(_source.Count == 0)
            {
                viewHeight = 10;
            }
            if (viewHeight < deltaLayoutHeightWithButton)
            {
                gridControl.Height = viewHeight;
            }
            else
            {
                gridControl.Height = deltaLayoutHeightWithButton;
            }

        }

        /// <summary>
        /// Empties the list and the cards but leaves the timer running. The next tick finds every
        /// current error missing from the empty list and adds each back as a new card.
        /// </summary>
        private void ClearErrorPanel()
        {
            lock (_errorList)
                _errorList.Clear();
            _errorDetailList?.Clear();
            if (_notificationPanel != null)
            {
                _notificationPanel.Controls.Clear();
            }
        }

        private delegate void UpdateErrorPanelCallback(List<Ralvero.Core.Types.CT_Mask.Error> list);
        /// <summary>
        /// Applies a difference list as toggles. An error already shown loses its card and its list
        /// entry, and any other error gains both. From the timer thread, Invoke runs it
        /// synchronously on the UI thread. Any exception is swallowed.
        /// </summary>
        private void UpdateErrorPanel(List<Ralvero.Core.Types.CT_Mask.Error> newList)
        {
            try
            {
                if (InvokeRequired)
                {
                    UpdateErrorPanelCallback d = new UpdateErrorPanelCallback(UpdateErrorPanel);
                    Invoke(d, new object[] { newList });
                }
                else
                {
                    _notificationPanel.SuspendLayout();
                    foreach (Ralvero.Core.Types.CT_Mask.Error error in newList)
                    {
                        lock (_errorList)
                        {  
                            if (_errorList.Contains(error))
                            {
                                Ctrl_NotificationDetail detailToRemove = _errorDetailList.SingleOrDefault(x => x.Error == error);
                                // An error in the list without a card is skipped and stays listed.
                                if (detailToRemove == null)
                                {
                                    continue;
                                }
                                _notificationPanel.Controls.Remove(detailToRemove);
                                _errorDetailList.Remove(detailToRemove);
                                _errorList.Remove(error);

                            }
                            else
                            {
                                Ctrl_NotificationDetail detail = new Ctrl_NotificationDetail(error, error.Id, _translate);
                                detail.Parent = _notificationPanel;
                                detail.OnCloseClick += Panel_OnCloseClick;
                                detail.Anchor = AnchorStyles.Left | AnchorStyles.Right;
                                _errorDetailList.Add(detail);
                                _errorList.Add(error);
                            }
                        }
                    }
                    _notificationPanel.ResumeLayout();
                }
            }
            catch
            {
            }
        }
        #endregion

        #region EventHandlers

        #region LinkAddLane Button

        /// <summary>
        /// Clicking the link always adds and validates a lane, whatever text it shows.
        /// </summary>
        private void linkAddLane_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            ResetAddLaneButton();
        }
        #endregion

        #region DrawingMask methods
        /// <summary>
        /// Without Ctrl, the grid selection is replaced. With Ctrl, these lanes are added to it.
        /// Each lane's card is found by its id in colId, and only the last lane's card is scrolled
        /// into view.
        /// </summary>
        private void _drawingMask_OnSelectLane(List<CT_Mask.CT_Lanes.CT_Lane> lanes)
        {
            if (ModifierKeys != Keys.Control)
            {
                layoutView.ClearSelection();
                layoutView.Invalidate();
            }

            if (lanes != null && lanes.Count > 0)
            {
                for (int i = 0; i < lanes.Count - 1; i++)
                {
                    int rowHandle = layoutView.LocateByValue(0, colId, lanes[i].laneId);
                    layoutView.SelectRow(rowHandle);
                }

                int rowHandleValue = layoutView.LocateByValue(0, colId, lanes[lanes.Count - 1].laneId);
                layoutView.SelectRow(rowHandleValue);
                if (!layoutView.IsCardVisible(rowHandleValue))
                {
                    layoutView.VisibleRecordIndex = rowHandleValue;
                }
            }
        }

        private void _drawingMask_OnShowLaneEditMenu()
        {

        }

        private void _drawingMask_OnShowMaskMenu()
        {

        }

        private void _drawingMask_OnShowLaneMenu()
        {

        }

        /// <summary>
        /// Comes from a card caption's delete button, so the mouse-position check for keyboard
        /// deletes does not apply. The return value tells the extender whether a lane was deleted.
        /// </summary>
        private bool CardCaptionExtender_OnDelete()
        {
            return DeleteSelectedLane(false);
        }
        #endregion

        #region LayoutView methods
        /// <summary>
        /// Removes only the card. The error stays in _errorList and _errorDetailList, so later
        /// ticks do not bring it back while it persists. Once the error clears, a tick finds it in
        /// the old list and removes the detached card and the list entry.
        /// </summary>
        private void Panel_OnCloseClick(object sender, EventArgs e)
        {
            if (_notificationPanel == null)
            {
                return;
            }
            _notificationPanel.Controls.Remove((sender as Control));
        }

        /// <summary>
        /// Recovers the int key that NotifySendCommand stored in Tag. The card stays until the
        /// owner calls RemoveSentCommand.
        /// </summary>
        private void PanelCommandSent_OnCloseClick(object sender, EventArgs e)
        {
            int key = int.Parse((sender as Control).Tag.ToString());
            if(OnRemoveSentCommand != null)
            {
                OnRemoveSentCommand(key);
            }
        }

        /// <summary>
        /// Runs on a thread-pool thread every second and reads the mask directly. The diff is the
        /// symmetric difference of the old and new error sets. For example, shown {A, B} and now
        /// {B, C} give diff {C, A}, so UpdateErrorPanel adds C and removes A.
        /// </summary>
        private void timerErrorUpdate_Tick(object sender, EventArgs e)
        {
            Console.WriteLine("Lane --- timerErrorUpdate_Tick");
            List<Ralvero.Core.Types.CT_Mask.Error> updatedList = new List<Ralvero.Core.Types.CT_Mask.Error>(MaskLane.GetLaneErrorCodes(_drawingMask.Mask, true));
            List<Ralvero.Core.Types.CT_Mask.Error> diffList;
            lock (_errorList)
            {
                IEnumerable<Ralvero.Core.Types.CT_Mask.Error> containedInNewList = updatedList.Where(x => !_errorList.Contains(x));
                IEnumerable<Ralvero.Core.Types.CT_Mask.Error> containedInOldList = _errorList.Where(x => !updatedList.Contains(x));
                // ToList runs both lazy queries here, under the lock and before UpdateErrorPanel
                // changes _errorList, so the difference is taken against the list at this tick.
                diffList = containedInNewList.Union(containedInOldList).ToList();
            }
            UpdateErrorPanel(diffList);
        }

        /// <summary>
        /// In every mode except carousel, draws a 1 px Gray4 line under each field of every
        /// expanded visible card. Item bounds are relative to the card's client area, so the card
        /// origin and ClientArea.Y are added. The card's full width makes each line span the card.
        /// </summary>
        private void GridControl_PaintEx(object sender, PaintExEventArgs e)
        {
            LayoutView view = (sender as GridControl).MainView as LayoutView;
            if (view.OptionsView.ViewMode != LayoutViewMode.Carousel)
            {
                LayoutViewInfo info = view.GetViewInfo() as LayoutViewInfo;

                for (int i = 0; i < info.VisibleCards.Count; i++)
                {
                    LayoutViewCard card = info.VisibleCards[i];
                    if (card.Expanded)
                    {
                        Rectangle r = card.Bounds;
                        for (int j = 0; j < card.Items.Count; j++)
                        {
                            int x = card.Items[j].Bounds.X + r.X;
                            int y = card.Items[j].Bounds.Y + r.Y + card.ViewInfo.ClientArea.Y;
                            int width = r.Width;
                            int height = card.Items[j].Bounds.Height;
                            Rectangle itemBounds = new Rectangle(x, y, width, height);
                            e.Cache.DrawLine(itemBounds.Left, itemBounds.Bottom, itemBounds.Right, itemBounds.Bottom, ColorStyle.Gray4, 1);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Threshold cells show the value with the seconds unit. Id cells are underlined through
        /// PaintCellUnderline, which gets true only when the id is unique and in range.
        /// </summary>
        private void LayoutView_CustomDrawCardFieldValue(object sender, RowCellCustomDrawEventArgs e)
        {
            if (e.Column == colTimeThreshold)
            {
                e.DisplayText = e.CellValue.ToString() + _translate.TranslateType.MaskLane.Unit_Second();
                return;
            }

            if (e.Column == colId)
            {
                int value = (int)e.CellValue;
                bool isDuplicate = CheckLaneIdDuplicate(value);
                bool IsApvdRange = CheckApvdLaneIdRange(value);
                LayoutViewStyle.PaintCellUnderline(e, isDuplicate == false && IsApvdRange == true);
            }
        }

        /// <summary>
        /// Both limits are inclusive.
        /// </summary>
        private bool CheckApvdLaneIdRange(int value)
        {
            if (value < CT_Mask.CT_Lanes.CT_Lane.ApvdMinLaneId || value > CT_Mask.CT_Lanes.CT_Lane.ApvdMaxLaneId)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// A row always counts itself once, so more than one means a real duplicate. For ids 1, 2,
        /// 2: id 2 counts 2 and is a duplicate, while id 1 counts 1.
        /// </summary>
        private bool CheckLaneIdDuplicate(int laneId)
        {
            return _source.Where(x => x.LaneId == laneId).Count() > 1;
        }

        /// <summary>
        /// Opening an editor in a card selects that card's lane in the drawing, so the picture
        /// highlights the lane being edited.
        /// </summary>
        private void layoutView_ShownEditor(object sender, EventArgs e)
        {
            MaskLane selectedLane = layoutView.GetRow(layoutView.FocusedRowHandle) as MaskLane;
            CT_Mask.CT_Lanes.CT_Lane lane = _drawingMask.Mask.lanes.GetLaneById(selectedLane.LaneId);
            if (lane != null)
            {
                _drawingMask.SelectLane(lane, true);
            }
            pictureImage.Invalidate();
        }

        /// <summary>
        /// A left click on a card selects its lane in the drawing. Without Ctrl it replaces the
        /// selection, and with Ctrl it adds to it. When a caption button was pressed, the picture
        /// is not redrawn here.
        /// </summary>
        private void LayoutView_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left)
            {
                return;
            }

            LayoutViewHitInfo currentHitInfo = layoutView.CalcHitInfo(e.Location);
            if (!currentHitInfo.InCard)
            {
                return;
            }

            MaskLane row = layoutView.GetRow(currentHitInfo.RowHandle) as MaskLane;
            if (row == null)
            {
                return;
            }

            CT_Mask.CT_Lanes.CT_Lane lane = _drawingMask.Mask.lanes.GetLaneById(row.LaneId);

            bool keyDown = ModifierKeys == Keys.Control;
            if (lane != null)
            {
                _drawingMask.SelectLane(lane, !keyDown);
            }

            if (!cardCaptionExtender.CustomButtonPressed)
            {
                pictureImage.Invalidate();
            }
        }

        /// <summary>
        /// Gives the id and threshold columns their bounded spin editors. Sensitivity keeps the
        /// combo set as its ColumnEdit.
        /// </summary>
        private void LayoutView_CustomRowCellEdit(object sender, LayoutViewCustomRowCellEditEventArgs e)
        {
            if (e.Column == colId)
            {
                e.RepositoryItem = _spinEditId;
                return;
            }

            if (e.Column == colTimeThreshold)
            {
                e.RepositoryItem = _spinEditThreshold;
                return;
            }
        }

        /// <summary>
        /// The lane is looked up by OldLaneId because the row's LaneId already holds the new value.
        /// An id edit renames the lane and moves OldLaneId along, so the next edit still finds the
        /// lane. For example, editing 3 to 5 finds lane 3, sets its laneId to 5 and sets OldLaneId
        /// to 5. Any other column rewrites both incident settings, as SaveConfig does.
        /// </summary>
        private void layoutView_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            MaskLane row = layoutView.GetRow(e.RowHandle) as MaskLane;
            CT_Mask.CT_Lanes.CT_Lane lane = _drawingMask.Mask.lanes.GetLaneById(row.OldLaneId);
            if (e.Column == colId)
            {
                if (lane != null)
                {
                    lane.laneId = (int)e.Value;
                }
                row.OldLaneId = (int)e.Value;
            }
            else
            {
                CT_Mask.CT_Lanes.CT_Lane.CT_Incident incident = lane.Incidents.Find(x => x.incType == IncType.PARKING_VIOLATION());
                if (incident != null)
                {
                    incident.incActive = true;
                    incident.incSettings.SetSetting(0, row.ThresholdDuration);
                    incident.incSettings.SetSetting(1, (int)row.Sensitivity);
                }
                else
                {
                    incident = new CT_Mask.CT_Lanes.CT_Lane.CT_Incident();
                    incident.incType = IncType.PARKING_VIOLATION();
                    incident.incActive = true;
                    incident.incSettings.SetSetting(0, row.ThresholdDuration);
                    incident.incSettings.SetSetting(1, (int)row.Sensitivity);
                    lane.Incidents.Add(incident);
                }
            }
            // Records the edited mask in the DrawingMask config, as the picture's mouse-up path
            // does after a drag.
            _drawingMask.AppendMaskToConfig();
            MaskChanged = true;
        }

        /// <summary>
        /// For an id cell, shows each reason the id is invalid, one per line. A valid id gives an
        /// empty text. The local gridControl hides the field of the same name.
        /// </summary>
        private void toolTipController_GetActiveObjectInfo(object sender, ToolTipControllerGetActiveObjectInfoEventArgs e)
        {
            var mousePosition = e.ControlMousePosition;
            var gridControl = e.SelectedControl as GridControl;
            if (gridControl == null)
            {
                return;
            }

            LayoutView view = gridControl.FocusedView as LayoutView;
            LayoutViewHitInfo hitInfo = view.CalcHitInfo(mousePosition);
            if (hitInfo.InCard)
            {
                if (hitInfo.Column == colId)
                {
                    CellToolTipInfo info = new CellToolTipInfo(hitInfo.RowHandle, hitInfo.Column, view.GetRow(hitInfo.RowHandle));

                    int value = (int)view.GetRowCellValue(hitInfo.RowHandle, colId);

                    List<string> messages = new List<string>();

                    if (CheckLaneIdDuplicate(value))
                    {
                        messages.Add(_translate.TranslateType.MaskLane.Error_DuplicateLaneId());
                    }
                    if (!CheckApvdLaneIdRange(value))
                    {
                        messages.Add(_translate.TranslateType.MaskLane.Error_NotInRangeLaneId());
                    }

                    e.Info = new ToolTipControlInfo(info, string.Join("\n", messages.ToArray()));
                    e.Info.IconType = ToolTipIconType.Asterisk;
                }
            }
        }

        #endregion

        #region PictureBox
        /// <summary>
        /// Closing the grid editor first commits a pending card edit before the drawing handles the
        /// click. FocusInvalidRow leaves no card focused.
        /// </summary>
        private void pictureImage_Click(object sender, EventArgs e)
        {
            layoutView.FocusInvalidRow(); 
            layoutView.CloseEditor();
            _drawingMask.ModeLane_ImageClick(sender, e, ModifierKeys);
            pictureImage.Invalidate();
        }

        /// <summary>
        /// SetControls runs on every paint, so the drawing always has this control and the picture
        /// box. SelectedPoint is cleared whenever the left button is not held, which ends a point
        /// drag.
        /// </summary>
        private void pictureImage_Paint(object sender, PaintEventArgs e)
        {
            bool mouseButtonLeftDown = MouseButtons == MouseButtons.Left;
            CT_Mask.CT_Point p = null;

            _drawingMask.SetControls(this, pictureImage);
            _drawingMask.DrawLanes(e.Graphics, mouseButtonLeftDown);

            p = _drawingMask.SelectedPoint;
            if (mouseButtonLeftDown && _drawingMask.SelectedPoint == null)
            {
                _drawingMask.SelectedPoint = p;
            }

            if (!mouseButtonLeftDown)
            {
                _drawingMask.SelectedPoint = null;
            }

        }
        /// <summary>
        /// Each press is forwarded to the drawing and the picture redrawn. Lane selection by click
        /// is handled in pictureImage_Click.
        /// </summary>
        private void pictureImage_MouseDown(object sender, MouseEventArgs e)
        {
            _drawingMask.ModeLane_MouseDown(sender, e);
            pictureImage.Invalidate();
        }
        /// <summary>
        /// Records one config step per release, and only when the drawing flagged a change during
        /// the drag. The flag is reset first, so a second mouse-up does not record again.
        /// </summary>
        private void pictureImage_MouseUp(object sender, MouseEventArgs e)
        {
            _drawingMask.ModeLane_MouseUp(sender, e);
            if(_drawingMask.DoConfigModifiedOnMouseUp)
            {
                _drawingMask.DoConfigModifiedOnMouseUp = false;
                _drawingMask.AppendMaskToConfig();
                MaskChanged = true;
            }
        }

        /// <summary>
        /// Only forwarded. The drawing decides what a move changes.
        /// </summary>
        private void pictureImage_MouseMove(object sender, MouseEventArgs e)
        {
            _drawingMask.ModeLane_MouseMove(sender, e);
        }
        #endregion

        #endregion

        #region Component Designer generated code

        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.SplitContainerControl splitContainer;
        private System.Windows.Forms.PictureBox pictureImage;
        private DevExpress.XtraEditors.XtraScrollableControl panelPreview;
        private System.Windows.Forms.LinkLabel linkAddLane;
        private DevExpress.XtraGrid.GridControl gridControl;
        private DevExpress.XtraGrid.Columns.LayoutViewColumn colId;
        private DevExpress.XtraGrid.Columns.LayoutViewColumn colTimeThreshold;
        private DevExpress.XtraGrid.Columns.LayoutViewColumn colSensitivity;
        private Telvonex.UI.Common.Controls.CustomLayoutView layoutView;
        private Telvonex.UI.Common.Controls.CardCaptionExtender cardCaptionExtender;
        private System.Windows.Forms.FlowLayoutPanel flowLayout;
        private DevExpress.XtraGrid.Views.Layout.LayoutViewField layoutViewField_colId;
        private DevExpress.XtraGrid.Views.Layout.LayoutViewField layoutViewField_colTimeThreshold;
        private DevExpress.XtraGrid.Views.Layout.LayoutViewField layoutViewField_colSensitivity;
        private DevExpress.XtraGrid.Views.Layout.LayoutViewCard layoutViewCard1;
        private DevExpress.Utils.ToolTipController toolTipController;

        /// <summary>
        /// components owns the tooltip controller created with it in InitializeComponent.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Under Mono a closed form's control may be disposed without OnHandleDestroyed; its
            // timer stops here too, or each tick would wait on an Invoke that never runs.
            if (disposing && _timerErrorUpdate != null)
            {
                _timerErrorUpdate.Stop();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. At run time, Init replaces the splitter position, and ResizeLayoutView,
        /// Init and RefreshImage replace the grid and picture sizes set here.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.splitContainer = new DevExpress.XtraEditors.SplitContainerControl();
            this.flowLayout = new System.Windows.Forms.FlowLayoutPanel();
            this.gridControl = new DevExpress.XtraGrid.GridControl();
            this.layoutView = new Telvonex.UI.Common.Controls.CustomLayoutView();
            this.colId = new DevExpress.XtraGrid.Columns.LayoutViewColumn();
            this.layoutViewField_colId = new DevExpress.XtraGrid.Views.Layout.LayoutViewField();
            this.colTimeThreshold = new DevExpress.XtraGrid.Columns.LayoutViewColumn();
            this.layoutViewField_colTimeThreshold = new DevExpress.XtraGrid.Views.Layout.LayoutViewField();
            this.colSensitivity = new DevExpress.XtraGrid.Columns.LayoutViewColumn();
            this.layoutViewField_colSensitivity = new DevExpress.XtraGrid.Views.Layout.LayoutViewField();
            this.layoutViewCard1 = new DevExpress.XtraGrid.Views.Layout.LayoutViewCard();
            this.toolTipController = new DevExpress.Utils.ToolTipController(this.components);
            this.linkAddLane = new System.Windows.Forms.LinkLabel();
            this.panelPreview = new DevExpress.XtraEditors.XtraScrollableControl();
            this.pictureImage = new System.Windows.Forms.PictureBox();
            this.cardCaptionExtender = new Telvonex.UI.Common.Controls.CardCaptionExtender();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer)).BeginInit();
            this.splitContainer.SuspendLayout();
            this.flowLayout.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutViewField_colId)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutViewField_colTimeThreshold)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutViewField_colSensitivity)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutViewCard1)).BeginInit();
            this.panelPreview.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureImage)).BeginInit();
            this.SuspendLayout();
            // 
            // splitContainer
            // 
            this.splitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer.Location = new System.Drawing.Point(0, 0);
            this.splitContainer.Name = "splitContainer";
            this.splitContainer.Panel1.Controls.Add(this.flowLayout);
            this.splitContainer.Panel1.Padding = new System.Windows.Forms.Padding(5, 5, 0, 5);
            this.splitContainer.Panel1.Text = "Panel1";
            this.splitContainer.Panel2.Controls.Add(this.panelPreview);
            this.splitContainer.Panel2.Padding = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.splitContainer.Panel2.Text = "Panel2";
            this.splitContainer.Size = new System.Drawing.Size(843, 435);
            this.splitContainer.SplitterPosition = 210;
            this.splitContainer.TabIndex = 0;
            this.splitContainer.Text = "splitContainerControl1";
            // 
            // flowLayout
            // 
            this.flowLayout.Controls.Add(this.gridControl);
            this.flowLayout.Controls.Add(this.linkAddLane);
            this.flowLayout.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayout.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowLayout.Location = new System.Drawing.Point(5, 5);
            this.flowLayout.Margin = new System.Windows.Forms.Padding(0);
            this.flowLayout.Name = "flowLayout";
            this.flowLayout.Size = new System.Drawing.Size(205, 425);
            this.flowLayout.TabIndex = 3;
            // 
            // gridControl
            // 
            this.gridControl.Location = new System.Drawing.Point(3, 3);
            this.gridControl.MainView = this.layoutView;
            this.gridControl.Name = "gridControl";
            this.gridControl.Size = new System.Drawing.Size(229, 354);
            this.gridControl.TabIndex = 2;
            this.gridControl.ToolTipController = this.toolTipController;
            this.gridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.layoutView});
            // 
            // layoutView
            // 
            this.layoutView.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.layoutView.CardCaptionFormat = "Lane {2}";
            this.layoutView.CardMinSize = new System.Drawing.Size(95, 108);
            this.layoutView.Columns.AddRange(new DevExpress.XtraGrid.Columns.LayoutViewColumn[] {
            this.colId,
            this.colTimeThreshold,
            this.colSensitivity});
            this.layoutView.GridControl = this.gridControl;
            this.layoutView.Name = "layoutView";
            this.layoutView.OptionsBehavior.AutoPopulateColumns = false;
            this.layoutView.OptionsBehavior.ScrollVisibility = DevExpress.XtraGrid.Views.Base.ScrollVisibility.Auto;
            this.layoutView.OptionsCustomization.AllowFilter = false;
            this.layoutView.OptionsCustomization.AllowSort = false;
            this.layoutView.OptionsItemText.TextToControlDistance = 8;
            this.layoutView.OptionsMultiRecordMode.StretchCardToViewWidth = true;
            this.layoutView.OptionsSelection.MultiSelect = true;
            this.layoutView.OptionsView.CardArrangeRule = DevExpress.XtraGrid.Views.Layout.LayoutCardArrangeRule.AllowPartialCards;
            this.layoutView.OptionsView.FocusRectStyle = DevExpress.XtraGrid.Views.Layout.FocusRectStyle.None;
            this.layoutView.OptionsView.PartialCardsSimpleScrolling = DevExpress.Utils.DefaultBoolean.True;
            this.layoutView.OptionsView.ShowButtonMode = DevExpress.XtraGrid.Views.Base.ShowButtonModeEnum.ShowAlways;
            this.layoutView.OptionsView.ShowCardLines = false;
            this.layoutView.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            this.layoutView.OptionsView.ShowHeaderPanel = false;
            this.layoutView.OptionsView.ViewMode = DevExpress.XtraGrid.Views.Layout.LayoutViewMode.Column;
            this.layoutView.TemplateCard = this.layoutViewCard1;
            this.layoutView.ShownEditor += new System.EventHandler(this.layoutView_ShownEditor);
            this.layoutView.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.layoutView_CellValueChanged);
            // 
            // colId
            // 
            this.colId.Caption = "Lane Id";
            this.colId.LayoutViewField = this.layoutViewField_colId;
            this.colId.Name = "colId";
            // 
            // layoutViewField_colId
            // 
            this.layoutViewField_colId.EditorPreferredWidth = 20;
            this.layoutViewField_colId.Location = new System.Drawing.Point(0, 0);
            this.layoutViewField_colId.Name = "layoutViewField_colId";
            this.layoutViewField_colId.Size = new System.Drawing.Size(89, 28);
            this.layoutViewField_colId.Spacing = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            this.layoutViewField_colId.TextSize = new System.Drawing.Size(53, 13);
            // 
            // colTimeThreshold
            // 
            this.colTimeThreshold.Caption = "Thresold";
            this.colTimeThreshold.LayoutViewField = this.layoutViewField_colTimeThreshold;
            this.colTimeThreshold.Name = "colTimeThreshold";
            // 
            // layoutViewField_colTimeThreshold
            // 
            this.layoutViewField_colTimeThreshold.EditorPreferredWidth = 20;
            this.layoutViewField_colTimeThreshold.Location = new System.Drawing.Point(0, 28);
            this.layoutViewField_colTimeThreshold.Name = "layoutViewField_colTimeThreshold";
            this.layoutViewField_colTimeThreshold.Size = new System.Drawing.Size(89, 28);
            this.layoutViewField_colTimeThreshold.Spacing = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            this.layoutViewField_colTimeThreshold.TextSize = new System.Drawing.Size(53, 13);
            // 
            // colSensitivity
            // 
            this.colSensitivity.Caption = "Sensitivity";
            this.colSensitivity.LayoutViewField = this.layoutViewField_colSensitivity;
            this.colSensitivity.Name = "colSensitivity";
            // 
            // layoutViewField_colSensitivity
            // 
            this.layoutViewField_colSensitivity.EditorPreferredWidth = 20;
            this.layoutViewField_colSensitivity.Location = new System.Drawing.Point(0, 56);
            this.layoutViewField_colSensitivity.Name = "layoutViewField_colSensitivity";
            this.layoutViewField_colSensitivity.Size = new System.Drawing.Size(89, 28);
            this.layoutViewField_colSensitivity.Spacing = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            this.layoutViewField_colSensitivity.TextSize = new System.Drawing.Size(53, 13);
            // 
            // layoutViewCard1
            // 
            this.layoutViewCard1.CustomizationFormText = "TemplateCard";
            this.layoutViewCard1.HeaderButtonsLocation = DevExpress.Utils.GroupElementLocation.AfterText;
            this.layoutViewCard1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutViewField_colId,
            this.layoutViewField_colTimeThreshold,
            this.layoutViewField_colSensitivity});
            this.layoutViewCard1.Name = "layoutViewCard1";
            this.layoutViewCard1.OptionsItemText.TextToControlDistance = 8;
            this.layoutViewCard1.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            this.layoutViewCard1.Text = "TemplateCard";
            // 
            // toolTipController
            // 
            this.toolTipController.GetActiveObjectInfo += new DevExpress.Utils.ToolTipControllerGetActiveObjectInfoEventHandler(this.toolTipController_GetActiveObjectInfo);
            // 
            // linkAddLane
            // 
            this.linkAddLane.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.linkAddLane.AutoSize = true;
            this.linkAddLane.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.linkAddLane.LinkColor = System.Drawing.Color.FromArgb(61, 200, 255);
            this.linkAddLane.Location = new System.Drawing.Point(172, 360);
            this.linkAddLane.Name = "linkAddLane";
            this.linkAddLane.Size = new System.Drawing.Size(60, 13);
            this.linkAddLane.TabIndex = 0;
            this.linkAddLane.TabStop = true;
            this.linkAddLane.Text = "+ Add lane";
            this.linkAddLane.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkAddLane_LinkClicked);
            // 
            // panelPreview
            // 
            this.panelPreview.Controls.Add(this.pictureImage);
            this.panelPreview.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelPreview.Location = new System.Drawing.Point(4, 5);
            this.panelPreview.Name = "panelPreview";
            this.panelPreview.Size = new System.Drawing.Size(620, 425);
            this.panelPreview.TabIndex = 1;
            // 
            // pictureImage
            // 
            this.pictureImage.Location = new System.Drawing.Point(0, 0);
            this.pictureImage.Name = "pictureImage";
            this.pictureImage.Size = new System.Drawing.Size(671, 425);
            this.pictureImage.TabIndex = 1;
            this.pictureImage.TabStop = false;
            this.pictureImage.Click += new System.EventHandler(this.pictureImage_Click);
            this.pictureImage.Paint += new System.Windows.Forms.PaintEventHandler(this.pictureImage_Paint);
            // 
            // cardCaptionExtender
            // 
            this.cardCaptionExtender.LayoutView = this.layoutView;
            // 
            // Ctrl_Lane
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitContainer);
            this.Name = "Ctrl_Lane";
            this.Size = new System.Drawing.Size(843, 435);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer)).EndInit();
            this.splitContainer.ResumeLayout(false);
            this.flowLayout.ResumeLayout(false);
            this.flowLayout.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutViewField_colId)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutViewField_colTimeThreshold)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutViewField_colSensitivity)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutViewCard1)).EndInit();
            this.panelPreview.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureImage)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
