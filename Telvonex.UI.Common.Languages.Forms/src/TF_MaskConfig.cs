/*
 * Supplies the mask configuration form's texts: names of the drawing elements with abbreviated
 * forms, tool button captions, and the warnings, confirmation and errors raised around saving,
 * loading and PTZ presets. Each method performs one GetString lookup on a FORMMASKCONFIG_ key in
 * the injected ResourceManager, using the current UI culture, and nothing is cached. TranslateForm
 * exposes the instance under the name FormDeviceConfig.
 */
using System.Resources;

namespace Telvonex.UI.Common.Languages.Forms
{
    public class TF_MaskConfig
    {
        private readonly ResourceManager _rm;

        public TF_MaskConfig(ResourceManager rm)
        {
            _rm = rm;
        }

        public string Title()
        {
            return _rm.GetString("FORMMASKCONFIG_Title");
        }

        public string Perspective()
        {
            return _rm.GetString("FORMMASKCONFIG_Perspective");
        }

        public string Lane()
        {
            return _rm.GetString("FORMMASKCONFIG_Lane");
        }

        public string HorizontalLine1()
        {
            return _rm.GetString("FORMMASKCONFIG_HorizontalLine1");
        }

        /// <summary>
        /// Each line element has a full-name method and an ...Abr method that reads its own ...Abr
        /// key. The two texts are translated independently, so the short label need not be derived
        /// from the full one.
        /// </summary>
        public string HorizontalLine1Abr()
        {
            return _rm.GetString("FORMMASKCONFIG_HorizontalLine1Abr");
        }

        public string HorizontalLine2()
        {
            return _rm.GetString("FORMMASKCONFIG_HorizontalLine2");
        }

        public string HorizontalLine2Abr()
        {
            return _rm.GetString("FORMMASKCONFIG_HorizontalLine2Abr");
        }

        public string VerticalLine()
        {
            return _rm.GetString("FORMMASKCONFIG_VerticalLine");
        }

        public string VerticalLineAbr()
        {
            return _rm.GetString("FORMMASKCONFIG_VerticalLineAbr");
        }

        public string Button_AddLane()
        {
            return _rm.GetString("FORMMASKCONFIG_Button_AddLane");
        }

        public string Button_ValidateLane()
        {
            return _rm.GetString("FORMMASKCONFIG_Button_ValidateLane");
        }
        public string Button_Undo()
        {
            return _rm.GetString("FORMMASKCONFIG_Button_Undo");
        }
        public string Button_Redo()
        {
            return _rm.GetString("FORMMASKCONFIG_Button_Redo");
        }

        public string Button_LoadFromFile()
        {
            return _rm.GetString("FORMMASKCONFIG_Button_LoadFromFile");
        }

        public string Button_SaveToFile()
        {
            return _rm.GetString("FORMMASKCONFIG_Button_SaveToFile");
        }

        public string Button_ClearMask()
        {
            return _rm.GetString("FORMMASKCONFIG_Button_ClearMask");
        }

        public string Button_RefreshImage()
        {
            return _rm.GetString("FORMMASKCONFIG_Button_RefreshImage");
        }

        /// <summary>
        /// Reads FORMMASKCONFIG_Button_ShowAllErrors; the resource entry must use that key, which
        /// differs from the method name.
        /// </summary>
        public string Button_ShowError()
        {
            return _rm.GetString("FORMMASKCONFIG_Button_ShowAllErrors");
        }

        public string Button_Help()
        {
            return _rm.GetString("FORMMASKCONFIG_Button_Help");
        }

        public string Warning_DeleteLane()
        {
            return _rm.GetString("FORMMASKCONFIG_Warning_DeleteLane");
        }

        public string Warning_UnsavedSetting()
        {
            return _rm.GetString("FORMMASKCONFIG_Warning_UnsavedSetting");
        }

        public string Warning_SaveSetting()
        {
            return _rm.GetString("FORMMASKCONFIG_Warning_SaveSetting");
        }

        public string Warning_NoSaveWithBlockingError()
        {
            return _rm.GetString("FORMMASKCONFIG_Warning_NoSaveWithBlockingError");
        }
        /// <summary>
        /// Warning_PtzPresetUpdate and Warning_PtzPresetChanged below read two distinct keys, so
        /// each PTZ preset situation has its own message.
        /// </summary>
        public string Warning_PtzPresetUpdate()
        {
            return _rm.GetString("FORMMASKCONFIG_Warning_PtzPresetUpdate");
        }
        public string Warning_PtzPresetChanged()
        {
            return _rm.GetString("FORMMASKCONFIG_Warning_PtzPresetChanged");
        }
        public string Confirmation_SaveNonConformMask()
        {
            return _rm.GetString("FORMMASKCONFIG_Confirmation_SaveNonConformMask");
        }
        /// <summary>
        /// Separate from Error_InvalidXmlFile below, so an invalid mask file and an invalid XML
        /// file produce different messages.
        /// </summary>
        public string Error_InvalidMaskFile()
        {
            return _rm.GetString("FORMMASKCONFIG_Error_InvalidMaskFile");
        }

        /// <summary>
        /// Uses its own FORMMASKCONFIG_ key rather than Common.Error_InvalidXmlFile, so the two XML
        /// error messages are translated separately.
        /// </summary>
        public string Error_InvalidXmlFile()
        {
            return _rm.GetString("FORMMASKCONFIG_Error_InvalidXmlFile");
        }
    }
}
