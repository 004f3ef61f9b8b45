/*
 * Supplies localized incident-list texts: action captions, show/hide filter labels by incident
 * category and by lifecycle or acknowledgement state, and duration unit words. Each getter does a
 * single uncached lookup of a literal key through the manager given to the constructor. Most keys
 * carry the CMP_INCLIST_ prefix, but the first two carry CMP_VEHLIST_, so those texts are found
 * under the vehicle-list prefix in the resources.
 */
using System.Resources;

namespace Ralvero.Core.Controls.Languages
{
    public partial class Languages
    {
        public partial class Dialogs
        {
            public class CmpIncidentList
            {
                /// <summary>
                /// Set by the constructor and used by every getter below.
                /// </summary>
                ResourceManager _rm;

                /// <summary>
                /// No null check is made; a null manager makes every getter throw
                /// NullReferenceException.
                /// </summary>
                public CmpIncidentList(ResourceManager rm)
                {
                    _rm = rm;
                }

                /// <summary>
                /// Reads CMP_VEHLIST_ARCHIVEINC, a different entry from the CMP_INCLIST_ARCHIVE key
                /// read by GetString_ArchiveInc, so the two captions can differ per language.
                /// </summary>
                public string GetString_ArchiveIncidents()
                {
                    return _rm.GetString("CMP_VEHLIST_ARCHIVEINC");
                }

                /// <summary>
                /// Pairs with GetString_ArchiveIncidents under the same vehicle-list prefix.
                /// </summary>
                public string GetString_UnarchiveIncidents()
                {
                    return _rm.GetString("CMP_VEHLIST_UNARCHIVEINC");
                }

                public string GetString_FilterInc()
                {
                    return _rm.GetString("CMP_INCLIST_FILTER");
                }

                public string GetString_ArchiveInc()
                {
                    return _rm.GetString("CMP_INCLIST_ARCHIVE");
                }

                public string GetString_ExportToCsvInc()
                {
                    return _rm.GetString("CMP_INCLIST_EXPORTCSV");
                }

                public string GetString_BlackScreen()
                {
                    return _rm.GetString("CMP_INCLIST_BLACKSCREEN");
                }

                public string GetString_ManualEndInc()
                {
                    return _rm.GetString("CMP_INCLIST_MANUALENDINC");
                }

                /// <summary>
                /// Approve and disapprove are separate keys, APPROVEINC and DISAPPROVEINC, not one
                /// text with a negation added in code.
                /// </summary>
                public string GetString_ApproveInc()
                {
                    return _rm.GetString("CMP_INCLIST_APPROVEINC");
                }

                public string GetString_DisApproveInc()
                {
                    return _rm.GetString("CMP_INCLIST_DISAPPROVEINC");
                }

                /// <summary>
                /// The method name and the key order their words differently: ReportInc reads
                /// INCIDENTREPORT.
                /// </summary>
                public string GetString_ReportInc()
                {
                    return _rm.GetString("CMP_INCLIST_INCIDENTREPORT");
                }

                /// <summary>
                /// Category filter pairs start here (offense, external, traffic, record, technical,
                /// functional). Their keys spell DISPLAY_ and HIDE_ in full, unlike the DISP_ form
                /// used by the equipment list.
                /// </summary>
                public string GetString_DisplayOffense()
                {
                    return _rm.GetString("CMP_INCLIST_DISPLAY_OFFENSE");
                }

                public string GetString_HideOffense()
                {
                    return _rm.GetString("CMP_INCLIST_HIDE_OFFENSE");
                }

                public string GetString_DisplayExternal()
                {
                    return _rm.GetString("CMP_INCLIST_DISPLAY_EXTERNAL");
                }

                public string GetString_HideExternal()
                {
                    return _rm.GetString("CMP_INCLIST_HIDE_EXTERNAL");
                }

                public string GetString_DisplayTraffic()
                {
                    return _rm.GetString("CMP_INCLIST_DISPLAY_TRAFFIC");
                }

                public string GetString_HideTraffic()
                {
                    return _rm.GetString("CMP_INCLIST_HIDE_TRAFFIC");
                }

                public string GetString_DisplayRecord()
                {
                    return _rm.GetString("CMP_INCLIST_DISPLAY_RECORD");
                }

                public string GetString_HideRecord()
                {
                    return _rm.GetString("CMP_INCLIST_HIDE_RECORD");
                }

                public string GetString_DisplayTechnical()
                {
                    return _rm.GetString("CMP_INCLIST_DISPLAY_TECHNICAL");
                }

                public string GetString_HideTechnical()
                {
                    return _rm.GetString("CMP_INCLIST_HIDE_TECHNICAL");
                }

                public string GetString_DisplayFunctional()
                {
                    return _rm.GetString("CMP_INCLIST_DISPLAY_FUNCTIONAL");
                }

                public string GetString_HideFunctional()
                {
                    return _rm.GetString("CMP_INCLIST_HIDE_FUNCTIONAL");
                }

                /// <summary>
                /// State filter pairs follow, keyed DISPLAY_INC_ or HIDE_INC_ plus the state, so
                /// each state needs two resource entries.
                /// </summary>
                public string GetString_DisplayOngoingInc()
                {
                    return _rm.GetString("CMP_INCLIST_DISPLAY_INC_ONGOING");
                }

                public string GetString_HideOngoingInc()
                {
                    return _rm.GetString("CMP_INCLIST_HIDE_INC_ONGOING");
                }

                public string GetString_DisplayTerminatedInc()
                {
                    return _rm.GetString("CMP_INCLIST_DISPLAY_INC_TERMINATED");
                }

                public string GetString_HideTerminatedInc()
                {
                    return _rm.GetString("CMP_INCLIST_HIDE_INC_TERMINATED");
                }

                public string GetString_DisplayAckInc()
                {
                    return _rm.GetString("CMP_INCLIST_DISPLAY_INC_ACKED");
                }

                public string GetString_HideAckInc()
                {
                    return _rm.GetString("CMP_INCLIST_HIDE_INC_ACKED");
                }

                /// <summary>
                /// ACKEDFA is a separate state from ACKED, with its own pair of keys, so changing
                /// one text leaves the other untouched.
                /// </summary>
                public string GetString_DisplayAckFAInc()
                {
                    return _rm.GetString("CMP_INCLIST_DISPLAY_INC_ACKEDFA");
                }

                public string GetString_HideAckFAInc()
                {
                    return _rm.GetString("CMP_INCLIST_HIDE_INC_ACKEDFA");
                }

                /// <summary>
                /// The not-acknowledged pair uses NACKED in its keys where the method names use
                /// NAck.
                /// </summary>
                public string GetString_DisplayNAckInc()
                {
                    return _rm.GetString("CMP_INCLIST_DISPLAY_INC_NACKED");
                }

                public string GetString_HideNAckInc()
                {
                    return _rm.GetString("CMP_INCLIST_HIDE_INC_NACKED");
                }

                /// <summary>
                /// Duration units are three independent entries for hour, minute and seconds. The
                /// getters do no pluralisation, so any plural form must be in the resource text
                /// itself.
                /// </summary>
                public string GetString_DurationHour()
                {
                    return _rm.GetString("CMP_INCLIST_DURATION_HOUR");
                }

                public string GetString_DurationMinute()
                {
                    return _rm.GetString("CMP_INCLIST_DURATION_MINUTE");
                }

                public string GetString_DurationSeconds()
                {
                    return _rm.GetString("CMP_INCLIST_DURATION_SECONDS");
                }
            }
        }
    }
}
