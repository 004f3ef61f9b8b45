using Ralvero.Core.Types;
using IncType = Ralvero.Core.Types.Aid.IncType;

namespace Ralvero.Core.CameraDevice
{
    public class CommandResponse
    {
        /// <summary>
        /// Defaults to false, so a response built without setting it reports failure.
        /// </summary>
        public bool HasSucceeded;
        public string Detail;

        /// <summary>
        /// Builds a fresh success response on each call with Detail left null, so callers may
        /// change the result without affecting others.
        /// </summary>
        public static CommandResponse RESPONSE_VALID()
        {
            return new CommandResponse
            {
                HasSucceeded = true
            };
        }
    }

    /// <summary>
    /// A camera device command
    /// </summary>
    public class CameraDeviceCommandBase
    {
        public object Identifier;
        /// <summary>
        /// Nothing here checks for null; any code that invokes it must handle a command created
        /// without a callback.
        /// </summary>
        public OnResponseEventHandler OnResponse;

        /// <summary>
        /// Handlers get the command's Identifier back so one callback can serve several requests;
        /// data defaults to null when a response carries none.
        /// </summary>
        public delegate void OnResponseEventHandler(object identifier, CommandResponse response, object data = null);
    }

    /// <summary>
    /// A camera request for a picture
    /// </summary>
    public class CameraDeviceCommand_ImgRequest : CameraDeviceCommandBase
    {
        /// <summary>
        /// Both values are stored as given, including null.
        /// </summary>
        public CameraDeviceCommand_ImgRequest(object identifier, OnResponseEventHandler onResponse)
        {
            Identifier = identifier;
            OnResponse = onResponse;
        }
    }

    /// <summary>
    /// A camera request for an events lists
    /// </summary>
    public class CameraDeviceCommand_EventListRequest : CameraDeviceCommandBase
    {
        public CameraDeviceCommand_EventListRequest(object identifier, OnResponseEventHandler onResponse)
        {
            Identifier = identifier;
            OnResponse = onResponse;
        }
    }


    /// <summary>
    /// A camera request to reset to default settings
    /// </summary>
    public class CameraDeviceCommand_ResetToDefautRequest : CameraDeviceCommandBase
    {
        public CameraDeviceCommand_ResetToDefautRequest(object identifier, OnResponseEventHandler onResponse)
        {
            Identifier = identifier;
            OnResponse = onResponse;
        }
    }

    /// <summary>
    /// A camera request for its auto switch status
    /// </summary>
    public class CameraDeviceCommand_AutoSwitchStatusRequest : CameraDeviceCommandBase
    {
        public CameraDeviceCommand_AutoSwitchStatusRequest(object identifier, OnResponseEventHandler onResponse)
        {
            Identifier = identifier;
            OnResponse = onResponse;
        }
    }

    /// <summary>
    /// A camera request to take a detection mask
    /// </summary>
    public class CameraDeviceCommand_SendMaskRequest : CameraDeviceCommandBase
    {
        public CT_Mask MaskToSend;

        public CameraDeviceCommand_SendMaskRequest(object identifier, OnResponseEventHandler onResponse, CT_Mask maskToSend)
        {
            Identifier = identifier;
            OnResponse = onResponse;
            MaskToSend = maskToSend;
        }
    }

    /// <summary>
    /// A camera request to take a plain configuration
    /// </summary>
    public class CameraDeviceCommand_SendPlainConfigRequest : CameraDeviceCommandBase
    {
        public Tuning ConfigToSend;

        public CameraDeviceCommand_SendPlainConfigRequest(object identifier, OnResponseEventHandler onResponse, Tuning configToSend)
        {
            Identifier = identifier;
            OnResponse = onResponse;
            ConfigToSend = configToSend;
        }
    }

    /// <summary>
    /// A camera request to raise a test incident on a lane for a duration
    /// </summary>
    public class CameraDeviceCommand_SimulateEventRequest : CameraDeviceCommandBase
    {
        public IncType IncType;
        public int LaneId;
        public int DurationSec;

        public CameraDeviceCommand_SimulateEventRequest(object identifier, OnResponseEventHandler onResponse, IncType incType, int laneId, int durationSec)
        {
            Identifier = identifier;
            OnResponse = onResponse;
            IncType = incType;
            LaneId = laneId;
            DurationSec = durationSec;
        }
    }

    /// <summary>
    /// A camera request for its current log; the response data is a LogData
    /// </summary>
    public class CameraDeviceCommand_LogRequest : CameraDeviceCommandBase
    {
        public class LogData
        {
            /// <summary>
            /// The file the caller asked the log to be saved to.
            /// </summary>
            public string LogFileName;
            public string LogContent;
        }

        public string FileName;

        public CameraDeviceCommand_LogRequest(object identifier, OnResponseEventHandler onResponse, string fileName)
        {
            Identifier = identifier;
            OnResponse = onResponse;
            FileName = fileName;
        }
    }

    /// <summary>
    /// A camera request for its debug report; the response data is a Tuple of file name and stream
    /// </summary>
    public class CameraDeviceCommand_DbgReportRequest : CameraDeviceCommandBase
    {
        public CameraDeviceCommand_DbgReportRequest(object identifier, OnResponseEventHandler onResponse)
        {
            Identifier = identifier;
            OnResponse = onResponse;
        }
    }
}
