/*
 * Carries the per-device logins and the default password as their own serializable object derived
 * from DPApiEncodedSerializer. Update rebuilds it from an APVDConfigSettings.
 */
using Ralvero.Core.Types.Base.Serialization;
using System;
using System.Collections.Generic;

namespace Telvonex.Core.Types.Settings
{
    [Serializable()]
    public class APVDConfigCredentials : DPApiEncodedSerializer
    {
        public List<DeviceCredential> DeviceCredentials = new List<DeviceCredential>();
        /// <summary>
        /// Null in a file written before it held the default password; the settings' value then stays.
        /// </summary>
        public string VapixDefaultPwd = null;

        /// <summary>
        /// The list is cleared before the null check. A null argument therefore leaves no device
        /// credentials and the default password unchanged. Otherwise there is one entry per device,
        /// in device order.
        /// </summary>
        public void Update(APVDConfigSettings settings)
        {
            this.DeviceCredentials.Clear();

            if (settings != null)
            {
                this.VapixDefaultPwd = settings.VapixDefaultPwd;

                foreach (var sDevice in settings.Devices)
                {
                    var credentials = new DeviceCredential();

                    credentials.Update(sDevice);

                    this.DeviceCredentials.Add(credentials);
                }
            }

        }
    }
}
