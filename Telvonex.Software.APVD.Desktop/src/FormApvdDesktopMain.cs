/*
 * Hosts the main window, which fills itself with a single Ctrl_Main control built from the
 * settings object passed in. The constructor runs designer setup, then Init, then Translate. Init
 * applies the default language and unit, restores the stored window geometry, and creates the
 * docked control with its exit, translate and settings-update handlers. At runtime, resize and
 * device-list changes are written into the same shared settings object and pushed through
 * UpdateAppSettings. The first paint patches the DevExpress skin elements once, and a timer
 * triggers a memory check every ten seconds.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Security.Principal;
using System.Windows.Forms;
using Telvonex.Core.Types.Settings;
using Telvonex.UI.APVD.Controls;
using Telvonex.UI.Common.Controls;
using Telvonex.UI.Common.Images;
using Telvonex.UI.Common.Languages;
using static Ralvero.Core.CameraDevice.Types;
using Ralvero.Core.Syst;
using DevExpress.LookAndFeel;
using DevExpress.Skins;
using DevExpress.XtraSplashScreen;
using Skin = Telvonex.UI.Common.Images.Skin;

namespace Telvonex.Software.APVD.Desktop
{
    public class FormApvdDesktopMain : BaseForm
    {
        #region Members

        /// <summary>
        /// Created once in Init and docked to fill the form; ManageClose forwards OnDispose to it.
        /// </summary>
        private Ctrl_Main _ctrlMain;
        /// <summary>
        /// Shared with Program, which saves it, so every change made here (language, unit, window
        /// geometry, device list) lands in the persisted settings.
        /// </summary>
        private APVDConfigSettings _appSettings;
        private TranslateMain _translate;
        /// <summary>
        /// Created on the first timer tick rather than at construction.
        /// </summary>
        private MemoryCheck _memCheck = null;

        /// <summary>
        /// Set to false after the first paint so the skin customization below runs once per form
        /// instance.
        /// </summary>
        private bool _first = true;
        /// <summary>
        /// If set and not yet disposed, this form is brought forward whenever the main form is
        /// activated.
        /// </summary>
        private Form _overlay = null;

        /// <summary>
        /// Set by the exit handler just before Close, so Program can read it through ResetFactory
        /// once Application.Run returns.
        /// </summary>
        private bool _resetFactory;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Timer timerMemCheck;

        #endregion

        #region Properties

        /// <summary>
        /// Reset to factory detected ?
        /// </summary>
        public bool ResetFactory
        {
            get { return _resetFactory; }
        }

        #endregion

        #region Constructor

        public FormApvdDesktopMain(APVDConfigSettings appSettings)
        {
            // Must be stored before Init, which reads and writes it.
            _appSettings = appSettings;

            // Designer setup goes first so that Init's window geometry and Translate's title
            // replace the designer's size and "FormMain" caption rather than being overwritten by
            // them.
            InitializeComponent();

            Init();

            Translate();
        }

        #endregion

        #region Translate

        /// <summary>
        /// Translate form
        /// </summary>
        public void Translate()
        {
            // A new TranslateMain is built on each call, so the title follows whatever language is
            // current when this runs.
            _translate = new TranslateMain();

            this.Text = _translate.TranslateForm.FineParking.Title();
        }

        #endregion

        #region ManageCloseApp

        /// <summary>
        /// Manage form end
        /// </summary>
        public void ManageClose()
        {
            // Called by Program after Application.Run returns, so the control is shut down before
            // the form itself is disposed.
            if (_ctrlMain != null)
            {
                _ctrlMain.OnDispose();
            }
        }

        #endregion

        #region Init

        /// <summary>
        /// Initialize
        /// </summary>
        private void Init()
        {
            // Log Open software
            CLog.LogEx(APVDConfigSettings.AppDataFolder, CLog.CT_MOD_NAMES.CT_HMI.ToString(), CLog.CT_EVT_TYPE.CT_EVT_INFO, CLog.CT_EVT_CODE.CT_OPER_95_HMI_START_SW, CLog.CT_FUNCTION.CT_111, WindowsIdentity.GetCurrent().Name);

            // Maximized is the default. The stored state and size are applied only when the stored
            // state differs and is not minimized, so a stored maximized or minimized state never
            // restores a width or height.
            this.WindowState = FormWindowState.Maximized;

            // Language
            if (string.IsNullOrEmpty(_appSettings.SelectedLanguage))
            {
                // An empty language is replaced in the shared settings, so the default culture is
                // also what gets saved.
                _appSettings.SelectedLanguage = TranslateMain.DefaultCulture.ToString();
            }

            // Unit
            if (string.IsNullOrEmpty(_appSettings.SelectedUnit))
            {
                // As with the language, the Metric default is written back into the settings.
                _appSettings.SelectedUnit = Telvonex.Core.Types.Units.EUnits.Metric.ToString();
            }

            // Size
            if (_appSettings.UserPreference.MainWindowState != (int) this.WindowState
                && _appSettings.UserPreference.MainWindowState != (int) FormWindowState.Minimized)
            {
                // Example: with the form at Maximized (2), a stored Normal (0) differs and is not
                // Minimized (1), so Normal is applied with the stored width and height. A stored
                // Maximized (2) matches the form and leaves the size untouched.
                this.WindowState = (FormWindowState)_appSettings.UserPreference.MainWindowState;
                this.Width = _appSettings.UserPreference.MainWindowWidth;
                this.Height = _appSettings.UserPreference.MainWindowHeight;
            }

            // Init runs only from the constructor, so the control is created once per form.
            if (_ctrlMain == null)
            {
                // Init
                _ctrlMain = new Ctrl_Main(_appSettings, this);
                // Setting Parent adds the control to this form's Controls collection, and Fill
                // makes it occupy the client area inside the form's 5-pixel padding.
                _ctrlMain.Parent = this;
                _ctrlMain.Dock = DockStyle.Fill;

                // Events
                _ctrlMain.OnExit += CtrlFineParking_OnExit;
                // The control can request a title refresh, for example after the language has
                // changed.
                _ctrlMain.OnTranslate += CtrlFineParking_OnTranslate;
                _ctrlMain.OnUpdateAppSettings += CtrlFineParking_OnUpdateAppSettings;
            }
        }

        /// <summary>
        /// Update configuration settings
        /// </summary>
        /// <param name="settingsToUpdate">Camera Settings lists</param>
        private void CtrlFineParking_OnUpdateAppSettings(List<CameraDeviceSettings> settingsToUpdate)
        {
            // The control's device list replaces the stored one as a whole before the inherited
            // UpdateAppSettings is called.
            _appSettings.Devices = settingsToUpdate;
            UpdateAppSettings();
        }

        /// <summary>
        /// On exit control
        /// </summary>
        private void CtrlFineParking_OnExit(bool resetFactory)
        {
            // Recorded before Close so the value survives the form's shutdown.
            _resetFactory = resetFactory;
            this.Close();
        }

        /// <summary>
        /// On translation control
        /// </summary>
        private void CtrlFineParking_OnTranslate()
        {
            Translate();
        }

        #endregion

        #region Events

        /// <summary>
        /// On form Shown, close splashscreen
        /// </summary>
        private void FormMain_Shown(object sender, EventArgs e)
        {
            // Splah killer
            if (SplashScreenManager.Default != null)
            {
                // The splash screen opened by Program before settings loading stays up until the
                // main form is first shown.
                SplashScreenManager.CloseForm();
            }
        }

        private void FormMain_Load(object sender, EventArgs e)
        {
            // The handler is attached at Load rather than in Init, so this handler does not save
            // the geometry applied during construction.
            this.Resize += FormMain_Resize;
        }

        private void FormMain_Paint(object sender, PaintEventArgs e)
        {
            // Skin Customization
            if (_first)
            {
                // Purple Header
                var skinTabHeader = SkinManager.GetSkinElement(SkinProductId.Tab, UserLookAndFeel.Default,
                    TabSkins.SkinTabHeader);
                // Each block below follows the same pattern: fetch the element from the default
                // look and feel, swap in an image from Skin, and turn off solid colors so that
                // image is drawn.
                skinTabHeader.Image.Image = Skin.GetTabHeader();
                skinTabHeader.ActualInfo.UseSolidColors = false;
                skinTabHeader.Image.SizingMargins = new SkinPaddingEdges(0, 0, 0, 0);

                // Close button
                var tabPageButton = SkinManager.GetSkinElement(SkinProductId.Tab, UserLookAndFeel.Default,
                    TabSkins.SkinTabPageButton);
                ((SkinImage) tabPageButton.Glyph).Image = Skin.GetTabPageButtons();

                // Purple Button get rid of it
                var tabHeaderButton = SkinManager.GetSkinElement(SkinProductId.Tab, UserLookAndFeel.Default,
                    "TabHeaderButton");
                // A 1x1 blank bitmap replaces the header button image.
                tabHeaderButton.Image.Image = new Bitmap(1, 1);
                tabHeaderButton.ActualInfo.UseSolidColors = false;

                // Gris clair header table
                var skinHeader = SkinManager.GetSkinElement(SkinProductId.Grid, UserLookAndFeel.Default,
                    GridSkins.SkinHeader);
                skinHeader.Image.Image = Skin.GetGridHeader();
                skinHeader.ActualInfo.UseSolidColors = false;
                var skinHeaderLeft = SkinManager.GetSkinElement(SkinProductId.Grid, UserLookAndFeel.Default,
                    GridSkins.SkinHeaderLeft);
                skinHeaderLeft.Image.Image = Skin.GetGridHeader();
                skinHeaderLeft.ActualInfo.UseSolidColors = false;
                var skinHeaderRight = SkinManager.GetSkinElement(SkinProductId.Grid, UserLookAndFeel.Default,
                    GridSkins.SkinHeaderRight);
                skinHeaderRight.Image.Image = Skin.GetGridHeader();
                skinHeaderRight.ActualInfo.UseSolidColors = false;

                var skinGridHeaderCaption = SkinManager.GetSkinElement(SkinProductId.Grid, UserLookAndFeel.Default, "LayoutViewCardCaption");
                skinGridHeaderCaption.Image.Image = Skin.GetGridLayoutViewCaption();
                skinGridHeaderCaption.ActualInfo.UseSolidColors = false;

                var skinGridHeaderCaptionSelected = SkinManager.GetSkinElement(SkinProductId.Grid, UserLookAndFeel.Default, "LayoutViewCardCaptionSelected");
                skinGridHeaderCaptionSelected.Image.Image = Skin.GetGridLayoutViewCaptionSelected();
                skinGridHeaderCaptionSelected.ActualInfo.UseSolidColors = false;

                var skinGridHeaderCaptionHideSelection = SkinManager.GetSkinElement(SkinProductId.Grid, UserLookAndFeel.Default, "LayoutViewCardCaptionHideSelection");
                // The hide-selection caption reuses the selected-caption image.
                skinGridHeaderCaptionHideSelection.Image.Image = Skin.GetGridLayoutViewCaptionSelected();
                skinGridHeaderCaptionHideSelection.ActualInfo.UseSolidColors = false;

                var skinGridContent = SkinManager.GetSkinElement(SkinProductId.Grid, UserLookAndFeel.Default, "LayoutViewCard");
                skinGridContent.Image.Image = Skin.GetGridLayoutViewContent();
                skinGridContent.ActualInfo.UseSolidColors = false;

                var skinGridContentSelected = SkinManager.GetSkinElement(SkinProductId.Grid, UserLookAndFeel.Default, "LayoutViewCardSelected");
                skinGridContentSelected.Image.Image = Skin.GetGridLayoutViewContent();
                skinGridContentSelected.ActualInfo.UseSolidColors = false;

                var skinGridContentHideSelection = SkinManager.GetSkinElement(SkinProductId.Grid, UserLookAndFeel.Default, "LayoutViewCardHideSelection");
                skinGridContentHideSelection.Image.Image = Skin.GetGridLayoutViewContent();
                skinGridContentHideSelection.ActualInfo.UseSolidColors = false;

                // Scrollbar
                var elementVs = SkinManager.GetSkinElement(SkinProductId.Common, UserLookAndFeel.Default,
               CommonSkins.SkinScrollButtonThumbVert);
                // Vertical and horizontal scroll thumbs get separate images.
                elementVs.SetActualImage(Skin.GetScrollVertical(), true);
                elementVs.ActualInfo.UseSolidColors = false;

                var elementHs = SkinManager.GetSkinElement(SkinProductId.Common, UserLookAndFeel.Default,
                    CommonSkins.SkinScrollButtonThumb);
                elementHs.SetActualImage(Skin.GetScrollHorizontal(), true);
                elementHs.ActualInfo.UseSolidColors = false;

                // Checkbox
                var element = SkinManager.GetSkinElement(SkinProductId.Editors, UserLookAndFeel.Default,
                    "CheckBox");
                element.SetActualImage(Skin.GetCheckBoxImage(), true);
                ((SkinImage) element.Glyph).Image = Skin.GetCheckBoxGlyph();
                element.ActualInfo.UseSolidColors = false;

                // Toggleswitch
                var skin = SkinManager.GetSkinElement(SkinProductId.Editors, UserLookAndFeel.Default, "ToggleSwitch");
                skin.SetActualImage(Skin.GetToggleSwitch(), true);
                skin.ActualInfo.UseSolidColors = false;
                // The switch width is fixed at 50.
                skin.Properties["SwitchWidth"] = 50;

                var skinThumb = SkinManager.GetSkinElement(SkinProductId.Editors, UserLookAndFeel.Default, "ToggleSwitchThumb");
                skinThumb.SetActualImage(Skin.GetToggleSwitchThumb(), true);
                skinThumb.ActualInfo.UseSolidColors = false;

                // Empty element header - select
                TabSkinProperties.SelectedHeaderUpGrow = string.Empty;

                // Force refresh controls - Mandatory to change colors as expected
                LookAndFeelHelper.ForceDefaultLookAndFeelChanged();

                // Cleared only after the forced look-and-feel refresh, so later Paint events skip
                // this block.
                _first = false;
            }
        }

        private void FormMain_Activated(object sender, EventArgs e)
        {
            // The disposed check stops a closed overlay from being activated.
            if (_overlay != null && !_overlay.IsDisposed)
            {
                _overlay.Activate();
            }
        }

        private void FormMain_Resize(object sender, EventArgs e)
        {
            // The window state, height and width are all written on every resize, including
            // minimizing. Init ignores a stored Minimized state on the next start.
            _appSettings.UserPreference.MainWindowState = (int)this.WindowState;
            _appSettings.UserPreference.MainWindowHeight = this.Height;
            _appSettings.UserPreference.MainWindowWidth = this.Width;
            UpdateAppSettings();
        }

        /// <summary>
        /// Timer 
        /// </summary>
        private void TimerMemCheck_Tick(object sender, EventArgs e)
        {
            // Memory check
            if (_memCheck == null)
            {
                // Built once with the same module name and folder that the form's log calls use;
                // it is reused on every later tick.
                _memCheck = new MemoryCheck(CLog.CT_MOD_NAMES.CT_HMI.ToString(), APVDConfigSettings.AppDataFolder);
            }
            _memCheck.Check();
        }
        #endregion

        #region Designer

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed</param>
        protected override void Dispose(bool disposing)
        {
            // components is disposed only when called from code (disposing true); the base class
            // then releases the form itself.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The memory-check timer is enabled here, so it ticks every 10000 ms (10 s) from
        /// construction onward, independent of Load or Shown.
        /// </summary>
        private void InitializeComponent()
        {
            this.timerMemCheck = new System.Windows.Forms.Timer();
            this.SuspendLayout();
            // 
            // timerMemCheck
            // 
            this.timerMemCheck.Enabled = true;
            this.timerMemCheck.Interval = 10000;
            this.timerMemCheck.Tick += new System.EventHandler(this.TimerMemCheck_Tick);
            // 
            // FormMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(670, 368);
            this.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.MinimumSize = new System.Drawing.Size(680, 400);
            this.Name = "FormMain";
            this.Padding = new System.Windows.Forms.Padding(5);
            this.ShowIcon = false;
            this.Text = "FormMain";
            this.Activated += new System.EventHandler(this.FormMain_Activated);
            this.Load += new System.EventHandler(this.FormMain_Load);
            this.Shown += new System.EventHandler(this.FormMain_Shown);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.FormMain_Paint);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
