/*
 * Supplies the device list screen's localized captions, prompts, confirmations and warnings, each
 * read from a CTRLDEVICELIST_ key in the ResourceManager given to the constructor. Every method
 * performs a fresh GetString lookup against the current UI culture, so changing the culture
 * between calls changes the returned text without rebuilding this object. TranslateForm constructs
 * one instance and exposes it through its FineParking property.
 */
using System.Resources;

namespace Telvonex.UI.Common.Languages.Forms
{
    public class CtrlDeviceList
    {
        private readonly ResourceManager _rm;

        /// <summary>
        /// The manager is not checked here. TranslateForm replaces a null manager before
        /// constructing this class, but a direct caller passing null gets a NullReferenceException
        /// on the first text lookup.
        /// </summary>
        public CtrlDeviceList(ResourceManager rm)
        {
            _rm = rm;
        }

        public string Title()
        {
            return _rm.GetString("CTRLDEVICELIST_Title");
        }

        public string Devices()
        {
            return _rm.GetString("CTRLDEVICELIST_Devices");
        }

        public string Button_AddDevice()
        {
            return _rm.GetString("CTRLDEVICELIST_BUTTON_AddDevice");
        }

        public string Button_Events()
        {
            return _rm.GetString("CTRLDEVICELIST_BUTTON_Events");
        }

        public string Button_Mask()
        {
            return _rm.GetString("CTRLDEVICELIST_BUTTON_Mask");
        }

        public string Button_Settings()
        {
            return _rm.GetString("CTRLDEVICELIST_BUTTON_Settings");
        }

        public string Button_Remove()
        {
            return _rm.GetString("CTRLDEVICELIST_BUTTON_Remove");
        }

        public string Button_BugReport()
        {
            return _rm.GetString("CTRLDEVICELIST_BUTTON_BugReport");
        }

        public string Button_About()
        {
            return _rm.GetString("CTRLDEVICELIST_BUTTON_About");
        }

        /// <summary>
        /// Reads its own CTRLDEVICELIST_ key rather than COMMON_BUTTON_EXIT, so this caption can be
        /// translated independently of Common.Button_Exit.
        /// </summary>
        public string Button_Exit()
        {
            return _rm.GetString("CTRLDEVICELIST_BUTTON_Exit");
        }

        public string Button_Units()
        {
            return _rm.GetString("CTRLDEVICELIST_BUTTON_Units");
        }

        public string Button_Languages()
        {
            return _rm.GetString("CTRLDEVICELIST_BUTTON_Languages");
        }

        public string Button_Live()
        {
            return _rm.GetString("CTRLDEVICELIST_BUTTON_Live");
        }

        public string Button_ResetFactory()
        {
            return _rm.GetString("CTRLDEVICELIST_BUTTON_ResetFactory");
        }

        public string Button_OpenSettingsFile()
        {
            return _rm.GetString("CTRLDEVICELIST_BUTTON_OpenSettingsFile");
        }

        /// <summary>
        /// Search and Button_Search below read two separate keys, so the search label and the
        /// search button can carry different texts.
        /// </summary>
        public string Search()
        {
            return _rm.GetString("CTRLDEVICELIST_Search");
        }

        public string Button_Search()
        {
            return _rm.GetString("CTRLDEVICELIST_BUTTON_Search");
        }

        public string Confirmation_DeleteDevice()
        {
            return _rm.GetString("CTRLDEVICELIST_Confirmation_DeleteDevice");
        }

        public string Warning_SoftwareAlreadyStarted()
        {
            return _rm.GetString("CTRLDEVICELIST_Warning_SoftwareAlreadyStarted");
        }

        public string Warning_FailToLoadUserSettings()
        {
            return _rm.GetString("CTRLDEVICELIST_Warning_FailToLoadUserSettings");
        }

        public string Warning_OldUserSettings()
        {
            return _rm.GetString("CTRLDEVICELIST_Warning_OldUserSettings");
        }

        /// <summary>
        /// The text is returned as stored. Any device count shown next to it is added by the
        /// caller, not here.
        /// </summary>
        public string NbDevices()
        {
            return _rm.GetString("CTRLDEVICELIST_NbDevices");
        }
        public string Confirmation_ResetFactory()
        {
            return _rm.GetString("CTRLDEVICELIST_Confirmation_ResetFactory");
        }
        public string SupportToolTitle()
        {
            return _rm.GetString("CTRLDEVICELIST_SupportToolTitle");
        }
    }

}
