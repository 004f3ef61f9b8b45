/*
 * Returns localized texts shared across screens: standard button captions, unit system names,
 * language names and general error messages. Each method looks up one fixed key in the
 * ResourceManager supplied at construction. Text is never cached, so it follows the current UI
 * culture at the moment of the call, and a key with no resource entry yields null rather than an
 * exception.
 */
using System.Resources;

namespace Telvonex.UI.Common.Languages.Forms
{
    public class Common
    {
        private readonly ResourceManager _rm;

        /// <summary>
        /// Stores the manager without checking it. TranslateForm substitutes its default manager
        /// for null before calling this, but a direct caller passing null gets a
        /// NullReferenceException on the first lookup.
        /// </summary>
        public Common(ResourceManager rm)
        {
            _rm = rm;
        }
        /// <summary>
        /// Callers get null, not an exception, when no resource set searched contains this key.
        /// </summary>
        public string Button_Ok()
        {
            return _rm.GetString("COMMON_BUTTON_OK");
        }

        public string Button_Yes()
        {
            return _rm.GetString("COMMON_BUTTON_YES");
        }

        public string Button_No()
        {
            return _rm.GetString("COMMON_BUTTON_NO");
        }

        public string Button_Cancel()
        {
            return _rm.GetString("COMMON_BUTTON_CANCEL");
        }

        public string Button_Save()
        {
            return _rm.GetString("COMMON_BUTTON_SAVE");
        }
        public string Button_Refresh()
        {
            return _rm.GetString("COMMON_BUTTON_REFRESH");
        }
        public string Button_Delete()
        {
            return _rm.GetString("COMMON_BUTTON_DELETE");
        }
        public string Form_Title()
        {
            return _rm.GetString("COMMON_FORM_TITLE");
        }
        public string Button_Search()
        {
            return _rm.GetString("COMMON_BUTTON_SEARCH");
        }
        public string Button_Reload()
        {
            return _rm.GetString("COMMON_BUTTON_RELOAD");
        }
        public string Button_Exit()
        {
            return _rm.GetString("COMMON_BUTTON_EXIT");
        }
        public string Unit_Metric()
        {
            // Keys from here down use mixed case (COMMON_Unit_...), unlike the upper-case button
            // keys above. GetString matches names case-sensitively by default, so resource entries
            // must use exactly this spelling.
            return _rm.GetString("COMMON_Unit_Metric");
        }
        public string Unit_Imperial()
        {
            return _rm.GetString("COMMON_Unit_Imperial");
        }
        public string Language_English()
        {
            return _rm.GetString("COMMON_Language_English");
        }
        public string Language_German()
        {
            return _rm.GetString("COMMON_Language_German");
        }
        public string Language_Spanish()
        {
            return _rm.GetString("COMMON_Language_Spanish");
        }
        public string Language_Italian()
        {
            return _rm.GetString("COMMON_Language_Italian");
        }
        public string Language_French()
        {
            return _rm.GetString("COMMON_Language_French");
        }

        /// <summary>
        /// The method name names no variant, but the key it reads is the Traditional Chinese entry.
        /// The Simplified entry comes from Language_ChineseSimplified below.
        /// </summary>
        public string Language_Chinese()
        {
            return _rm.GetString("COMMON_Language_ChineseTraditional");
        }
        public string Language_ChineseSimplified()
        {
            return _rm.GetString("COMMON_Language_ChineseSimplified");
        }
        public string Language_Japanese()
        {
            return _rm.GetString("COMMON_Language_Japanese");
        }
        public string Language_Russian()
        {
            return _rm.GetString("COMMON_Language_Russian");
        }        
        public string Error_SaveFileFailed()
        {
            return _rm.GetString("COMMON_Error_SaveFileFailed");
        }

        public string Error_InvalidXmlFile()
        {
            return _rm.GetString("COMMON_Error_InvaliXmlFile");
        }
    }
}
