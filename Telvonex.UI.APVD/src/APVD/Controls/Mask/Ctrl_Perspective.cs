/*
 * Lets the user edit the two horizontal and one vertical reference line of a mask's geometry,
 * either by typing distances into three spin editors or by dragging on a picture box that shows
 * the background image and the lines drawn by DrawingMask. Typed values pass through SaveConfig
 * into the mask, which stores metres; mouse edits are finished in DrawingMask and shown again by
 * SetGeometryFields, which converts to feet when the mask's unit is Imperial. PopulateErrorCodes
 * builds an overlay list of geometry errors and starts a one-second System.Timers.Timer whose
 * ticks compare fresh errors with _errorList and hand the difference to the UI thread. Changes are
 * reported through MaskChanged and the OnMaskChanged event.
 */
using Telvonex.UI.Common.Languages;
using Telvonex.UI.Common.Types;
using Ralvero.Core.Types;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Timers;
using System.Windows.Forms;
using static Ralvero.Core.Types.CT_Mask;
using static Ralvero.Core.Types.CT_Mask.CT_Geometry;

namespace Telvonex.UI.APVD.Controls.Mask
{
    public partial class Ctrl_Perspective : DevExpress.XtraEditors.XtraUserControl
    {
        public delegate void OnMaskChangedHandler();
        public delegate void OnRemoveSentCommandHandler(int key);

        public event OnMaskChangedHandler OnMaskChanged;
        public event OnRemoveSentCommandHandler OnRemoveSentCommand;

        /// <summary>
        /// Setting this always raises OnMaskChanged, even when the value is unchanged, so handlers
        /// see every edit rather than only the first.
        /// </summary>
        public bool MaskChanged
        {
            get => _isMaskChanged;
            set
            {
                _isMaskChanged = value;
                if (OnMaskChanged != null)
                    OnMaskChanged();
            }
        }

        private DrawingMask _drawingMask = null;
        private TranslateMain _translate = null;
        private Image _image = null;
        private bool _isMaskChanged = false;

        private FlowLayoutPanel _notificationPanel = null;
        /// <summary>
        /// Rebuilt by PopulateErrorCodes; holds one detail control per entry in _errorList so
        /// UpdateErrorPanel can find the control for an error.
        /// </summary>
        private List<Ctrl_NotificationDetail> _errorDetailList = null;
        private List<Ctrl_NotificationDetail> _maskSentList = new List<Ctrl_NotificationDetail>();
        /// <summary>
        /// Shared by the UI thread and the timer's thread-pool thread, so every read and write of
        /// it is done under lock on the list itself.
        /// </summary>
        private List<Error> _errorList = new List<Error>();
        private System.Timers.Timer _timerErrorUpdate;

        /// <summary>
        /// Replaces the designer's splitter position when Init runs, and the splitter is then fixed
        /// there.
        /// </summary>
        private int _splitDistance = 255;

        /// <summary>
        /// InitializeComponent has to run first because Init touches the designer's controls, and
        /// the fields have to be set before Init because it reads the mask and image.
        /// </summary>
        public Ctrl_Perspective(DrawingMask drawingMask, Image image, TranslateMain translate)
        {

            InitializeComponent();

            _drawingMask = drawingMask;
            _image = image;
            _translate = translate;
            Init();
        }
        /// <summary>
        /// Writes all three spin values into the mask, not just the one that changed. Example round
        /// trip under Imperial: 10 m is shown as 32.8 ft, and saving it gives 32.8 ft → 9.99744 m →
        /// 10.00 m after rounding to two places.
        /// </summary>
        public void SaveConfig()
        {
            Telvonex.Core.Types.Units.EUnits measureUnit = Telvonex.Core.Types.Units.EUnits.Imperial;
            // When parsing fails, TryParse sets measureUnit to default(EUnits), replacing the
            // Imperial initializer. Spin values are feet under Imperial and are converted to metres
            // here; any other unit is stored as entered.
            Enum.TryParse(_drawingMask.MeasureUnit, true, out measureUnit);
            switch (measureUnit)
            {
                case Telvonex.Core.Types.Units.EUnits.Imperial:
                    _drawingMask.Mask.geometry.Xh1.distance = Math.Round(CT_Units.FeetToMeters((double)spinEditXh1.Value), 2);
                    _drawingMask.Mask.geometry.Xh2.distance = Math.Round(CT_Units.FeetToMeters((double)spinEditXh2.Value), 2);
                    _drawingMask.Mask.geometry.Xv.distance = Math.Round(CT_Units.FeetToMeters((double)spinEditXv.Value), 2);
                    break;
                case Telvonex.Core.Types.Units.EUnits.Metric:
                default:
                    _drawingMask.Mask.geometry.Xh1.distance = (double)spinEditXh1.Value;
                    _drawingMask.Mask.geometry.Xh2.distance = (double)spinEditXh2.Value;
                    _drawingMask.Mask.geometry.Xv.distance = (double)spinEditXv.Value;
                    break;
            }

            Console.WriteLine("SaveConfig");
        }

