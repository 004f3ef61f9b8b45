/*
 * Wraps one CameraDeviceSettings object as a bindable row: every setter writes straight into that
 * object, or into its CameraInfo, and raises PropertyChanged only when the value really changes.
 * DeviceState is the one value kept outside the settings, in _deviceState, and a new row starts as
 * NotVerified. ID and Firmware are read-only views that raise no event of their own.
 */
using System;
using System.ComponentModel;
using static Ralvero.Core.CameraDevice.Types;

namespace Ralvero.Core.CameraDevice
{
    /// <summary>
    /// A device as a grid row: its settings plus the state it was last seen in. The values live in
    /// DeviceSettings, so ID is built exactly as the stored settings build it.
    /// </summary>
    public class CameraDeviceProperties : INotifyPropertyChanged
    {
        /// <summary>
        /// Event names for the state and camera-info values, so listeners can compare against the
        /// same constants the setters raise.
        /// </summary>
        public const string PROP_DeviceState = "DeviceState";
        public const string PROP_Model = "Model";
        public const string PROP_SerialNumber = "SerialNumber";

        /// <summary>
        /// Every property but DeviceState reads through this object. Assigning a new settings
        /// object here changes all of them at once without raising any event.
        /// </summary>
        protected internal CameraDeviceSettings _deviceSettings = new CameraDeviceSettings();
        /// <summary>
        /// Not part of the stored settings; it changes only through the DeviceState setter.
        /// </summary>
        protected EDeviceState _deviceState = EDeviceState.NotVerified;

        public event PropertyChangedEventHandler PropertyChanged;

        #region Properties

        /// <summary>
        /// No setter and no event: the value is whatever _deviceSettings.ID gives at the moment it
        /// is read.
        /// </summary>
        public string ID
        {
            get { return _deviceSettings.ID; }
        }

        public string IpAddress
        {
            get { return _deviceSettings.IpAddress; }
            // The event name comes from CameraDeviceSettings.PROP_IpAddress, as it does for Name
            // below, while the other setters raise nameof of the property.
            set { if (value != _deviceSettings.IpAddress) { _deviceSettings.IpAddress = value; NotifyPropertyChanged(CameraDeviceSettings.PROP_IpAddress); } }
        }

        public string User
        {
            get { return _deviceSettings.User; }
            set { if (value != _deviceSettings.User) { _deviceSettings.User = value; NotifyPropertyChanged(nameof(User)); } }
        }

        public string Pwd
        {
            get { return _deviceSettings.Pwd; }
            set { if (value != _deviceSettings.Pwd) { _deviceSettings.Pwd = value; NotifyPropertyChanged(nameof(Pwd)); } }
        }

        public string Name
        {
            get { return _deviceSettings.Name; }
            set { if (value != _deviceSettings.Name) { _deviceSettings.Name = value; NotifyPropertyChanged(CameraDeviceSettings.PROP_Name); } }
        }

        public EDeviceType DeviceType
        {
            get { return _deviceSettings.DeviceType; }
            set { if (value != _deviceSettings.DeviceType) { _deviceSettings.DeviceType = value; NotifyPropertyChanged(nameof(DeviceType)); } }
        }

        public int HttpPort
        {
            get { return _deviceSettings.HttpPort; }
            set { if (value != _deviceSettings.HttpPort) { _deviceSettings.HttpPort = value; NotifyPropertyChanged(nameof(HttpPort)); } }
        }

        public string Model
        {
            // Model and SerialNumber read and write through CameraInfo, so that object must exist
            // whenever they are used.
            get { return _deviceSettings.CameraInfo.Model; }
            set { if (value != _deviceSettings.CameraInfo.Model) { _deviceSettings.CameraInfo.Model = value; NotifyPropertyChanged(PROP_Model); } }
        }

        public string SerialNumber
        {
            get { return _deviceSettings.CameraInfo.SerialNumber; }
            set { if (value != _deviceSettings.CameraInfo.SerialNumber) { _deviceSettings.CameraInfo.SerialNumber = value; NotifyPropertyChanged(PROP_SerialNumber); } }
        }

        /// <summary>
        /// Shown in the support tool's device grid.
        /// </summary>
        public string Firmware
        {
            // Follows whatever CameraInfo holds and raises nothing when that changes, so a bound
            // view sees a new value only after another event refreshes it.
            get { return _deviceSettings.CameraInfo.FirmwareVersion; }
        }

        public EDeviceState DeviceState
        {
            get { return _deviceState; }
            // Setting the same state again raises nothing, so a poll that repeats a state does not
            // refresh bound views.
            set { if (value != _deviceState) { _deviceState = value; NotifyPropertyChanged(PROP_DeviceState); } }
        }

        #endregion

        /// <summary>
        /// Virtual so a subclass can react to every change; when nothing is subscribed, the
        /// null-conditional call skips the event.
        /// </summary>
        protected virtual void NotifyPropertyChanged(string name)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(name));
        }
    }
}
