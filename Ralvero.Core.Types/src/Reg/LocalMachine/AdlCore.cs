/*
 * Hands out an increasing counter persisted in the registry under SOFTWARE\RALVERO\SYSTEM\AdlCore
 * in the 32-bit view of HKLM. Each read of UniqueCnt opens the key through GetAdlCoreKey, which
 * also re-applies an access rule for the IIS worker account, then reads, increments and writes
 * back the stored value before closing the key.
 */
using System;
using System.Data;
using System.Net;
using Microsoft.Win32;
using System.Security.AccessControl;

namespace Ralvero.Core.Types.Reg.LocalMachine 
{
    public class AdlCore
    {
        private const string UniqueCntKey = "UniqueCnt";

        /// <summary>
        /// Opens the key writable in the 32-bit registry view, which on 64-bit Windows lands under
        /// WOW6432Node, and creates it if absent. It then applies a security descriptor granting
        /// FullControl to IIS_IUSRS on Windows major version 6 and later, or to the local ASPNET
        /// account before that. A rule that cannot be added is skipped, but any failure to open,
        /// create or apply the security returns null.
        /// </summary>
        private static RegistryKey GetAdlCoreKey()
        {
            RegistryKey ret;

            try
            {
                RegistryKey rootKey = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry32);
                ret = rootKey.OpenSubKey(@"SOFTWARE\RALVERO\SYSTEM\AdlCore", true);
                if (ret == null)
                {
                    ret = rootKey.CreateSubKey(@"SOFTWARE\RALVERO\SYSTEM\AdlCore");
                }

                RegistrySecurity rs = new RegistrySecurity();
                if (Environment.OSVersion.Version.Major >= 6)
                {
                    string account = "IIS_IUSRS";

                    try
                    {
                        rs.AddAccessRule(new RegistryAccessRule(
                            account,
                            RegistryRights.FullControl,
                            AccessControlType.Allow));
                    }
                    catch
                    {
                    }
                }
                else
                {
                    string account = Dns.GetHostName() + @"\ASPNET";
                    // IIS 5.x : Added access for user "ASPNET"
                    try
                    {
                        rs.AddAccessRule(new RegistryAccessRule(
                            account,
                            RegistryRights.FullControl,
                            AccessControlType.Allow));
                    }
                    catch
                    {
                    }
                }
                
                ret.SetAccessControl(rs);
            }
            catch
            {
                ret = null;
            }

            return ret;
        }
        
        /// <summary>
        /// Retourne un nombre al moment de la demande (incrément à chaque appel)
        /// </summary>
        public static int UniqueCnt
        {
            get
            {
                RegistryKey key = GetAdlCoreKey();
                // With no key the counter yields -1 and the registry is not touched.
                if (key == null)
                {
                    return -1;
                }

                try
                {
                    // A missing value makes GetValue return null and ToString throw, and
                    // non-numeric text makes Parse throw; both reach the catch, which restarts the
                    // counter at 1. Example: a stored 41 returns 42, and 42 is written back.
                    int uniqueCount = Int32.Parse(key.GetValue(UniqueCntKey).ToString());
                    ++uniqueCount;
                    key.SetValue(UniqueCntKey, uniqueCount, RegistryValueKind.DWord);
                    key.Close();
                    return uniqueCount;
                }
                catch
                {
                    int uniqueCount = 1;
                    key.SetValue(UniqueCntKey, uniqueCount, RegistryValueKind.DWord);  // Int32
                    key.Close();
                    return uniqueCount;
                }
            }
        }
    }
}