        /// <summary>
        /// A null argument keeps the current mask. The calls after it resize the picture box to the
        /// mask's image size, reload the editors, empty the error overlay and recentre the picture
        /// box.
        /// </summary>
        public void RefreshMask(DrawingMask drawingMask)
        {
            if (drawingMask != null)
                _drawingMask = drawingMask;
            this.pictureImage.Size = new Size(_drawingMask.Mask.global.imgWidth, _drawingMask.Mask.global.imgHeight);
            this.pictureImage.Invalidate();
            SetGeometryFields();
            ClearErrorPanel();
            OnResize(null);
        }

        /// <summary>
        /// Only the three captions are translated here; the unit labels pick up the translated unit
        /// name the next time SetGeometryFields runs.
        /// </summary>
        public void Translate(TranslateMain language)
        {
            _translate = language;
            lblHorizontalLine1.Text = _translate.TranslateForm.FormDeviceConfig.HorizontalLine1();
            lblHorizontalLine2.Text = _translate.TranslateForm.FormDeviceConfig.HorizontalLine2();
            lblVerticalLine.Text = _translate.TranslateForm.FormDeviceConfig.VerticalLine();
        }

        /// <summary>
        /// Calls from other threads are queued with BeginInvoke and return at once. A null image is
        /// stored but leaves the previous background image in place.
        /// </summary>
        public void RefreshImage(Image image)
        {
            if (this.InvokeRequired)
            {
                RefreshImageCallback d = new RefreshImageCallback(RefreshImage);
                this.BeginInvoke(d, new object[] { image });
                return;
            }

            _image = image;
            if (_image != null)
            {
                this.pictureImage.Size = new Size(_drawingMask.Mask.global.imgWidth, _drawingMask.Mask.global.imgHeight);
                this.pictureImage.BackgroundImageLayout = ImageLayout.Stretch;
                this.pictureImage.BackgroundImage = _image;
            }
        }

        /// <summary>
        /// Once the mask has stepped back or forward, the editors are reloaded from it with
        /// TextChanged detached, so undoing does not itself save a new state.
        /// </summary>
        public void UndoRedo(bool undo)
        {
            if (undo)
                _drawingMask.UndoConfig();
            else
                _drawingMask.RedoConfig();
            this.pictureImage.Invalidate();
            SetGeometryFields();
            MaskChanged = true;
            ClearErrorPanel();
        }

        /// <summary>
        /// Call this before NotifySendCommand, because the overlay panel that both use is created
        /// here. Repeated calls reuse the panel and the timer, and only restart the timer.
        /// </summary>
        public void PopulateErrorCodes()
        {
            if (_drawingMask.Mask == null)
                return;

            lock (_errorList)
            {
                _errorList.Clear();
                _errorList.AddRange(_drawingMask.Mask.geometry.GetGeometryErrors(_drawingMask.Mask.global.imgWidth, _drawingMask.Mask.global.imgHeight));
            }

            if (_notificationPanel == null)
            {
                _notificationPanel = new FlowLayoutPanel();

                _notificationPanel.Visible = false;
                _notificationPanel.FlowDirection = FlowDirection.TopDown;
                _notificationPanel.AutoSize = true;
                _notificationPanel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
                _notificationPanel.Anchor = AnchorStyles.Top | AnchorStyles.Right;
                _notificationPanel.Parent = panelPreview;
                // Alpha 216 keeps the overlay partly see-through over the image.
                _notificationPanel.BackColor = Color.FromArgb(216, ColorStyle.Gray10);
                _notificationPanel.BringToFront();
            }

            _notificationPanel.SuspendLayout();
            _notificationPanel.Controls.Clear();

            _errorDetailList = new List<Ctrl_NotificationDetail>();

            foreach (var e in _errorList)
            {
                var _panelGeometryError = new Ctrl_NotificationDetail(e, _translate);
                _panelGeometryError.Parent = _notificationPanel;
                _panelGeometryError.OnCloseClick += Panel_OnCloseClick;
                _panelGeometryError.Anchor = AnchorStyles.Left | AnchorStyles.Right;
                _errorDetailList.Add(_panelGeometryError);
            }

            // Places the panel at the top right of the preview area; AutoSize has already sized it
            // to the new detail controls.
            Point location = new Point(panelPreview.Width - _notificationPanel.Width, 0);

            _notificationPanel.Location = location;
            _notificationPanel.Visible = true;
            _notificationPanel.ResumeLayout();

            // Begin timer...
            if (_timerErrorUpdate == null)
            {
                _timerErrorUpdate = new System.Timers.Timer(1000);
                _timerErrorUpdate.Elapsed += timerErrorUpdate_Tick;
            }
            _timerErrorUpdate.Start();
        }

