/*
 * Gives the multi-live view its show/hide incident labels by acknowledgement and lifecycle state.
 * Each getter passes a literal CMP_MULTILIVE_ key to _rm.GetString and returns the result as is.
 * These keys use the short NACK, ACK and ACKFA forms, separate from the incident list's NACKED,
 * ACKED and ACKEDFA entries, so the two views are translated independently.
 */
using System.Resources;

namespace Ralvero.Core.Controls.Languages
{
    public partial class Languages
    {
        public partial class Dialogs
        {
            public partial class CmpMultiLive
            {
                public string GetString_DisplayNAckInc()
                {
                    return _rm.GetString("CMP_MULTILIVE_DISPLAY_INC_NACK");
                }

                public string GetString_DisplayOngoingInc()
                {
                    return _rm.GetString("CMP_MULTILIVE_DISPLAY_INC_ONGOING");
                }

                /// <summary>
                /// The name reads Terminatedk while the key reads INC_TERMINATED, so a search on
                /// one spelling misses the other; the matching Hide getter below has the same
                /// naming.
                /// </summary>
                public string GetString_DisplayTerminatedkInc()
                {
                    return _rm.GetString("CMP_MULTILIVE_DISPLAY_INC_TERMINATED");
                }

                public string GetString_HideAckInc()
                {
                    return _rm.GetString("CMP_MULTILIVE_HIDE_INC_ACK");
                }

                public string GetString_HideAckFAInc()
                {
                    return _rm.GetString("CMP_MULTILIVE_HIDE_INC_ACKFA");
                }

                public string GetString_HideNAckInc()
                {
                    return _rm.GetString("CMP_MULTILIVE_HIDE_INC_NACK");
                }

                public string GetString_HideOngoingInc()
                {
                    return _rm.GetString("CMP_MULTILIVE_HIDE_INC_ONGOING");
                }

                public string GetString_HideTerminatedkInc()
                {
                    return _rm.GetString("CMP_MULTILIVE_HIDE_INC_TERMINATED");
                }
            }
        }
    }
}
