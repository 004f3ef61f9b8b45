/*
 * Supplies localized captions for an export form: the file-per-record option, export targets,
 * browse, start, stop, close, and singular and plural element counts. Each is read by a
 * DLG_EXPORT_ key from the constructor's manager.
 */
using System.Resources;

namespace Ralvero.Core.Controls.Languages
{
    public partial class Languages
    {
        public partial class Dialogs
        {
            public class DlgFormExport
            {
                ResourceManager _rm;

                public DlgFormExport(ResourceManager rm)
                {
                    _rm = rm;
                }

                /// <summary>
                /// The key contracts the name to ONEFILERECORD.
                /// </summary>
                public string GetString_OneFilePerRecord()
                {
                    return _rm.GetString("DLG_EXPORT_ONEFILERECORD");
                }

                public string GetString_ToExport()
                {
                    return _rm.GetString("DLG_EXPORT_TOEXPORT");
                }

                public string GetString_FormExport()
                {
                    return _rm.GetString("DLG_EXPORT_FORMEXPORT");
                }

                public string GetString_Browse()
                {
                    return _rm.GetString("DLG_EXPORT_BROWSE");
                }

                /// <summary>
                /// Start, Stop and Close are three entries; nothing here tracks whether an export
                /// is running.
                /// </summary>
                public string GetString_Start()
                {
                    return _rm.GetString("DLG_EXPORT_START");
                }

                public string GetString_Stop()
                {
                    return _rm.GetString("DLG_EXPORT_STOP");
                }

                public string GetString_Close()
                {
                    return _rm.GetString("DLG_EXPORT_CLOSE");
                }

                /// <summary>
                /// Singular and plural element captions are separate keys (ELEMENTTOEXPORT and
                /// ELEMENTSTOEXPORT); this class does not choose between them by count.
                /// </summary>
                public string GetString_ElementToExport()
                {
                    return _rm.GetString("DLG_EXPORT_ELEMENTTOEXPORT");
                }

                public string GetString_ElementsToExport()
                {
                    return _rm.GetString("DLG_EXPORT_ELEMENTSTOEXPORT");
                }
            }
        }
    }
}
