/*
 * Supplies the About form's localized title, labels and license error messages. Every call reads a
 * FORMABOUT_ key from the injected ResourceManager, and TranslateForm exposes the instance as
 * FormAbout.
 */
using System.Resources;

namespace Telvonex.UI.Common.Languages.Forms
{
    public class TF_About
    {
        private readonly ResourceManager _rm;

        public TF_About(ResourceManager rm)
        {
            _rm = rm;
        }

        public string Title()
        {
            return _rm.GetString("FORMABOUT_Title");
        }

        public string SupportTitle()
        {
            return _rm.GetString("FORMABOUT_SupportTitle");
        }

        public string ClientVersion()
        {
            return _rm.GetString("FORMABOUT_ClientVersion");
        }

        /// <summary>
        /// ProductHomePage and LicenseAgreement read the shorter FORMABOUT_Product and
        /// FORMABOUT_License keys, so resource entries must follow the key names, not the method
        /// names.
        /// </summary>
        public string ProductHomePage()
        {
            return _rm.GetString("FORMABOUT_Product");
        }

        public string LicenseAgreement()
        {
            return _rm.GetString("FORMABOUT_License");
        }

        public string Error_LicenseAgreeNotOpen()
        {
            return _rm.GetString("FORMABOUT_Error_LicenseAgreeNotOpen");
        }

        public string Error_LicenseAgreeNotFound()
        {
            return _rm.GetString("FORMABOUT_Error_LicenseAgreeNotFound");
        }
    }
}
