/*
 * Reads and writes the video wall's settings as named values under the HKLM subkey
 * SOFTWARE\RALVERO\SYSTEM\VideoIpWall. Every property access first calls GetVideoIpWallKey, which
 * opens or creates that subkey and reapplies an access rule for the IIS_IUSRS group or the local
 * ASPNET account. The accessor then reads or writes one value and closes the key. Flags are stored
 * as the strings "yes" or "no", counts and levels as DWORDs, and the server address as a string. A
 * getter that finds its value missing writes a default back. Exceptions are swallowed and turned
 * into a fallback return value, or into a skipped write.
 */
using System;
using System.Security.AccessControl;
using Microsoft.Win32;

namespace Ralvero.Core.Types.Reg.LocalMachine
{
    /// <summary>
    /// Holds no fields or cache, so the registry is the only shared state. A value written by a
    /// setter is what the next getter call reads, from this process or any other.
    /// </summary>
    public class VideoIpWall
    {
        /// <summary>
        /// Returns the subkey open for writing, or null when opening, creating or securing it
        /// throws. Every getter and setter calls this once per access, so the key is reopened and
        /// its access control reapplied each time.
        /// </summary>
        private static RegistryKey GetVideoIpWallKey()
        {
            try
            {
                // Passing true opens the key writable. Getters write defaults back and setters
                // write values, so a read-only handle would make those SetValue calls throw.
                RegistryKey key = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\RALVERO\SYSTEM\VideoIpWall", true);

                if (key == null)
                {
                    // Reached only when OpenSubKey returned null because the subkey does not
                    // exist. CreateSubKey builds any missing parent keys and returns the new key
                    // open for writing.
                    key = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\RALVERO\SYSTEM\VideoIpWall");
                }
                // Starts as an empty security object. The single allow rule added below is the
                // only explicit rule it carries when it is applied.
                RegistrySecurity rs = new RegistrySecurity();

                // A major version of 6 or higher means Windows Vista, Server 2008 or later, where
                // the IIS_IUSRS group exists. Older systems fall through to the per-machine ASPNET
                // account.
                if (Environment.OSVersion.Version.Major >= 6)
                {
                    string accountName = "IIS_IUSRS";

                    try
                    {
                        // Any exception here is swallowed, which leaves rs without a rule, and it
                        // is still applied at the SetAccessControl call.
                        rs.AddAccessRule(new RegistryAccessRule(accountName, RegistryRights.FullControl, AccessControlType.Allow));
                    }
                    catch
                    {
                    }
                }
                else
                {
                    // Builds a machine-qualified account name from the DNS host name. A host named
                    // WALL01 gives "WALL01\ASPNET".
                    string accountName = System.Net.Dns.GetHostName() + @"\ASPNET";

                    try
                    {
                        // As in the other branch, a failure is ignored and the empty security
                        // object is applied anyway.
                        rs.AddAccessRule(new RegistryAccessRule(accountName, RegistryRights.FullControl, AccessControlType.Allow));
                    }
                    catch
                    {
                    }
                }
                
                // Runs on every property access, so the caller needs the right to change the key's
                // permissions. If this throws, the outer catch returns null, and each property
                // then takes its key-unavailable fallback.
                key.SetAccessControl(rs);

                return key;
            }
            catch
            {
            }
            // Null tells every caller to skip the registry and use its own fallback.
            return null;

        }


