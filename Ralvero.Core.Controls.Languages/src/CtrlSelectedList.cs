/*
 * Supplies the six localized captions of a selection-list control (add or remove one or all, move
 * up or down), each read fresh from the constructor's manager under a CTRL_SELECTEDLIST_ key.
 */
using System.Resources;

namespace Ralvero.Core.Controls.Languages
{
    public partial class Languages
    {
        public partial class Dialogs
        {
            public class CtrlSelectedList
            {
                ResourceManager _rm;

                public CtrlSelectedList(ResourceManager rm)
                {
                    _rm = rm;
                }
                
                /// <summary>
                /// One-item and all-items actions are separate keys, so the two captions need not
                /// share wording.
                /// </summary>
                public string GetString_AddOne()
                {
                    return _rm.GetString("CTRL_SELECTEDLIST_ADDONE");
                }

                public string GetString_AddAll()
                {
                    return _rm.GetString("CTRL_SELECTEDLIST_ADDALL");
                }

                public string GetString_RemoveOne()
                {
                    return _rm.GetString("CTRL_SELECTEDLIST_REMOVEONE");
                }

                public string GetString_RemoveAll()
                {
                    return _rm.GetString("CTRL_SELECTEDLIST_REMOVEALL");
                }

                /// <summary>
                /// UP and DOWN are upper case in both method name and key, unlike the other getters
                /// here.
                /// </summary>
                public string GetString_UP()
                {
                    return _rm.GetString("CTRL_SELECTEDLIST_UP");
                }

                public string GetString_DOWN()
                {
                    return _rm.GetString("CTRL_SELECTEDLIST_DOWN");
                }
            }
        }
    }
}
