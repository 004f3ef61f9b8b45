/*
 * Holds logging settings in the SYSTEM\Logs key of HKLM: a daily file cap, a log level stored as a
 * DWORD, and a check for trace level derived from that level. Unlike the other helpers in this
 * namespace, GetLogKey opens the hive through the 32-bit registry view. On 64-bit Windows, 32-bit
 * and 64-bit processes therefore see the same values. Getters seed a missing value with its
 * default and fall back to that default on any failure. Setters do nothing, without an error, when
 * the key can't be obtained or the write fails.
 */
using System;

namespace Ralvero.Core.Types.Reg.LocalMachine
{
    public class Log
    {
       
        private const String SystemMaxLogFilesInDayKeyName = "MaxLogFilesInDay";
        private const String SystemLogsLevel = "LogLevel";

        /// <summary>
        /// Returns null if opening, creating or applying the access rule fails. The rule grants
        /// read and write to IIS_IUSRS on OS major version 6 and later, and to the host's ASPNET
        /// account otherwise.
        /// </summary>
        private static Microsoft.Win32.RegistryKey GetLogKey()
        {
            try
            {
                Microsoft.Win32.RegistryKey Key = Microsoft.Win32.RegistryKey.OpenBaseKey(Microsoft.Win32.RegistryHive.LocalMachine, Microsoft.Win32.RegistryView.Registry32);
                Microsoft.Win32.RegistryKey ParentKey = Key.OpenSubKey("SOFTWARE\\RALVERO\\SYSTEM\\Logs", true);
                if (ParentKey == null)
                {
                    ParentKey = Key.CreateSubKey("SOFTWARE\\RALVERO\\SYSTEM\\Logs");
                }
                System.Security.AccessControl.RegistrySecurity Rs = new System.Security.AccessControl.RegistrySecurity();
                String ITEMP;
                if (System.Environment.OSVersion.Version.Major >= 6)
                {
                    ITEMP = "IIS_IUSRS";
                    try
                    {
                        Rs.AddAccessRule(new System.Security.AccessControl.RegistryAccessRule(ITEMP, System.Security.AccessControl.RegistryRights.ReadKey | System.Security.AccessControl.RegistryRights.WriteKey, System.Security.AccessControl.AccessControlType.Allow));
                    }
                    catch
                    {
                    }
                }
                else
                {
                    ITEMP = System.Net.Dns.GetHostName() + "\\ASPNET";
                    try
                    {
                        Rs.AddAccessRule(new System.Security.AccessControl.RegistryAccessRule(ITEMP, System.Security.AccessControl.RegistryRights.ReadKey | System.Security.AccessControl.RegistryRights.WriteKey, System.Security.AccessControl.AccessControlType.Allow));
                    }
                    catch
                    {
                    }
                }
                ParentKey.SetAccessControl(Rs);
                return ParentKey;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Defaults to 180, which is stored when the value is absent. A stored value that isn't an
        /// integer makes Int32.Parse throw, and the getter then also returns 180 without
        /// overwriting it.
        /// </summary>
        public static Int32 maxLogFilesInDay
        {
            get
            {
                try
                {
                    Microsoft.Win32.RegistryKey Key = GetLogKey();
                    if (Key == null)
                    {
                        return 180;
                    }

                    Object valueO = Key.GetValue(SystemMaxLogFilesInDayKeyName);
                    if (valueO == null)
                    {
                        Key.SetValue(SystemMaxLogFilesInDayKeyName, 180, Microsoft.Win32.RegistryValueKind.DWord);
                        Key.Close();
                        return 180;
                    }
                    Int32 maxlogs = Int32.Parse(valueO.ToString());
                    Key.Close();
                    return maxlogs;
                }
                catch
                {
                    return 180;
                }
            }
            // Does nothing when the key can't be obtained, and swallows any write failure.
            set
            {
                Microsoft.Win32.RegistryKey Key = GetLogKey();
                if (Key == null)
                {
                    return;
                }
                try
                {
                    Key.SetValue(SystemMaxLogFilesInDayKeyName, value, Microsoft.Win32.RegistryValueKind.DWord);
                    Key.Close();
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// The level is stored as the enum's integer, and a missing value is written as
        /// CT_LOG_LEVEL_INFO.
        /// </summary>
        public static Ralvero.Core.Syst.CLog.CT_LOG_LEVEL logsLevel
        {
            get
            {
                try
                {
                    Microsoft.Win32.RegistryKey Key = GetLogKey();
                    if (Key == null)
                    {
                        return Ralvero.Core.Syst.CLog.CT_LOG_LEVEL.CT_LOG_LEVEL_INFO;
                    }
                    Object valueO = Key.GetValue(SystemLogsLevel);
                    if (valueO == null)
                    {
                        Key.SetValue(SystemLogsLevel, (int)Ralvero.Core.Syst.CLog.CT_LOG_LEVEL.CT_LOG_LEVEL_INFO, Microsoft.Win32.RegistryValueKind.DWord);
                        Key.Close();
                        return Ralvero.Core.Syst.CLog.CT_LOG_LEVEL.CT_LOG_LEVEL_INFO;
                    }
                    Key.Close();
                    // The cast accepts any integer, so a stored number that matches no enum member
                    // comes back as that raw value.
                    return (Ralvero.Core.Syst.CLog.CT_LOG_LEVEL)Int32.Parse(valueO.ToString());
                }
                catch
                {
                    return Ralvero.Core.Syst.CLog.CT_LOG_LEVEL.CT_LOG_LEVEL_INFO;
                }
            }
            set
            {
                Microsoft.Win32.RegistryKey Key = GetLogKey();
                if (Key == null)
                {
                    return;
                }
                try
                {
                    Key.SetValue(SystemLogsLevel, (int)value, Microsoft.Win32.RegistryValueKind.DWord);
                    Key.Close();
                }
                catch
                {
                }
            }
        }
        /// <summary>
        /// Every fallback path returns true. When a stored level can be read, the result is true
        /// only if it equals CT_LOG_LEVEL_TRACE.
        /// </summary>
        public static Boolean systemDebug
        {
            get
            {
                try
                {
                    Microsoft.Win32.RegistryKey Key = GetLogKey();
                    if (Key == null)
                    {
                        return true;
                    }
                    // Reads the same LogLevel value as logsLevel, so changing the level through
                    // that setter also changes this result.
                    Object valueO = Key.GetValue(SystemLogsLevel);
                    if (valueO == null)
                    {
                        Key.SetValue(SystemLogsLevel, (int)Ralvero.Core.Syst.CLog.CT_LOG_LEVEL.CT_LOG_LEVEL_INFO, Microsoft.Win32.RegistryValueKind.DWord);
                        Key.Close();
                        return true;
                    }
                    Key.Close();
                    Int32 tempInt = Int32.Parse(valueO.ToString());
                    return tempInt == (int)Ralvero.Core.Syst.CLog.CT_LOG_LEVEL.CT_LOG_LEVEL_TRACE;
                }
                catch
                {
                    return true;
                }
            }
        }
    }
}
