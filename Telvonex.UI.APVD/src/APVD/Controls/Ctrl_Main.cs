/*
 * Hosts a tab control whose fixed first page holds the device list, and opens a per-device
 * event-list tab or plain-config tab on request, tracking each in a dictionary keyed by device ID.
 * Events raised by the device list drive the opening, renaming and removal of these tabs. A glyph
 * button in the tab header opens a popup menu for language, unit system, bug report, about,
 * factory reset and exit. Settings are pushed out through OnUpdateAppSettings with the device
 * list's current settings. The constructor must run InitializeComponent, then Init, then
 * Translate, because Translate relabels menu items and child controls that Init builds.
 */
#region Using

using Telvonex.Core.Types.Settings;
using Telvonex.Core.Types.Units;
using Telvonex.UI.Common.Controls;
using Telvonex.UI.Common.Controls.Helper;
using Telvonex.UI.Common.Images;
using Telvonex.UI.Common.Languages;
using Telvonex.UI.Common.Types;
using Telvonex.UI.Controls.FineParking;
using Ralvero.Core.CameraDevice;
using static Ralvero.Core.CameraDevice.Types;
using Ralvero.Core.Types.Base;
using DevExpress.Skins;
using DevExpress.XtraBars;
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
using System.Globalization;
using System.Threading;
using System.Windows.Forms;

#endregion Using

namespace Telvonex.UI.APVD.Controls
{
    /// <summary>
    /// Main user control.
    /// </summary>
    public partial class Ctrl_Main : XtraUserControl
    {
        #region Public Event Handlers

        /// <summary>
        /// Occurs when exit button is clicked.
        /// </summary>
        public event OnExitHandler OnExit;

        /// <summary>
        /// Occurs when control need to be translated in the current software language.
        /// </summary>
        public event OnTranslateHandler OnTranslate;

        /// <summary>
        /// Occurs when app settings need to be updated.
        /// </summary>
        public event OnUpdateAppSettingsHandler OnUpdateAppSettings;

        /// <summary>
        /// Occurs when the settings file need to be opened.
        /// </summary>
        public event OnOpenAPVDSettingsHandler OnOpenAPVDSettings;

        #endregion Public Event Handlers

        #region Delegates

        /// <summary>
        /// Exit event handler.
        /// </summary>
        public delegate void OnExitHandler(bool resetFactory);

        /// <summary>
        /// Translate event handler.
        /// </summary>
        public delegate void OnTranslateHandler();

        /// <summary>
        /// Update app settings event handler.
        /// </summary>
        /// <param name="settingsToUpdate"></param>
        public delegate void OnUpdateAppSettingsHandler(List<CameraDeviceSettings> settingsToUpdate);

        /// <summary>
        /// Raised with the path handed over by the device list; CtrlDeviceList_OnOpenAPVDSettings
        /// only forwards it unchanged.
        /// </summary>
        public delegate void OnOpenAPVDSettingsHandler(string path);
        #endregion Delegates

        #region Private Fields

        /// <summary>
        /// The app settings.
        /// </summary>
        private APVDConfigSettings _appSettings = null;

        /// <summary>
        /// Main device control.
        /// </summary>
        private Ctrl_DeviceList _ctrlDeviceList = null;

        /// <summary>
        /// Event controls.
        /// </summary>
        private Dictionary<string, Ctrl_EventList> _deviceEvents;

        /// <summary>
        /// Plain config controls.
        /// </summary>
        private Dictionary<string, Ctrl_PlainConfig> _devicePlainConfig;

        /// <summary>
        /// Current parent form.
        /// </summary>
        private XtraForm _parentForm = null;

        /// <summary>
        /// Translate main.
        /// </summary>
        private TranslateMain _translate;

        /// <summary>
        /// Width 1000, height 0: a page narrower than 1000 pixels scrolls horizontally, and there
        /// is no vertical minimum. It is applied to the device page and to event tabs, but not to
        /// plain-config tabs.
        /// </summary>
        private Size minScollableSize = new Size(1000, 0);

        /// <summary>
        /// Current button pressed.
        /// </summary>
        private EditorButton _hotTrackedButton = null;

        /// <summary>
        /// Current button hovered color.
        /// </summary>
        private Color _btnHoveredColor = ColorStyle.White;

        /// <summary>
        /// Current button normal color.
        /// </summary>
        private Color _btnNormalColor = ColorStyle.Gray8;

        #endregion Private Fields

        #region Constructor

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="appSettings"></param>
        /// <param name="parentForm"></param>
        public Ctrl_Main(APVDConfigSettings appSettings, XtraForm parentForm)
        {
            // Must run first, because Init wires handlers onto the designer-created tab control,
            // menu items and dialog.
            InitializeComponent();

            // Both values are stored before Init, which passes them to Ctrl_DeviceList and reads
            // SelectedLanguage and SelectedUnit to set the initial menu checks.
            _appSettings = appSettings;
            _parentForm = parentForm;

            Init();
            // Builds the culture from the saved language name; Translate then sets every caption
            // and re-applies the checks in the language menu.
            Translate(new CultureInfo(_appSettings.SelectedLanguage));
        }

        #endregion Constructor

        #region Public Properties

