/*
 * Runs the main window of the support tool. The constructor applies the language, the unit and the
 * saved window size from the settings object, then builds a single docked Ctrl_Main and subscribes
 * to its events. After that, Ctrl_Main drives most work through those events: opening another
 * settings XML file swaps `_appSettings` and runs Init and Translate again, device updates and
 * resizes save the settings through UpdateAppSettings, and exit stores the factory-reset flag
 * before closing. The first Paint replaces DevExpress skin images once, and a designer-enabled
 * timer runs a memory check on each tick.
 */
namespace Telvonex.Software.APVD.SupportTool
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Globalization;
    using System.IO;
    using System.Security.Principal;
    using System.Threading;
    using System.Windows.Forms;
    using Telvonex.Core.Types.Settings;
    using Telvonex.Core.Types.Units;
    using Telvonex.UI.APVD.Controls;
    using Telvonex.UI.Common.Controls;
    using Telvonex.UI.Common.Languages;
    using static Ralvero.Core.CameraDevice.Types;
    using Ralvero.Core.Syst;
    using Ralvero.Core.Types;
    using Ralvero.Core.Types.Base.Serialization;
    using DevExpress.LookAndFeel;
    using DevExpress.Skins;
    using DevExpress.XtraEditors;
    using DevExpress.XtraSplashScreen;
    using ImagesSkin = Telvonex.UI.Common.Images.Skin;

    public partial class FormApvdSupportMain : BaseForm
    {
        /// <summary>
        /// Created once in Init and kept across settings reloads, so its event handlers are
        /// attached only a single time.
        /// </summary>
        private Ctrl_Main _ctrlMain;
        /// <summary>
        /// Replaced as a whole when a settings file is opened; Resize and device updates write into
        /// whichever instance is current at that moment.
        /// </summary>
        private APVDConfigSettings _appSettings;
        private TranslateMain _translate;
        private MemoryCheck _memCheck;
        /// <summary>
        /// Brought to the front whenever this form is activated, provided it exists and is not
        /// disposed.
        /// </summary>
        private Form _overlay;
        /// <summary>
        /// Set only by the exit event and exposed through ResetFactory.
        /// </summary>
        private bool _resetFactory;
        /// <summary>
        /// Guards the one-time skin setup in Paint, and is cleared at the end of that setup.
        /// </summary>
        private bool _first = true;

        public bool ResetFactory
        {
            get
            {
                return _resetFactory;
            }
        }

        /// <summary>
        /// Order matters: InitializeComponent creates the timer and wires the form events, Init
        /// then reads the settings and builds Ctrl_Main, and Translate sets the title last.
        /// </summary>
        public FormApvdSupportMain(APVDConfigSettings appSettings)
        {
            _appSettings = appSettings;
            InitializeComponent();
            Init();
            Translate();
        }

        /// <summary>
        /// Rebuilds the translator on each call and resets Text to the translated title, so any
        /// suffix appended to Text has to be added after this call.
        /// </summary>
        public void Translate()
        {
            _translate = new TranslateMain();
            Text = _translate.TranslateForm.FineParking.SupportToolTitle();
        }

        private void Init()
        {
            // Logs the launch with the current Windows account name; Init also runs after each
            // settings reload, so every reload logs another launch event.
            CLog.LogEx(APVDConfigSettings.AppDataFolder, CLog.CT_MOD_NAMES.APVDSUPPORT.ToString(), CLog.CT_EVT_TYPE.OPERATION, CLog.CT_EVT_CODE.APPLICATION_LAUNCHED, CLog.CT_FUNCTION.OTHER, WindowsIdentity.GetCurrent().Name, "");
            // Starts maximized; the saved window state below can override this.
            WindowState = FormWindowState.Maximized;

            // A saved language sets the thread's UI culture; otherwise the current UI culture name
            // is stored back into the settings, which gives the later CultureInfo built after a
            // reload a value to use.
            if (!String.IsNullOrEmpty(_appSettings.SelectedLanguage))
            {
                CultureInfo ci = new CultureInfo(_appSettings.SelectedLanguage);
                System.Threading.Thread.CurrentThread.CurrentUICulture = ci;
            }
            else if (String.IsNullOrEmpty(_appSettings.SelectedLanguage))
            {
                _appSettings.SelectedLanguage = System.Threading.Thread.CurrentThread.CurrentUICulture.Name;
            }

            // An empty unit defaults to Metric.
            if (String.IsNullOrEmpty(_appSettings.SelectedUnit))
            {
                _appSettings.SelectedUnit = EUnits.Metric.ToString();
            }

            // If the saved state is Maximized or Minimized, the saved width and height are not
            // applied here.
            // Resize is hooked only in Load, so these changes are not written back during
            // construction.
            if (_appSettings.UserPreference.MainWindowState != (int)this.WindowState
                && _appSettings.UserPreference.MainWindowState != (int)FormWindowState.Minimized)
            {
                // Example: a saved Normal (0) against the current Maximized (2) restores Normal
                // with the saved width and height, while a saved Minimized (1) is ignored so the
                // window does not open minimized.
                this.WindowState = (FormWindowState)_appSettings.UserPreference.MainWindowState;
                this.Width = _appSettings.UserPreference.MainWindowWidth;
                this.Height = _appSettings.UserPreference.MainWindowHeight;
            }

            // On a reload `_ctrlMain` already exists, so neither the control nor its handlers are
            // created a second time.
            if (_ctrlMain == null)
            {
                _ctrlMain = new Ctrl_Main(_appSettings, this);
                // Parenting the control and docking it with Fill makes it take up the whole client
                // area, inside the form's 5-pixel padding.
                _ctrlMain.Parent = this;
                _ctrlMain.Dock = DockStyle.Fill;
                _ctrlMain.OnExit += CtrlFineParking_OnExit;
                _ctrlMain.OnTranslate += CtrlFineParking_OnTranslate;
                _ctrlMain.OnUpdateAppSettings += CtrlFineParking_OnUpdateAppSettings;
                _ctrlMain.OnOpenAPVDSettings += CtrlMain_OnOpenAPVDSettings;
            }
        }

        /// <summary>
        /// Loads a settings XML file on request from Ctrl_Main; a null, empty or nonexistent path
        /// is ignored without any message.
        /// </summary>
        private void CtrlMain_OnOpenAPVDSettings(string path)
        {
            if (String.IsNullOrEmpty(path) || !File.Exists(path))
            {
                return;
            }

            try
            {
                // The whole settings object is replaced rather than merged with the current one.
                _appSettings = (APVDConfigSettings)NotEncodedSerializer.FromXmlFile(path, typeof(APVDConfigSettings));
                // Rebuilds each device's mask and plain configuration objects from the string
                // fields that were read from the file.
                foreach (CameraDeviceSettings device in _appSettings.Devices)
                {
                    device.MaskFromCamera = new CT_Mask(device.StringMaskFromCamera, false);
                    device.PlainConfigFromCamera = (Tuning.FromConfigXmlString(device.StringPlainConfigFromCamera));
                }

                // Init reapplies the language, the unit and the window size from the new settings
                // but keeps the existing Ctrl_Main, which then receives the new settings and
                // culture.
                Init();
                Translate();
                _ctrlMain.UpdateSupport(_appSettings);
                _ctrlMain.Translate(new CultureInfo(_appSettings.SelectedLanguage));
                // Splits on both kinds of separator to get the file name; for example,
                // cfg/site.xml gives the title suffix " - site.xml".
                var directory = path.Split('\\', '/');
                if (directory.Length > 0)
                {
                    Text = Text + " - " + directory[directory.Length - 1];
                }
            }
            catch
            {
                // Any exception in the steps above, including those from Init or the control
                // update, ends here with the invalid XML file message.
                FormGenericDialog dlg = new FormGenericDialog(_translate.TranslateForm.Common.Error_InvalidXmlFile(), _translate.TranslateForm.Common.Button_Ok(), DialogResult.OK, this);
                dlg.ShowDialog();
            }
        }

        /// <summary>
        /// Lets Ctrl_Main release its resources; it is called from FormClosing before the close is
        /// logged.
        /// </summary>
        private void ManageClose()
        {
            if (_ctrlMain != null)
            {
                _ctrlMain.OnDispose();
            }
        }

        /// <summary>
        /// Replaces the device list as a whole and saves the settings.
        /// </summary>
        private void CtrlFineParking_OnUpdateAppSettings(List<CameraDeviceSettings> settingsToUpdate)
        {
            _appSettings.Devices = settingsToUpdate;
            UpdateAppSettings();
        }

        /// <summary>
        /// The flag is stored before Close, so it is already set when FormClosing runs and remains
        /// readable afterwards.
        /// </summary>
        private void CtrlFineParking_OnExit(bool resetFactory)
        {
            _resetFactory = resetFactory;
            this.Close();
        }

        private void CtrlFineParking_OnTranslate()
        {
            Translate();
        }

        #region =======================================> Events

        private void FormMain_Shown(object sender, EventArgs e)
        {
            // Closes the default splash screen, if one is registered, once the form is first
            // shown.
            if (SplashScreenManager.Default != null)
            {
                SplashScreenManager.CloseForm();
            }
        }

        private void FormMain_Load(object sender, EventArgs e)
        {
            // From this point on, every resize, including maximize and restore, saves the window
            // state and size.
            this.Resize += FormMain_Resize;
        }

        private void FormMain_Paint(object sender, PaintEventArgs e)
        {
            // Runs once. The skin elements are fetched through UserLookAndFeel.Default, so the new
            // images apply to every control using that look and feel, and
            // ForceDefaultLookAndFeelChanged makes them repaint.
            if (_first)
            {
                SkinElement tabHeader = SkinManager.GetSkinElement(SkinProductId.Tab, UserLookAndFeel.Default, TabSkins.SkinTabHeader);
                tabHeader.Image.Image = ImagesSkin.GetTabHeader();
                tabHeader.ActualInfo.UseSolidColors = false;
                tabHeader.Image.SizingMargins = new SkinPaddingEdges(0);

                SkinElement tabHeaderHorzButton = SkinManager.GetSkinElement(SkinProductId.Tab, UserLookAndFeel.Default, TabSkins.SkinTabPageButton);
                SkinImage tabHeaderHorzButtonImage = (SkinImage)tabHeaderHorzButton.Glyph;
                tabHeaderHorzButtonImage.Image = ImagesSkin.GetTabPageButtons();

                SkinElement tabHeaderVertButton = SkinManager.GetSkinElement(SkinProductId.Tab, UserLookAndFeel.Default, "TabHeaderButton");
                // A 1x1 bitmap leaves this header button with practically no visible image.
                tabHeaderVertButton.Image.Image = new Bitmap(1, 1);
                tabHeaderVertButton.ActualInfo.UseSolidColors = false;

                // Grid Header 
                SkinElement gridHeader = SkinManager.GetSkinElement(SkinProductId.Grid, UserLookAndFeel.Default, GridSkins.SkinHeader);
                gridHeader.Image.Image = ImagesSkin.GetGridHeader();
                gridHeader.ActualInfo.UseSolidColors = false;

                // Grid Header - Left 
                SkinElement gridHeaderLeft = SkinManager.GetSkinElement(SkinProductId.Grid, UserLookAndFeel.Default, GridSkins.SkinHeaderLeft);
                gridHeaderLeft.Image.Image = ImagesSkin.GetGridHeader();
                gridHeaderLeft.ActualInfo.UseSolidColors = false;

                // Grid Header - Right 
                SkinElement gridHeaderRight = SkinManager.GetSkinElement(SkinProductId.Grid, UserLookAndFeel.Default, GridSkins.SkinHeaderRight);
                gridHeaderRight.Image.Image = ImagesSkin.GetGridHeader();
                gridHeaderRight.ActualInfo.UseSolidColors = false;

                // Grid Layout View : Card Caption 
                SkinElement gridLayoutViewCaption = SkinManager.GetSkinElement(SkinProductId.Grid, UserLookAndFeel.Default, "LayoutViewCardCaption");
                gridLayoutViewCaption.Image.Image = ImagesSkin.GetGridLayoutViewCaption();
                gridLayoutViewCaption.ActualInfo.UseSolidColors = false;

                // Grid Layout View : Card Caption Selected 
                SkinElement gridLayoutViewCaptionSelected = SkinManager.GetSkinElement(SkinProductId.Grid, UserLookAndFeel.Default, "LayoutViewCardCaptionSelected");
                gridLayoutViewCaptionSelected.Image.Image = ImagesSkin.GetGridLayoutViewCaptionSelected();
                gridLayoutViewCaptionSelected.ActualInfo.UseSolidColors = false;

                // Grid Layout View : Card Caption With Hidden Selection 
                SkinElement gridLayoutViewCaptionWithHiddenSelection = SkinManager.GetSkinElement(SkinProductId.Grid, UserLookAndFeel.Default, "LayoutViewCardCaptionHideSelection");
                gridLayoutViewCaptionWithHiddenSelection.Image.Image = ImagesSkin.GetGridLayoutViewCaptionSelected();
                gridLayoutViewCaptionWithHiddenSelection.ActualInfo.UseSolidColors = false;

                // Grid Layout View : Card 
                SkinElement gridLayoutViewCard = SkinManager.GetSkinElement(SkinProductId.Grid, UserLookAndFeel.Default, "LayoutViewCard");
                gridLayoutViewCard.Image.Image = ImagesSkin.GetGridLayoutViewContent();
                gridLayoutViewCard.ActualInfo.UseSolidColors = false;

                // Grid Layout View : Card Selected 
                SkinElement gridLayoutViewCardSelected = SkinManager.GetSkinElement(SkinProductId.Grid, UserLookAndFeel.Default, "LayoutViewCardSelected");
                gridLayoutViewCardSelected.Image.Image = ImagesSkin.GetGridLayoutViewContent();
                gridLayoutViewCardSelected.ActualInfo.UseSolidColors = false;

                // Grid Layout View : Card With Hidden Selection 
                SkinElement gridLayoutViewCardWithHiddenSelection = SkinManager.GetSkinElement(SkinProductId.Grid, UserLookAndFeel.Default, "LayoutViewCardHideSelection");
                gridLayoutViewCardWithHiddenSelection.Image.Image = ImagesSkin.GetGridLayoutViewContent();
                gridLayoutViewCardWithHiddenSelection.ActualInfo.UseSolidColors = false;

                // Scroll Buttons
                var vertScrollThumb = SkinManager.GetSkinElement(SkinProductId.Common, UserLookAndFeel.Default, CommonSkins.SkinScrollButtonThumbVert);
                vertScrollThumb.SetActualImage(ImagesSkin.GetScrollVertical(), true);
                vertScrollThumb.ActualInfo.UseSolidColors = false;

                var horzScrollThumb = SkinManager.GetSkinElement(SkinProductId.Common, UserLookAndFeel.Default, CommonSkins.SkinScrollButtonThumb);
                horzScrollThumb.SetActualImage(ImagesSkin.GetScrollHorizontal(), true);
                horzScrollThumb.ActualInfo.UseSolidColors = false;

                // CheckBoxes 
                var checkBoxSwitch = SkinManager.GetSkinElement(SkinProductId.Editors, UserLookAndFeel.Default, "CheckBox");
                checkBoxSwitch.SetActualImage(ImagesSkin.GetCheckBoxImage(), true);
                ((SkinImage)checkBoxSwitch.Glyph).Image = ImagesSkin.GetCheckBoxGlyph();
                checkBoxSwitch.ActualInfo.UseSolidColors = false;

                // ToggleSwitch 
                var toggleSwitch = SkinManager.GetSkinElement(SkinProductId.Editors, UserLookAndFeel.Default, "ToggleSwitch");
                toggleSwitch.SetActualImage(ImagesSkin.GetToggleSwitch(), true);
                toggleSwitch.ActualInfo.UseSolidColors = false;
                toggleSwitch.Properties["SwitchWidth"] = 50;

                // ToggleSwitch Thumb
                var toggleSwitchThumb = SkinManager.GetSkinElement(SkinProductId.Editors, UserLookAndFeel.Default, "ToggleSwitchThumb");
                toggleSwitchThumb.SetActualImage(ImagesSkin.GetToggleSwitchThumb(), true);
                toggleSwitchThumb.ActualInfo.UseSolidColors = false;

                TabSkinProperties.SelectedHeaderUpGrow = String.Empty;

                DevExpress.LookAndFeel.LookAndFeelHelper.ForceDefaultLookAndFeelChanged();

                // Cleared last, so an exception thrown above leaves `_first` set and the setup is
                // tried again on the next paint.
                _first = false;
            }
        }

        private void FormMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            ManageClose();
            CLog.LogEx(APVDConfigSettings.AppDataFolder, CLog.CT_MOD_NAMES.APVDSUPPORT.ToString(), CLog.CT_EVT_TYPE.OPERATION, CLog.CT_EVT_CODE.APPLICATION_CLOSED, CLog.CT_FUNCTION.OTHER, WindowsIdentity.GetCurrent().Name, "");
        }

        private void FormMain_Activated(object sender, EventArgs e)
        {
            // Keeps the overlay window in front of this form whenever the form is activated.
            if (_overlay != null && !_overlay.IsDisposed)
            {
                _overlay.Activate();
            }
        }

        private void FormMain_Resize(object sender, EventArgs e)
        {
            // Stores the state as its integer value along with the current size; when the window
            // is maximized, the maximized size is stored too, which Init then skips on restore.
            _appSettings.UserPreference.MainWindowState = (int)WindowState;
            _appSettings.UserPreference.MainWindowHeight = this.Height;
            _appSettings.UserPreference.MainWindowWidth = this.Width;
            // Saves on every Resize event, so dragging a border can save many times.
            UpdateAppSettings();
        }

        private void TimerMemCheck_Tick(object sender, EventArgs e)
        {
            // Created lazily on the first tick, which, with the designer's 10000 ms interval,
            // comes about ten seconds after start.
            if (_memCheck == null)
            {
                _memCheck = new MemoryCheck(CLog.CT_MOD_NAMES.APVDSUPPORT.ToString(), APVDConfigSettings.AppDataFolder);
            }

            _memCheck.Check();
        }

        #endregion <=====================================> Events
    }
}
