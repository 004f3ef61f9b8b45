/*
 * Provides the login screen's localized labels and its password error message. Each is a direct
 * GetString lookup on a CTRLLOGIN_ key in the manager passed in, so the text tracks the current UI
 * culture at call time. TranslateForm exposes the instance as Login.
 */
using System.Resources;

namespace Telvonex.UI.Common.Languages.Forms
{
    public class CtrlLogin
    {
        private readonly ResourceManager _rm;

        public CtrlLogin(ResourceManager rm)
        {
            _rm = rm;
        }

        public string WelcomeTo()
        {
            return _rm.GetString("CTRLLOGIN_GUI_WelcomeTo");
        }

        public string FineParking()
        {
            return _rm.GetString("CTRLLOGIN_GUI_FineParking");
        }

        public string Username()
        {
            return _rm.GetString("CTRLLOGIN_GUI_Username");
        }

        public string Password()
        {
            return _rm.GetString("CTRLLOGIN_GUI_Password");
        }

        public string RememberMe()
        {
            return _rm.GetString("CTRLLOGIN_GUI_RememberMe");
        }

        public string ForgotPassword()
        {
            return _rm.GetString("CTRLLOGIN_GUI_ForgotPassword");
        }

        /// <summary>
        /// Only this method reads from the CTRLLOGIN_MSG_ group; every other method here uses
        /// CTRLLOGIN_GUI_ keys.
        /// </summary>
        public string ErrorPassword()
        {
            return _rm.GetString("CTRLLOGIN_MSG_ErrorPassword");
        }

        public string Login()
        {
            return _rm.GetString("CTRLLOGIN_GUI_Login");
        }
    }
}
