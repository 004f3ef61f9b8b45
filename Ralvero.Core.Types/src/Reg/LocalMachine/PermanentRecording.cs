/*
 * Keeps the number of days of 24-hour recording storage in the NbDayStorageFor24H value of the
 * SYSTEM\COMPRESSION key of HKLM. GetFolders opens or creates that key and reapplies an access
 * rule, returning null on failure, and NbDaysStorage opens it afresh for each read or write. The
 * stored number is always one more than the number the property exposes.
 */
using System;

namespace Ralvero.Core.Types.Reg.LocalMachine
{
    public class PermanentRecording
    {
        /// <summary>
        /// Follows the same open-or-create and access-rule steps as the other registry helpers,
        /// granting read and write to IIS_IUSRS on OS major version 6 and later and to the host's
        /// ASPNET account otherwise. Any failure returns null.
        /// </summary>
        private static Microsoft.Win32.RegistryKey GetFolders()
        {
            try
            {
                Microsoft.Win32.RegistryKey Key = Microsoft.Win32.Registry.LocalMachine.OpenSubKey("SOFTWARE\\RALVERO\\SYSTEM\\COMPRESSION", true);
                if (Key == null)
                {
                    Key = Microsoft.Win32.Registry.LocalMachine.CreateSubKey("SOFTWARE\\RALVERO\\SYSTEM\\COMPRESSION");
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
                Key.SetAccessControl(Rs);
                return Key;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// return the number of days of Sequences Recording (sequences and video compression). 
        /// </summary>
        private const String KeyNbDaysStorage = "NbDayStorageFor24H";
        public static Int32 NbDaysStorage
        {
            get
            {
                Microsoft.Win32.RegistryKey Key = GetFolders();
                try
                {
                    // The stored DWORD's string form is parsed and reduced by one, so a stored 8
                    // reads as 7. A null key, a missing value or unparsable text returns 7
                    // directly, without the subtraction.
                    String ITEMP = Key.GetValue(KeyNbDaysStorage).ToString();
                    Key.Close();
                    return Int32.Parse(ITEMP)-1;
                }
                catch
                {
                    return 7;
                }
            }
            set
            {
                Microsoft.Win32.RegistryKey Key = GetFolders();
                try
                {
                    // Adds one before storing, so setting 7 writes 8. In the default unchecked
                    // context, Int32.MaxValue wraps to Int32.MinValue.
                    Key.SetValue(KeyNbDaysStorage, value+1, Microsoft.Win32.RegistryValueKind.DWord);
                }
                catch
                {
                }
                if (Key != null)
                    Key.Close();
            }
        }
    }
}
