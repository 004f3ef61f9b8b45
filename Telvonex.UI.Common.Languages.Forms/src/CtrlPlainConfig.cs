/*
 * Holds the plain configuration control's title, its no-module-selected notice and its
 * unsaved-changes warning, each fetched on demand from CTRLPLAINCONFIG_ keys. TranslateForm
 * exposes the instance as CtrlPlainConfig.
 */
using System.Resources;

namespace Telvonex.UI.Common.Languages.Forms
{
    public class CtrlPlainConfig
    {
        private readonly ResourceManager _rm;

        public CtrlPlainConfig(ResourceManager rm)
        {
            _rm = rm;
        }

        public string Title()
        {
            return _rm.GetString("CTRLPLAINCONFIG_Title");
        }

        public string NoModuleSelected()
        {
            return _rm.GetString("CTRLPLAINCONFIG_NoModuleSelected");
        }

        public string Warning_UnsavedChanges()
        {
            return _rm.GetString("CTRLPLAINCONFIG_WARNING_UnsavedChanges");
        }
    }
}
