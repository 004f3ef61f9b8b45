using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Ralvero.Core.Syst;
using Ralvero.Core.Types;
using Ralvero.Core.Types.Syst.Base;
using static Ralvero.Core.CameraDevice.Types;
using PtzPreset = Ralvero.Core.Http.XCam.HttpXCamV21.PtzPreset;
using Version = Ralvero.Core.TypesBase.Syst.Base.Version;

namespace Ralvero.Core.CameraDevice
{
    /// <summary>
    /// A camera device the programs manage: its settings (shared with the stored settings list),
    /// what was last read from it, a background monitor (Start/Stop) and its commands, each
    /// answered on a worker thread through the command's OnResponse.
    /// </summary>
    public abstract class CameraDeviceBase : CameraDeviceProperties
    {
        public const string PROP_Snapshot = "Snapshot";
        /// <summary>
        /// The name the mask form listens for when the PTZ preset in use changes.
        /// </summary>
        public const string PROP_PtzPresetInUse = "PresetInUse";
        /// <summary>
        /// Lane id of the system lane, which detects nothing by itself.
        /// </summary>
        protected const int SystemLaneId = 100;

        protected readonly string _appDataFolder;
        private readonly object _lock = new object();
        private CancellationTokenSource _monitor;
        private SynchronizationContext _context;
        private Image _snapshot;
        private PtzPreset _ptzPresetInUse;

        protected CameraDeviceBase(string appDataFolder)
        {
            _appDataFolder = appDataFolder;
        }

        protected CameraDeviceBase(string appDataFolder, CameraDeviceProperties properties) : this(appDataFolder)
        {
            DeviceSettings = properties._deviceSettings;
        }

        #region Properties

        /// <summary>
        /// Time between two monitoring passes.
        /// </summary>
        protected abstract int PollPeriodMSec { get; }

        /// <summary>
        /// The stored settings of this device; the device keeps them up to date. Setting them loads
        /// the stored snapshot, mask and plain configuration.
        /// </summary>
        public CameraDeviceSettings DeviceSettings
        {
            get { return _deviceSettings; }
            set
            {
                _deviceSettings = value;
                _snapshot = null;
                if (!string.IsNullOrEmpty(value.SnapshotBase64))
                {
                    try { _snapshot = Imaging.BitmapFromBase64String(value.SnapshotBase64); }
                    catch { }
                }
                if (!string.IsNullOrEmpty(value.StringMaskFromCamera))
                {
                    try { value.MaskFromCamera = new CT_Mask(value.StringMaskFromCamera, false); }
                    catch { }
                }
                if (value.PlainConfigFromCamera == null && !string.IsNullOrEmpty(value.StringPlainConfigFromCamera))
                {
                    value.PlainConfigFromCamera = Tuning.FromConfigXmlString(value.StringPlainConfigFromCamera);
                }
                _ptzPresetInUse = value.PtzPresetListFromCamera.FirstOrDefault(p => p.InUse);
                OnSettingsChanged();
            }
        }

        public int HttpsPort
        {
            get { return _deviceSettings.HttpsPort; }
        }

        public int AcapHttpPort
        {
            get { return _deviceSettings.AcapHttpPort; }
        }

        public bool EnableSecureConnection
        {
            get { return _deviceSettings.EnableSecureConnection; }
        }

        public Version AppVersion
        {
            get { return _deviceSettings.AppVersion; }
        }

        public TelvonexCameraInfo CameraInfo
        {
            get { return _deviceSettings.CameraInfo; }
        }

        public Image Snapshot
        {
            get { return _snapshot; }
            set
            {
                if (value != _snapshot)
                {
                    _snapshot = value;
                    NotifyPropertyChanged(PROP_Snapshot);
                }
            }
        }

        /// <summary>
        /// Setting it also stores its XML form in the settings (StringMaskFromCamera).
        /// </summary>
        public CT_Mask MaskFromCamera
        {
            get { return _deviceSettings.MaskFromCamera; }
            set
            {
                string xml = value.ToXmlString();
                if (xml != _deviceSettings.StringMaskFromCamera)
                {
                    _deviceSettings.MaskFromCamera = value;
                    _deviceSettings.StringMaskFromCamera = xml;
                    NotifyPropertyChanged(CameraDeviceSettings.PROP_MaskFromCamera);
                }
            }
        }

