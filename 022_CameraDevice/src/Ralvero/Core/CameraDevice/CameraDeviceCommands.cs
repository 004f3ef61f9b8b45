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
}