        /// <summary>
        /// When the device list control doesn't exist, a new empty list is returned, so
        /// UpdateAppSettings always has a list to pass on.
        /// </summary>
        public List<CameraDeviceSettings> DeviceSettingList
        {
            get
            {
                if (_ctrlDeviceList != null)
                {
                    return _ctrlDeviceList.DeviceSettingList;
                }
                return new List<CameraDeviceSettings>();
            }
        }

        #endregion Public Properties

        #region Public Methods

        /// <summary>
        /// With no device list the call returns at once, and the stored settings are not replaced
        /// either.
        /// </summary>
        public void UpdateSupport(APVDConfigSettings appSettings)
        {
            if (_ctrlDeviceList == null)
            {
                return;
            }

            _appSettings = appSettings;

            _ctrlDeviceList.UpdateSupport(_appSettings);
        }

        /// <summary>
        /// Settings are pushed out first, while the device list still exists and DeviceSettingList
        /// can still read from it; the list is torn down afterwards.
        /// </summary>
        public void OnDispose()
        {
            UpdateAppSettings();

            if (_ctrlDeviceList != null)
            {
                _ctrlDeviceList.OnDispose();
            }
        }

        #endregion Public Methods

        #region Private Methods

        #region Event mouse

        /// <summary>
        /// Mouse leave event on control.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TabMain_MouseLeave(object sender, EventArgs e)
        {
            // MouseMove stops firing once the pointer leaves the control, so the hovered menu
            // glyph must be restored to its normal color here.
            if (_hotTrackedButton != null)
            {
                _hotTrackedButton.ImageOptions.SvgImage = CommonImg.GetSvgMenu(_btnNormalColor);
                _hotTrackedButton = null;
            }
        }

        /// <summary>
        /// Mouse move event on control.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TabMain_MouseMove(object sender, MouseEventArgs e)
        {
            // The handler is wired only to tabMain, so sender is that tab control.
            XtraTabControl tab = (sender as XtraTabControl);
            XtraTabHitInfo hi = tab.CalcHitInfo(e.Location);

            // The view info is read as the skin type so that the header buttons and the one under
            // the pointer can be reached.
            SkinTabControlViewInfo vi = ((IXtraTab)tab).ViewInfo as SkinTabControlViewInfo;

            // Only a hit on the header button area can change the hovered glyph; any other spot
            // falls to the else branch, which restores it.
            if (hi.HitTest == XtraTabHitTest.PageHeaderButtons)
            {
                // Skips the update when the pointer is still on the same button, so the image is
                // not rebuilt on every mouse move.
                if ((vi.HeaderInfo.Buttons.HotTrackedButton != null) && (_hotTrackedButton != vi.HeaderInfo.Buttons.HotTrackedButton.Button))
                {
                    // Change the previously tracked button back into its initial state
                    if (_hotTrackedButton != null)
                    {
                        _hotTrackedButton.ImageOptions.SvgImage = CommonImg.GetSvgMenu(_btnNormalColor);
                    }

                    // Change the current button's appearance and remember a reference to it
                    vi.HeaderInfo.Buttons.HotTrackedButton.Button.ImageOptions.SvgImage = CommonImg.GetSvgMenu(_btnHoveredColor);
                    // The button is remembered so that a later move or MouseLeave can turn it back
                    // to the normal color.
                    _hotTrackedButton = vi.HeaderInfo.Buttons.HotTrackedButton.Button;
                }
            }
            else
            {
                // The pointer is off the header buttons, so the remembered button goes back to the
                // normal glyph and the reference is cleared.
                if (_hotTrackedButton != null)
                {
                    _hotTrackedButton.ImageOptions.SvgImage = CommonImg.GetSvgMenu(_btnNormalColor);
                    _hotTrackedButton = null;
                }
            }
        }

        #endregion Event mouse