        /// <summary>
        /// Holds the text of the value name that SyncTimeFromServer reads and writes. The accessors
        /// spell that name inline, so the literals and this constant must match.
        /// </summary>
        private const string KeySyncTimeFromServer = "syncTimeFromServer";
        private const string KeyUseDirectX = "useDirectX";
        /// <summary>
        /// A missing value is written as "no" and read as false. An unavailable key or any
        /// exception also gives false.
        /// </summary>
        public static Boolean SyncTimeFromServer
        {
            get
            {
                try
                {
                    RegistryKey key = GetVideoIpWallKey();

                    if (key == null)
                    {
                        return false;
                    }

                    // Returns null when the value name does not exist under the key, and that case
                    // selects the default branch below.
                    object valueObject = key.GetValue("syncTimeFromServer");

                    if (valueObject == null)
                    {
                        // The string overload stores the value as REG_SZ, the same kind the setter
                        // writes explicitly.
                        key.SetValue("syncTimeFromServer", "no");
                        key.Close();
                        return false;
                    }

                    key.Close();
                    // The comparison ignores case, so "YES" or "Yes" gives true, while "1", "true"
                    // or "" give false. A non-string value such as a DWORD makes the cast throw,
                    // and the catch returns false.
                    return ((string)valueObject).ToLower() == "yes";
                }
                catch
                {
                }
                return false;
            }
            set
            {
                // Called outside the try because GetVideoIpWallKey catches its own exceptions and
                // reports failure as null.
                RegistryKey key = GetVideoIpWallKey();

                if (key == null)
                {
                    // When the key cannot be opened, the new value is dropped without any signal
                    // to the caller.
                    return;
                }

                try
                {
                    if (value)
                    {
                        // Writes the canonical lower-case form that the getter compares against.
                        key.SetValue("syncTimeFromServer", "yes", RegistryValueKind.String);
                    }
                    else
                    {
                        key.SetValue("syncTimeFromServer", "no", RegistryValueKind.String);
                    }
                    // Any exception from SetValue is swallowed, and the key is then left unclosed
                    // on that path.
                    key.Close();
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Holds the text of the value name that GuiMode uses inline.
        /// </summary>
        private const string KeyGuiMode = "guiMode";
        /// <summary>
        /// Follows the same pattern as SyncTimeFromServer. A missing value is written as "no", and
        /// every failure path returns false.
        /// </summary>
        public static Boolean GuiMode
        {
            get
            {
                try
                {
                    RegistryKey key = GetVideoIpWallKey();

                    if (key == null)
                    {
                        return false;
                    }

                    object valueObject = key.GetValue("guiMode");

                    if (valueObject == null)
                    {
                        key.SetValue("guiMode", "no");
                        key.Close();
                        return false;
                    }

                    key.Close();
                    // Only the text "yes", in any letter case, reads as true.
                    return ((string) valueObject).ToLower() == "yes";
                }
                catch
                {
                }
                return false;
            }
            set
            {
                RegistryKey key = GetVideoIpWallKey();

                if (key == null)
                {
                    return;
                }

                try
                {
                    if (value)
                    {
                        key.SetValue("guiMode", "yes", RegistryValueKind.String);
                    }
                    else
                    {
                        key.SetValue("guiMode", "no", RegistryValueKind.String);
                    }
                    key.Close();
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// A missing value is written as "yes" and returns true. An unavailable key or an exception
        /// returns false instead, so the default and the fallback disagree.
        /// </summary>
        public static  Boolean useDirectX
        {
            get
            {
                try
                {
                    RegistryKey key = GetVideoIpWallKey();

                    if (key == null)
                    {
                        return false;
                    }

                    object valueObject = key.GetValue(KeyUseDirectX);

                    if (valueObject == null)
                    {
                        // Seeds the registry on first read, so later reads take the stored-value
                        // path.
                        key.SetValue(KeyUseDirectX, "yes");
                        key.Close();
                        return true;
                    }

                     key.Close();
                     // A stored "no" or any other text gives false. A non-string stored value
                     // throws on the cast and the catch returns false.
                     return ((String) valueObject).ToLower() == "yes";
                }
                catch
                {
                }
                return false;
            }
            set
            {
                RegistryKey key = GetVideoIpWallKey();

                if (key == null)
                {
                    return;
                }

                try
                {
                    if (value)
                    {
                        // Stores REG_SZ "yes"/"no", matching what the getter parses.
                        key.SetValue(KeyUseDirectX, "yes", RegistryValueKind.String);
                    }
                    else
                    {
                        key.SetValue(KeyUseDirectX, "no", RegistryValueKind.String);
                    }
                    key.Close();
                }
                catch
                {
                }
            }
        }


        private const string KeyRestartMonitorOnFpsError = "restartMonitorOnFpsError";
        /// <summary>
        /// Defaults to "yes" (true) when the value is missing. An unavailable key or an exception
        /// gives false.
        /// </summary>
        public static  Boolean restartMonitorOnFpsError
        {
            get
            {
                try
                {
                    RegistryKey key = GetVideoIpWallKey();

                    if (key == null)
                    {
                        return false;
                    }

                    object valueObject = key.GetValue(KeyRestartMonitorOnFpsError);

                    if (valueObject == null)
                    {
                        key.SetValue(KeyRestartMonitorOnFpsError, "yes");
                        key.Close();
                        return true;
                    }

                     key.Close();
                     // Reads true only for the text "yes", compared without regard to case.
                     return ((String) valueObject).ToLower() == "yes";
                }
                catch
                {
                }
                return false;
            }
            set
            {
                RegistryKey key = GetVideoIpWallKey();

                if (key == null)
                {
                    return;
                }

                try
                {
                    if (value)
                    {
                        key.SetValue(KeyRestartMonitorOnFpsError, "yes", RegistryValueKind.String);
                    }
                    else
                    {
                        key.SetValue(KeyRestartMonitorOnFpsError, "no", RegistryValueKind.String);
                    }
                    key.Close();
                }
                catch
                {
                }
            }
        }

        private const string KeyRestartMonitorOnLifeTimeError = "restartMonitorOnLifeTimeError";
        /// <summary>
        /// Follows the same pattern as restartMonitorOnFpsError: a missing value is seeded as
        /// "yes", and an unavailable key or an exception reads as false.
        /// </summary>
        public static Boolean restartMonitorOnLifeTimeError
        {
            get
            {
                try
                {
                    RegistryKey key = GetVideoIpWallKey();

                    if (key == null)
                    {
                        return false;
                    }

                    object valueObject = key.GetValue(KeyRestartMonitorOnLifeTimeError);

                    if (valueObject == null)
                    {
                        key.SetValue(KeyRestartMonitorOnLifeTimeError, "yes");
                        key.Close();
                        return true;
                    }

                     key.Close();
                     // Reads true only for "yes" in any letter case.
                     return ((String) valueObject).ToLower() == "yes";
                }
                catch
                {
                }
                return false;
            }
            set
            {
                RegistryKey key = GetVideoIpWallKey();

                if (key == null)
                {
                    return;
                }

                try
                {
                    if (value)
                    {
                        key.SetValue(KeyRestartMonitorOnLifeTimeError, "yes", RegistryValueKind.String);
                    }
                    else
                    {
                        key.SetValue(KeyRestartMonitorOnLifeTimeError, "no", RegistryValueKind.String);
                    }
                    key.Close();
                }
                catch
                {
                }
            }
        }

        private const string KeyMustRunning = "mustRunning";
        /// <summary>
        /// This is the only flag that returns true when the key cannot be opened. A missing value
        /// is also seeded as "yes" and gives true, while an exception still gives false.
        /// </summary>
        public static  Boolean mustRunning
        {
            get
            {
                try
                {
                    RegistryKey key = GetVideoIpWallKey();

                    if (key == null)
                    {
                        return true;
                    }

                    object valueObject = key.GetValue(KeyMustRunning);

                    if (valueObject == null)
                    {
                        key.SetValue(KeyMustRunning, "yes");
                        key.Close();
                        return true;
                    }

                     key.Close();
                     // Any stored text other than "yes", ignoring case, reads as false.
                     return ((String) valueObject).ToLower() == "yes";
                }
                catch
                {
                }
                return false;
            }
            set
            {
                RegistryKey key = GetVideoIpWallKey();

                if (key == null)
                {
                    return;
                }

                try
                {
                    if (value)
                    {
                        key.SetValue(KeyMustRunning, "yes", RegistryValueKind.String);
                    }
                    else
                    {
                        key.SetValue(KeyMustRunning, "no", RegistryValueKind.String);
                    }
                    key.Close();
                }
                catch
                {
                }
            }
        }


        private const string KeyProcessorCount = "processorCount";
        /// <summary>
        /// Stored as a DWORD. A missing value is seeded as 0, and an unavailable key or any parse
        /// or access error returns 0.
        /// </summary>
        public static int processorCount
        {
            get
            {
                try
                {
                    RegistryKey key = GetVideoIpWallKey();

                    if (key == null)
                    {
                        return 0;
                    }

                    object valueObject = key.GetValue(KeyProcessorCount);

                    if (valueObject == null)
                    {
                        // Seeds the value as DWORD 0, and the getter returns 0 for it.
                        key.SetValue(KeyProcessorCount, 0, RegistryValueKind.DWord);
                        key.Close();
                        return 0;
                    }

                    
                    // Parses the value's text form, so a DWORD and a numeric string are both
                    // accepted. A non-numeric string throws, and the catch returns 0.
                    Int32 returned = Int32.Parse(valueObject.ToString());

                    // Clamps only from above. A stored 16 on an 8-processor machine returns 8,
                    // while a negative stored value is returned unchanged.
                    if (returned > Environment.ProcessorCount)
                    {
                        returned = Environment.ProcessorCount;
                        // Writes the clamped count back, so the registry then holds 8 instead of
                        // 16 in that example.
                        key.SetValue(KeyProcessorCount, returned, RegistryValueKind.DWord);
                    }

                    key.Close();
                    return returned;
                }
                catch
                {

                }
                return 0;
            }
            set
            {
                RegistryKey key = GetVideoIpWallKey();

                if (key == null)
                {
                    return;
                }

                try
                {
                    // Stores the value without clamping. A setting above the processor count is
                    // reduced the next time the getter reads it.
                    key.SetValue(KeyProcessorCount, value, RegistryValueKind.DWord);
                    key.Close();
                }
                catch
                {
                }
            }
        }


        /// <summary>
        /// Holds the name of the value read by forceFormat43.
        /// </summary>
        private const string KeyForceFormat43 = "forceFormat43";
        /// <summary>
        /// A missing value is seeded as "yes" and reads true, and an unavailable key also returns
        /// true. An exception returns false.
        /// </summary>
        public static  Boolean forceFormat43
        {
            get
            {
                try
                {
                    RegistryKey key = GetVideoIpWallKey();

                    if (key == null)
                    {
                        return true;
                    }

                    object valueObject = key.GetValue(KeyForceFormat43);

                    if (valueObject == null)
                    {
                        key.SetValue(KeyForceFormat43, "yes");
                        key.Close();
                        return true;
                    }

                     key.Close();
                     // True only for the text "yes", compared without regard to case.
                     return ((String) valueObject).ToLower() == "yes";
                }
                catch
                {
                }
                return false;
            }
            set
            {
                RegistryKey key = GetVideoIpWallKey();

                if (key == null)
                {
                    return;
                }

                try
                {
                    if (value)
                    {
                        key.SetValue(KeyForceFormat43, "yes", RegistryValueKind.String);
                    }
                    else
                    {
                        key.SetValue(KeyForceFormat43, "no", RegistryValueKind.String);
                    }
                    key.Close();
                }
                catch
                {
                }
            }
        }


        private const string KeyForceFormat169 = "forceFormat169";
        /// <summary>
        /// Uses the same defaults as forceFormat43. Nothing here keeps the three forceFormat flags
        /// mutually exclusive, so with no stored values all three read true.
        /// </summary>
        public static  Boolean forceFormat169
        {
            get
            {
                try
                {
                    RegistryKey key = GetVideoIpWallKey();

                    if (key == null)
                    {
                        return true;
                    }

                    object valueObject = key.GetValue(KeyForceFormat169);

                    if (valueObject == null)
                    {
                        key.SetValue(KeyForceFormat169, "yes");
                        key.Close();
                        return true;
                    }

                     key.Close();
                     // True only for the text "yes", compared without regard to case.
                     return ((String) valueObject).ToLower() == "yes";
                }
                catch
                {
                }
                return false;
            }
            set
            {
                RegistryKey key = GetVideoIpWallKey();

                if (key == null)
                {
                    return;
                }

                try
                {
                    if (value)
                    {
                        key.SetValue(KeyForceFormat169, "yes", RegistryValueKind.String);
                    }
                    else
                    {
                        key.SetValue(KeyForceFormat169, "no", RegistryValueKind.String);
                    }
                    key.Close();
                }
                catch
                {
                }
            }
        }


        private const string KeyForceFormatStreched = "forceFormatStreched";
        /// <summary>
        /// A missing value is seeded as "yes", and an unavailable key also returns true. An
        /// exception gives false.
        /// </summary>
        public static  Boolean forceFormatStreched
        {
            get
            {
                try
                {
                    RegistryKey key = GetVideoIpWallKey();

                    if (key == null)
                    {
                        return true;
                    }

                    object valueObject = key.GetValue(KeyForceFormatStreched);

                    if (valueObject == null)
                    {
                        key.SetValue(KeyForceFormatStreched, "yes");
                        key.Close();
                        return true;
                    }

                     key.Close();
                     // True only for the text "yes", compared without regard to case.
                     return ((String) valueObject).ToLower() == "yes";
                }
                catch
                {
                }
                return false;
            }
            set
            {
                RegistryKey key = GetVideoIpWallKey();
                
                if (key == null)
                {
                    return;
                }

                try
                {
                    if (value)
                    {
                        key.SetValue(KeyForceFormatStreched, "yes", RegistryValueKind.String);
                    }
                    else
                    {
                        key.SetValue(KeyForceFormatStreched, "no", RegistryValueKind.String);
                    }
                    key.Close();
                }
                catch
                {
                }
            }
        }


        private const string KeyShowOsdButtons = "showOsdButtons";
        /// <summary>
        /// A missing value is seeded as "no" and reads false. An unavailable key and any exception
        /// also give false.
        /// </summary>
        public static Boolean showOsdButtons
        {
            get
            {
                try
                {
                    RegistryKey key = GetVideoIpWallKey();

                    if (key == null)
                    {
                        return false;
                    }

                    object valueObject = key.GetValue(KeyShowOsdButtons);

                    if (valueObject == null)
                    {
                        key.SetValue(KeyShowOsdButtons, "no");
                        key.Close();
                        return false;
                    }

                     key.Close();
                     // Only the text "yes", in any letter case, reads as true.
                     return ((String) valueObject).ToLower() == "yes";
                }
                catch
                {
                }
                return false;
            }
            set
            {
                RegistryKey key = GetVideoIpWallKey();

                if (key == null)
                {
                    return;
                }

                try
                {
                    if (value)
                    {
                        key.SetValue(KeyShowOsdButtons, "yes", RegistryValueKind.String);
                    }
                    else
                    {
                        key.SetValue(KeyShowOsdButtons, "no", RegistryValueKind.String);
                    }
                    key.Close();
                }
                catch
                {
                }
            }
        }


        private const string KeyLevelDebug = "levelDebug";
        /// <summary>
        /// Stored as a DWORD that defaults to 0. No range is enforced on read or write, so any
        /// value that parses as an Int32 is returned as stored.
        /// </summary>
        public static int levelDebug
       {
            get
            {
                try
                {
                    RegistryKey key = GetVideoIpWallKey();

                    if (key == null)
                    {
                        return 0;
                    }

                    object valueObject = key.GetValue(KeyLevelDebug);

                    if (valueObject == null)
                    {
                        key.SetValue(KeyLevelDebug, 0, RegistryValueKind.DWord);
                        key.Close();
                        return 0;
                    }

                    
                    // A non-numeric string throws here, and the catch returns 0.
                    Int32 returned = Int32.Parse(valueObject.ToString());

                    key.Close();
                    return returned;
                }
                catch
                {
                }
                return 0;
            }
            set
            {
                RegistryKey key = GetVideoIpWallKey();

                if (key == null)
                {
                    return;
                }

                try
                {
                    // Writes the level unchanged, including negative values.
                    key.SetValue(KeyLevelDebug, value, RegistryValueKind.DWord);
                    key.Close();
                }
                catch
                {
                }
            }
        }

        private const string KeyRestartMonitorsAfterSec = "restartMonitorsAfterSec";
        /// <summary>
        /// A missing value is seeded as DWORD 0. An unavailable key, a missing value and a parse
        /// failure all return 0.
        /// </summary>
        public static int restartMonitorsAfterSec
        {
            get
            {
                try
                {
                    RegistryKey key = GetVideoIpWallKey();

                    if (key == null)
                    {
                        return 0;
                    }

                    object valueObject = key.GetValue(KeyRestartMonitorsAfterSec);

                    if (valueObject == null)
                    {
                        key.SetValue(KeyRestartMonitorsAfterSec, 0, RegistryValueKind.DWord);
                        key.Close();
                        return 0;
                    }

                    key.Close();
                    // The key is closed before parsing, so a parse exception does not leave it
                    // open. The catch then returns 0.
                    return Int32.Parse(valueObject.ToString());
                }
                catch
                {
                }
                return 0;
            }
            set
            {
                RegistryKey key = GetVideoIpWallKey();

                if (key == null)
                {
                    return;
                }

                try
                {
                    // Stored as a DWORD without any range check.
                    key.SetValue(KeyRestartMonitorsAfterSec, value, RegistryValueKind.DWord);
                    key.Close();
                }
                catch
                {
                }
            }
        }


        private const string KeyRestartMonitorsAfterNCycles = "restartMonitorsAfterNCycles";
        /// <summary>
        /// A missing value is seeded as DWORD 0. Every failure path also returns 0.
        /// </summary>
        public static int restartMonitorsAfterNCycles
        {
            get
            {
                try
                {
                    RegistryKey key = GetVideoIpWallKey();

                    if (key == null)
                    {
                        return 0;
                    }

                    object valueObject = key.GetValue(KeyRestartMonitorsAfterNCycles);

                    if (valueObject == null)
                    {
                        key.SetValue(KeyRestartMonitorsAfterNCycles, 0, RegistryValueKind.DWord);
                        key.Close();
                        return 0;
                    }

                    key.Close();
                    // Parses the value's text form, and anything that is not a valid Int32 falls
                    // to the catch and returns 0.
                    return Int32.Parse(valueObject.ToString());
                }
                catch
                {
                }
                return 0;
            }
            set
            {
                RegistryKey key = GetVideoIpWallKey();

                if (key == null)
                {
                    return;
                }

                try
                {
                    key.SetValue(KeyRestartMonitorsAfterNCycles, value, RegistryValueKind.DWord);
                    key.Close();
                }
                catch
                {
                }
            }
        }


        private const string KeyStartLiveTimeOutInCycles = "startLiveTimeOutInCycles";
        /// <summary>
        /// Defaults to 20 only when the value is missing. An unavailable key or an exception
        /// returns 0 instead.
        /// </summary>
        public static int startLiveTimeOutInCycles
        {
            get
            {
                try
                {
                    RegistryKey key = GetVideoIpWallKey();

                    if (key == null)
                    {
                        return 0;
                    }

                    object valueObject = key.GetValue(KeyStartLiveTimeOutInCycles);

                    if (valueObject == null)
                    {
                        // Seeds 20 as a DWORD, so later reads return 20 through the parse path.
                        key.SetValue(KeyStartLiveTimeOutInCycles, 20, RegistryValueKind.DWord);
                        key.Close();
                        return 20;
                    }

                    key.Close();
                    // A value that does not parse returns 0 through the catch, not the seeded 20.
                    return Int32.Parse(valueObject.ToString());
                }
                catch
                {
                }
                return 0;
            }
            set
            {
                RegistryKey key = GetVideoIpWallKey();

                if (key == null)
                {
                    return;
                }

                try
                {
                    // Stores the count without a range check. A value of 0 is then read back as 0,
                    // not as the default of 20.
                    key.SetValue(KeyStartLiveTimeOutInCycles, value, RegistryValueKind.DWord);
                    key.Close();
                }
                catch
                {
                }
            }
        }


        /// <summary>
        /// The loopback address is the fallback on every path where no stored address can be read.
        /// </summary>
        private const string DefaultServerIpAddress = "127.0.0.1";
        private const string KeyServerIpAddress = "serverIpAddress";
        /// <summary>
        /// Returns the stored text as-is, with no validation that it is an IP address.
        /// </summary>
        public static string serverIpAddress
        {
            get
            {
                try
                {
                    RegistryKey key = GetVideoIpWallKey();

                    if (key == null)
                    {
                        return DefaultServerIpAddress;
                    }

                    object valueObject = key.GetValue(KeyServerIpAddress);

                    if (valueObject == null)
                    {
                        // Seeds the loopback default so the value exists after the first read.
                        key.SetValue(KeyServerIpAddress, DefaultServerIpAddress, RegistryValueKind.String);
                        key.Close();
                        return DefaultServerIpAddress;
                    }

                    key.Close();
                    // A string value is returned unchanged. Another value kind is turned into text
                    // through ToString.
                    return valueObject.ToString();
                }
                catch
                {
                }
                // Reached only when an exception was caught above.
                return DefaultServerIpAddress ;
            }
            set
            {
                RegistryKey key = GetVideoIpWallKey();

                if (key == null)
                {
                    return;
                }

                try
                {
                    // A null value makes SetValue throw ArgumentNullException, which the catch
                    // swallows, so the stored address stays unchanged.
                    key.SetValue(KeyServerIpAddress, value, RegistryValueKind.String);
                    key.Close();
                }
                catch
                {
                }
            }
        }

    }
}
