/*
 * Maps event property names and event states to display text from TranslateMain, for a
 * serializable subclass of the camera-device DeviceEvent type that adds no state of its own.
 */
using System;
using static Ralvero.Core.CameraDevice.Types;
using Telvonex.UI.Common.Languages;
using Telvonex.UI.Common.Languages.Types;

namespace Telvonex.UI.Common.Types
{
         [Serializable()]
      public class DeviceEventProperties : Ralvero.Core.CameraDevice.Types.DeviceEvent
      {
        public static string TranslateProperty(string property)
        {
            // A fresh TranslateMain is built on every call, since this method takes none from the
            // caller.
            var TranslateMain = new TranslateMain();
            switch (property)
            {
         
            case "CounterSec":
                return TranslateMain.TranslateType.Event.CounterSec();
            case "EventState":
                return TranslateMain.TranslateType.Event.EventState();
            case "Snapshot":
                return TranslateMain.TranslateType.Event.Snapshot();
            case "PresetName":
                return TranslateMain.TranslateType.Event.PresetName();
            case "StartTimeLocal":
                return TranslateMain.TranslateType.Event.StartTimeLocal();
            case "LaneId":
                return TranslateMain.TranslateType.Event.LaneId();
            }
            // Unknown names come back unchanged, so a property with no translation still shows its
            // raw name.
            return property;
        }
        public static string TranslateStatus(EEventState status, TranslateMain translate)
        {
            if(translate == null)
                translate = new TranslateMain();

            switch (status) {
                case EEventState.Ongoing: return translate.TranslateType.Event.Status_Ongoing();
                case EEventState.Terminated: return translate.TranslateType.Event.Status_Terminated();
                // States other than Ongoing and Terminated yield "?".
                default: return "?";
            }
        }
     }
}