        /// <summary>
        /// Init components.
        /// </summary>
        private void Init()
        {
            // Adds the custom tab painter, built with the SupportMode flag, to the shared paint
            // style list; the next line selects it by its name string.
            PaintStyleCollection.DefaultPaintStyles.Add(new CustomSkinTabRegistrator(false, Telvonex.Core.Types.Software.SupportMode));
            tabMain.PaintStyleName = "CustomSkinTabRegistrator";

            // Both grow properties of the selected header are blanked in the tab skin properties
            // before the styles below are applied.
            TabSkinProperties.SelectedHeaderUpGrow = string.Empty;
            TabSkinProperties.SelectedHeaderDownGrow = string.Empty;

            // The dictionaries exist before the device list is created below, so they are ready
            // for any event it raises. Keys are device IDs.
            _deviceEvents = new Dictionary<string, Ctrl_EventList>();
            _devicePlainConfig = new Dictionary<string, Ctrl_PlainConfig>();

            TabControlStyle.ApplyTabHeaderStyle(tabDevice, CommonImg.GetSvgCamera(), new Size(25, 25));
            TabControlStyle.ApplyMainStyle(tabMain, DevExpress.Utils.DefaultBoolean.True, ClosePageButtonShowMode.InActiveTabPageHeaderAndOnMouseHover);

            // Only the constructor calls Init, so the device list and its handlers are set up
            // once.
            if (_ctrlDeviceList == null)
            {
                _ctrlDeviceList = new Ctrl_DeviceList(_appSettings, _parentForm)
                {
                    Parent = tabDevice,
                    Dock = DockStyle.Fill
                };

                // Device list requests come back here: open events, remove a device, open plain
                // config, rename a device, save settings and open the settings file.
                _ctrlDeviceList.OnEventsDevice += CtrlDeviceList_OnEventDevice;
                _ctrlDeviceList.OnRemoveDevice += CtrlDeviceList_OnRemoveDevice;
                _ctrlDeviceList.OnAccessPlainConfig += CtrlDeviceList_OnAccessPlainConfig;
                _ctrlDeviceList.OnUpdateDevice += CtrlDeviceList_OnUpdateDevice;
                _ctrlDeviceList.OnUpdateAppSettings += CtrlDeviceList_OnUpdateAppSettings;
                _ctrlDeviceList.OnOpenAPVDSettings += CtrlDeviceList_OnOpenAPVDSettings;
                _ctrlDeviceList.BringToFront();
            }

            // The device page can't be closed: its close button is hidden here, and
            // TabMain_TabMiddleClick ignores it.
            tabDevice.ShowCloseButton = DevExpress.Utils.DefaultBoolean.False;
            tabMain.CloseButtonClick += TabMain_CloseButtonClick;
            tabMain.TabMiddleClick += TabMain_TabMiddleClick;
            // Middle-click closing fires on mouse up rather than on mouse down.
            tabMain.TabMiddleClickFiringMode = TabMiddleClickFiringMode.MouseUp;

            tabDevice.AutoScrollMinSize = minScollableSize;

            // This is the only custom header button. TabMain_CustomHeaderButtonClick finds it by
            // index 0 to open the popup menu.
            tabMain.CustomHeaderButtons.Add(new CustomHeaderButton(ButtonPredefines.Glyph));

            tabMain.CustomHeaderButtons[0].ImageOptions.SvgImage = CommonImg.GetSvgMenu(_btnNormalColor);
            // The menu glyph is drawn 18 pixels wide and 12 pixels high.
            tabMain.CustomHeaderButtons[0].ImageOptions.SvgImageSize = new Size(18, 12);
            
            tabMain.CustomHeaderButtonClick += TabMain_CustomHeaderButtonClick;
            tabMain.MouseMove += TabMain_MouseMove;
            tabMain.MouseLeave += TabMain_MouseLeave;

            barBugReport.ItemClick += BarBugReport_ItemClick;
            barExit.ItemClick += BarExit_ItemClick;
            barAbout.ItemClick += BarAbout_ItemClick;
            barResetFactory.ItemClick += BarResetFactory_ItemClick;

            // The language and unit items are built here with their first check states; Translate
            // later sets their captions.
            InitLanguages();
            InitUnits();

            DropDownStyle.ApplyDefaultPopupStyle(popupMenu, 118);

            // In support mode the bug report and factory reset entries are never shown.
            if (Telvonex.Core.Types.Software.SupportMode)
            {
                barBugReport.Visibility = BarItemVisibility.Never;
                barResetFactory.Visibility = BarItemVisibility.Never;
            }
        }

        /// <summary>
        /// Forwards the device list's request unchanged; nothing happens when no one has
        /// subscribed.
        /// </summary>
        private void CtrlDeviceList_OnOpenAPVDSettings(string path)
        {
            if(OnOpenAPVDSettings != null)
            {
                OnOpenAPVDSettings.Invoke(path);
            }
        }

        /// <summary>
        /// Every settings save in this control goes through here. With no subscriber nothing is
        /// saved.
        /// </summary>
        private void UpdateAppSettings()
        {
            if (OnUpdateAppSettings != null)
            {
                OnUpdateAppSettings(DeviceSettingList);
            }
        }

        private void InitLanguages()
        {
            // Only the dictionary values are used. Each CultureInfo becomes one menu entry.
            Dictionary<string, CultureInfo> cis = TranslateMain.GetLanguages();

            barLanguages.DrawMenuSideStrip = DevExpress.Utils.DefaultBoolean.False;

            // One check editor is shared by every language entry; each entry's own EditValue holds
            // its check state.
            CustomRepositoryItemCheckEdit checkLanguage = new CustomRepositoryItemCheckEdit();
            DropDownStyle.ApplyMainDropDownCheckedStyle(checkLanguage, CommonImg.GetSvgMenuCheck(ColorStyle.BlueNormal, 2d));
            checkLanguage.AutoWidth = true;

            foreach (KeyValuePair<string, CultureInfo> kp in cis)
            {
                CultureInfo ci = kp.Value;
                // Tag holds the CultureInfo itself. Translate and Language_ItemClick cast it back
                // to relabel the entry or switch to that language.
                BarEditItem language = new BarEditItem()
                {
                    Caption = ci.DisplayName,
                    Edit = checkLanguage,
                    Tag = ci
                };

                language.ItemClick += Language_ItemClick;
                // Editing is cancelled, so a click goes through ItemClick and the check is then
                // set in code.
                language.ShowingEditor += BarEditItem_ShowingEditor;

                language.AllowStubGlyph = DevExpress.Utils.DefaultBoolean.False;
                // Width -1 lets the check editor and the item size themselves; the height is fixed
                // at 18 for the editor and 29 for the item.
                language.EditWidth = -1;
                language.EditHeight = 18;
                language.Size = new Size(-1, 29);

                // Only the entry matching the saved language starts checked. If nothing matches, no
                // entry is checked.
                if (IsSelectedLanguage(ci))
                {
                    language.EditValue = true;
                }

                // Entries are added in the dictionary's enumeration order.
                barLanguages.AddItem(language);
            }
        }

