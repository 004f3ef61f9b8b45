/*
 * Supplies the event list screen's localized texts, one GetString lookup per method under
 * CTRLEVENTLIST_ keys. TranslateForm exposes its instance as DeviceEvent.
 */
using System.Resources;

namespace Telvonex.UI.Common.Languages.Forms
{
    public class CtrlEventList
    {
        private readonly ResourceManager _rm;

        public CtrlEventList(ResourceManager rm)
        {
            _rm = rm;
        }

        public string Button_SimulateEvent()
        {
            return _rm.GetString("CTRLEVENTLIST_BUTTON_SimulateEvent");
        }

        /// <summary>
        /// The resource entry must match this key exactly, including the repeated Button part, to
        /// give a non-null result.
        /// </summary>
        public string Button_Refresh()
        {
            return _rm.GetString("CTRLEVENTLIST_BUTTON_Button_Refresh");
        }

        public string Error_MaskNotSet()
        {
            return _rm.GetString("CTRLEVENTLIST_SimulError_MaskNotSet");
        }

        public string NbEvents()
        {
            return _rm.GetString("CTRLEVENTLIST_NbEvents");
        }
    }
}
