/*
 * Supplies localized text for camera device fields, actions and command results by looking up
 * fixed resource keys in a ResourceManager handed in at construction. Each public method makes a
 * single GetString call with a key prefixed TYPE_CAMERADEVICE_. Nothing is cached, so each call
 * reflects the UI culture current at that moment. The constructor does not check the manager for
 * null, so a null manager only fails at the first lookup.
 */
using Telvonex.UI.Common.Languages.Types.Resources;
using System.Resources;

namespace Telvonex.UI.Common.Languages.Types
{
    public class CameraDevice
    {
        /// <summary>
        /// Set once in the constructor; when built by TranslateType it is the same instance the
        /// sibling translator classes use.
        /// </summary>
        private readonly ResourceManager _rm;

        public CameraDevice(ResourceManager rm)
        {
            _rm = rm;
        }
        /// <summary>
        /// GetString returns null rather than throwing when no resource set holds the key, so
        /// callers binding this text should cope with a null label.
        /// </summary>
        public string SerialNumber()
        {
            return _rm.GetString("TYPE_CAMERADEVICE_SerialNumber");
        }

        public string Model()
        {
            return _rm.GetString("TYPE_CAMERADEVICE_Model");
        }

        public string AppVersion()
        {
            return _rm.GetString("TYPE_CAMERADEVICE_AppVersion");
        }

        public string DeviceState()
        {
            return _rm.GetString("TYPE_CAMERADEVICE_DeviceState");
        }

        public string Snapshot()
        {
            return _rm.GetString("TYPE_CAMERADEVICE_Snapshot");
        }
        public string MaskFromCamera()
        {
            return _rm.GetString("TYPE_CAMERADEVICE_MaskFromCamera");
        }
        public string PlainConfigFromCamera()
        {
            return _rm.GetString("TYPE_CAMERADEVICE_PlainConfigFromCamera");
        }
        public string MJpegStream()
        {
            return _rm.GetString("TYPE_CAMERADEVICE_MJpegStream");
        }
        public string IpAddress()
        {
            return _rm.GetString("TYPE_CAMERADEVICE_IpAddress");
        }

        public string Name()
        {
            return _rm.GetString("TYPE_CAMERADEVICE_Name");
        }


        public string Username()
        {
            return _rm.GetString("TYPE_CAMERADEVICE_Username");
        }

        public string Password()
        {
            return _rm.GetString("TYPE_CAMERADEVICE_Password");
        }

        public string VapixHttpPort()
        {
            return _rm.GetString("TYPE_CAMERADEVICE_VapixHttpPort");
        }
        public string AcapHttpPort()
        {
            return _rm.GetString("TYPE_CAMERADEVICE_AcapHttpPort");
        }
        public string HttpPort()
        {
            return _rm.GetString("TYPE_CAMERADEVICE_HttpPort");
        }
        public string HttpsPort()
        {
            return _rm.GetString("TYPE_CAMERADEVICE_HttpsPort");
        }
        public string Firmware()
        {
            return _rm.GetString("TYPE_CAMERADEVICE_Firmware");
        }

        public string EnableSecureConnection()
        {
            return _rm.GetString("TYPE_CAMERADEVICE_EnableSecureConnection");
        }

        /// <summary>
        /// Command success and failure texts sit on separate keys, so each can be translated and
        /// worded on its own.
        /// </summary>
        public string Warning_SendCommandSuccess()
        {
            return _rm.GetString("TYPE_CAMERADEVICE_Warning_SendCommandSuccess");
        }

        public string Warning_SendCommandFailed()
        {
            return _rm.GetString("TYPE_CAMERADEVICE_Warning_SendCommandFailed");
        }
    }
}
