using Ralvero.Core.TypesBase;

namespace Ralvero.Core.CameraDevice
{
    public partial class Types
    {
        // ----------------------
        public enum EDeviceType
        {
            /// <summary>
            /// TELVONEX is the default for CameraDeviceSettings; SIMULATOR changes how ID is built.
            /// SMARTCAM (rows found by discovery or typed by hand) is a Telvonex camera.
            /// </summary>
            TELVONEX = 0,
            SIMULATOR,
            SMARTCAM = TELVONEX
        }
        // ----------------------
        public enum EEventState
        {
            /// <summary>
            /// Numeric values are fixed from 0; values stored as numbers depend on this order.
            /// </summary>
            Ongoing = 0,
            Terminated
        }
        // ---------------------
        public enum ELaneCapabilities
        {
            Sensitivity = 0,
            StopThresholdSec
        }
        // ----------------------
        public enum ECapabilities
        {
            Geometry = 0,
            Lane
        }
        // ----------------------
        public enum EDeviceState
        {
            /// <summary>
            /// Members are numbered by position; inserting one before others shifts their stored
            /// values. NotVerified is the DeviceData default.
            /// </summary>
            Ready = 0,
            StandBy,
            Initialization,
            ConfigNeeded,
            ReducedPerformance,
            Error,
            InvalidLicense,
            AppNotRunning,
            AppNotInstalled,
            InvalidCredentials,
            NotJoinable,
            NotVerified,
            OfflineSupport,
            // Operations and updates that keep the device busy; the UI disables actions in them
            AppUpgrade,
            FirmwareUpgrade,
            BackupConfigLoad,
            BackupConfigSave,
            ResetToDefault,
            NotConfigured,
            SettingConfig,
            UpdatingSettings,
            UpdatingImage,

            // Other names the UI gives the states above
            IgnoreState = OfflineSupport,
            Unauthorized = InvalidCredentials,
            Unreachable = NotJoinable,
            DEVICE_STATE_REMOVED = OfflineSupport,
            DEVICE_STATE_NOT_RESPONDING = NotJoinable,
            DEVICE_STATE_VALIDATING_CONFIG = NotVerified,
            DEVICE_STATE_NOT_CONFIGURED = NotConfigured,
            DEVICE_STATE_SETTING_CONFIG = SettingConfig,
            DEVICE_STATE_UPDATING_SETTINGS = UpdatingSettings,
            DEVICE_STATE_UPDATING_IMAGE = UpdatingImage,
        }
    }
}
