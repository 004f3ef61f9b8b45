/*
 * Keeps two on/off switches in the registry as the text "yes" or "no", both under one key opened
 * through Keys.OpenKey. Each property opens the key on every access and closes it before
 * returning, so the properties share no state beyond the registry itself. A getter that finds no
 * value writes that switch's default back, so the value exists after the first read. Read failures
 * end in false and write failures are ignored, so callers never see an exception from either
 * property.
 */
using System;
using Microsoft.Win32;

namespace Ralvero.Core.Types.Reg.LocalMachine {
    public class TimeServer {
        #region Constants
        private const string MainKeyName = @"SOFTWARE\RALVERO\SYSTEM\ClockServer";
        private const string KeyClockServer = "clockServer";
        private const string KeyManualClockUpdate = "manualClockUpdate";
        #endregion

        /// <summary>
        /// Defaults to true: a key that cannot be opened gives true, and a missing value is seeded
        /// with "yes" and reported as true. Any exception, including one raised while seeding, is
        /// caught and gives false.
        /// </summary>
        public static bool isTimeServer {
            get {
                try {
                    // Open MainKey
                    RegistryKey regValue = Keys.OpenKey(TimeServer.MainKeyName);
                    if (regValue == null) return true;
                    // Load Option
                    object data = regValue.GetValue(TimeServer.KeyClockServer);
                    if (data == null) {
                        // Value doesn't exist
                        regValue.SetValue(TimeServer.KeyClockServer, "yes");
                        regValue.Close();
                        return true;
                    }
                    else {
                        // Value exists
                        regValue.Close();
                        // The text is lower-cased before it is compared, so "YES" or "Yes" reads
                        // as true, while "1" or "true" reads as false.
                        return (data.ToString().ToLower() == "yes");
                    }
                }
                catch {
                    return false;
                }
            }
            // Only the exact strings "yes" and "no" are written, matching what the getter compares
            // against.
            set {
                // Open MainKey
                RegistryKey regValue = Keys.OpenKey(TimeServer.MainKeyName);
                if (regValue == null) return;
                try {
                    if (value)
                        regValue.SetValue(TimeServer.KeyClockServer, "yes");
                    else
                        regValue.SetValue(TimeServer.KeyClockServer, "no");
                    regValue.Close();
                }
                catch { }
            }
        }
        /// <summary>
        /// Same read-and-seed pattern as isTimeServer, but the default is false: a missing value is
        /// seeded with "no".
        /// </summary>
        public static bool synchronizeNow {
            get {
                try {
                    // Open MainKey
                    RegistryKey regValue = Keys.OpenKey(TimeServer.MainKeyName);
                    if (regValue == null) return false;
                    // Load Option
                    object data = regValue.GetValue(TimeServer.KeyManualClockUpdate);
                    if (data == null) {
                        // Value doesn't exist
                        regValue.SetValue(TimeServer.KeyManualClockUpdate, "no");
                        regValue.Close();
                        return false;
                    }
                    else {
                        // Value exists
                        regValue.Close();
                        return (data.ToString().ToLower() == "yes");
                    }
                }
                catch {
                    return false;
                }
            }
            set {
                // Open MainKey
                RegistryKey regValue = Keys.OpenKey(TimeServer.MainKeyName);
                if (regValue == null) return;
                try {
                    if (value)
                        regValue.SetValue(TimeServer.KeyManualClockUpdate, "yes");
                    else
                        regValue.SetValue(TimeServer.KeyManualClockUpdate, "no");
                    regValue.Close();
                }
                catch { }
            }
        }
    }
}
