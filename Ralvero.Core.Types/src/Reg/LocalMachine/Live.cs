/*
 * Exposes three integer settings stored as DWORDs under an HKLM key, each with a fixed default.
 * Each getter opens the key through a private helper, writes the default when the value is absent,
 * and returns the default on any exception. The first two settings also have setters that write
 * the caller's value and ignore failures. The helper adds a full-control rule for a web worker
 * account each time the key is opened.
 */
using System;
using Microsoft.Win32;
using Ralvero.Core.Types;

namespace Ralvero.Core.Types.Reg.LocalMachine
{
    public class Live
    {
        private const string KeyCriticalProcessorRatePc = "criticalProcessorRatePc";
        private const string KeyBufferingMSec = "bufferingMSec";
        private const string KeyMinFrameRateForStreamRestart = "MinFrameRateForStreamRestart";
        
        private const int DefaultBufferingMSec = 1000;


        /// <summary>
        /// Unlike the DataBaseServerStatistics and RControl helpers, this one starts from the key's
        /// current security, so existing rules are kept and the account rule is added to them. If
        /// CreateSubKey returns null, GetAccessControl throws and the catch returns null.
        /// </summary>
        private static RegistryKey GetLiveKey()
        {
            try
            {
                RegistryKey key = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(RalveroRegistryLocation.Live, true);
                if (key == null)
                    key = Microsoft.Win32.Registry.LocalMachine.CreateSubKey(RalveroRegistryLocation.Live);

                System.Security.AccessControl.RegistrySecurity registrySecurity = key.GetAccessControl();
                // Version 6 and up selects the IIS_IUSRS group; earlier systems get the
                // host-qualified ASPNET account.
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
        /// The default of 70 is written on the first read that finds the value absent. A
        /// non-numeric stored value makes int.Parse throw, and 70 is returned without rewriting it.
        /// </summary>
        public static int criticalProcessorRatePc
        {
            get
            {
                try
                {
                    RegistryKey key = GetLiveKey();
                    if (key == null)
                        return 70;

                    // Reads the raw object so that an absent value shows up as null before
                    // ToString is called.
                    object val = key.GetValue(KeyCriticalProcessorRatePc);
                    if (val == null)
                    {
                        key.SetValue(KeyCriticalProcessorRatePc, 70, RegistryValueKind.DWord);
                        key.Close();
                        return 70;
                    }
                    key.Close();
                    return int.Parse(val.ToString());
                }
                catch
                {
                    return 70;
                }
            }
            // Writes any int as given; open and write failures are ignored.
            set
            {
                RegistryKey key = GetLiveKey();
                if (key == null)
                    return;

                try
                {
                    key.SetValue(KeyCriticalProcessorRatePc, value, RegistryValueKind.DWord);
                    key.Close();
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Stored under the bufferingMSec value name, seeded with 1000 on the first read that finds
        /// it absent.
        /// </summary>
        public static int rtspBufferingMSec
        {
            get
            {
                try
                {
                    RegistryKey key = GetLiveKey();
                    if (key == null)
                        return DefaultBufferingMSec;

                    object val = key.GetValue(KeyBufferingMSec);
                    if (val == null)
                    {
                        key.SetValue(KeyBufferingMSec, DefaultBufferingMSec, RegistryValueKind.DWord);
                        key.Close();
                        return DefaultBufferingMSec;
                    }
                    key.Close();
                    return int.Parse(val.ToString());
                }
                catch
                {
                    return DefaultBufferingMSec;
                }
            }
            set
            {
                RegistryKey key = GetLiveKey();
                if (key == null)
                    return;

                try
                {
                    key.SetValue(KeyBufferingMSec, value, RegistryValueKind.DWord);
                    key.Close();
                }
                catch
                {
                }
            }
        
        }

        /// <summary>
        /// Has no setter: it reads 0 and seeds 0 when absent, so a nonzero value appears only if
        /// something else writes it to the registry.
        /// </summary>
        public static int minFrameRateForStreamRestart
        {
            get
            {
                try
                {
                    RegistryKey key = GetLiveKey();
                    if (key == null)
                        return 0;

                    object val = key.GetValue(KeyMinFrameRateForStreamRestart);
                    if (val == null)
                    {
                        key.SetValue(KeyMinFrameRateForStreamRestart, 0, RegistryValueKind.DWord);
                        key.Close();
                        return 0;
                    }
                    key.Close();
                    return int.Parse(val.ToString());
                }
                catch
                {
                    return 0;
                }
            }
        }

    }
}
