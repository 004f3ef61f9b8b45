/*
 * Turns camera-device property names and EDeviceState values into display text drawn from a
 * TranslateMain instance, for a serializable subclass of CameraDeviceProperties that adds no
 * state. Each of the three static methods replaces a null translate with a new TranslateMain
 * before use, so callers may pass null. TranslateProperty covers property labels, TranslateStatus
 * the short state label, and TranslateStatusRecommendation the advice text for the same state. The
 * two state methods handle the same set of states, so a new EDeviceState value needs a case in
 * both, or it shows "?".
 */
using System;
using static Ralvero.Core.CameraDevice.Types;
using Telvonex.UI.Common.Languages;
using Telvonex.UI.Common.Languages.Types;
using Ralvero.Core.CameraDevice;

namespace Telvonex.UI.Common.Types
{
         [Serializable()]
      public class DeviceProperties : CameraDeviceProperties
      {
        public static string TranslateProperty(string property, TranslateMain translate)
        {
            // A null translate is replaced by a new TranslateMain, so the lookups below always
            // have an instance to call.
            if (translate == null)
                translate = new TranslateMain();

            // Keys are exact, case-sensitive property names; "User" and "Pwd" map to the Username
            // and Password texts, so the key and the text method name differ there.
            switch (property) {
                case "Model": return translate.TranslateType.CameraDevice.Model();
                case "SerialNumber": return translate.TranslateType.CameraDevice.SerialNumber();
                case "DeviceState": return translate.TranslateType.CameraDevice.DeviceState();
                case "IpAddress": return translate.TranslateType.CameraDevice.IpAddress();
                case "MaskFromCamera": return translate.TranslateType.CameraDevice.MaskFromCamera();
                case "AppVersion": return translate.TranslateType.CameraDevice.AppVersion();
                case "Name": return translate.TranslateType.CameraDevice.Name();
                case "PlainConfigFromCamera": return translate.TranslateType.CameraDevice.PlainConfigFromCamera();
                case "Snapshot": return translate.TranslateType.CameraDevice.Snapshot();
                case "User": return translate.TranslateType.CameraDevice.Username();
                case "Pwd": return translate.TranslateType.CameraDevice.Password();
                case "AcapHttpPort": return translate.TranslateType.CameraDevice.AcapHttpPort();
                case "HttpPort": return translate.TranslateType.CameraDevice.HttpPort();
                case "HttpsPort": return translate.TranslateType.CameraDevice.HttpsPort();
                case "Firmware": return translate.TranslateType.CameraDevice.Firmware();
   }
            // Unlike the event variant, an unknown name yields "?" rather than the name itself, so
            // "Location" would show as "?".
            return "?";
        }
        
        public static string TranslateStatus(EDeviceState status, TranslateMain translate)
        {
            if(translate == null)
                translate = new TranslateMain();

            // Each state maps to its Status_ text; the switch is on the enum, so an undefined
            // numeric value falls to the default.
            switch (status) {
                case EDeviceState.NotJoinable: return translate.TranslateType.DeviceStatus.Status_NotJoinable();
                case EDeviceState.InvalidCredentials: return translate.TranslateType.DeviceStatus.Status_InvalidCredentials();
                case EDeviceState.AppNotInstalled: return translate.TranslateType.DeviceStatus.Status_AppNotInstalled();
                case EDeviceState.AppNotRunning: return translate.TranslateType.DeviceStatus.Status_AppNotRunning();
                case EDeviceState.InvalidLicense: return translate.TranslateType.DeviceStatus.Status_InvalidLicense();
                case EDeviceState.Error: return translate.TranslateType.DeviceStatus.Status_Error();
                case EDeviceState.ReducedPerformance: return translate.TranslateType.DeviceStatus.Status_ReducedPerformance();
                case EDeviceState.ConfigNeeded: return translate.TranslateType.DeviceStatus.Status_ConfigNeeded();
                case EDeviceState.Initialization: return translate.TranslateType.DeviceStatus.Status_Initialization();
                case EDeviceState.StandBy: return translate.TranslateType.DeviceStatus.Status_StandBy();
                case EDeviceState.Ready: return translate.TranslateType.DeviceStatus.Status_Ready();
                case EDeviceState.NotVerified: return translate.TranslateType.DeviceStatus.Status_NotVerified();
                // IgnoreState is shown with the offline-support text rather than a text named
                // after the state.
                case EDeviceState.IgnoreState:
                    return translate.TranslateType.DeviceStatus.Status_OfflineSupport();
                default: return "?";
            }
        }

        /// <summary>
        /// The cases appear in a different order than in TranslateStatus, which has no effect
        /// because each case returns at once.
        /// </summary>
        public static string TranslateStatusRecommendation(EDeviceState status, TranslateMain translate)
        {
            if(translate == null)
                translate = new TranslateMain();
            
            // Mirrors TranslateStatus case for case but returns the StatusRecommendation_ texts,
            // again with IgnoreState mapped to the offline-support entry and "?" for anything
            // else.
            switch(status) {
                case EDeviceState.NotJoinable: return translate.TranslateType.DeviceStatus.StatusRecommendation_NotJoinable();
                case EDeviceState.InvalidCredentials: return translate.TranslateType.DeviceStatus.StatusRecommendation_InvalidCredentials();
                case EDeviceState.AppNotInstalled: return translate.TranslateType.DeviceStatus.StatusRecommendation_AppNotInstalled();
                case EDeviceState.AppNotRunning: return translate.TranslateType.DeviceStatus.StatusRecommendation_AppNotRunning();
                case EDeviceState.InvalidLicense: return translate.TranslateType.DeviceStatus.StatusRecommendation_InvalidLicense();
                case EDeviceState.Error: return translate.TranslateType.DeviceStatus.StatusRecommendation_Error();
                case EDeviceState.ReducedPerformance: return translate.TranslateType.DeviceStatus.StatusRecommendation_ReducedPerformance();
                case EDeviceState.ConfigNeeded: return translate.TranslateType.DeviceStatus.StatusRecommendation_ConfigNeeded();
                case EDeviceState.Initialization: return translate.TranslateType.DeviceStatus.StatusRecommendation_Initialization();
                case EDeviceState.StandBy: return translate.TranslateType.DeviceStatus.StatusRecommendation_StandBy();
                case EDeviceState.Ready: return translate.TranslateType.DeviceStatus.StatusRecommendation_Ready();
                case EDeviceState.IgnoreState : return translate.TranslateType.DeviceStatus.StatusRecommendation_OfflineSupport();
                case EDeviceState.NotVerified: return translate.TranslateType.DeviceStatus.StatusRecommendation_NotVerified();
                default: return "?";
            }
        }
    }
}