        /// <summary>
        /// The menu holds mostly neutral cultures ("fr"), while a saved language may be specific:
        /// the support tool stores the system language ("fr-FR"). Such a culture selects the entry
        /// of its parent.
        /// </summary>
        private bool IsSelectedLanguage(CultureInfo ci)
        {
            // Example: with the saved name "fr-FR", the first test fails against "fr", but the
            // parent of "fr-FR" is "fr", so the "fr" entry is selected. With the saved name "fr",
            // the first test matches directly. A new CultureInfo is built from the saved name on
            // every call.
            return _appSettings.SelectedLanguage == ci.Name || new CultureInfo(_appSettings.SelectedLanguage).Parent.Name == ci.Name;
        }

        /// <summary>
        /// Builds one checkable entry for each EUnits name. The caption starts as the raw name
        /// until Translate replaces it.
        /// </summary>
        private void InitUnits()
        {
            barUnits.DrawMenuSideStrip = DevExpress.Utils.DefaultBoolean.False;

            CustomRepositoryItemCheckEdit checkUnits = new CustomRepositoryItemCheckEdit();
            DropDownStyle.ApplyMainDropDownCheckedStyle(checkUnits, CommonImg.GetSvgMenuCheck(ColorStyle.BlueNormal, 2d));

            // The order follows Enum.GetNames, which lists names by underlying value.
            foreach (string item in Enum.GetNames(typeof(EUnits)))
            {
                // Tag holds the enum name as a string. Translate and Units_ItemClick parse it or
                // compare against it.
                BarEditItem units = new BarEditItem()
                {
                    Caption = item,
                    Edit = checkUnits,
                    Tag = item,
                };

                units.ItemClick += Units_ItemClick;
                units.ShowingEditor += BarEditItem_ShowingEditor;

                units.AllowStubGlyph = DevExpress.Utils.DefaultBoolean.False;
                units.EditWidth = -1;
                units.EditHeight = 18;
                units.Size = new Size(-1, 29);

                // Case-insensitive here, so a saved "metric" checks the "Metric" entry. The checks
                // in Translate and Units_ItemClick use exact string equality.
                if (_appSettings.SelectedUnit.ToLower() == units.Tag.ToString().ToLower())
                {
                    units.EditValue = true;
                }

                barUnits.AddItem(units);
            }
        }

        /// <summary>
        /// Stops the inline check editor from opening, so a click on a language or unit entry only
        /// raises ItemClick.
        /// </summary>
        private void BarEditItem_ShowingEditor(object sender, ItemCancelEventArgs e)
        {
            e.Cancel = true;
        }

