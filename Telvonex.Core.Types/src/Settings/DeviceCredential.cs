/*
 * Holds one camera's ID and login, copied from its device settings so logins can be saved apart
 * from the plain XML settings.
 */
using static Ralvero.Core.CameraDevice.Types;
using System;

namespace Telvonex.Core.Types.Settings
{
    [Serializable()]
    public class DeviceCredential
    {
        public string ID = "";
        public string User = "";
        public string Pwd = "";

        /// <summary>
        /// A null argument leaves the existing values as they are.
        /// </summary>
        public void Update(CameraDeviceSettings deviceSettings)
        {
            if (deviceSettings != null)
            {
                // The ID is copied so the login can later be matched back to its device.
                this.ID = deviceSettings.ID;
                this.User = deviceSettings.User;
                this.Pwd = deviceSettings.Pwd;
            }
        }
    }
}