        /// <summary>
        /// The detail is tagged with key so that RemoveSentCommand and
        /// PanelCommandSent_OnCloseClick can find it again. It is parented to the panel that
        /// PopulateErrorCodes creates.
        /// </summary>
        public void NotifySendCommand(int key)
        {
            var panel = new Ctrl_NotificationDetail(_translate);
            panel.Parent = _notificationPanel;
            panel.Tag = key;
            panel.OnCloseClick += PanelCommandSent_OnCloseClick;
            panel.Anchor = AnchorStyles.Left | AnchorStyles.Right;
        }

        /// <summary>
        /// Tag.Equals(key) matches because Tag holds the boxed int from NotifySendCommand. If no
        /// control has that key, FirstOrDefault gives null and Remove has nothing to take out; any
        /// exception just ends the call, and finally still resumes layout when the panel exists.
        /// </summary>
        public void RemoveSentCommand(int key)
        {
            try
            {
                var ctrl = _notificationPanel.Controls.Cast<Control>().FirstOrDefault(x => (x.Tag != null && x.Tag.Equals(key)));
                _notificationPanel.SuspendLayout();
                _notificationPanel.Controls.Remove(ctrl);
            }
            catch
            {
                return;
            }
            finally
            {
                _notificationPanel?.ResumeLayout();
            }
        }

        /// <summary>
        /// Also called directly by RefreshMask with null, so that a new image size is recentred
        /// without a real resize.
        /// </summary>
        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            if (_image == null)
                return;

            // Centres the picture box (the mask's imgWidth/imgHeight) while it is smaller than the
            // panel. A 400 px wide box in a 519 px panel gets Left = 59.
            if (pictureImage.Height < panelPreview.Height)
            {
                int top = panelPreview.Height - pictureImage.Height;
                pictureImage.Top = top / 2;
            }
            else
                pictureImage.Top = 0;

            if (pictureImage.Width < panelPreview.Width)
            {
                int left = panelPreview.Width - pictureImage.Width;
                pictureImage.Left = left / 2;
            }
            else
                pictureImage.Left = 0;
        }

        /// <summary>
        /// The mouse handlers are wired here rather than in the designer. Init also subscribes to
        /// OnHighlightLine on the mask passed to the constructor.
        /// </summary>
        private void Init()
        {
            splitContainer.SplitterPosition = _splitDistance;
            splitContainer.IsSplitterFixed = true;

            if (_image != null)
            {
                this.pictureImage.Size = new Size(_drawingMask.Mask.global.imgWidth, _drawingMask.Mask.global.imgHeight);
                this.pictureImage.BackgroundImageLayout = ImageLayout.Stretch;
                this.pictureImage.BackgroundImage = _image;
            }


            pictureImage.MouseDown += new MouseEventHandler(pictureImage_MouseDown);
            pictureImage.MouseMove += new MouseEventHandler(pictureImage_MouseMove);
            pictureImage.MouseUp += new MouseEventHandler(pictureImage_MouseUp);

            Common.Controls.Helper.TextBoxStyle.ApplyDefaultSpinEdit(spinEditXh1, true);
            Common.Controls.Helper.TextBoxStyle.ApplyDefaultSpinEdit(spinEditXh2, true);
            Common.Controls.Helper.TextBoxStyle.ApplyDefaultSpinEdit(spinEditXv, true);

            SetGeometryFields();

            _drawingMask.OnHighlightLine += _drawingMask_OnHighlightLine;
        }