        /// <summary>
        /// Translator.
        /// </summary>
        /// <param name="culture"></param>
        public void Translate(CultureInfo culture)
        {
            // Set on every call: when the chosen language is already the thread's (e.g. the
            // system language), later SetCurrentThreadCulture calls must keep it, not switch to
            // the invariant culture.
            TranslateMain.CurrentCulture = culture;

            // Hash codes of two CultureInfo objects for the same culture are equal, so choosing
            // the language already in use skips the thread switch, the log entries and the
            // settings save. The captions below are still re-applied on every call.
            if (Thread.CurrentThread.CurrentUICulture.GetHashCode() != culture.GetHashCode())
            {
                // Stored as CultureInfo.ToString(), which is the culture name (for example
                // "de-DE"). InitLanguages and the loop below match SelectedLanguage against the
                // menu's culture names with IsSelectedLanguage.
                _appSettings.SelectedLanguage = culture.ToString();

                // Applies the culture set above to the current thread.
                TranslateMain.SetCurrentThreadCulture();

                // Logs the requested language, then the resulting CurrentCulture and
                // CurrentUICulture, under the current Windows user name.
                Ralvero.Core.Syst.CLog.LogEx(APVDConfigSettings.AppDataFolder, Ralvero.Core.Syst.CLog.CT_MOD_NAMES.APVD.ToString(), Ralvero.Core.Syst.CLog.CT_EVT_TYPE.INFO, "User preference", Ralvero.Core.Syst.CLog.CT_FUNCTION.SOFT_INFO, System.Security.Principal.WindowsIdentity.GetCurrent().Name, "Change language to " + culture.EnglishName + "(" + culture.Name + ")");

                Ralvero.Core.Syst.CLog.LogEx(APVDConfigSettings.AppDataFolder, Ralvero.Core.Syst.CLog.CT_MOD_NAMES.APVD.ToString(), Ralvero.Core.Syst.CLog.CT_EVT_TYPE.INFO, "System info", Ralvero.Core.Syst.CLog.CT_FUNCTION.SOFT_INFO, System.Security.Principal.WindowsIdentity.GetCurrent().Name, "CurrentCulture = " + CultureInfo.CurrentCulture.EnglishName + "(" + CultureInfo.CurrentCulture.Name + ")");
                Ralvero.Core.Syst.CLog.LogEx(APVDConfigSettings.AppDataFolder, Ralvero.Core.Syst.CLog.CT_MOD_NAMES.APVD.ToString(), Ralvero.Core.Syst.CLog.CT_EVT_TYPE.INFO, "System info", Ralvero.Core.Syst.CLog.CT_FUNCTION.SOFT_INFO, System.Security.Principal.WindowsIdentity.GetCurrent().Name, "CurrentUICulture = " + CultureInfo.CurrentUICulture.EnglishName + "(" + CultureInfo.CurrentUICulture.Name + ")");

                // Saves the new SelectedLanguage right away; this runs only when the language
                // actually changed.
                UpdateAppSettings();
            }

            // A new instance is built on every call and handed to every child control below, so
            // they all use the same translator.
            _translate = new TranslateMain();

            // Relabels the fixed device page.
            tabDevice.Text = _translate.TranslateForm.FineParking.Devices();

            barLanguages.Caption = _translate.TranslateForm.FineParking.Button_Languages();
            foreach (BarItemLink item in barLanguages.ItemLinks)
            {
                // Every link in this menu comes from InitLanguages, so each item is a BarEditItem
                // whose Tag holds a CultureInfo.
                BarEditItem language = item.Item as BarEditItem;
                CultureInfo ci = (CultureInfo)language.Tag;
                language.Caption = GetTranslatedLanguage(ci);

                // Sets the check on the link rather than the item, and clears it on all other
                // entries, so only the selected language stays checked.
                if (IsSelectedLanguage(ci))
                {
                    (item as BarEditItemLink).EditValue = true;
                }
                else
                {
                    (item as BarEditItemLink).EditValue = false;
                }
            }

            barUnits.Caption = _translate.TranslateForm.FineParking.Button_Units();
            foreach (BarItemLink item in barUnits.ItemLinks)
            {
                BarEditItem unit = item.Item as BarEditItem;
                // The Tag holds an enum name from InitUnits, so parsing it back always gives a
                // defined EUnits value.
                EUnits u = (EUnits)Enum.Parse(typeof(EUnits), (string)unit.Tag);
                unit.Caption = GetTranslatedUnitSystem(u);

                // Exact, case-sensitive comparison with the saved unit. Example: a saved "Metric"
                // checks the Metric entry, while a saved "metric" leaves every entry unchecked
                // here.
                if (_appSettings.SelectedUnit == item.Item.Tag.ToString())
                {
                    (item as BarEditItemLink).EditValue = true;
                }
                else
                {
                    (item as BarEditItemLink).EditValue = false;
                }
            }

            barBugReport.Caption = _translate.TranslateForm.FineParking.Button_BugReport();
            barAbout.Caption = _translate.TranslateForm.FineParking.Button_About();
            barExit.Caption = _translate.TranslateForm.FineParking.Button_Exit();
            barResetFactory.Caption = _translate.TranslateForm.FineParking.Button_ResetFactory();

            // Child controls are translated after the menu: first the device list, then each open
            // event tab and plain-config tab.
            if (_ctrlDeviceList != null)
            {
                _ctrlDeviceList.Translate(_translate);
            }

            if (_deviceEvents != null)
            {
                foreach (KeyValuePair<string, Ctrl_EventList> kv in _deviceEvents)
                {
                    kv.Value.Translate(_translate);
                }
            }

            if (_devicePlainConfig != null)
            {
                foreach (KeyValuePair<string, Ctrl_PlainConfig> kv in _devicePlainConfig)
                {
                    // A plain-config tab's Tag holds the device name. The title is rebuilt as
                    // "<translated title> <name>".
                    XtraTabPage tabHeader = kv.Value.Parent as XtraTabPage;
                    // Rebuilds the title from the tab's Tag. Example: for a device named "Gate 2"
                    // the title becomes the translated plain-config title, then a space, then
                    // "Gate 2".
                    tabHeader.Text = _translate.TranslateForm.CtrlPlainConfig.Title() + " " + tabHeader.Tag.ToString();

                    kv.Value.Translate(_translate);
                }
            }

            // Raised last, so subscribers run after every caption here and in the child controls
            // has been updated.
            if (OnTranslate != null)
            {
                OnTranslate.Invoke();
            }
        }

        /// <summary>
        /// Add new tab and control for event list of a particular camera.
        /// </summary>
        /// <param name="device"></param>
        private void AddEventsTab(CameraDeviceBase device)
        {
            // A device has at most one event tab. When one is already open, it is selected again
            // instead of adding a second one.
            if (_deviceEvents.ContainsKey(device.ID))
            {
                XtraTabPage foundTab = _deviceEvents[device.ID].Parent as XtraTabPage;
                foundTab.AutoScrollMinSize = minScollableSize;
                tabMain.SelectedTabPage = foundTab;

                return;
            }

            // The page is titled with the device name; CtrlDeviceList_OnUpdateDevice renames it if
            // the device is renamed.
            XtraTabPage tab = tabMain.TabPages.Add(device.Name);
            tab.AutoScrollMinSize = minScollableSize;
            // The control's Tag is the device ID. CloseTabPage uses it to remove the dictionary
            // entry, so it must stay equal to the dictionary key.
            Ctrl_EventList control = new Ctrl_EventList(device, _appSettings, _parentForm)
            {
                Parent = tab,
                Dock = DockStyle.Fill,
                Tag = device.ID
            };

            // Settings changes made inside an event tab are saved through UpdateAppSettings.
            control.OnUpdateAppSettings += EventTab_OnUpdateAppSettings;

            TabControlStyle.ApplyTabHeaderStyle(tab, CommonImg.GetSvgEvent(), new Size(25, 25));

            // Registered by device ID, which CtrlDeviceList_OnRemoveDevice and
            // CtrlDeviceList_OnUpdateDevice use to find this tab.
            _deviceEvents.Add(device.ID, control);

            // Force redraw.
            tabMain.Invalidate();

            // The new tab is brought to the front right away.
            tabMain.SelectedTabPage = tab;
        }

