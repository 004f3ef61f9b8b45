/*
 * Provides localized labels for event fields such as counter, preset, lane and start times, plus
 * the two event status names. Each is read from the injected ResourceManager on every call.
 */
using Telvonex.UI.Common.Languages.Types.Resources;
using System.Resources;

namespace Telvonex.UI.Common.Languages.Types
{
    public class DeviceEvent
    {
        private readonly ResourceManager _rm;

        public DeviceEvent(ResourceManager rm)
        {
            _rm = rm;
        }

        public string CounterSec()
        {
            return _rm.GetString("TYPE_EVENT_CounterSec");
        }
        public string EventState()
        {
            return _rm.GetString("TYPE_EVENT_EventState");
        }
        public string Snapshot()
        {
            return _rm.GetString("TYPE_EVENT_Snapshot");
        }
        public string PresetName()
        {
            return _rm.GetString("TYPE_EVENT_PresetName");
        }
        /// <summary>
        /// UTC and local start times use separate keys, so both columns can carry distinct labels.
        /// </summary>
        public string StartTimeUtc()
        {
            return _rm.GetString("TYPE_EVENT_StartTimeUtc");
        }
        public string StartTimeLocal()
        {
            return _rm.GetString("TYPE_EVENT_StartTimeLocal");
        }
        public string LaneId()
        {
            return _rm.GetString("TYPE_EVENT_LaneId");
        }
        /// <summary>
        /// The status texts use the TYPE_EVENTSTATUS_ prefix instead of TYPE_EVENT_, so they form
        /// their own key group apart from the field labels.
        /// </summary>
        public string Status_Ongoing()
        {
            return _rm.GetString("TYPE_EVENTSTATUS_Ongoing");
        }
        public string Status_Terminated()
        {
            return _rm.GetString("TYPE_EVENTSTATUS_Terminated");
        }
    }
}