        /// <summary>
        /// Marks at most one editor, the one whose geometry line matches line; a line that matches
        /// none clears all three highlights.
        /// </summary>
        private void _drawingMask_OnHighlightLine(CT_Geometry.CT_Repere line)
        {
            var Xh1 = _drawingMask.Mask.geometry.Xh1;
            var Xh2 = _drawingMask.Mask.geometry.Xh2;
            var Xv = _drawingMask.Mask.geometry.Xv;

            spinEditXh1.ShouldHighlight = false;
            spinEditXh2.ShouldHighlight = false;
            spinEditXv.ShouldHighlight = false;
            if (line == Xh1)
                spinEditXh1.ShouldHighlight = true;
            else if (line == Xh2)
                spinEditXh2.ShouldHighlight = true;
            else if (line == Xv)
                spinEditXv.ShouldHighlight = true;

            // TextChanged is detached while the editors repaint, so any TextChanged raised
            // meanwhile does not run SaveConfig and write the mask.
            spinEditXh1.TextChanged -= geometry_TextChanged;
            spinEditXh2.TextChanged -= geometry_TextChanged;
            spinEditXv.TextChanged -= geometry_TextChanged;

            spinEditXh1.Invalidate();
            spinEditXh2.Invalidate();
            spinEditXv.Invalidate();

            spinEditXh1.TextChanged += geometry_TextChanged;
            spinEditXh2.TextChanged += geometry_TextChanged;
            spinEditXv.TextChanged += geometry_TextChanged;
        }

        /// <summary>
        /// Detaches TextChanged for the whole reload, because assigning Value would otherwise run
        /// geometry_TextChanged, save the mask back and set MaskChanged. Metric bounds are 2–20 for
        /// the horizontal lines and 5 to MaxXvSizeM for the vertical one. Imperial uses the same
        /// bounds in feet rounded to whole feet (with 3.2808 ft per metre: 2 m → 7, 20 m → 66, 5 m
        /// → 16), while the distances are rounded to one decimal.
        /// </summary>
        private void SetGeometryFields()
        {
            spinEditXh1.TextChanged -= geometry_TextChanged;
            spinEditXh2.TextChanged -= geometry_TextChanged;
            spinEditXv.TextChanged -= geometry_TextChanged;
            double xh1 = _drawingMask.Mask.geometry.Xh1.distance;
            double xh2 = _drawingMask.Mask.geometry.Xh2.distance;
            double xv = _drawingMask.Mask.geometry.Xv.distance;
            string strMeasure = "?";
            Telvonex.Core.Types.Units.EUnits measureUnit = Telvonex.Core.Types.Units.EUnits.Imperial;
            Enum.TryParse(_drawingMask.MeasureUnit, true, out measureUnit);
            switch (measureUnit)
            {
                case Telvonex.Core.Types.Units.EUnits.Metric:
                default:
                    strMeasure = _translate.TranslateType.MaskLane.Unit_Meter();
                    spinEditXh1.Properties.MinValue = 2;
                    spinEditXh1.Properties.MaxValue = 20;
                    spinEditXh2.Properties.MinValue = 2;
                    spinEditXh2.Properties.MaxValue = 20;
                    spinEditXv.Properties.MinValue = 5;
                    spinEditXv.Properties.MaxValue = CT_Geometry.MaxXvSizeM;
                    break;
                case Telvonex.Core.Types.Units.EUnits.Imperial:
                    strMeasure = _translate.TranslateType.MaskLane.Unit_Foot();
                    xh1 = Math.Round(CT_Units.MetersToFeet(xh1), 1);
                    xh2 = Math.Round(CT_Units.MetersToFeet(xh2), 1);
                    xv = Math.Round(CT_Units.MetersToFeet(xv), 1);
                    spinEditXh1.Properties.MinValue = (decimal)Math.Round(CT_Units.MetersToFeet(2), 0);
                    spinEditXh2.Properties.MinValue = (decimal)Math.Round(CT_Units.MetersToFeet(2), 0);
                    spinEditXh2.Properties.MaxValue = (decimal)Math.Round(CT_Units.MetersToFeet(20), 0);
                    spinEditXv.Properties.MinValue = (decimal)Math.Round(CT_Units.MetersToFeet(5), 0);
                    spinEditXv.Properties.MaxValue = (decimal)Math.Round(CT_Units.MetersToFeet(CT_Geometry.MaxXvSizeM), 0);
                    spinEditXh1.Properties.MaxValue = (decimal)Math.Round(CT_Units.MetersToFeet(20), 0);
                    break;
            }
            spinEditXh1.Value = (decimal)xh1;
            spinEditXh2.Value = (decimal)xh2;
            spinEditXv.Value = (decimal)xv;
            Common.Controls.Helper.TextBoxStyle.ApplySpinEditMask(spinEditXh1);
            Common.Controls.Helper.TextBoxStyle.ApplySpinEditMask(spinEditXh2);
            Common.Controls.Helper.TextBoxStyle.ApplySpinEditMask(spinEditXv);

            lblUnit1.Text = strMeasure;
            lblUnit2.Text = strMeasure;
            lblUnit3.Text = strMeasure;
            spinEditXh1.TextChanged += geometry_TextChanged;
            spinEditXh2.TextChanged += geometry_TextChanged;
            spinEditXv.TextChanged += geometry_TextChanged;
        }