        /// <summary>
        /// Add new tab and control for plain config of a particular camera.
        /// </summary>
        /// <param name="device"></param>
        private void AddPlainConfigTab(CameraDeviceBase device)
        {
            // A device has at most one plain-config tab. When one is already open, it is selected
            // again instead.
            if (_devicePlainConfig.ContainsKey(device.ID))
            {
                XtraTabPage foundTab = _devicePlainConfig[device.ID].Parent as XtraTabPage;
                tabMain.SelectedTabPage = foundTab;

                return;
            }

            XtraTabPage tab = tabMain.TabPages.Add(device.ID);
            // The control gets the current translator at creation; later language changes reach it
            // through Translate.
            Ctrl_PlainConfig control = new Ctrl_PlainConfig(device, _translate, _parentForm)
            {
                Parent = tab,
                Dock = DockStyle.Fill,
                Tag = device.ID
            };

            tab.Text = _translate.TranslateForm.CtrlPlainConfig.Title() + " " + device.Name;
            // The page Tag holds the device name, so Translate can rebuild the title in a new
            // language.
            tab.Tag = device.Name;

            TabControlStyle.ApplyTabHeaderStyle(tab, CommonImg.GetSvgPlainConfig(), new Size(25, 25));

            // Force redraw.
            tabMain.Invalidate();

            tabMain.SelectedTabPage = tab;

            // Registered only after the page is set up and selected, keyed by device ID like the
            // control's Tag.
            _devicePlainConfig.Add(device.ID, control);
        }

        /// <summary>
        /// Close the tabpage containing a particular camera's control.
        /// </summary>
        /// <param name="page"></param>
        private void CloseTabPage(XtraTabPage page)
        {
            // A page with no child control is simply removed; there is no dictionary entry to
            // clean up.
            if (page.Controls.Count == 0)
            {
                tabMain.TabPages.Remove(page);
                return;
            }

            // Only the first child is examined; it is the Ctrl_EventList or Ctrl_PlainConfig
            // placed on the page when it was opened.
            var control = page.Controls[0];

            if (control == null)
            {
                tabMain.TabPages.Remove(page);
                return;
            }

            if (control is Ctrl_EventList)
            {
                (control as Ctrl_EventList).Dispose();
                // The dictionary entry is found through the control's Tag, which holds the device
                // ID.
                _deviceEvents.Remove(control.Tag.ToString());
            }
            else if (control is Ctrl_PlainConfig)
            {
                // The out value is received but not read afterwards; only the boolean result
                // decides what happens next.
                DialogResult d = DialogResult.OK;
                // When CheckUnsaved returns false, the method returns before anything is disposed,
                // so the page stays open.
                if ((control as Ctrl_PlainConfig).CheckUnsaved(true, out d) == false)
                {
                    return;
                }

                (control as Ctrl_PlainConfig).Dispose();
                _devicePlainConfig.Remove(control.Tag.ToString());
            }

            // Reached for event pages, for plain-config pages the check let through, and for pages
            // holding any other control type; those other types get no dictionary cleanup.
            tabMain.TabPages.Remove(page);
        }

        /// <summary>
        /// Get a unit system translated.
        /// </summary>
        /// <param name="unit"></param>
        /// <returns></returns>
        private string GetTranslatedUnitSystem(EUnits unit)
        {
            // Maps each unit to its translated label; any value without a case gets "?".
            string translation = "";

            switch (unit)
            {
                case EUnits.Metric:
                    translation = _translate.TranslateForm.Common.Unit_Metric();
                    break;

                case EUnits.Imperial:
                    translation = _translate.TranslateForm.Common.Unit_Imperial();
                    break;

                default:
                    translation = "?";
                    break;
            }
            return translation;
        }

        /// <summary>
        /// Get a language translated.
        /// </summary>
        /// <param name="ci"></param>
        /// <returns></returns>
        private string GetTranslatedLanguage(CultureInfo ci)
        {
            // Matches by substring of the culture name, tested in the order below, and returns the
            // first hit.
            string translation = "";

            // Example: "en-US" contains "en", so it gets the English label. "zh-CHT" matches none
            // of the first five tests and reaches the Traditional Chinese branch. The tests are
            // case-sensitive, so "zh-cht" would fall through to "?".
            if (ci.Name.Contains("en"))
            {
                translation = _translate.TranslateForm.Common.Language_English();
            }
            else if (ci.Name.Contains("de"))
            {
                translation = _translate.TranslateForm.Common.Language_German();
            }
            else if (ci.Name.Contains("es"))
            {
                translation = _translate.TranslateForm.Common.Language_Spanish();
            }
            else if (ci.Name.Contains("it"))
            {
                translation = _translate.TranslateForm.Common.Language_Italian();
            }
            else if (ci.Name.Contains("fr"))
            {
                translation = _translate.TranslateForm.Common.Language_French();
            }
            else if (ci.Name.Contains("zh-CHT"))
            {
                translation = _translate.TranslateForm.Common.Language_Chinese();
            }
            else if (ci.Name.Contains("zh-CHS"))
            {
                translation = _translate.TranslateForm.Common.Language_ChineseSimplified();
            }
            else if (ci.Name.Contains("ja"))
            {
                translation = _translate.TranslateForm.Common.Language_Japanese();
            }
            else if (ci.Name.Contains("ru"))
            {
                translation = _translate.TranslateForm.Common.Language_Russian();
            }
            else
            {
                // A culture name that matches none of the tests is labeled "?".
                translation = "?";
            }

            return translation;
        }

