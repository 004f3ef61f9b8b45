/*
 * Defines the serializable settings of the parking violation detection app, the file names they
 * are stored under, and the moves of logins between them and APVDConfigCredentials. Paths build on
 * Software's folders, so one of Software's Set_ methods must run before they point anywhere
 * useful. ExtractCredentials copies the default password and each device's ID, user and password
 * out. Update copies them back, matching on device ID.
 */
using Ralvero.Core.Types.Base.Serialization;
using Telvonex.Core.Types.Units;
using static Ralvero.Core.CameraDevice.Types;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Telvonex.Core.Types.Settings
{
    [Serializable()]
    public class APVDConfigSettings : NotEncodedSerializer
    {
        public const string TelvonexName = "Telvonex_Communications_AB";
        public const string ApvdAppName = "TelvonexParkingViolationDetection";
        public const string ApvdXmlExt = "xml";
        public const string ApvdLockedExt = "locked";
        public const string ApvdErrorExt = "error";
        public const string ApvdRecoveredExt = "recovered";
        public const int SimulEventDurationSec = 60;

        public static string SettingsFile
        {
            // E.g. with settings folder F this gives
            // F\TelvonexParkingViolationDetection_Settings.xml; OldSettingsFile differs only in
            // the _All suffix.
            get { return UserSettingsFolder + @"\" + ApvdAppName + "_Settings" + "." + ApvdXmlExt; }
        }
        public static string OldSettingsFile
        {
            get { return UserSettingsFolder + @"\" + ApvdAppName + "_All" + "." + ApvdXmlExt; }
        }
        public static string CredentialFile
        {
            // Same folder and base name but a .locked extension, so credentials live in a file
            // separate from the settings XML.
            get { return UserSettingsFolder + @"\" + ApvdAppName + "_Credentials" + "." + ApvdLockedExt; }
        }

        public static string UserSettingsFolder
        {
            get { return Software.AppUserSettingsPath; }
        }

        public static string AppDataFolder
        {
            get { return Software.AppDataFolderPath; }
        }

        public string VapixDefaultLogin = "";
        public string VapixDefaultPwd = "";
        /// <summary>
        /// Kept out of the plain XML like the device passwords; it is carried in the credential file.
        /// </summary>
        public bool ShouldSerializeVapixDefaultPwd() { return false; } // don't serialize this
        public string SelectedLanguage = "";
        /// <summary>
        /// Stored as the enum member's name rather than its number, so a fresh object holds
        /// "Metric".
        /// </summary>
        public string SelectedUnit = EUnits.Metric.ToString();
        public Boolean HideTutorial = false;
        public UserPreference UserPreference = new UserPreference();
        public List<CameraDeviceSettings> Devices = new List<CameraDeviceSettings>();

        /// <summary>
        /// Copies the default password back, and logins onto devices by ID; credentials with no
        /// matching device are dropped, and a null argument changes nothing.
        /// </summary>
        public void Update(APVDConfigCredentials credentials)
        {
            if (credentials != null)
            {
                VapixDefaultPwd = credentials.VapixDefaultPwd ?? VapixDefaultPwd;

                foreach (var cred in credentials.DeviceCredentials)
                {
                    // Only the first device with a matching ID is updated; a later device sharing
                    // that ID keeps its old login.
                    var sdevice = Devices.FirstOrDefault(d => d.ID == cred.ID);

                    if (sdevice != null)
                    {
                        sdevice.User = cred.User;
                        sdevice.Pwd = cred.Pwd;
                    }
                }
            }
        }

        /// <summary>
        /// Produces one credential per device in list order. Passing the result back to Update
        /// restores every login as long as device IDs are unique.
        /// </summary>
        public APVDConfigCredentials ExtractCredentials()
        {
            APVDConfigCredentials conf = new APVDConfigCredentials();
            conf.VapixDefaultPwd = VapixDefaultPwd;

            foreach (var sDevice in Devices)
            {
                DeviceCredential cred = new DeviceCredential();
                cred.ID = sDevice.ID;
                cred.User = sDevice.User;
                cred.Pwd = sDevice.Pwd;

                conf.DeviceCredentials.Add(cred);
            }

            return conf;
        }
    }
}
