/*
 * Supplies the add-device form's localized captions, selection texts and validation warnings from
 * the given ResourceManager, with one uncached GetString per call. Most keys carry the
 * FORMADDDEVICE_ prefix. TranslateForm exposes the instance as AddDevice.
 */
using System.Resources;

namespace Telvonex.UI.Common.Languages.Forms
{
    public class TF_AddDevice
    {        
        private readonly ResourceManager _rm;

        public TF_AddDevice(ResourceManager rm)
        {
            _rm = rm;
        }

        public string Title()
        {
            return _rm.GetString("FORMADDDEVICE_Title");
        }

        /// <summary>
        /// Button_Add reads FORMADDDEVICE_Add, while Button_AddDevice below reads
        /// FORMADDDEVICE_BUTTON_AddDevice. They are separate entries and can hold different texts.
        /// </summary>
        public string Button_Add()
        {
            return _rm.GetString("FORMADDDEVICE_Add");
        }

        public string Button_DefaultLogin()
        {
            return _rm.GetString("FORMADDDEVICE_DefaultLogin");
        }

        public string Button_DefaultPwd()
        {
            return _rm.GetString("FORMADDDEVICE_DefaultPwd");
        }

        public string Button_Search()
        {
            return _rm.GetString("FORMADDDEVICE_BUTTON_Search");
        }
        /// <summary>
        /// Reads the shared COMMON_BUTTON_REFRESH key, so it returns the same text as
        /// Common.Button_Refresh, and editing that one entry changes both.
        /// </summary>
        public string Button_Refresh()
        {
            return _rm.GetString("COMMON_BUTTON_REFRESH");
        }
        public string Button_AddDevice()
        {
            return _rm.GetString("FORMADDDEVICE_BUTTON_AddDevice");
        }

        public string Warning_IPInvalid()
        {
            return _rm.GetString("FORMADDDEVICE_Warning_IPInvalid");
        }

        /// <summary>
        /// A separate entry from TF_Maintenance.Error_DuplicateCamera, so the two duplicate-camera
        /// messages are translated independently.
        /// </summary>
        public string Warning_DuplicateCamera()
        {
            return _rm.GetString("FORMADDDEVICE_Warning_DuplicateCamera");
        }

        public string Warning_DeviceNameExist()
        {
            return _rm.GetString("FORMADDDEVICE_Warning_DeviceNameExist");
        }

        public string Warning_DeviceNameEmpty()
        {
            return _rm.GetString("FORMADDDEVICE_Warning_DeviceNameEmpty");
        }
        public string NbDevicesSelected()
        {
            return _rm.GetString("FORMADDDEVICE_NbDevicesSelected");
        }
        public string CheckSelection()
        {
            return _rm.GetString("FORMADDDEVICE_CheckSelection");
        }
    }
}
