/*
 * Supplies localized texts for a PDF export form: a close caption and report texts for the title,
 * the filter section, the list and statistics headers, unassigned entries and the total duration.
 * The report keys share the RT_ segment after DLG_FORMPDFEXPORT_, which keeps them together in the
 * resources.
 */
using System.Resources;

namespace Ralvero.Core.Controls.Languages
{
    public partial class Languages
    {
        public partial class Dialogs
        {
            public partial class DlgFormPdfExport
            {
                ResourceManager _rm;

                /// <summary>
                /// Stores the manager as given; all eight getters read through it.
                /// </summary>
                public DlgFormPdfExport(ResourceManager rm)
                {
                    _rm = rm;
                }

                /// <summary>
                /// Close has no RT_ segment and is a separate entry from DLG_EXPORT_CLOSE in the
                /// plain export form.
                /// </summary>
                public string GetString_Close()
                {
                    return _rm.GetString("DLG_FORMPDFEXPORT_CLOSE");
                }

                public string GetString_ReportTitle()
                {
                    return _rm.GetString("DLG_FORMPDFEXPORT_RT_TITLE");
                }

                /// <summary>
                /// The no-filter text and the filter header are separate entries; this class does
                /// not choose which one a report uses.
                /// </summary>
                public string GetString_ReportNoFilter()
                {
                    return _rm.GetString("DLG_FORMPDFEXPORT_RT_NOFILTER");
                }

                public string GetString_ReportFilterHeader()
                {
                    return _rm.GetString("DLG_FORMPDFEXPORT_RT_FILTERHEADER");
                }

                public string GetString_ReportListHeader()
                {
                    return _rm.GetString("DLG_FORMPDFEXPORT_RT_LISTHEADER");
                }

                public string GetString_ReportStatisticsHeader()
                {
                    return _rm.GetString("DLG_FORMPDFEXPORT_RT_STATISTICSHEADER");
                }

                public string GetString_ReportUnassigned()
                {
                    return _rm.GetString("DLG_FORMPDFEXPORT_RT_UNASSIGNED");
                }

                public string GetString_ReportTotalDuration()
                {
                    return _rm.GetString("DLG_FORMPDFEXPORT_RT_TOTALDURATION");
                }
            }
        }
    }
}