        /// <summary>
        /// Save bug report.
        /// </summary>
        private void SaveBugReport()
        {
            // Nothing is saved if the folder dialog is cancelled.
            if (folderBrowserDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                // Settings are pushed out before the report is written.
                UpdateAppSettings();
                // The file name is the chosen folder, then a backslash, "bugReport_", the current
                // time formatted by DateTimeToStringFileNameFormat and ".br.zip".
                SaveFile.SaveBugReport(folderBrowserDialog.SelectedPath + @"\bugReport_" + DateTimeConv.DateTimeToStringFileNameFormat(DateTime.Now) + ".br.zip", _translate, _parentForm);
            }
        }

        #region Event device list

        /// <summary>
        /// Required any save of app wettings for device.
        /// Generic called by any event done.
        /// </summary>
        private void EventTab_OnUpdateAppSettings()
        {
            // Settings changed in any event tab are saved here.
            UpdateAppSettings();
        }

        /// <summary>
        /// Required app settings from device control.
        /// </summary>
        private void CtrlDeviceList_OnUpdateAppSettings()
        {
            // The device list's save requests are passed through to UpdateAppSettings.
            UpdateAppSettings();
        }

        /// <summary>
        /// Required plain config from device control.
        /// </summary>
        /// <param name="device"></param>
        private void CtrlDeviceList_OnAccessPlainConfig(CameraDeviceBase device)
        {
            // When the device has no plain config, an error dialog with a single Yes button is
            // shown and no tab is opened.
            if ((device.PlainConfigFromCamera == null))
            {
                //some error occured, because of which plain config couldnt be loaded
                FormGenericDialog dlg = new FormGenericDialog(_translate.TranslateForm.FormMaintenance.Error_NullPlainConfig(), _translate.TranslateForm.Common.Button_Yes(), System.Windows.Forms.DialogResult.OK, _parentForm);
                // Modal, owned by the parent form; its result is not used.
                dlg.ShowDialog();
                return;
            }

            AddPlainConfigTab(device);
        }

        /// <summary>
        /// Required event row from device control.
        /// </summary>
        /// <param name="device"></param>
        private void CtrlDeviceList_OnRemoveDevice(CameraDeviceBase device)
        {
            // remove tab and control.
            string deviceId = device.ID;
            // Closes the device's event tab and its plain-config tab, if open. Unlike
            // CloseTabPage, this asks no unsaved-changes question.
            if (_deviceEvents.ContainsKey(deviceId))
            {
                Ctrl_EventList ctrl = _deviceEvents[deviceId];
                // The page is removed from the tab control before its control is disposed.
                tabMain.TabPages.Remove(ctrl.Parent as XtraTabPage);
                _deviceEvents.Remove(deviceId);
                ctrl.Dispose();
            }

            // remove tab and control.
            if (_devicePlainConfig.ContainsKey(deviceId))
            {
                // The entry is removed through the control's Tag, which holds the same device ID
                // as deviceId.
                Ctrl_PlainConfig ctrl = _devicePlainConfig[deviceId];
                tabMain.TabPages.Remove(ctrl.Parent as XtraTabPage);
                ctrl.Dispose();
                _devicePlainConfig.Remove(ctrl.Tag.ToString());
            }
        }

        /// <summary>
        /// Required" event row from device control.
        /// </summary>
        /// <param name="device"></param>
        private void CtrlDeviceList_OnEventDevice(CameraDeviceBase device)
        {
            // Opens the device's event tab, or selects it if it is already open.
            AddEventsTab(device);
        }

        /// <summary>
        /// Required update device from device control.
        /// </summary>
        /// <param name="oldId"></param>
        /// <param name="device"></param>
        private void CtrlDeviceList_OnUpdateDevice(string oldId, CameraDeviceBase device)
        {
            // Tabs are looked up by the ID the device had before the update, since the
            // dictionaries still use that key.
            string sOldId = oldId;

            if (_deviceEvents.ContainsKey(sOldId))
            {
                Ctrl_EventList eventList = _deviceEvents[sOldId];
                XtraTabPage parent = eventList.Parent as XtraTabPage;
                // The event tab's title follows the new device name.
                parent.Text = device.Name;

                // On an ID change, the entry is moved to the new key and the control's Tag is
                // updated to match, so CloseTabPage still finds the entry.
                if (sOldId != device.ID)
                {
                    eventList.Tag = device.ID;

                    // Add runs before Remove. If the new ID is already a key, Add throws and the
                    // old entry stays.
                    _deviceEvents.Add(device.ID, eventList);
                    _deviceEvents.Remove(sOldId);
                }
            }

            if (_devicePlainConfig.ContainsKey(sOldId))
            {
                Ctrl_PlainConfig control = _devicePlainConfig[sOldId];
                XtraTabPage parent = control.Parent as XtraTabPage;
                // Rebuilds the plain-config title with the new name and stores the name in the
                // Tag, so Translate can rebuild the title later.
                parent.Text = _translate.TranslateForm.CtrlPlainConfig.Title() + " " + device.Name;
                parent.Tag = device.Name;

                if (sOldId != device.ID)
                {
                    control.Tag = device.ID;
                    // Same re-keying as for event tabs: the new ID is added, then the old one is
                    // removed.
                    _devicePlainConfig.Add(device.ID, control);
                    _devicePlainConfig.Remove(sOldId);
                }
            }
        }

