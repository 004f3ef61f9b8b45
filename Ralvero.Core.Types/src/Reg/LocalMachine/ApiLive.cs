/*
 * Reads the live-stream server settings, two address strings and a port, from the SYSTEM\Live key
 * of HKLM. Every getter goes through GetApiLiveKey, which opens or creates the key writable and
 * reapplies an access rule on each call. The getter then reads one value, closes the key, and
 * falls back to the matching Default constant whenever the key or the value can't be obtained.
 * Nothing here writes the values themselves.
 */
using System;

namespace Ralvero.Core.Types.Reg.LocalMachine
{
    public class ApiLive
    {
        private const String StreamServerIpKeyName = "streamServerIP";
        private const String DefaultStreamServerIp = "";
        
        private const String StreamServerIpRedKeyName = "streamServerIP_Red";
        private const String DefaultStreamServerIpRed = "";

        private const String StreamServerPortKeyName = "streamServerPort";
        private const Int32 DefaultStreamServerPort = 0;

        /// <summary>
        /// Returns null rather than throwing when opening, creating or the SetAccessControl call
        /// fails, so callers must check for null. A failure in the access step alone still yields
        /// null, even though the key exists.
        /// </summary>
        private static Microsoft.Win32.RegistryKey GetApiLiveKey()
        {
            try
            {
                Microsoft.Win32.RegistryKey Key = Microsoft.Win32.Registry.LocalMachine.OpenSubKey("SOFTWARE\\RALVERO\\SYSTEM\\Live", true);
                if (Key == null)
                {
                    Key = Microsoft.Win32.Registry.LocalMachine.CreateSubKey("SOFTWARE\\RALVERO\\SYSTEM\\Live");
                }

                System.Security.AccessControl.RegistrySecurity Rs = new System.Security.AccessControl.RegistrySecurity();
                String ITEMP;
                // Major version 6 or later selects the IIS_IUSRS group; older systems get the
                // local ASPNET account, qualified with the host name. A rule that can't be built
                // is skipped, and Rs is then applied with no rule in it.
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
                // Applies the rule set built above to the key, granting the chosen identity read
                // and write access to it.
                Key.SetAccessControl(Rs);
                return Key;
            }
            catch
            {
                return null;
            }
        }

        public static String streamServerIp
        {
            get
            {
                Microsoft.Win32.RegistryKey Key = GetApiLiveKey();
                if (Key == null)
                {
                    return DefaultStreamServerIp;
                }
                try
                {
                    // GetValue gives null for a missing value, so ToString throws and the catch
                    // returns the default. A value of any stored kind is returned in its string
                    // form.
                    String ITEMP = Key.GetValue(StreamServerIpKeyName).ToString();
                    Key.Close();
                    return ITEMP;
                }
                catch
                {
                    Key.Close();
                    return DefaultStreamServerIp;
                }
            }
        }

        public static String streamServerIpRed
        {
            get
            {
                Microsoft.Win32.RegistryKey Key = GetApiLiveKey();
                if (Key == null)
                {
                    return DefaultStreamServerIpRed;
                }
                try
                {
                    String ITEMP = Key.GetValue(StreamServerIpRedKeyName).ToString();
                    Key.Close();
                    return ITEMP;
                }
                catch
                {
                    Key.Close();
                    return DefaultStreamServerIpRed;
                }
            }
        }

        public static Int32 streamServerPort
        {
            get
            {
                Microsoft.Win32.RegistryKey Key = GetApiLiveKey();
                if (Key == null)
                {
                    return DefaultStreamServerPort;
                }
                try
                {
                    // The value is read into an object and the key is closed before parsing. A
                    // stored DWORD 8080 parses to 8080, while a non-numeric string throws and
                    // falls back to the default.
                    Object ITEMP = Key.GetValue(StreamServerPortKeyName);
                    Key.Close();
                    if (ITEMP != null)
                    {
                        return Int32.Parse(ITEMP.ToString());
                    }
                    return DefaultStreamServerPort;
                }
                catch
                {
                    Key.Close();
                    return DefaultStreamServerPort;
                }
            }
        }
    }
}
