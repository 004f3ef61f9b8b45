using Ralvero.Core.TypesBase;

namespace Ralvero.Core.CameraDevice
{
    public partial class Types
    {
        // ----------------------
        public enum EDeviceType
        {
            /// <summary>
            /// Vapix is the default for CameraDeviceSettings; Simulation changes how ID is built.
            /// </summary>
            Vapix = 0,
            Simulation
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
        }
    }
}
