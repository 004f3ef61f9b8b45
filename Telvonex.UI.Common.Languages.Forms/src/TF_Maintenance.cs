/*
 * Supplies the maintenance form's texts: labels for its actions (server report, plain
 * configuration access, factory reset, log download, secure connection), descriptions for three of
 * them, and the warnings and errors shown around those actions. Every method is one GetString
 * lookup on a FORMMAINTENANCE_ key against the current UI culture. TranslateForm exposes the
 * instance as FormMaintenance.
 */
using System.Resources;

namespace Telvonex.UI.Common.Languages.Forms
{
    public class TF_Maintenance
    {
        private readonly ResourceManager _rm;

        public TF_Maintenance(ResourceManager rm)
        {
            _rm = rm;
        }

        public string Title()
        {
            return _rm.GetString("FORMMAINTENANCE_Title");
        }

        /// <summary>
        /// Each ...Desc method pairs with the same-named method without the suffix further down.
        /// They read separate keys, so an action's description and its label are translated
        /// independently.
        /// </summary>
        public string ServerReportDesc()
        {
            return _rm.GetString("FORMMAINTENANCE_ServerReportDesc");
        }

        public string AccessPlainConfigDesc()
        {
            return _rm.GetString("FORMMAINTENANCE_AccessPlainConfigDesc");
        }

        public string ResetFactoryDesc()
        {
            return _rm.GetString("FORMMAINTENANCE_ResetFactoryDesc");
        }

        public string ServerReport()
        {
            return _rm.GetString("FORMMAINTENANCE_ServerReport");
        }

        public string AccessPlainConfig()
        {
            return _rm.GetString("FORMMAINTENANCE_AccessPlainConfig");
        }

        public string ResetFactory()
        {
            return _rm.GetString("FORMMAINTENANCE_ResetFactory");
        }

        public string DownloadCurrentLogs()
        {
            return _rm.GetString("FORMMAINTENANCE_DownloadCurrentLogs");
        }

        public string EnableSecureConnection()
        {
            return _rm.GetString("FORMMAINTENANCE_EnableSecureConnection");
        }

        /// <summary>
        /// Independent of CtrlPlainConfig.Warning_UnsavedChanges and its CTRLPLAINCONFIG_ key;
        /// editing one entry does not affect the other.
        /// </summary>
        public string Warning_UnsavedChanges()
        {
            return _rm.GetString("FORMMAINTENANCE_Warning_UnsavedChanges");
        }

        public string Warning_FactoryReset()
        {
            return _rm.GetString("FORMMAINTENANCE_Warning_FactoryReset");
        }

        public string Warning_AccessPlainConfig()
        {
            return _rm.GetString("FORMMAINTENANCE_Warning_AccessPlainConfig");
        }

        public string Warning_BugReport()
        {
            return _rm.GetString("FORMMAINTENANCE_Warning_BugReport");
        }

        public string Error_NullPlainConfig()
        {
            return _rm.GetString("FORMMAINTENANCE_Error_NullPlainConfig");
        }

        public string Error_NullBugReport()
        {
            return _rm.GetString("FORMMAINTENANCE_Error_NullBugReport");
        }

        /// <summary>
        /// Independent of TF_AddDevice.Warning_DuplicateCamera, which reads a FORMADDDEVICE_ key.
        /// </summary>
        public string Error_DuplicateCamera()
        {
            return _rm.GetString("FORMMAINTENANCE_Error_DuplicateCamera");

        }
    }
}
