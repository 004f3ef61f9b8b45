/*
 * Bundles the five translator groups behind one object and builds them all from a single
 * ResourceManager, so they share the same lookup source and culture handling.
 */
using Telvonex.UI.Common.Languages.Types.Resources;
using System.Resources;

namespace Telvonex.UI.Common.Languages.Types
{
    public class TranslateType
    {
        private readonly ResourceManager _rm;
        private CameraDevice _cameraDevice;
        private Equipment _equipment;
        private TT_MaskLane _maskLane;
        private DeviceStatus _deviceStatus;
        private DeviceEvent _event;
        public Equipment Equipment
        {
            get
            {
                return _equipment;
            }
        }
        public CameraDevice CameraDevice
        {
            get
            {
                return _cameraDevice;
            }
        }

        public TT_MaskLane MaskLane
        {
            get
            {
                return _maskLane;
            }
        }

        public DeviceStatus DeviceStatus
        {
            get
            {
                return _deviceStatus;
            }
        }

        public DeviceEvent Event
        {
            get
            {
                return _event;
            }
        }

        public TranslateType(ResourceManager rm)
        {
            _rm = rm;
            // When no manager is passed, a default one is built from the Resource type, whose full
            // name and assembly tell the manager where to find the resources. This matters because
            // the sub-objects do no null check of their own.
            if (_rm == null)
            {
                _rm = new ResourceManager(typeof(Resource));
            }

            // All five are created here and never reassigned, so the properties always return the
            // same non-null instances.
            _equipment = new Equipment(_rm);
            _cameraDevice = new CameraDevice(_rm);
            _maskLane = new TT_MaskLane(_rm);
            _deviceStatus = new DeviceStatus(_rm);
            _event = new DeviceEvent(_rm);
        }
    }
}
