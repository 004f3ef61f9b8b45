/*
 * Exposes debug switches stored as string values under the SYSTEM\debug key of HKLM: a super-user
 * check, a window-display flag and four logging flags. Each getter asks GetDebugKey for a key,
 * reads one value, closes the key, and returns false whenever the key is unavailable or the value
 * is missing or malformed. In that last case it also writes a default into the key through
 * TrySetDefault. GetDebugKey falls back to a read-only key when it can't get a writable one, which
 * is why every default write ignores its own failure.
 */
using System;

namespace Ralvero.Core.Types.Reg.LocalMachine
{
    public class Debug
    {
       
        private const String SuperUserKeyName = "superUser";
        private const String DisplayWindowsKeyName = "displayWindows";
        private const String LogTexProKeyName = "logTexPro";
        private const String LogOpcKeyName = "logOpc";
        private const String LogSqlQueryName = "logSqlQuery";
        private const String LogSqlQueryCountName = "logSqlQueryCount";
        private const String LogSqlQueryStackName = "logSqlQueryStackTrace";
        

        /// <summary>
        /// Tries three ways in order: open writable, create, then open read-only. Each failure is
        /// swallowed so the next way is attempted.
        /// </summary>
        private static Microsoft.Win32.RegistryKey GetDebugKey()
        {
            Microsoft.Win32.RegistryKey Key = null;
            try
            {
                Key = Microsoft.Win32.Registry.LocalMachine.OpenSubKey("SOFTWARE\\RALVERO\\SYSTEM\\debug", true);
            }
            catch
            {
            }
            try
            {
                if (Key == null)
                {
                    Key = Microsoft.Win32.Registry.LocalMachine.CreateSubKey("SOFTWARE\\RALVERO\\SYSTEM\\debug");
                }
            }
            catch
            {
            }
            try
            {
                // Reached only when both writable attempts failed. The read-only key, or null if
                // the key doesn't exist, is returned at once, so no access rule is applied to it.
                if (Key == null)
                {
                    Key = Microsoft.Win32.Registry.LocalMachine.OpenSubKey("SOFTWARE\\RALVERO\\SYSTEM\\debug", false);
                    return Key;
                }
            }
            catch
            {
            }
            try
            {
                System.Security.AccessControl.RegistrySecurity Rs = new System.Security.AccessControl.RegistrySecurity();
                String ITEMP;
                // Picks the IIS_IUSRS group on OS major version 6 and later and the host's local
                // ASPNET account before that, granting read and write. A rule that can't be built
                // is left out.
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
                // A failed SetAccessControl is ignored here, so the writable key is still
                // returned.
                try
                {
                    Key.SetAccessControl(Rs);
                }
                catch
                {
                }
                return Key;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Writes a string default and ignores any failure, such as a write to the read-only key
        /// that GetDebugKey can return.
        /// </summary>
        private static void TrySetDefault(Microsoft.Win32.RegistryKey Key, String Name, String Value)
        {
            try
            {
                Key.SetValue(Name, Value, Microsoft.Win32.RegistryValueKind.String);
            }
            catch
            {
            }
        }

        public static bool isSuperUser
        {
            get
            {
                Microsoft.Win32.RegistryKey Key = GetDebugKey();
                if (Key == null)
                {
                   return false;
                }
             
                try
                {
                    // A missing value yields null from GetValue, so ToString throws and the catch
                    // stores an empty default instead. The result is true only for an exact,
                    // case-sensitive match with the string on the return line.
                    String ITEMP = Key.GetValue(SuperUserKeyName).ToString();
                    if (ITEMP == null)
                    {
                        Key.SetValue(SuperUserKeyName, "", Microsoft.Win32.RegistryValueKind.String);
                        ITEMP = "";
                    }
                    Key.Close();
                    return ITEMP == "SUPER_USER_PASSWORD_PLACEHOLDER";
                }
                catch
                {
                    TrySetDefault(Key, SuperUserKeyName, "");
                    Key.Close();
                    return false;
                }
            }
        }
        
        public static bool displayWindows
        {
            get
            {
                Microsoft.Win32.RegistryKey Key = GetDebugKey();
                if (Key == null)
                {
                    return false;
                }

                try
                {
                    // Only the exact string yes enables this flag, and any other text returns
                    // false without being rewritten. A missing value throws and is seeded with no.
                    String ITEMP = Key.GetValue(DisplayWindowsKeyName).ToString();
                    Key.Close();
                    return ITEMP == "yes";
                }
                catch
                {
                    TrySetDefault(Key, DisplayWindowsKeyName, "no");
                    Key.Close();
                    return false;
                }
            }
        }

        public static bool logTexPro
        {
            get
            {
                Microsoft.Win32.RegistryKey Key = GetDebugKey();
                if (Key == null)
                {
                    return false;
                }

                try
                {
                    // Boolean.Parse accepts True or False in any case, with surrounding white
                    // space. Anything else, such as 1, throws, and the catch overwrites it with
                    // False.
                    Boolean ITEMP = Boolean.Parse(Key.GetValue(LogTexProKeyName).ToString());
                    Key.Close();
                    return ITEMP;
                }
                catch
                {
                    Boolean ITEMP = false;
                    // false.ToString() produces False, which a later Boolean.Parse reads back as
                    // false.
                    TrySetDefault(Key, LogTexProKeyName, ITEMP.ToString());
                    Key.Close();
                    return false;
                }
            }
        }

        public static bool logOpc
        {
            get
            {
                Microsoft.Win32.RegistryKey Key = GetDebugKey();
                if (Key == null)
                {
                    return false;
                }

                try
                {
                    // Parsed the same way as logTexPro, so a value that can't be read as a Boolean
                    // is reset to False.
                    Boolean ITEMP = Boolean.Parse(Key.GetValue(LogOpcKeyName).ToString());
                    Key.Close();
                    return ITEMP;
                }
                catch
                {
                    Boolean ITEMP = false;
                    TrySetDefault(Key, LogOpcKeyName, ITEMP.ToString());
                    Key.Close();
                    return false;
                }
            }
        }

        public static bool logSqlQuery
        {
            get
            {
                Microsoft.Win32.RegistryKey Key = GetDebugKey();
                if (Key == null)
                {
                    return false;
                }

                try
                {
                    // Follows the same parse-or-reset rule, applied to the logSqlQuery value.
                    Boolean ITEMP = Boolean.Parse(Key.GetValue(LogSqlQueryName).ToString());
                    Key.Close();
                    return ITEMP;
                }
                catch
                {
                    Boolean ITEMP = false;
                    TrySetDefault(Key, LogSqlQueryName, ITEMP.ToString());
                    Key.Close();
                    return false;
                }
            }
        }
        public static bool logSqlQueryCount
        {
            get
            {
                Microsoft.Win32.RegistryKey Key = GetDebugKey();
                if (Key == null)
                {
                    return false;
                }

                try
                {
                    // Each switch reads its own value, so this one is independent of logSqlQuery
                    // and neither implies the other.
                    Boolean ITEMP = Boolean.Parse(Key.GetValue(LogSqlQueryCountName).ToString());
                    Key.Close();
                    return ITEMP;
                }
                catch
                {
                    Boolean ITEMP = false;
                    TrySetDefault(Key, LogSqlQueryCountName, ITEMP.ToString());
                    Key.Close();
                    return false;
                }
            }
        }

        public static bool logSqlQueryStack
        {
            get
            {
                Microsoft.Win32.RegistryKey Key = GetDebugKey();
                if (Key == null)
                {
                    return false;
                }

                try
                {
                    // Reads the value named logSqlQueryStackTrace, which differs from the property
                    // name.
                    Boolean ITEMP = Boolean.Parse(Key.GetValue(LogSqlQueryStackName).ToString());
                    Key.Close();
                    return ITEMP;
                }
                catch
                {
                    Boolean ITEMP = false;
                    TrySetDefault(Key, LogSqlQueryStackName, ITEMP.ToString());
                    Key.Close();
                    return false;
                }
            }
        }
    }
}
