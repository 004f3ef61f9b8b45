using System.Drawing;
using System.Resources;

namespace Ralvero.Core.Controls.Bitmaps
{
    public partial class Bitmaps
    {
        public static partial class ToolInstallMgr3
        {
            // Devices
            public static Bitmap GetBmpDeviceNew() { return Resources.ToolInstallMgr3.DeviceNew_norm; }
            public static Bitmap GetBmpDeviceNewOver() { return Resources.ToolInstallMgr3.DeviceNew_over; }
            public static Bitmap GetBmpDeviceNewDisable() { return Resources.ToolInstallMgr3.DeviceNew_disabled; }

            public static Bitmap GetBmpDeviceDel() { return Resources.ToolInstallMgr3.DeviceDel_norm; }
            public static Bitmap GetBmpDeviceDelOver() { return Resources.ToolInstallMgr3.DeviceDel_over; }
            public static Bitmap GetBmpDeviceDelDisable() { return Resources.ToolInstallMgr3.DeviceDel_disabled; }

            public static Bitmap GetBmpDeviceDuplicate() { return Resources.ToolInstallMgr3.DeviceDuplicate_norm; }
            public static Bitmap GetBmpDeviceDuplicateOver() { return Resources.ToolInstallMgr3.DeviceDuplicate_over; }
            public static Bitmap GetBmpDeviceDuplicateDisable() { return Resources.ToolInstallMgr3.DeviceDuplicate_disabled; }

            // License
            public static Bitmap GetBmpLicenseNew() { return Resources.ToolInstallMgr3.LicenseNew_norm; }
            public static Bitmap GetBmpLicenseNewOver() { return Resources.ToolInstallMgr3.LicenseNew_over; }
            public static Bitmap GetBmpLicenseNewDisable() { return Resources.ToolInstallMgr3.LicenseNew_disabled; }

            public static Bitmap GetBmpLicenseEdit() { return Resources.ToolInstallMgr3.LicenseEdit_norm; }
            public static Bitmap GetBmpLicenseEditOver() { return Resources.ToolInstallMgr3.LicenseEdit_over; }
            public static Bitmap GetBmpLicenseEditDisable() { return Resources.ToolInstallMgr3.LicenseEdit_disabled; }

            public static Bitmap GetBmpParamEdit() { return Resources.ToolInstallMgr3.ParamEdit_norm; }
        }
    }
}