        /// <summary>
        /// Setting it also stores its XML form in the settings (StringPlainConfigFromCamera).
        /// </summary>
        public Tuning PlainConfigFromCamera
        {
            get { return _deviceSettings.PlainConfigFromCamera; }
            set
            {
                string xml = value == null ? string.Empty : value.ToXmlString();
                if (xml != _deviceSettings.StringPlainConfigFromCamera || (value == null) != (_deviceSettings.PlainConfigFromCamera == null))
                {
                    _deviceSettings.PlainConfigFromCamera = value;
                    _deviceSettings.StringPlainConfigFromCamera = xml;
                    NotifyPropertyChanged(CameraDeviceSettings.PROP_PlainConfigFromCamera);
                }
            }
        }

        /// <summary>
        /// Setting it also updates PtzPresetInUse from the presets' InUse flags.
        /// </summary>
        public List<PtzPreset> PtzPresetListFromCamera
        {
            get { return _deviceSettings.PtzPresetListFromCamera; }
            set
            {
                List<PtzPreset> before = _deviceSettings.PtzPresetListFromCamera;
                _deviceSettings.PtzPresetListFromCamera = value;
                if (!ReferenceEquals(before, _deviceSettings.PtzPresetListFromCamera))
                {
                    NotifyPropertyChanged(CameraDeviceSettings.PROP_PtzPresetListFromCamera);
                }

                PtzPreset inUse = value.FirstOrDefault(p => p.InUse);
                if (inUse?.ID != _ptzPresetInUse?.ID || inUse?.Name != _ptzPresetInUse?.Name)
                {
                    _ptzPresetInUse = inUse;
                    NotifyPropertyChanged(PROP_PtzPresetInUse);
                }
            }
        }

        public PtzPreset PtzPresetInUse
        {
            get { return _ptzPresetInUse; }
        }

