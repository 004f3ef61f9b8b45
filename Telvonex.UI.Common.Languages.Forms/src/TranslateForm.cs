/*
 * Builds one text-provider object per screen over a single ResourceManager and exposes them
 * through read-only properties. When passed null, the constructor falls back to a manager for the
 * Resource class, then hands that same manager to all eleven providers, so one culture setting
 * governs every screen's text. The fields are assigned only in the constructor, so each property
 * returns the same instance for the object's lifetime.
 */
using System.Resources;

namespace Telvonex.UI.Common.Languages.Forms
{
    using Telvonex.UI.Common.Languages.Forms.Resources;

    public class TranslateForm
    {
        private readonly ResourceManager _rm;

        private Common _common;
        private CtrlLogin _login;
        private CtrlDeviceList _deviceList;
        private TF_AddDevice _addDevice;
        private CtrlPlainConfig _ctrlPlainConfig;
        private CtrlEventList _eventList;
        private TF_QuestionDialog _questionDialog;
        private TF_MaskConfig _maskConfig;
        private TF_Tutorial _tutorial;
        private TF_About _about;
        private TF_Maintenance _maintenance;

        public Common Common
        {
            get { return _common; }
        }
        public CtrlLogin Login
        {
            get { return _login; }
        }
        /// <summary>
        /// The device list provider is exposed under the name FineParking, and FormDeviceConfig
        /// below likewise returns the mask configuration provider, so property names differ from
        /// the type names.
        /// </summary>
        public CtrlDeviceList FineParking
        {
            get { return _deviceList; }
        }
        public CtrlEventList DeviceEvent
        {
            get { return _eventList; }
        }
        public TF_AddDevice AddDevice
        {
            get { return _addDevice; }
        }
        public CtrlPlainConfig CtrlPlainConfig
        {
            get { return _ctrlPlainConfig; }
        }
        public TF_QuestionDialog QuestionDialog
        {
            get { return _questionDialog; }
        }
        public TF_MaskConfig FormDeviceConfig
        {
            get { return _maskConfig; }
        }
        public TF_Tutorial FormTutorial
        {
            get { return _tutorial; }
        }
        public TF_About FormAbout
        {
            get { return _about; }
        }
        public TF_Maintenance FormMaintenance
        {
            get { return _maintenance; }
        }
        public TranslateForm(ResourceManager rm)
        {
            _rm = rm;
            // Without this fallback, each provider would throw on its first lookup. The default
            // manager reads the resources embedded for the Resource type.
            if (_rm == null)
                _rm = new ResourceManager(typeof(Resource));

            // The construction order has no effect, because no provider reads another and all of
            // them share only _rm.
            _common = new Common(_rm);
            _login = new CtrlLogin(_rm);
            _deviceList = new CtrlDeviceList(_rm);
            _addDevice = new TF_AddDevice(_rm);
            _eventList = new CtrlEventList(_rm);
            _ctrlPlainConfig = new CtrlPlainConfig(_rm);
            _questionDialog = new TF_QuestionDialog(_rm);
            _maskConfig = new TF_MaskConfig(_rm);
            _tutorial = new TF_Tutorial(_rm);
            _about = new TF_About(_rm);
            _maintenance = new TF_Maintenance(_rm);
        }
    }
}