        #endregion Event device list

        #region Event top contextMenu

        /// <summary>
        /// Unit system event.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Units_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The Tag holds the EUnits name chosen in InitUnits, and that name is stored as the
            // selected unit.
            string item = e.Item.Tag.ToString();
            _appSettings.SelectedUnit = item;

            // Walks every unit entry, checking the one just chosen and clearing all the others.
            foreach (BarItemLink i in barUnits.ItemLinks)
            {
                BarEditItem unit = i.Item as BarEditItem;
                Enum.Parse(typeof(EUnits), (string)unit.Tag);

                if (_appSettings.SelectedUnit == i.Item.Tag.ToString())
                {
                    (i as BarEditItemLink).EditValue = true;
                    // Enum names are unique, so only one entry matches, and the settings are saved
                    // and logged once per click.
                    UpdateAppSettings();
                    Ralvero.Core.Syst.CLog.Log(Ralvero.Core.Syst.CLog.CT_MOD_NAMES.APVD.ToString(), Ralvero.Core.Syst.CLog.CT_EVT_TYPE.INFO, "User preference", Ralvero.Core.Syst.CLog.CT_FUNCTION.SOFT_INFO, System.Security.Principal.WindowsIdentity.GetCurrent().Name, "Change unit system to " + _appSettings.SelectedUnit.ToString());
                }
                else
                {
                    (i as BarEditItemLink).EditValue = false;
                }
            }

            // Closes the whole popup menu after the choice.
            popupMenu.HidePopup();
        }

        /// <summary>
        /// Language event.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Language_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The Tag holds the CultureInfo set in InitLanguages.
            CultureInfo ci = e.Item.Tag as CultureInfo;
            Translate(ci);
            // Saves even when the language is unchanged and Translate skipped its own save.
            UpdateAppSettings();

            popupMenu.HidePopup();
        }

        /// <summary>
        /// Popup menu event.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TabMain_CustomHeaderButtonClick(object sender, CustomHeaderButtonEventArgs e)
        {
            // The menu button is the only custom header button, added at index 0 in Init.
            CustomHeaderButton btnMenu = tabMain.CustomHeaderButtons[0] as CustomHeaderButton;

            if (e.Button == btnMenu)
            {
                SkinTabControlViewInfo vi = ((IXtraTab)tabMain).ViewInfo as SkinTabControlViewInfo;

                var headerInfoBounds = vi.HeaderInfo.Bounds;

                Point menuPoint = tabMain.PointToScreen(new Point(vi.HeaderInfo.ButtonsBounds.X, 0));

                menuPoint.Y = menuPoint.Y + 20;
                menuPoint.X = menuPoint.X - popupMenu.MinWidth;

                popupMenu.ShowPopup(menuPoint);
            }
        }

        /// <summary>
        /// Close tab page event.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TabMain_CloseButtonClick(object sender, EventArgs e)
        {
            // Only arguments of type ClosedPageEventArgs that carry an XtraTabPage lead to a
            // close; anything else is ignored.
            ClosedPageEventArgs closedPage = e as ClosedPageEventArgs;

            if (closedPage != null)
            {
                XtraTabPage page = closedPage.Page as XtraTabPage;
                if (page != null)
                {
                    CloseTabPage(page);
                }
            }
        }

        /// <summary>
        /// Close tab page event.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TabMain_TabMiddleClick(object sender, PageEventArgs e)
        {
            // The device page can't be closed with a middle click either.
            if (e.Page == tabDevice)
            {
                return;
            }

            XtraTabPage page = e.Page as XtraTabPage;
            CloseTabPage(page);
        }

        #endregion Event top contextMenu

        #region Event button

        /// <summary>
        /// Bug report event.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BarBugReport_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Asks for a folder, then writes the report there.
            SaveBugReport();
        }

        /// <summary>
        /// Exit event.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BarExit_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (OnExit != null)
            {
                // false means a normal exit with no factory reset.
                OnExit(false);
            }
        }

        /// <summary>
        /// About event.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BarAbout_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Modal dialog owned by the parent form.
            FormAbout aboutForm = new FormAbout(_parentForm);
            aboutForm.ShowDialog();
        }

        /// <summary>
        /// Reset factory event.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BarResetFactory_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Asks for confirmation with Yes mapped to OK and No mapped to Cancel.
            FormGenericDialog dlg = new FormGenericDialog(
                _translate.TranslateForm.FineParking.Confirmation_ResetFactory(),
                _translate.TranslateForm.Common.Button_Yes(),
                System.Windows.Forms.DialogResult.OK,
                _translate.TranslateForm.Common.Button_No(),
                System.Windows.Forms.DialogResult.Cancel, _parentForm);
            // Only OK leads on; closing with No does nothing.
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                if (OnExit != null)
                {
                    // true tells the subscriber to reset to factory settings as part of exiting.
                    OnExit(true);
                }
            }
        }

        #endregion Event button

        #endregion Private Methods
    }
}
