/*
 * Supplies localized captions for a global information panel: server connection, redundancy and
 * licence, workstation sync error, event counts, and server and workstation clocks. Each getter
 * does one uncached lookup of a CTRL_GLOBALINFOPANEL_ key through the manager passed to the
 * constructor.
 */
using System.Resources;

namespace Ralvero.Core.Controls.Languages
{
    public partial class Languages
    {
        public partial class Dialogs
        {
            public class CtrlGlobalInfoPanel
            {
                ResourceManager _rm;

                public CtrlGlobalInfoPanel(ResourceManager rm)
                {
                    _rm = rm;
                }

                /// <summary>
                /// The three server captions use SRV in both key and method name, and each is a
                /// separate entry.
                /// </summary>
                public string GetString_ConnectedSrv()
                {
                    return _rm.GetString("CTRL_GLOBALINFOPANEL_CONNECTED_SRV");
                }

                public string GetString_RedundantSrv()
                {
                    return _rm.GetString("CTRL_GLOBALINFOPANEL_REDUNDANT_SRV");
                }

                public string GetString_LicenseSrv()
                {
                    return _rm.GetString("CTRL_GLOBALINFOPANEL_LICENSE_SRV");
                }

                public string GetString_WksSyncErr()
                {
                    return _rm.GetString("CTRL_GLOBALINFOPANEL_WKS_SYNCERR");
                }

                public string GetString_EvtToProcess()
                {
                    return _rm.GetString("CTRL_GLOBALINFOPANEL_EVTTOPROCESS");
                }

                /// <summary>
                /// Singular and plural event captions are distinct keys (PRIORITYEVENT and
                /// PRIORITYEVENTS); this class does not pick between them by count.
                /// </summary>
                public string GetString_PriorityEvent()
                {
                    return _rm.GetString("CTRL_GLOBALINFOPANEL_PRIORITYEVENT");
                }

                public string GetString_OtherEvent()
                {
                    return _rm.GetString("CTRL_GLOBALINFOPANEL_OTHEREVENT");
                }

                public string GetString_PriorityEvents()
                {
                    return _rm.GetString("CTRL_GLOBALINFOPANEL_PRIORITYEVENTS");
                }

                public string GetString_OtherEvents()
                {
                    return _rm.GetString("CTRL_GLOBALINFOPANEL_OTHEREVENTS");
                }

                /// <summary>
                /// Server and workstation date-time captions are separate entries; no date or time
                /// is formatted here.
                /// </summary>
                public string GetString_ServerDateTime()
                {
                    return _rm.GetString("CTRL_GLOBALINFOPANEL_SRV_DATETIME");
                }

                public string GetString_WksDateTime()
                {
                    return _rm.GetString("CTRL_GLOBALINFOPANEL_WKS_DATETIME");
                }
            }
        }
    }
}