        /// <summary>
        /// The camera's MJPEG stream, over HTTPS on HttpsPort when the secure connection is on.
        /// </summary>
        public string MjpegStreamUrl
        {
            get
            {
                if (EnableSecureConnection)
                {
                    return $"https://{IpAddress}:{HttpsPort}/telvonex-cgi/mjpg/video.cgi";
                }
                return $"http://{IpAddress}:{HttpPort}/telvonex-cgi/mjpg/video.cgi";
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// True when the detection app runs on a time-limited licence.
        /// </summary>
        public bool IsAcapDemoVersion()
        {
            TelvonexApplication app = FindDetectionApp(CameraInfo);
            return app != null && !string.IsNullOrEmpty(app.LicenseExpirationDate);
        }

        /// <summary>
        /// Starts monitoring in the background. PropertyChanged is raised on the context Start is
        /// called on (the UI thread), or on the monitor's thread when there is none.
        /// </summary>
        public void Start()
        {
            lock (_lock)
            {
                if (_monitor != null)
                {
                    return;
                }
                _context = SynchronizationContext.Current;
                _monitor = new CancellationTokenSource();
                CancellationToken token = _monitor.Token;
                Task.Factory.StartNew(() => Monitor(token), TaskCreationOptions.LongRunning);
            }
        }

        /// <summary>
        /// Stops monitoring without waiting for a request in progress; nothing is raised after it.
        /// </summary>
        public void Stop()
        {
            lock (_lock)
            {
                if (_monitor != null)
                {
                    _monitor.Cancel();
                    _monitor = null;
                }
            }
        }

        /// <summary>
        /// Runs the command on a worker thread and answers through its OnResponse (when set).
        /// </summary>
        public void CommandRequest(CameraDeviceCommandBase command)
        {
            Task.Run(() =>
            {
                CommandResponse response = new CommandResponse();
                object data = null;
                try
                {
                    if (Execute(command, out data))
                    {
                        response = CommandResponse.RESPONSE_VALID();
                    }
                }
                catch (Exception ex)
                {
                    response.Detail = ex.Message;
                }
                command.OnResponse?.Invoke(command.Identifier, response, data);
            });
        }

        /// <summary>
        /// Reads the mask in use from the device into MaskFromCamera; blocks until done.
        /// </summary>
        public abstract void CurrentMaskRequest();

        /// <summary>
        /// Takes edited settings (maintenance): a monitored device is verified again with them; one
        /// not monitored (support tool) keeps its state.
        /// </summary>
        public void ApplySettings(CameraDeviceSettings settings)
        {
            bool running;
            lock (_lock)
            {
                running = _monitor != null;
            }
            Stop();

            settings.StringMaskFromCamera = settings.MaskFromCamera.ToXmlString();
            settings.StringPlainConfigFromCamera = settings.PlainConfigFromCamera == null ? string.Empty : settings.PlainConfigFromCamera.ToXmlString();
            DeviceSettings = settings;

            if (running)
            {
                DeviceState = EDeviceState.NotVerified;
                Start();
            }
        }

        /// <summary>
        /// Called when the settings are replaced, before monitoring starts again.
        /// </summary>
        protected virtual void OnSettingsChanged()
        {
        }

        /// <summary>
        /// One monitoring pass: reads the device and sets the properties it changes.
        /// </summary>
        protected abstract void Poll(CancellationToken token);

        /// <summary>
        /// Carries out one command; returns whether it succeeded, with the data its caller expects.
        /// </summary>
        protected abstract bool Execute(CameraDeviceCommandBase command, out object data);

        protected override void NotifyPropertyChanged(string name)
        {
            SynchronizationContext context = _context;
            if (context != null && SynchronizationContext.Current != context)
            {
                context.Post(x => base.NotifyPropertyChanged(name), null);
            }
            else
            {
                base.NotifyPropertyChanged(name);
            }
        }

        /// <summary>
        /// Runs the action on the context PropertyChanged is raised on, and waits for it.
        /// </summary>
        protected void Send(Action action)
        {
            SynchronizationContext context = _context;
            if (context != null && SynchronizationContext.Current != context)
            {
                context.Send(x => action(), null);
            }
            else
            {
                action();
            }
        }

        /// <summary>
        /// Sets the camera information and the app version taken from its detection app.
        /// </summary>
        protected void SetCameraInfo(TelvonexCameraInfo info)
        {
            TelvonexApplication app = FindDetectionApp(info);
            Version version = null;
            if (app != null && !string.IsNullOrEmpty(app.Version))
            {
                try { version = new Version(app.Version); }
                catch { }
            }
            _deviceSettings.AppVersion = version;

            if (info != _deviceSettings.CameraInfo)
            {
                _deviceSettings.CameraInfo = info;
                NotifyPropertyChanged(CameraDeviceSettings.PROP_CameraInfo);
            }
        }

        /// <summary>
        /// The state a running detection app is in, from its status tags and the mask in use.
        /// </summary>
        protected EDeviceState StateFromStatus(List<Tag> tags)
        {
            if (Tag.GetLicenseState(tags) == Tag.ELicenseState.Invalid)
            {
                return EDeviceState.InvalidLicense;
            }

            Tag.EViewAreaStatus viewArea = Tag.GetViewAreaStatus(tags);
            bool hasLane = MaskFromCamera.lanes != null && MaskFromCamera.lanes.Lanes.Any(l => l.laneId != SystemLaneId);
            if (!hasLane || (viewArea != Tag.EViewAreaStatus.OK && viewArea != Tag.EViewAreaStatus.Unknown))
            {
                return EDeviceState.ConfigNeeded;
            }

            Tag.EPtzStatus ptz = Tag.GetPtzStatus(tags);
            if (ptz != Tag.EPtzStatus.OK && ptz != Tag.EPtzStatus.Unknown)
            {
                return EDeviceState.ReducedPerformance;
            }
            return EDeviceState.Ready;
        }

        /// <summary>
        /// Times read from XML may come back as local times; events keep UTC.
        /// </summary>
        protected static DateTime ToUtc(DateTime time)
        {
            return time.Kind == DateTimeKind.Local ? time.ToUniversalTime() : DateTime.SpecifyKind(time, DateTimeKind.Utc);
        }

        /// <summary>
        /// The detection app is the application the camera lists from the Ralvero vendor.
        /// </summary>
        protected static TelvonexApplication FindDetectionApp(TelvonexCameraInfo info)
        {
            if (info == null || info.Applications == null)
            {
                return null;
            }
            return info.Applications.FirstOrDefault(a => a.Vendor != null && a.IsRalvero);
        }

        private void Monitor(CancellationToken token)
        {
            while (!token.IsCancellationRequested)
            {
                try
                {
                    Poll(token);
                }
                catch (Exception)
                {
                    if (!token.IsCancellationRequested)
                    {
                        DeviceState = EDeviceState.Error;
                    }
                }
                token.WaitHandle.WaitOne(PollPeriodMSec);
            }
        }

        #endregion
    }
}