        /// <summary>
        /// Called with true from an editor's Enter to select the matching line on the image, and
        /// with a null sender and false from MouseUp to clear the selection.
        /// </summary>
        private void IsTextEditing(object sender, bool isTextEditing)
        {
            if (isTextEditing)
            {
                if (sender == spinEditXh1)
                    _drawingMask.SelectedLine = _drawingMask.Mask.geometry.Xh1;
                else if (sender == spinEditXh2)
                    _drawingMask.SelectedLine = _drawingMask.Mask.geometry.Xh2;
                else if (sender == spinEditXv)
                    _drawingMask.SelectedLine = _drawingMask.Mask.geometry.Xv;
            }
            else
                _drawingMask.SelectedLine = null;

            _drawingMask.OnTextEditing = isTextEditing;
            pictureImage.Invalidate();
        }

        /// <summary>
        /// The timer is not stopped. Its next tick therefore finds every current error missing from
        /// the emptied _errorList and adds them all back within about a second.
        /// </summary>
        private void ClearErrorPanel()
        {
            lock (_errorList)
                _errorList.Clear();
            _errorDetailList?.Clear();
            if (_notificationPanel != null)
                _notificationPanel.Controls.Clear();
        }

        /// <summary>
        /// Each error in newList is toggled. One already in _errorList has disappeared from the
        /// geometry, so its control and entry are removed; any other error is new and gets a
        /// control and an entry. Example: with _errorList {A,B} and current errors {B,C}, the tick
        /// passes {C,A}, C is added, A is removed, and the list ends as {B,C}.
        /// </summary>
        private void UpdateErrorPanel(List<Ralvero.Core.Types.CT_Mask.Error> newList)
        {
            try
            {
                if (this.InvokeRequired)
                {
                    UpdateErrorPanelCallback d = new UpdateErrorPanelCallback(UpdateErrorPanel);
                    // Invoke blocks the timer thread until the UI thread has applied the update.
                    this.Invoke(d, new object[] { newList });
                }
                else
                {
                    foreach (var error in newList)
                    {
                        lock (_errorList)
                        {
                            if (_errorList.Contains(error))
                            {
                                var control = _errorDetailList.SingleOrDefault(x => x.Error == error);
                                // An error with no control stays in _errorList, and the next tick
                                // that reports it will look it up again.
                                if (control == null)
                                    continue;

                                _notificationPanel.Controls.Remove(control);
                                _errorDetailList.Remove(control);
                                _errorList.Remove(error);
                            }
                            else
                            {
                                var _panelGeometryError = new Ctrl_NotificationDetail(error, _translate);
                                _panelGeometryError.Parent = _notificationPanel;
                                _panelGeometryError.OnCloseClick += Panel_OnCloseClick;
                                _panelGeometryError.Anchor = AnchorStyles.Left | AnchorStyles.Right;

                                _errorDetailList.Add(_panelGeometryError);
                                _errorList.Add(error);
                            }
                        }
                    }
                }
            }
            catch
            {
            }
        }

        #region Events
        private void pictureImage_Click(object sender, EventArgs e)
        {
           
        }

        /// <summary>
        /// The control and picture box are handed to the mask on every paint before drawing. The
        /// left-button test reads the global mouse state, so dragging draws in its pressed form.
        /// </summary>
        private void pictureImage_Paint(object sender, PaintEventArgs e)
        {
            _drawingMask.SetControls(this, pictureImage);
            _drawingMask.DrawGeometry(e.Graphics, MouseButtons == MouseButtons.Left);
        }

        private void pictureImage_MouseDown(object sender, MouseEventArgs e)
        {
            _drawingMask.ModeGeometry_MouseDown(e);
        }

