/*
 * Stores two bandwidth caps in Kbps as DWORDs under an HKLM key, each defaulting to 102400. Each
 * getter opens the key through a private helper and replaces a value that is missing or at or
 * below zero with the default in the registry. A getter returns the default whenever anything
 * throws. Setters write the caller's value unchecked and swallow errors, and the helper grants a
 * web worker account full control each time the key is opened.
 */
using System;
using Ralvero.Core.Types;
using Microsoft.Win32;

namespace Ralvero.Core.Types.Reg.LocalMachine
{
    public class RControl
    {
        private const string KeyMaxBandwithForOtherTransfer_Kbps = "maxBandwithForOtherTransfer_Kbps";
        private const string KeyMaxBandwithForVideoClipTransfer_Kbps = "maxBandwithForVideoClipTransfer_Kbps";

        private const int DefaultMaxBandwithForOtherTransfer_Kbps = 102400;
        private const int DefaultMaxBandwithForVideoClipTransfer_Kbps = 102400;

        /// <summary>
        /// Public bounds for other code; the properties in this class do not reference them. 102400
        /// is 100 times the 1024 value.
        /// </summary>
        public const int MinValue_MaxBandwithForVideoClipTransferForBigSystem_Kbps = 102400;
        public const int MinValue_MaxBandwithForAllTransfer_Kbps = 1024;

        /// <summary>
        /// Opens or creates the key. It writes a fresh security object holding only the account
        /// rule, as the DataBaseServerStatistics helpers do, and returns null if an outer step
        /// throws. Callers close the returned key.
        /// </summary>
        private static RegistryKey GetRControlKey()
        {
            try
            {
                RegistryKey key = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(RalveroRegistryLocation.RControl, true);
                if (key == null)
                    key = Microsoft.Win32.Registry.LocalMachine.CreateSubKey(RalveroRegistryLocation.RControl);

                System.Security.AccessControl.RegistrySecurity registrySecurity = new System.Security.AccessControl.RegistrySecurity();
                if (System.Environment.OSVersion.Version.Major >= 6)
                {
                    string usr_1 = @"IIS_IUSRS";
                    try
                    {
                        registrySecurity.AddAccessRule(new System.Security.AccessControl.RegistryAccessRule(usr_1, System.Security.AccessControl.RegistryRights.FullControl, System.Security.AccessControl.AccessControlType.Allow));
                    }
                    catch { }
                }
                else
                {
                    string usr_2 = System.Net.Dns.GetHostName() + @"\ASPNET";
                    try
                    {
                        registrySecurity.AddAccessRule(new System.Security.AccessControl.RegistryAccessRule(usr_2, System.Security.AccessControl.RegistryRights.FullControl, System.Security.AccessControl.AccessControlType.Allow));
                    }
                    catch { }
                } 


                key.SetAccessControl(registrySecurity);

                return key;
            }
            catch
            {
                return null;
            }
        }
        
        /// <summary>
        /// Cap for transfers other than video clips. Example: a stored 0 is rewritten as 102400 and
        /// 102400 is returned; a stored 2048 is returned unchanged.
        /// </summary>
        public static int maxBandwithForOtherTransfer_Kbps
        {
            get
            {
                try
                {
                    RegistryKey key = GetRControlKey();
                    if (key == null)
                        return DefaultMaxBandwithForOtherTransfer_Kbps;

                    object val = key.GetValue(KeyMaxBandwithForOtherTransfer_Kbps);
                    if (val == null)
                    {
                        key.SetValue(KeyMaxBandwithForOtherTransfer_Kbps, DefaultMaxBandwithForOtherTransfer_Kbps, RegistryValueKind.DWord);
                        key.Close();
                        return DefaultMaxBandwithForOtherTransfer_Kbps;
                    }

                    // A stored string that does not parse makes int.Parse throw, and the catch
                    // returns the default without rewriting the value.
                    int retVal = int.Parse(val.ToString());

                    // Caps of zero or less are repaired in place, so a bad value written through
                    // the setter lasts only until the next read.
                    if (retVal <= 0)
                    {
                        key.SetValue(KeyMaxBandwithForOtherTransfer_Kbps, DefaultMaxBandwithForOtherTransfer_Kbps, RegistryValueKind.DWord);
                        key.Close();
                        return DefaultMaxBandwithForOtherTransfer_Kbps;
                    }

                    key.Close();
                    return retVal;
                }
                catch
                {
                    return DefaultMaxBandwithForOtherTransfer_Kbps;
                }
            }
            // No range check here; a value of 0 or less is reset to the default by the getter on
            // its next read.
            set
            {
                RegistryKey key = GetRControlKey();
                if (key == null)
                    return;

                try
                {
                    key.SetValue(KeyMaxBandwithForOtherTransfer_Kbps, value, RegistryValueKind.DWord);
                    key.Close();
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Cap for video clip transfers, with the same default, repair-on-read rule and setter
        /// behaviour as the cap above.
        /// </summary>
        public static int maxBandwithForVideoClipTransfer_Kbps
        {
            get
            {
                try
                {
                    RegistryKey key = GetRControlKey();
                    if (key == null)
                        return DefaultMaxBandwithForVideoClipTransfer_Kbps;

                    object val = key.GetValue(KeyMaxBandwithForVideoClipTransfer_Kbps);
                    if (val == null)
                    {
                        key.SetValue(KeyMaxBandwithForVideoClipTransfer_Kbps, DefaultMaxBandwithForVideoClipTransfer_Kbps, RegistryValueKind.DWord);
                        key.Close();
                        return DefaultMaxBandwithForVideoClipTransfer_Kbps;
                    }

                    int retVal = int.Parse(val.ToString());

                    if (retVal <= 0)
                    {
                        key.SetValue(KeyMaxBandwithForVideoClipTransfer_Kbps, DefaultMaxBandwithForVideoClipTransfer_Kbps, RegistryValueKind.DWord);
                        key.Close();
                        return DefaultMaxBandwithForVideoClipTransfer_Kbps;
                    }

                    key.Close();
                    return retVal;
                }
                catch
                {
                    return DefaultMaxBandwithForVideoClipTransfer_Kbps;
                }
            }
            set
            {
                RegistryKey key = GetRControlKey();
                if (key == null)
                    return;

                try
                {
                    key.SetValue(KeyMaxBandwithForVideoClipTransfer_Kbps, value, RegistryValueKind.DWord);
                    key.Close();
                }
                catch
                {
                }
            }
        }

    }
}