        /// <summary>
        /// Moving over the image with no button held while an editor is active moves focus to the
        /// picture box, which ends that edit. Every move repaints.
        /// </summary>
        private void pictureImage_MouseMove(object sender, MouseEventArgs e)
        {
            if (!pictureImage.Focused && e.Button == MouseButtons.None)
            {
                if (spinEditXh1.IsEditorActive || spinEditXh2.IsEditorActive || spinEditXv.IsEditorActive)
                    pictureImage.Focus();                    
            }

            _drawingMask.ModeGeometry_MouseMove(sender, e);
            pictureImage.Invalidate();
        }

        private void pictureImage_MouseUp(object sender, MouseEventArgs e)
        {
            // The selection is cleared before the drag is finished, so the line does not stay
            // selected afterwards.
            IsTextEditing(null, false);
            // Only when the mask reports a change from the drag is the geometry finished,
            // recomputed and flagged as changed; a plain click just repaints.
            if (_drawingMask.DoConfigModifiedOnMouseUp)
            {
                _drawingMask.ModeGeometry_MouseUp(e);
                _drawingMask.ModeMouseUp(sender, e);
                _drawingMask.ComputeGeometryAndMaskLength(_drawingMask.Mask);
                MaskChanged = true;
            }

            pictureImage.Invalidate();
        }

        private void txtLineLength_Enter(object sender, EventArgs e)
        {
            IsTextEditing(sender, true);
        }

        /// <summary>
        /// Runs on each text change of any editor: all three values are saved, the geometry is
        /// recomputed, the mask is appended to the config and MaskChanged is raised.
        /// </summary>
        void geometry_TextChanged(object sender, EventArgs e)
        {
            SaveConfig();
            _drawingMask.ComputeGeometryAndMaskLength(_drawingMask.Mask);
            _drawingMask.AppendMaskToConfig();
            MaskChanged = true;
        }

        /// <summary>
        /// Only hides the control. The error stays in _errorList and _errorDetailList, so later
        /// ticks do not show it again while it lasts; once it clears, UpdateErrorPanel removes the
        /// hidden control's entries.
        /// </summary>
        void Panel_OnCloseClick(object sender, EventArgs e)
        {
            if (_notificationPanel == null)
                return;

            _notificationPanel.SuspendLayout();
            _notificationPanel.Controls.Remove(sender as Control);
            _notificationPanel.ResumeLayout();
        }

        /// <summary>
        /// Turns the tag set by NotifySendCommand back into the key. The control is not removed
        /// here; RemoveSentCommand does that by key.
        /// </summary>
        void PanelCommandSent_OnCloseClick(object sender, EventArgs e)
        {
            int key = int.Parse((sender as Control).Tag.ToString());

            if (OnRemoveSentCommand != null)
                OnRemoveSentCommand(key);
        }

        /// <summary>
        /// Raised on a thread-pool thread by System.Timers.Timer. The geometry is read there, and
        /// only the comparison with _errorList is locked. Union also drops any error that would
        /// appear twice.
        /// </summary>
        private void timerErrorUpdate_Tick(object sender, EventArgs e)
        {
            Console.WriteLine("Perspective --- timerErrorUpdate_Tick");

            List<Ralvero.Core.Types.CT_Mask.Error> updatedList = new List<Ralvero.Core.Types.CT_Mask.Error>(_drawingMask.Mask.geometry.GetGeometryErrors(_drawingMask.Mask.global.imgWidth, _drawingMask.Mask.global.imgHeight));

            List<Ralvero.Core.Types.CT_Mask.Error> diffList;
            lock (_errorList)
            {
                // get new errors
                var onlyInFirstSet = updatedList.Where(x => !_errorList.Contains(x));

                // get removed errorss
                var onlyInSecondsSet = _errorList.Where(x => !updatedList.Contains(x));

                // Append both lists
                diffList = onlyInFirstSet.Union(onlyInSecondsSet).ToList();
            }
            UpdateErrorPanel(diffList);
        }

        /// <summary>
        /// Stops the polling when the window handle goes, so ticks do not keep calling Invoke on a
        /// control that has no handle.
        /// </summary>
        protected override void OnHandleDestroyed(EventArgs e)
        {
            if (_timerErrorUpdate != null)
                _timerErrorUpdate.Stop();
            base.OnHandleDestroyed(e);
        }
        #endregion

        #region private delegate
        /// <summary>
        /// Lets RefreshImage and UpdateErrorPanel re-enter themselves on the UI thread through
        /// BeginInvoke or Invoke.
        /// </summary>
        private delegate void RefreshImageCallback(Image image);
        private delegate void UpdateErrorPanelCallback(List<Ralvero.Core.Types.CT_Mask.Error> list);
        #endregion
    }
}
